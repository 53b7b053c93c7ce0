/*
 * Maps one row of dbo.Batch for LINQ to SQL. Rows are queried and inserted through the Batches
 * property of Member_DataClassesDataContext.
 */
using System;
using System.Data.Linq.Mapping;

namespace SolvoRio.DonationSys.MemberManagement
{
    [Table(Name = "dbo.Batch")]
    public class Batch
    {
        /// <summary>
        /// The database sets this on insert, so a new object holds 0 until SubmitChanges reads the
        /// identity back.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int Batch_No { get; set; }
        [Column] public int? Month { get; set; }
        [Column] public int? Year { get; set; }
        [Column] public string BH_MemID { get; set; }
        [Column(DbType = "DateTime")] public DateTime? Created_Date { get; set; }
        [Column] public string Book_No { get; set; }
        [Column] public string Status { get; set; }
        [Column] public string Download_Status { get; set; }
    }
}
