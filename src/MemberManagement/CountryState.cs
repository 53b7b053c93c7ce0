/*
 * Maps one row of dbo.CountryState, holding Country, State and City as separate nullable strings
 * under a database-generated integer key.
 */
using System.Data.Linq.Mapping;

namespace SolvoRio.DonationSys.MemberManagement
{
    [Table(Name = "dbo.CountryState")]
    public class CountryState
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public string Country { get; set; }
        [Column] public string State { get; set; }
        [Column] public string City { get; set; }
    }
}
