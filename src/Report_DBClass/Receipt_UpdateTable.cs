using SolvoRio.Library_Resources;

namespace SolvoRio.DonationSys.Report_DBClass
{
    /// <summary>
    /// Writes a receipt's amended counter, and a new amount to the donation rows that the WHERE
    /// text a caller builds picks; false when the statement fails.
    /// </summary>
    public static class Receipt_UpdateTable
    {
        static bool Exec(ref DBConnect_Value db, string sql, params object[] values) { return db.DBConnect.Exec(sql, values) >= 0; }

        public static bool UpdateAmended_Counter(int counter, string receiptNo, ref DBConnect_Value db)
        {
            return Exec(ref db, "UPDATE Receipt SET Amended_Counter = @p0 WHERE ReceiptNo = @p1", counter, receiptNo);
        }

        /// <summary>The counter of the donor's receipts in the batch with that tax flag ("True"/"False").</summary>
        public static bool UpdateAmended_Counter2(int counter, string isTaxExemption, string holderID, string donorID, string batchNo, ref DBConnect_Value db)
        {
            return Exec(ref db, "UPDATE Receipt SET Amended_Counter = @p0 WHERE IS_TAXEXEMPTION = @p1 AND BookHolder_MemberID = @p2 AND Donor_MemberID = @p3 AND Batch_No = @p4",
                counter, bool.Parse(isTaxExemption), holderID, donorID, batchNo);
        }

        public static bool UpdateDonDis_Amount(string amount, string downloadStatus, string whereClause, ref DBConnect_Value db)
        {
            return Exec(ref db, "UPDATE DonDiscrepancy SET Amount = @p0, Download_Status = @p1 WHERE" + whereClause, decimal.Parse(amount), downloadStatus);
        }

        public static bool UpdateDonDtl_Amount(string amount, string whereClause, ref DBConnect_Value db)
        {
            return Exec(ref db, "UPDATE DonDtl SET Amount = @p0 WHERE" + whereClause, decimal.Parse(amount));
        }

        public static bool UpdateDonFund_Amount(string amount, string whereClause, ref DBConnect_Value db)
        {
            return Exec(ref db, "UPDATE DonFund SET Amount = @p0 WHERE" + whereClause, decimal.Parse(amount));
        }

        public static bool UpdateDonMFund_Amount(string amount, string whereClause, ref DBConnect_Value db)
        {
            return Exec(ref db, "UPDATE DonMFund SET Fund_Amt = @p0 WHERE" + whereClause, decimal.Parse(amount));
        }

        /// <summary>The master's amount and its batch amount, kept equal.</summary>
        public static bool UpdateDonMas_Amount(string amount, string whereClause, ref DBConnect_Value db)
        {
            return Exec(ref db, "UPDATE DonMas SET Amount = @p0, Batch_Amt = @p0 WHERE" + whereClause, decimal.Parse(amount));
        }
    }
}
