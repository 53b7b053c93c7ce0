/*
 * Maps one row of dbo.MemberGroupItm. It holds a Donor_MemberID with a BookHolder_MemberID and
 * Book_No at a Page_No and Column_No, plus collector fields.
 */
using System.Data.Linq.Mapping;

namespace SolvoRio.DonationSys.MemberManagement
{
    [Table(Name = "dbo.MemberGroupItm")]
    public class MemberGroupItm
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public string Donor_MemberID { get; set; }
        [Column] public string BookHolder_MemberID { get; set; }
        [Column] public string Book_No { get; set; }
        /// <summary>
        /// Page_No and Column_No are strings, so sorting orders them as text, and "10" comes before
        /// "9".
        /// </summary>
        [Column] public string Page_No { get; set; }
        [Column] public string Column_No { get; set; }
        [Column] public string Print_Receipt { get; set; }
        [Column] public string Active { get; set; }
        [Column] public string Branch_ID { get; set; }
        [Column] public string Volunteer_Group_No { get; set; }
        /// <summary>
        /// Collector is a nullable bool, while Print_Receipt and Active are strings.
        /// </summary>
        [Column] public bool? Collector { get; set; }
        [Column] public string Collector_Remark { get; set; }
    }
}
