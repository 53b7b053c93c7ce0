/*
 * Maps dbo.Branch. Its string Code key is not database-generated, so the caller must set it.
 */
using System.Data.Linq.Mapping;

namespace SolvoRio.DonationSys.MemberManagement
{
    [Table(Name = "dbo.Branch")]
    public class Branch
    {
        [Column(IsPrimaryKey = true)] public string Code { get; set; }
        [Column] public string Description { get; set; }
    }
}
