/*
 * Maps one row of dbo.Book for LINQ to SQL. Book_No, Book_Owner and Branch_ID are plain strings,
 * so nothing in this mapping ties a book to another table's row.
 */
using System;
using System.Data.Linq.Mapping;

namespace SolvoRio.DonationSys.MemberManagement
{
    [Table(Name = "dbo.Book")]
    public class Book
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public string Book_No { get; set; }
        [Column] public string Book_Owner { get; set; }
        [Column(DbType = "DateTime")] public DateTime? Created_Date { get; set; }
        /// <summary>
        /// The three amounts are separate nullable decimal(18,2) columns, so null stays apart from
        /// zero and any total over them must handle nulls.
        /// </summary>
        [Column(DbType = "Decimal(18,2)")] public decimal? Displayed_Amount { get; set; }
        [Column(DbType = "Decimal(18,2)")] public decimal? PositiveAdjust_Amount { get; set; }
        [Column(DbType = "Decimal(18,2)")] public decimal? NegativeAdjust_Amount { get; set; }
        [Column(DbType = "DateTime")] public DateTime? Enrollment_Date { get; set; }
        [Column] public string Branch_ID { get; set; }
        [Column] public string Status { get; set; }
        [Column] public string Group_No { get; set; }
        [Column] public string Name { get; set; }
        [Column] public string ChineseName { get; set; }
        [Column(DbType = "DateTime")] public DateTime? Activated_Date { get; set; }
        /// <summary>
        /// Status, Book_Active and Inform_BH are free strings, and the mapping limits none of them
        /// to a fixed set of values.
        /// </summary>
        [Column] public string Book_Active { get; set; }
        [Column] public string Inform_BH { get; set; }
    }
}
