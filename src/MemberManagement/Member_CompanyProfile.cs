/*
 * Maps dbo.Member_CompanyProfile by its MemberID key only; this class maps no other column.
 */
using System.Data.Linq.Mapping;

namespace SolvoRio.DonationSys.MemberManagement
{
    [Table(Name = "dbo.Member_CompanyProfile")]
    public class Member_CompanyProfile
    {
        [Column(IsPrimaryKey = true)] public string MemberID { get; set; }
    }
}
