using System;
using System.Data;
using System.Linq;
using SolvoRio.Library.DBLayer;

namespace SolvoRio.DonationSys.Report_DBClass
{
    /// <summary>
    /// Moves the receipt of AmendReceipt_Key, and its own donation lines (its donor's fund lines in its
    /// batch with its tax flag, and their amount of his detail row), to another donor; false with the
    /// reason in strSQL when a statement fails.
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

        /// <summary>Gives the receipt's fund lines in the table (the key's rows whose fund has the receipt's tax flag) to the new donor.</summary>
        static bool Move(DBMethods db, string table, string newDonorID, ref string strSQL)
        {
            return Exec(db, "UPDATE " + table + " SET Donor_MemberID = @p3" + Rows + " AND Fund_Code IN (SELECT CODE FROM FundCode"
                + " WHERE IS_TAXEXEMPTION = (SELECT IS_TAXEXEMPTION FROM Receipt WHERE ReceiptNo = @p4))", ref strSQL, Key(newDonorID, AmendReceipt_Key.Receipt_No));
        }

        /// <summary>
        /// Moves the receipt's amount of the key donor's detail row in the table to the new donor: the
        /// whole row when it holds just that amount and the new donor has none in the batch, else the
        /// new donor's row (made when missing) is raised and the old one lowered, and dropped at 0.
        /// </summary>
        static bool MoveDetail(DBMethods db, string table, string newDonorID, string newChineseName, string newName, decimal amount, ref string strSQL)
        {
            var ds = new DataSet();
            if (!db.Fill(ds, table, "SELECT * FROM " + table + " WHERE BookHolder_MemberID = @p0 AND Donor_MemberID IN (@p1, @p3) AND Batch_No = @p2", Key(newDonorID)))
            {
                strSQL = "Failed: " + table;
                return false;
            }
            DataTable t = ds.Tables[table];
            DataRow from = t.Select().FirstOrDefault(r => r["Donor_MemberID"].ToString() == AmendReceipt_Key.Donor_MemberID);
            if (from == null) return true;   // the donor has no detail row in the batch: nothing to move
            DataRow to = t.Select().FirstOrDefault(r => r["Donor_MemberID"].ToString() == newDonorID);
            if (to == null && Convert.ToDecimal(from["Amount"]) == amount) to = from;
            else
            {
                if (to == null) { to = t.NewRow(); to.ItemArray = from.ItemArray; to["Amount"] = 0m; t.Rows.Add(to); }
                to["Amount"] = Convert.ToDecimal(to["Amount"]) + amount;
                from["Amount"] = Convert.ToDecimal(from["Amount"]) - amount;
                if (Convert.ToDecimal(from["Amount"]) == 0) from.Delete();
            }
            to["Donor_MemberID"] = newDonorID; to["ChineseName"] = newChineseName; to["Name"] = newName;
            if (db.Update(t.Rows.Cast<DataRow>().ToArray(), table, "ID")) return true;
            strSQL = "Failed: " + table;
            return false;
        }

        /// <summary>Whether the donation behind the receipt was entered on the web site.</summary>
        public static bool DonationFromWeb(DBMethods db, ref string strSQL)
        {
            var ds = new DataSet();
            return db.Fill(ds, "Web", "SELECT ID FROM DonDtl" + Rows + " AND FromWeb = @p3", Key(true)) && ds.Tables["Web"].Rows.Count > 0;
        }

        public static bool UpdateDonorID_ForWeb_DonationFund(DBMethods db, string newDonorID, ref string strSQL)
        {
            return Move(db, "Web_DonFund", newDonorID, ref strSQL);
        }

        public static bool UpdateDonorID_ForWeb_DonationDetail(DBMethods db, string newDonorID, string newChineseName, string newName, decimal amount, ref string strSQL)
        {
            return MoveDetail(db, "Web_DonDtl", newDonorID, newChineseName, newName, amount, ref strSQL);
        }

        public static bool UpdateDonorID_ForDonationDetail(DBMethods db, string newDonorID, string newChineseName, string newName, decimal amount, ref string strSQL)
        {
            return MoveDetail(db, "DonDtl", newDonorID, newChineseName, newName, amount, ref strSQL);
        }

        public static bool UpdateDonorID_ForDonationFund(DBMethods db, string newDonorID, ref string strSQL)
        {
            return Move(db, "DonFund", newDonorID, ref strSQL);
        }

        /// <summary>The receipt's donor, name, IC and amount.</summary>
        public static bool UpdateDonorID_ForReceipt(DBMethods db, string newDonorID, string newChineseName, string newName, string newIC, decimal amount, ref string strSQL)
        {
            return Exec(db, "UPDATE Receipt SET Donor_MemberID = @p0, Name = @p1, IC_No = @p2, Amount = @p3 WHERE ReceiptNo = @p4", ref strSQL,
                newDonorID, newName, newIC, amount, AmendReceipt_Key.Receipt_No);
        }
    }
}
