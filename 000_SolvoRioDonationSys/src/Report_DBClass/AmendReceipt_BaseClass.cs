using System.Data;
using System.Linq;
using SolvoRio.Library.DBLayer;

namespace SolvoRio.DonationSys.Report_DBClass
{
    /// <summary>
    /// Moves the receipt of AmendReceipt_Key, and the donation rows of its donor in its batch, to
    /// another donor; false with the reason in strSQL when a statement fails.
    /// </summary>
    public static class AmendReceipt_BaseClass
    {
        // The rows of the key's book holder, donor and batch; the values that follow are @p3, @p4, …
        const string Rows = " WHERE BookHolder_MemberID = @p0 AND Donor_MemberID = @p1 AND Batch_No = @p2";

        static object[] Key(params object[] values)
        {
            return new object[] { AmendReceipt_Key.BookHolder_ID, AmendReceipt_Key.Donor_MemberID, AmendReceipt_Key.Batch_No }.Concat(values).ToArray();
        }

        public static void Reset_AmendReceiptKey()
        {
            AmendReceipt_Key.Batch_No = AmendReceipt_Key.BookHolder_ID = AmendReceipt_Key.Receipt_No = AmendReceipt_Key.Branch_ID
                = AmendReceipt_Key.Donor_MemberID = AmendReceipt_Key.Month_ID = AmendReceipt_Key.Year_ID = "";
        }

        static bool Exec(DBMethods db, string sql, ref string strSQL, params object[] values)
        {
            if (db.Exec(sql, values) >= 0) return true;
            strSQL = "Failed: " + sql;
            return false;
        }

        /// <summary>Runs the SET on the key's rows of the table.</summary>
        static bool Move(DBMethods db, string table, string set, ref string strSQL, params object[] values)
        {
            return Exec(db, "UPDATE " + table + " SET " + set + Rows, ref strSQL, Key(values));
        }

        /// <summary>Whether the donation behind the receipt was entered on the web site.</summary>
        public static bool DonationFromWeb(DBMethods db, ref string strSQL)
        {
            var ds = new DataSet();
            return db.Fill(ds, "Web", "SELECT ID FROM DonDtl" + Rows + " AND FromWeb = @p3", Key(true)) && ds.Tables["Web"].Rows.Count > 0;
        }

        public static bool UpdateDonorID_ForWeb_DonationFund(DBMethods db, string newDonorID, ref string strSQL)
        {
            return Move(db, "Web_DonFund", "Donor_MemberID = @p3", ref strSQL, newDonorID);
        }

        public static bool UpdateDonorID_ForWeb_DonationDetail(DBMethods db, string newDonorID, string newChineseName, string newName, decimal amount, ref string strSQL)
        {
            return Move(db, "Web_DonDtl", "Donor_MemberID = @p3, ChineseName = @p4, Name = @p5", ref strSQL, newDonorID, newChineseName, newName);
        }

        public static bool UpdateDonorID_ForDonationDetail(DBMethods db, string newDonorID, string newChineseName, string newName, decimal amount, ref string strSQL)
        {
            return Move(db, "DonDtl", "Donor_MemberID = @p3, ChineseName = @p4, Name = @p5", ref strSQL, newDonorID, newChineseName, newName);
        }

        public static bool UpdateDonorID_ForDonationFund(DBMethods db, string newDonorID, ref string strSQL)
        {
            return Move(db, "DonFund", "Donor_MemberID = @p3", ref strSQL, newDonorID);
        }

        /// <summary>The receipt's donor, name, IC and amount.</summary>
        public static bool UpdateDonorID_ForReceipt(DBMethods db, string newDonorID, string newChineseName, string newName, string newIC, decimal amount, ref string strSQL)
        {
            return Exec(db, "UPDATE Receipt SET Donor_MemberID = @p0, Name = @p1, IC_No = @p2, Amount = @p3 WHERE ReceiptNo = @p4", ref strSQL,
                newDonorID, newName, newIC, amount, AmendReceipt_Key.Receipt_No);
        }
    }
}
