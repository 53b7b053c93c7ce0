/*
 * Maps one row of dbo.BatchMas for LINQ to SQL through the context's BatchMas property; the table
 * name differs from the class name.
 */
using System;
using System.Data.Linq.Mapping;

namespace SolvoRio.DonationSys.MemberManagement
{
    [Table(Name = "dbo.BatchMas")]
    public class BatchMa
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int? Batch_No { get; set; }
        [Column] public string Branch_ID { get; set; }
        [Column] public string Book_No { get; set; }
        [Column] public string Book_Owner { get; set; }
        [Column] public string OwnerName { get; set; }
        [Column] public string OwnerCName { get; set; }
        [Column(DbType = "DateTime")] public DateTime? Donation_Date { get; set; }
        [Column(DbType = "DateTime")] public DateTime? Batch_Date { get; set; }
        /// <summary>
        /// Month_ID is a short but Year_ID is a string, so a filter on the year compares text, not
        /// numbers.
        /// </summary>
        [Column] public short? Month_ID { get; set; }
        [Column] public string Year_ID { get; set; }
        /// <summary>
        /// Both amounts hold at most 16 integer digits and two decimal places.
        /// </summary>
        [Column(DbType = "Decimal(18,2)")] public decimal? Amount { get; set; }
        [Column(DbType = "Decimal(18,2)")] public decimal? Batch_Amt { get; set; }
        [Column(DbType = "DateTime")] public DateTime? Last_Update { get; set; }
    }
}
