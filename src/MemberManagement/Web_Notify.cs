/*
 * Maps dbo.Web_Notify: a subject and message for one book holder and branch, with its download
 * status and creation time, keyed by a database-generated ID.
 */
using System;
using System.Data.Linq.Mapping;

namespace SolvoRio.DonationSys.MemberManagement
{
    [Table(Name = "dbo.Web_Notify")]
    public class Web_Notify
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public string BookHolder_MemberID { get; set; }
        [Column] public string Branch_ID { get; set; }
        [Column] public string Notify_Subject { get; set; }
        [Column] public string Notify_Message { get; set; }
        [Column] public string Download_Status { get; set; }
        [Column(DbType = "DateTime")] public DateTime? Created_Date { get; set; }
    }
}
