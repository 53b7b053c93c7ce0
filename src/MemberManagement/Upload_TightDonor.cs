/*
 * Maps dbo.Upload_TightDonor by its database-generated identity ID alone.
 */
using System.Data.Linq.Mapping;

namespace SolvoRio.DonationSys.MemberManagement
{
    [Table(Name = "dbo.Upload_TightDonor")]
    public class Upload_TightDonor
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
    }
}
