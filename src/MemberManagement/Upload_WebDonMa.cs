/*
 * Maps dbo.Upload_WebDonMas to a holder, a batch number and a status, keyed by a
 * database-generated ID. The class name drops the final s of the table name.
 */
using System.Data.Linq.Mapping;

namespace SolvoRio.DonationSys.MemberManagement
{
    [Table(Name = "dbo.Upload_WebDonMas")]
    public class Upload_WebDonMa
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public string BookHolder_MemberID { get; set; }
        [Column] public int? Batch_No { get; set; }
        [Column] public string Updated_Status { get; set; }
    }
}
