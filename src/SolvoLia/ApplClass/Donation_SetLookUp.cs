/*
 * Fills DevExpress lookup editors for one book holder by running queries through db.DBConnect.Fill
 * into the shared db.DBDataset. The donor lookup has its own query, while the two book-number
 * lookups differ only in their SQL and share BookNo. When Fill returns false, the editor is left
 * as it was.
 */
using System.Data;
using DevExpress.XtraEditors;
using SolvoRio.DonationSys.MemberManagement;
using SolvoRio.Library_Resources;

namespace SolvoRio.SolvoLia.ApplClass
{
    /// <summary>Fills a book holder's lookups: the donors of a book and the book numbers.</summary>
    public static class Donation_SetLookUp
    {
        /// <summary>The donors of the book holder's book.</summary>
        public static void LookMemberID(LookUpEdit look, ref DBConnect_Value db, string holderID, string bookNo)
        {
            // The LEFT JOIN keeps donors that have no profile row; their Name and Chinese_Name
            // come back null.
            if (!db.DBConnect.Fill(db.DBDataset, "LookMemberID", "SELECT g.Donor_MemberID AS MemberID, p.Name, p.ChineseName AS Chinese_Name FROM MemberGroupItm g"
                + " LEFT JOIN Member_PersonalProfile p ON p.MemberID = g.Donor_MemberID WHERE g.BookHolder_MemberID = @p0 AND g.Book_No = @p1 ORDER BY g.Donor_MemberID", holderID, bookNo)) return;
            DataTable dt = db.DBDataset.Tables["LookMemberID"];
            SetLookupEditor.LookMemberID(look, ref dt);
        }

        /// <summary>The books of the book holder's batches in that month.</summary>
        public static void BookNoEdit(LookUpEdit look, ref DBConnect_Value db, string holderID, string month, string year)
        {
            // DISTINCT is needed because a book can have several DonMas rows in one month, and
            // each row would otherwise list the book again.
            BookNo(look, ref db, "SELECT DISTINCT Book_No FROM DonMas WHERE BookHolder_MemberID = @p0 AND Month_ID = @p1 AND Year_ID = @p2", holderID, month, year);
        }

        /// <summary>The books the book holder owns.</summary>
        public static void BookNoNew(LookUpEdit look, ref DBConnect_Value db, string holderID)
        {
            BookNo(look, ref db, "SELECT Book_No FROM Book WHERE Book_Owner = @p0 ORDER BY Book_No", holderID);
        }

        static void BookNo(LookUpEdit look, ref DBConnect_Value db, string sql, params object[] values)
        {
            if (!db.DBConnect.Fill(db.DBDataset, "BookNo", sql, values)) return;
            look.Properties.DataSource = db.DBDataset.Tables["BookNo"];
            // Book_No is both the stored value and the shown text.
            look.Properties.ValueMember = look.Properties.DisplayMember = "Book_No";
        }
    }
}
