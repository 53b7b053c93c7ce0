/*
 * Maps one row of dbo.DonMas, whose name differs from the class name. A row holds Book_No and
 * owner fields, donation and batch dates, amounts, and a Status with submission and acceptance
 * times.
 */
using System;
using System.Data.Linq.Mapping;

namespace SolvoRio.DonationSys.MemberManagement
{
    [Table(Name = "dbo.DonMas")]
    public class DonMa
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int? Batch_No { get; set; }
        [Column] public string Branch_ID { get; set; }
        [Column] public string Group_No { get; set; }
        [Column] public string Book_No { get; set; }
        [Column] public string BookHolder_MemberID { get; set; }
        [Column] public string Book_Owner { get; set; }
        [Column] public string OwnerName { get; set; }
        [Column] public string OwnerCName { get; set; }
        [Column(DbType = "DateTime")] public DateTime? Donation_Date { get; set; }
        [Column(DbType = "DateTime")] public DateTime? Batch_Date { get; set; }
        [Column] public short? Month_ID { get; set; }
        /// <summary>
        /// Year_ID is a short here but a string in DonDtl, DonFund, DonMFund and BatchMa, so
        /// joining on it across these tables needs a conversion.
        /// </summary>
        [Column] public short? Year_ID { get; set; }
        [Column(DbType = "Decimal(18,2)")] public decimal? Amount { get; set; }
        [Column(DbType = "Decimal(18,2)")] public decimal? Batch_Amt { get; set; }
        [Column] public bool? FromWeb { get; set; }
        [Column(DbType = "DateTime")] public DateTime? Last_Update { get; set; }
        [Column] public string Status { get; set; }
        [Column(DbType = "DateTime")] public DateTime? SubmittedDate { get; set; }
        [Column] public string User_ID { get; set; }
        /// <summary>
        /// AcceptedByAdmin holds a DateTime rather than a flag, so a test for acceptance checks
        /// whether it has a value.
        /// </summary>
        [Column(DbType = "DateTime")] public DateTime? AcceptedByAdmin { get; set; }
    }
}
