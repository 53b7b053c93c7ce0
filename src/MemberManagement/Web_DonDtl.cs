/*
 * Maps dbo.Web_DonDtl: one donor's line in a book holder's web batch, with receipt, collector and
 * print details, keyed by a database-generated ID.
 */
using System.Data.Linq.Mapping;

namespace SolvoRio.DonationSys.MemberManagement
{
    [Table(Name = "dbo.Web_DonDtl")]
    public class Web_DonDtl
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public string BookHolder_MemberID { get; set; }
        [Column] public string Donor_MemberID { get; set; }
        [Column] public short? Month_ID { get; set; }
        [Column] public string Year_ID { get; set; }
        /// <summary>
        /// Batch_No is a plain int, unlike the nullable columns around it, so every row must carry
        /// a batch number.
        /// </summary>
        [Column] public int Batch_No { get; set; }
        [Column(DbType = "Decimal(18,2)")] public decimal? Amount { get; set; }
        [Column] public string Branch_ID { get; set; }
        [Column] public string Name { get; set; }
        [Column] public string ChineseName { get; set; }
        [Column] public string ReceiptNo { get; set; }
        [Column] public string Remark { get; set; }
        [Column] public string CollectorNo { get; set; }
        [Column] public string JointTCNo { get; set; }
        [Column] public string NoPrint { get; set; }
        [Column] public string ReceiptTax { get; set; }
        /// <summary>
        /// Nullable, so a line without a sequence loads as null.
        /// </summary>
        [Column] public int? Sequence { get; set; }
    }
}
