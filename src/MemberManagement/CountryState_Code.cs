/*
 * Maps dbo.CountryState_Code. Each row pairs a Descr text with a Type string under a
 * database-generated integer key.
 */
using System.Data.Linq.Mapping;

namespace SolvoRio.DonationSys.MemberManagement
{
    [Table(Name = "dbo.CountryState_Code")]
    public class CountryState_Code
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public string Descr { get; set; }
        [Column] public string Type { get; set; }
    }
}
