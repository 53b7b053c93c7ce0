/*
 * Builds each query from the shared fragments below plus the caller's arguments, then runs it
 * through one Fill helper that binds the values in order to @p0, @p1 and so on. Every argument
 * list must therefore follow the numbering in its SQL. Results are read afterwards from the named
 * DataSet table, so each Load or Calc call is paired with a lookup of that name. Edit loaders read
 * a saved batch from DonDtl and DonFund, and New loaders read the holder's DonSaveTemplate, both
 * filling DonMasterDetails and DonMasterFund with matching columns.
 */
using SolvoRio.Library_Resources;
using TableName = SolvoRio.SolvoLia.ApplClass.SolvoLia_TableInfo.TableName;

namespace SolvoRio.SolvoLia.Donation_BaseClass
{
    /// <summary>
    /// Loads the rows a book holder's batch is entered against into the DBDataset of a
    /// DBConnect_Value, each into the DataSet table its callers read; false when the load fails.
    /// Values go in as parameters; WHERE and AND text handed in by a caller is added as it is.
    /// All amounts are summed from the fund lines (DonFund).
    /// </summary>
    public static class Donation_GetTableRecord
    {
        /// <summary>
        /// This fragment has no WHERE of its own: Load_FundCode puts the caller's text between FROM
        /// FundCode and ORDER BY. ReturnValue joins the code and description for display.
        /// </summary>
        const string Funds = "SELECT CODE, DESCRIPTION, IS_TAXEXEMPTION, CODE + '  -  ' + DESCRIPTION AS ReturnValue FROM FundCode";
        const string Sum = "SELECT SUM(Amount) AS Amount FROM DonFund WHERE Batch_No = @p0 AND BookHolder_MemberID = @p1";
        /// <summary>
        /// Starts at FROM so the row list and the SUM share one filter, which means the banked-in
        /// total always covers exactly the rows Load_WebDocAttachments returns for the same four
        /// values.
        /// </summary>
        const string Attachments = " FROM Web_DocAttachments WHERE Book_Owner = @p0 AND Month_ID = @p1 AND Year_ID = @p2 AND Batch_No = @p3";
        // The donor lines of a batch and the fund lines under them, the same columns whether they
        // come from the batch (Edit) or from the book holder's donation template (New).
        const string Details = "SELECT g.Book_No, g.Page_No, g.Column_No, d.Donor_MemberID, d.BookHolder_MemberID, p.Name, p.ChineseName, ";
        const string DetailsEdit = Details + "d.Amount, d.ReceiptNo, d.FromWeb FROM DonDtl d"
            + " LEFT JOIN MemberGroupItm g ON g.BookHolder_MemberID = d.BookHolder_MemberID AND g.Donor_MemberID = d.Donor_MemberID AND g.Book_No = @p1"
            + " LEFT JOIN Member_PersonalProfile p ON p.MemberID = d.Donor_MemberID"
            + " WHERE d.BookHolder_MemberID = @p0 AND d.Batch_No = @p2 AND d.Month_ID = @p3 AND d.Year_ID = @p4";
        /// <summary>
        /// The inner JOIN drops template donors that have no MemberGroupItm row, and the constant
        /// ReceiptNo and FromWeb keep the columns equal to the Edit query. A donor with template
        /// lines of 10 and 20 who sits in two group items comes out twice, each row totalling 30.
        /// </summary>
        const string DetailsNew = Details + "SUM(d.Amount) AS Amount, '' AS ReceiptNo, CONVERT(bit, 0) AS FromWeb FROM DonSaveTemplate d"
            + " JOIN MemberGroupItm g ON g.BookHolder_MemberID = d.BookHolder_MemberID AND g.Donor_MemberID = d.Donor_MemberID"
            + " LEFT JOIN Member_PersonalProfile p ON p.MemberID = d.Donor_MemberID WHERE d.BookHolder_MemberID = @p0";
        /// <summary>
        /// Must come last, after any AND added to DetailsNew, because GROUP BY follows WHERE.
        /// </summary>
        const string DetailsGroup = " GROUP BY g.Book_No, g.Page_No, g.Column_No, d.Donor_MemberID, d.BookHolder_MemberID, p.Name, p.ChineseName";
        /// <summary>
        /// Ends with FROM so each caller names the source: DonFund for a saved batch,
        /// DonSaveTemplate for the template.
        /// </summary>
        const string FundLines = "SELECT Donor_MemberID, BookHolder_MemberID, Fund_Code, Fund_Desc, Amount, Tax FROM ";

        /// <summary>
        /// Forwards to db.DBConnect.Fill, whose result is the true or false that every loader
        /// returns.
        /// </summary>
        static bool Fill(ref DBConnect_Value db, string table, string sql, params object[] values)
        {
            return db.DBConnect.Fill(db.DBDataset, table, sql, values);
        }

        public static bool LoadBranchID(string memberID, ref DBConnect_Value db)
        {
            // Only MemberID and Branch_ID land in this table, so a reader needing the full profile
            // must use Load_MemberPersonal.
            return Fill(ref db, TableName.Member_PersonalProfile, "SELECT MemberID, Branch_ID FROM Member_PersonalProfile WHERE MemberID = @p0", memberID);
        }

        public static bool Load_MemberPersonal(string memberID, string andClause, ref DBConnect_Value db)
        {
            // andClause is appended right after @p0, so it must begin with a space and AND to add
            // a further condition.
            return Fill(ref db, "MemberPersonal", "SELECT * FROM Member_PersonalProfile WHERE MemberID = @p0" + andClause, memberID);
        }

        public static bool LoadMemberPersonalLook(string memberID, ref DBConnect_Value db)
        {
            return Fill(ref db, "MemberPersonalLook", "SELECT * FROM Member_PersonalProfile WHERE MemberID = @p0", memberID);
        }

        /// <summary>The book holder and the joint account holder ("Member").</summary>
        public static bool LoadBH_Info(string holderID, ref DBConnect_Value db)
        {
            return Fill(ref db, "Member", "SELECT MemberID, joint_acct FROM Member_PersonalProfile WHERE MemberID = @p0", holderID);
        }

        /// <summary>
        /// With " " every code loads. A filter such as " WHERE IS_TAXEXEMPTION = 1" needs its own
        /// leading space and WHERE.
        /// </summary>
        public static bool Load_FundCode(string whereClause, ref DBConnect_Value db)
        {
            return Fill(ref db, "FundCode", Funds + whereClause + " ORDER BY CODE");
        }

        public static bool Load_DonDiscrepancy(string holderID, ref DBConnect_Value db)
        {
            return Fill(ref db, TableName.DonDiscrepancy, "SELECT * FROM DonDiscrepancy WHERE BookHolder_MemberID = @p0", holderID);
        }

        public static bool Load_WebDocAttachments(string ownerID, string month, string year, string batchNo, ref DBConnect_Value db)
        {
            return Fill(ref db, TableName.Web_DocAttachments, "SELECT *" + Attachments, ownerID, month, year, batchNo);
        }

        public static bool Load_WebDocAttachment_unique(string id, ref DBConnect_Value db)
        {
            return Fill(ref db, TableName.Web_DocAttachments, "SELECT * FROM Web_DocAttachments WHERE ID = @p0", id);
        }

        /// <summary>The batch's amount banked in ("WebSum").</summary>
        public static bool Load_WebDocAttachments_SumAmount(string ownerID, string month, string year, string batchNo, ref DBConnect_Value db)
        {
            // Fills one row, whose Amount is NULL when the batch has no attachments.
            return Fill(ref db, "WebSum", "SELECT SUM(Amount) AS Amount" + Attachments, ownerID, month, year, batchNo);
        }

        public static bool Load_DonMasterDetails_Edit(string holderID, string bookNo, string batchNo, string month, string year, ref DBConnect_Value db)
        {
            // bookNo goes second because @p1 is used in the JOIN, ahead of the batch, month and
            // year in the WHERE.
            return Fill(ref db, "DonMasterDetails", DetailsEdit, holderID, bookNo, batchNo, month, year);
        }

        public static bool Load_DonMasterFund_Edit(string holderID, string batchNo, ref DBConnect_Value db)
        {
            // Not filtered by month or year, unlike the details query, so every fund line of that
            // batch number for the holder loads.
            return Fill(ref db, "DonMasterFund", FundLines + "DonFund WHERE BookHolder_MemberID = @p0 AND Batch_No = @p1", holderID, batchNo);
        }

        /// <summary>The donors of the book holder's donation template with their template totals.</summary>
        public static bool Load_DonMasterDetails_New(string holderID, string batchNo, string month, string year, ref DBConnect_Value db)
        {
            // Only holderID is bound, so every template donor of the holder loads, across all
            // books.
            return Fill(ref db, "DonMasterDetails", DetailsNew + DetailsGroup, holderID);
        }

        public static bool Load_DonMasterDetails_New_WithBook(string holderID, string bookNo, string batchNo, string month, string year, ref DBConnect_Value db)
        {
            // The book filter goes between WHERE and GROUP BY, keeping only group items in that
            // book.
            return Fill(ref db, "DonMasterDetails", DetailsNew + " AND g.Book_No = @p1" + DetailsGroup, holderID, bookNo);
        }

        public static bool Load_DonMasterFund_New(string holderID, string month, string year, ref DBConnect_Value db)
        {
            return Fill(ref db, "DonMasterFund", FundLines + "DonSaveTemplate WHERE BookHolder_MemberID = @p0", holderID);
        }

        public static bool Load_DonMasterFund_New_WithBook(string holderID, string bookNo, string month, string year, ref DBConnect_Value db)
        {
            // The subquery reuses @p0 and keeps only donors in that book, so these fund lines
            // match the donors Load_DonMasterDetails_New_WithBook returns.
            return Fill(ref db, "DonMasterFund", FundLines + "DonSaveTemplate WHERE BookHolder_MemberID = @p0 AND Donor_MemberID IN"
                + " (SELECT Donor_MemberID FROM MemberGroupItm WHERE BookHolder_MemberID = @p0 AND Book_No = @p1)", holderID, bookNo);
        }

        public static bool Load_DonFund(string batchNo, string holderID, string fundCode, string donorID, ref DBConnect_Value db)
        {
            // Narrowed to one fund, whereas the three-argument overload below returns all of the
            // donor's fund lines in the batch.
            return Fill(ref db, TableName.DonFund, "SELECT * FROM DonFund WHERE Batch_No = @p0 AND BookHolder_MemberID = @p1 AND Fund_Code = @p2 AND Donor_MemberID = @p3",
                batchNo, holderID, fundCode, donorID);
        }

        public static bool Load_DonFund(string batchNo, string holderID, string donorID, ref DBConnect_Value db)
        {
            return Fill(ref db, TableName.DonFund, "SELECT * FROM DonFund WHERE Batch_No = @p0 AND BookHolder_MemberID = @p1 AND Donor_MemberID = @p2", batchNo, holderID, donorID);
        }

        public static bool Load_DonMFund(string batchNo, string holderID, string fundCode, ref DBConnect_Value db)
        {
            return Fill(ref db, TableName.DonMFund, "SELECT * FROM DonMFund WHERE Batch_No = @p0 AND BookHolder_MemberID = @p1 AND Fund_Code = @p2", batchNo, holderID, fundCode);
        }

        public static bool Load_DonDtl(string batchNo, string holderID, string donorID, ref DBConnect_Value db)
        {
            return Fill(ref db, TableName.DonDtl, "SELECT * FROM DonDtl WHERE Batch_No = @p0 AND BookHolder_MemberID = @p1 AND Donor_MemberID = @p2", batchNo, holderID, donorID);
        }

        /// <summary>All donor lines of the book holder's batch in that month.</summary>
        public static bool Load_DonDtl(string holderID, string month, string year, string batchNo, ref DBConnect_Value db)
        {
            // This overload takes the holder first and the batch last, the reverse of the overload
            // above. Both take only strings, so a call with swapped arguments still compiles and
            // simply matches other rows.
            return Fill(ref db, TableName.DonDtl, "SELECT * FROM DonDtl WHERE BookHolder_MemberID = @p0 AND Month_ID = @p1 AND Year_ID = @p2 AND Batch_No = @p3",
                holderID, month, year, batchNo);
        }

        public static bool Load_DonMas(string batchNo, string holderID, string andClause, ref DBConnect_Value db)
        {
            // andClause lands after the two parameters, so it can only narrow the header rows
            // further.
            return Fill(ref db, TableName.DonMas, "SELECT * FROM DonMas WHERE Batch_No = @p0 AND BookHolder_MemberID = @p1" + andClause, batchNo, holderID);
        }

        public static bool LoadBatchMas(string batchNo, string holderID, ref DBConnect_Value db)
        {
            // The holder is matched against the Book_Owner column, not a BookHolder_MemberID
            // column.
            return Fill(ref db, TableName.BatchMas, "SELECT * FROM BatchMas WHERE Batch_No = @p0 AND Book_Owner = @p1", batchNo, holderID);
        }

        public static bool LoadBatchMas(string batchNo, string holderID, string bookNo, ref DBConnect_Value db)
        {
            return Fill(ref db, TableName.BatchMas, "SELECT * FROM BatchMas WHERE Batch_No = @p0 AND Book_Owner = @p1 AND Book_No = @p2", batchNo, holderID, bookNo);
        }

        /// <summary>The book holder's batches, the newest number first.</summary>
        public static bool Load_Batch(string holderID, string andClause, ref DBConnect_Value db)
        {
            // andClause is placed before ORDER BY, so it may add conditions but not sorting.
            return Fill(ref db, TableName.Batch, "SELECT * FROM Batch WHERE BH_MemID = @p0" + andClause + " ORDER BY Batch_No DESC", holderID);
        }

        public static bool LoadBatchNo(string holderID, string month, string year, string bookNo, ref DBConnect_Value db)
        {
            // This table names its columns BH_MemID, Month and Year rather than the _ID forms used
            // elsewhere.
            return Fill(ref db, TableName.Batch, "SELECT * FROM Batch WHERE BH_MemID = @p0 AND Month = @p1 AND Year = @p2 AND Book_No = @p3", holderID, month, year, bookNo);
        }

        public static bool Load_MemberGroupHdr(string holderID, string andClause, ref DBConnect_Value db)
        {
            return Fill(ref db, TableName.MemberGroupHdr, "SELECT * FROM MemberGroupHdr WHERE BookHolder_MemberID = @p0" + andClause, holderID);
        }

        public static bool Load_MemberGroupItm(string holderID, string donorID, string andClause, ref DBConnect_Value db)
        {
            return Fill(ref db, TableName.MemberGroupItm, "SELECT * FROM MemberGroupItm WHERE BookHolder_MemberID = @p0 AND Donor_MemberID = @p1" + andClause, holderID, donorID);
        }

        public static bool Load_DonationEntriesTableBook(DBConnect_Value db)
        {
            return Fill(ref db, "Book", "SELECT * FROM Book");
        }

        /// <summary>The batch's total ("DonMFund_Amt").</summary>
        public static bool CalcTotlBatchAmt(string batchNo, string holderID, ref DBConnect_Value db)
        {
            // Sums every fund line of the batch across all funds and donors, into the same table
            // name that CalcDonMFund_Amt fills.
            return Fill(ref db, "DonMFund_Amt", Sum, batchNo, holderID);
        }

        /// <summary>The batch's total to one fund ("DonMFund_Amt").</summary>
        public static bool CalcDonMFund_Amt(string batchNo, string holderID, string fundCode, ref DBConnect_Value db)
        {
            return Fill(ref db, "DonMFund_Amt", Sum + " AND Fund_Code = @p2", batchNo, holderID, fundCode);
        }

        /// <summary>One donor's total in the batch ("DonDtl_Amt").</summary>
        public static bool CalcDonDtl_Amt(string batchNo, string holderID, string donorID, ref DBConnect_Value db)
        {
            // Adds the donor at @p2. For example, fund lines of 10 and 15 for that donor give an
            // Amount of 25.
            return Fill(ref db, "DonDtl_Amt", Sum + " AND Donor_MemberID = @p2", batchNo, holderID, donorID);
        }

        /// <summary>The batch's total of its donor lines ("DonMas_Amt").</summary>
        public static bool CalcDonMas_Amt(string batchNo, string holderID, string month, string year, ref DBConnect_Value db)
        {
            // Sums DonDtl donor lines rather than DonFund. Compare_Amount applies the same four
            // filters to DonFund, so the two results can be set side by side.
            return Fill(ref db, "DonMas_Amt", "SELECT SUM(Amount) AS Amount FROM DonDtl WHERE Batch_No = @p0 AND BookHolder_MemberID = @p1 AND Month_ID = @p2 AND Year_ID = @p3",
                batchNo, holderID, month, year);
        }

        /// <summary>The batch's total of its fund lines in that month ("CompareAmount").</summary>
        public static bool Compare_Amount(string batchNo, string holderID, string month, string year, ref DBConnect_Value db)
        {
            return Fill(ref db, "CompareAmount", Sum + " AND Month_ID = @p2 AND Year_ID = @p3", batchNo, holderID, month, year);
        }

        /// <summary>Takes a deleted fund line out of the book holder's donation template.</summary>
        public static bool UpdateDonSaveTemplate(string holderID, string fundCode, string donorID, ref DBConnect_Value db)
        {
            // Returns true for any non-negative result from Exec, including zero, so removing a
            // line that is not in the template still returns true.
            return db.DBConnect.Exec("DELETE FROM DonSaveTemplate WHERE BookHolder_MemberID = @p0 AND Fund_Code = @p1 AND Donor_MemberID = @p2", holderID, fundCode, donorID) >= 0;
        }

        /// <summary>Takes a deleted donor out of the book holder's donation template.</summary>
        public static bool UpdateDonSaveTemplate(string holderID, string donorID, ref DBConnect_Value db)
        {
            // Drops every template fund line of that donor for the holder.
            return db.DBConnect.Exec("DELETE FROM DonSaveTemplate WHERE BookHolder_MemberID = @p0 AND Donor_MemberID = @p1", holderID, donorID) >= 0;
        }
    }
}
