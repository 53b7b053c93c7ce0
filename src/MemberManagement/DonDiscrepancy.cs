/*
 * Maps one row of dbo.DonDiscrepancy for LINQ to SQL.
 */
using System.Data.Linq.Mapping;

namespace SolvoRio.DonationSys.MemberManagement
{
    [Table(Name = "dbo.DonDiscrepancy")]
    public class DonDiscrepancy
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public string BookHolder_MemberID { get; set; }
        /// <summary>
        /// Amount is not nullable, so loading a row whose column holds NULL throws instead of
        /// giving zero.
        /// </summary>
        [Column(DbType = "Decimal(18,2)")] public decimal Amount { get; set; }
        [Column] public string Download_Status { get; set; }
        [Column] public string Branch_ID { get; set; }
    }
}
