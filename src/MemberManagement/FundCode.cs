/*
 * Maps dbo.FundCode, keyed by a CODE string the caller sets. Its two nullable flags keep null
 * apart from false.
 */
using System.Data.Linq.Mapping;

namespace SolvoRio.DonationSys.MemberManagement
{
    [Table(Name = "dbo.FundCode")]
    public class FundCode
    {
        [Column(IsPrimaryKey = true)] public string CODE { get; set; }
        [Column] public string DESCRIPTION { get; set; }
        [Column] public bool? IS_TAXEXEMPTION { get; set; }
        [Column] public bool? IS_VOLUNTEERFUND { get; set; }
    }
}
