/*
 * Maps dbo.Upload_Book rows, each naming a book, its holder and an operation, keyed by an ID the
 * database assigns on insert.
 */
using System.Data.Linq.Mapping;

namespace SolvoRio.DonationSys.MemberManagement
{
    [Table(Name = "dbo.Upload_Book")]
    public class Upload_Book
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public string Book_No { get; set; }
        [Column] public string BookHolder_MemberID { get; set; }
        [Column] public string Operation { get; set; }
    }
}
