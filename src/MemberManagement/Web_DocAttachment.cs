/*
 * Maps dbo.Web_DocAttachments to a singular class. Each row is one uploaded document with a
 * batch's bank-in details and the file bytes. Load_WebDocAttachments reads these rows by owner,
 * month, year and batch.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace SolvoRio.DonationSys.MemberManagement
{
    [Table(Name = "dbo.Web_DocAttachments")]
    public class Web_DocAttachment
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public string Book_Owner { get; set; }
        [Column] public string Remark { get; set; }
        [Column] public short? Month_ID { get; set; }
        [Column] public string Year_ID { get; set; }
        [Column] public int? Batch_No { get; set; }
        [Column(DbType = "Decimal(18,2)")] public decimal? Amount { get; set; }
        [Column] public string Type { get; set; }
        [Column] public string Doc_No { get; set; }
        [Column] public string Bank_ID { get; set; }
        [Column] public string Branch_ID { get; set; }
        [Column(DbType = "DateTime")] public DateTime? BankIn_DateTime { get; set; }
        /// <summary>
        /// UpdateCheck.Never leaves the file bytes out of LINQ to SQL's concurrency check, so an
        /// update never compares the whole blob.
        /// </summary>
        [Column(DbType = "VarBinary(MAX)", UpdateCheck = UpdateCheck.Never)] public Binary Attachments { get; set; }
        [Column] public string FileType { get; set; }
    }
}
