/*
 * Maps dbo.Upload_MemberProfile: a member ID with an operation, keyed by an identity ID the
 * database assigns on insert.
 */
using System.Data.Linq.Mapping;

namespace SolvoRio.DonationSys.MemberManagement
{
    [Table(Name = "dbo.Upload_MemberProfile")]
    public class Upload_MemberProfile
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public string MemberID { get; set; }
        [Column] public string Operation { get; set; }
    }
}
