using SolvoRio.Library_Resources;

namespace SolvoRio.DonationSys.Report_DBClass
{
    /// <summary>
    /// Loads a receipt and the donation rows behind it into the DBDataset of a DBConnect_Value,
    /// each into the DataSet table the receipt screens read; false when the load fails. A tax flag
    /// comes as the text of a bool ("True"/"False").
    /// </summary>
    public static class Receipt_LoadTable
    {
        // The donor's fund lines in the receipt's batch, joined to the receipt.
        const string Funds = " JOIN DonFund f ON f.BookHolder_MemberID = r.BookHolder_MemberID AND f.Donor_MemberID = r.Donor_MemberID AND f.Batch_No = r.Batch_No";

        static bool Fill(ref DBConnect_Value db, string table, string sql, params object[] values)
        {
            return db.DBConnect.Fill(db.DBDataset, table, sql, values);
        }

        /// <summary>The receipt with its donor's Chinese name and its batch's month and year ("CheckReceiptNo").</summary>
        public static bool GetReceiptByReceiptNo(string receiptNo, ref DBConnect_Value db)
        {
            return Fill(ref db, "CheckReceiptNo", "SELECT r.*, p.ChineseName, b.Month AS Month_ID, b.Year AS Year_ID FROM Receipt r"
                + " LEFT JOIN Member_PersonalProfile p ON p.MemberID = r.Donor_MemberID"
                + " LEFT JOIN Batch b ON b.BH_MemID = r.BookHolder_MemberID AND b.Batch_No = r.Batch_No WHERE r.ReceiptNo = @p0", receiptNo);
        }

        public static bool GetProfiles(string memberID, ref DBConnect_Value db)
        {
            return Fill(ref db, "ICNo", "SELECT Name, IC_No, ChineseName FROM Member_PersonalProfile WHERE MemberID = @p0", memberID);
        }

        /// <summary>The receipt's fund lines: the donor's funds in the batch with the receipt's tax flag ("fundList").</summary>
        public static bool LoadAmendReceiptFundList(string holderID, string receiptNo, string isTaxExemption, ref DBConnect_Value db)
        {
            return Fill(ref db, "fundList", "SELECT f.Fund_Code, f.Fund_Desc, f.Amount, c.IS_TAXEXEMPTION FROM Receipt r" + Funds
                + " JOIN FundCode c ON c.CODE = f.Fund_Code WHERE r.BookHolder_MemberID = @p0 AND r.ReceiptNo = @p1 AND c.IS_TAXEXEMPTION = @p2 ORDER BY f.Fund_Code",
                holderID, receiptNo, bool.Parse(isTaxExemption));
        }

        /// <summary>Every fund with the receipt's tax flag and the donor's amount to it in the batch, 0 for none ("DonFund2").</summary>
        public static bool LoadAmendReceiptFund2List(string holderID, string receiptNo, string isTaxExemption, ref DBConnect_Value db)
        {
            return Fill(ref db, "DonFund2", "SELECT c.CODE AS Fund_Code, c.DESCRIPTION AS Fund_Desc, ISNULL(f.Amount, 0) AS Amount, c.IS_TAXEXEMPTION"
                + " FROM FundCode c JOIN Receipt r ON r.BookHolder_MemberID = @p0 AND r.ReceiptNo = @p1 LEFT" + Funds + " AND f.Fund_Code = c.CODE"
                + " WHERE c.IS_TAXEXEMPTION = @p2 ORDER BY c.CODE", holderID, receiptNo, bool.Parse(isTaxExemption));
        }

        public static bool LoadUpdateAmendReceipt(string receiptNo, ref DBConnect_Value db)
        {
            return Fill(ref db, SolvoLia_TableInfo.Receipt, "SELECT * FROM Receipt WHERE ReceiptNo = @p0", receiptNo);
        }

        /// <summary>The donor's receipts in the batch with that tax flag ("receipt2").</summary>
        public static bool LoadUpdateAmendReceipt2(string isTaxExemption, string holderID, string donorID, string batchNo, ref DBConnect_Value db)
        {
            return Fill(ref db, "receipt2", "SELECT * FROM Receipt WHERE IS_TAXEXEMPTION = @p0 AND BookHolder_MemberID = @p1 AND Donor_MemberID = @p2 AND Batch_No = @p3",
                bool.Parse(isTaxExemption), holderID, donorID, batchNo);
        }

        public static bool LoadAmendBranchID(string memberID, ref DBConnect_Value db)
        {
            return Fill(ref db, "BranchID", "SELECT Branch_ID FROM Member_PersonalProfile WHERE MemberID = @p0", memberID);
        }

        /// <summary>The columns of the amendment log, for a new log row.</summary>
        public static bool LoadAmendReceipt(ref DBConnect_Value db)
        {
            return Fill(ref db, "Amend_Receipt", "SELECT TOP 0 * FROM Amend_Receipt");
        }

        /// <summary>The receipts numbered either way ("GetKey").</summary>
        public static bool LoadAmendGetKey(string receiptNo, string otherNo, ref DBConnect_Value db)
        {
            return Fill(ref db, "GetKey", "SELECT ReceiptNo FROM Receipt WHERE ReceiptNo = @p0 OR ReceiptNo = @p1", receiptNo, otherNo);
        }

        public static bool LoadAmendTax(string fundCode, ref DBConnect_Value db)
        {
            return Fill(ref db, "fund", "SELECT IS_TAXEXEMPTION FROM FundCode WHERE CODE = @p0", fundCode);
        }

        public static bool LoadAmendFundDesc(string fundCode, ref DBConnect_Value db)
        {
            return Fill(ref db, "FundDesc", "SELECT DESCRIPTION FROM FundCode WHERE CODE = @p0", fundCode);
        }

        public static bool LoadUpdateAmendDonDiscrepancies(string holderID, ref DBConnect_Value db)
        {
            return Fill(ref db, SolvoLia_TableInfo.DonDiscrepancy, "SELECT * FROM DonDiscrepancy WHERE BookHolder_MemberID = @p0", holderID);
        }

        public static bool LoadUpdateAmendDonDtl(string holderID, string donorID, string batchNo, ref DBConnect_Value db)
        {
            return Fill(ref db, SolvoLia_TableInfo.DonDtl, "SELECT * FROM DonDtl WHERE BookHolder_MemberID = @p0 AND Donor_MemberID = @p1 AND Batch_No = @p2", holderID, donorID, batchNo);
        }

        public static bool LoadUpdateAmendDonFund(string holderID, string donorID, string batchNo, string fundCode, ref DBConnect_Value db)
        {
            return Fill(ref db, SolvoLia_TableInfo.DonFund, "SELECT * FROM DonFund WHERE BookHolder_MemberID = @p0 AND Donor_MemberID = @p1 AND Batch_No = @p2 AND Fund_Code = @p3",
                holderID, donorID, batchNo, fundCode);
        }

        public static bool LoadUpdateAmendDonMFund(string holderID, string batchNo, string fundCode, ref DBConnect_Value db)
        {
            return Fill(ref db, SolvoLia_TableInfo.DonMFund, "SELECT * FROM DonMFund WHERE BookHolder_MemberID = @p0 AND Batch_No = @p1 AND Fund_Code = @p2", holderID, batchNo, fundCode);
        }

        /// <summary>The batch's donation master (a master row holds all funds).</summary>
        public static bool LoadUpdateAmendDonMas(string holderID, string batchNo, string fundCode, ref DBConnect_Value db)
        {
            return Fill(ref db, SolvoLia_TableInfo.DonMas, "SELECT * FROM DonMas WHERE BookHolder_MemberID = @p0 AND Batch_No = @p1", holderID, batchNo);
        }

        /// <summary>The amended receipt's donor's line to the fund in the batch ("DonFund").</summary>
        public static bool LoadUpdateAmendGetDonFund(string holderID, string batchNo, string fundCode, ref DBConnect_Value db)
        {
            return Fill(ref db, "DonFund", "SELECT * FROM DonFund WHERE BookHolder_MemberID = @p0 AND Batch_No = @p1 AND Fund_Code = @p2 AND Donor_MemberID = @p3",
                holderID, batchNo, fundCode, AmendReceipt_Key.Donor_MemberID);
        }
    }
}
