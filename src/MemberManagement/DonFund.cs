/*
 * Maps one row of dbo.DonFund: a Fund_Code and Amount for a donor and book holder under a
 * Batch_No. The Fund_Desc text is stored on the row itself rather than joined from FundCode.
 */
using System;
using System.Data.Linq.Mapping;

namespace SolvoRio.DonationSys.MemberManagement
{
    [Table(Name = "dbo.DonFund")]
    public class DonFund
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int? Batch_No { get; set; }
        [Column] public string Branch_ID { get; set; }
        [Column] public string Donor_MemberID { get; set; }
        [Column] public string BookHolder_MemberID { get; set; }
        [Column] public string Fund_Code { get; set; }
        [Column] public string Fund_Desc { get; set; }
        [Column(DbType = "Decimal(18,2)")] public decimal? Amount { get; set; }
        /// <summary>
        /// Tax is a string here, while FundCode marks tax exemption with a nullable bool.
        /// </summary>
        [Column] public string Tax { get; set; }
        [Column] public string Remark { get; set; }
        [Column] public bool? FromWeb { get; set; }
        [Column(DbType = "DateTime")] public DateTime? LastUpdate { get; set; }
        [Column] public short? Month_ID { get; set; }
        [Column] public string Year_ID { get; set; }
    }
}
