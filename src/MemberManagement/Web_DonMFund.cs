/*
 * Maps dbo.Web_DonMFund: a web batch's total to one fund for a month, with a month remark, keyed
 * by a database-generated ID.
 */
using System.Data.Linq.Mapping;

namespace SolvoRio.DonationSys.MemberManagement
{
    // ViewDonInfo.5 adds ToADOTable rows by position: the first eight properties keep that order.
    [Table(Name = "dbo.Web_DonMFund")]
    public class Web_DonMFund
    {
        [Column] public string BookHolder_MemberID { get; set; }
        [Column] public int Batch_No { get; set; }
        [Column] public string Year_ID { get; set; }
        [Column] public short Month_ID { get; set; }
        [Column] public string Fund_Code { get; set; }
        [Column] public string Fund_Desc { get; set; }
        [Column] public string Month_Remark { get; set; }
        /// <summary>
        /// The fund's total for the batch. Decimal(18,2) keeps two decimals, and the value may be
        /// null.
        /// </summary>
        [Column(DbType = "Decimal(18,2)")] public decimal? Fund_Amt { get; set; }
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
    }
}
