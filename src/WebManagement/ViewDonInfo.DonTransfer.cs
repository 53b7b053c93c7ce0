/*
 * Copies one web-submitted donation batch into the main donation tables: a master record into
 * DonMa and its donor lines into DonDtl. Both methods select rows from the web tables in the
 * form's db context, using the form's BH_ID, Month_ID, Year_ID and Batch_No fields as the filter.
 * Each selected row becomes a new record passed to SolvoLiaGeneric.Insert, one row at a time. Each
 * method returns false if any row fails, but rows inserted before the failure stay inserted.
 * Neither method calls the other, so the caller decides the order.
 */
namespace SolvoRio.DonationSys.WebManagement
{
    using DevExpress.XtraEditors;
    using SolvoRio.DonationSys.MemberManagement;
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    public partial class ViewDonInfo : Form
    {
        /// <summary>
        /// Returns true when every selected detail row was inserted, including when the batch has
        /// no detail rows at all.
        /// </summary>
        private bool TransferDonDtl()
        {
            bool flag;
            flag = true;
            DataTable dt = new DataTable();
            // When the count is zero, dt stays an empty table, the loop below does not run, and
            // the method returns true.
            if (Enumerable.Count<Web_DonDtl>(from D in this.db.Web_DonDtls
                                              where (D.BookHolder_MemberID == this.BH_ID) && (D.Month_ID == Convert.ToInt16(this.Month_ID)) && (D.Year_ID == this.Year_ID) && (D.Batch_No == Convert.ToInt32(this.Batch_No))
                                              select D) > 0)
            {
                dt = ConvertDataTable.ToADOTable<Web_DonDtl>(from D in this.db.Web_DonDtls
                                               where (D.BookHolder_MemberID == this.BH_ID) && (D.Month_ID == Convert.ToInt16(this.Month_ID)) && (D.Year_ID == this.Year_ID) && (D.Batch_No == Convert.ToInt32(this.Batch_No))
                                               select D, row => new object[] { row.Batch_No, row.Donor_MemberID, row.BookHolder_MemberID, row.Name, row.ChineseName, row.Amount, row.Remark, row.ReceiptNo, row.Month_ID, row.Year_ID, row.Branch_ID }, "Web_DonDtls");
            }
            // Each row is handled inside its own try block, so one failed row sets the result to
            // false while the remaining rows are still inserted.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                try
                {
                    // Fetches the web entity again by book holder, donor ID, month, year and
                    // batch. If two rows share a donor ID, both inserts copy whichever record
                    // FirstOrDefault returns. If no record matches, D is null, reading
                    // D.Donor_MemberID throws, and the catch marks the transfer as failed.
                    Web_DonDtl D = Queryable.FirstOrDefault<Web_DonDtl>(from id in this.db.Web_DonDtls
                                                                        where ((id.BookHolder_MemberID == this.BH_ID) && (id.Donor_MemberID == dt.Rows[i]["Donor_MemberID"].ToString().Trim())) && ((id.Month_ID == Convert.ToInt32(this.Month_ID)) && (id.Year_ID == this.Year_ID)) && (id.Batch_No == Convert.ToInt32(this.Batch_No))
                                                                        select id);
                    DonDtl dd = new DonDtl();
                    // Only Batch_No comes from the DataTable row; the other copied fields come
                    // from the re-fetched entity D.
                    dd.Batch_No = new int?(Convert.ToInt32(dt.Rows[i]["Batch_No"].ToString().Trim()));
                    dd.Donor_MemberID = D.Donor_MemberID;
                    dd.BookHolder_MemberID = D.BookHolder_MemberID;
                    dd.Name = D.Name;
                    dd.ChineseName = D.ChineseName;
                    dd.Amount = D.Amount;
                    dd.Remark = D.Remark;
                    dd.ReceiptNo = D.ReceiptNo;
                    // The FromWeb flag and the current time mark these detail records as imported
                    // from the web batch.
                    dd.FromWeb = true;
                    dd.LastUpdate = new DateTime?(DateTime.Now);
                    dd.Month_ID = D.Month_ID;
                    dd.Year_ID = D.Year_ID;
                    dd.Branch_ID = D.Branch_ID;
                    SolvoLiaGeneric.Insert<DonDtl>(dd);
                }
                catch (Exception)
                {
                    flag = false;
                }
            }
            return flag;
        }

        /// <summary>
        /// Returns true when every selected master row was inserted, including when no master row
        /// matches the filter.
        /// </summary>
        private bool TransferDonMas()
        {
            bool flag;
            flag = true;
            DataTable dt = new DataTable();
            if (Enumerable.Count<Web_DonMa>(from D in this.db.Web_DonMas
                                            where (D.BookHolder_MemberID == this.BH_ID) && (D.Month_ID == Convert.ToInt16(this.Month_ID)) && (D.Year_ID == this.Year_ID) && (D.Batch_No == Convert.ToInt32(this.Batch_No))
                                            select D) > 0)
            {
                dt = ConvertDataTable.ToADOTable<Web_DonMa>(from D in this.db.Web_DonMas
                                                            where (D.BookHolder_MemberID == this.BH_ID) && (D.Month_ID == Convert.ToInt16(this.Month_ID)) && (D.Year_ID == this.Year_ID) && (D.Batch_No == Convert.ToInt32(this.Batch_No))
                                                            select D, row => new object[] { row.BookHolder_MemberID, row.OwnerName, row.OwnerCName, row.Book_No, row.Book_Owner, row.Batch_No, row.Amount, row.Batch_Amt, row.Month_ID, row.User_ID, row.Year_ID, row.Donation_Date, row.Last_Update }, "Web_DonMas");
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                try
                {
                    // Takes the branch from the book holder's personal profile rather than from
                    // the web row. If no profile matches, FirstOrDefault gives null and Branch_ID
                    // is stored as null.
                    string branchID = Queryable.FirstOrDefault<string>(from mpp in this.db.Member_PersonalProfiles
                                                                       where mpp.MemberID == ((string)dt.Rows[i]["BookHolder_MemberID"].ToString().Trim())
                                                                       select mpp.Branch_ID);
                    DonMa dm = new DonMa();
                    dm.Batch_No = new int?(Convert.ToInt32(dt.Rows[i]["Batch_No"].ToString().Trim()));
                    dm.Book_No = dt.Rows[i]["Book_No"].ToString().Trim();
                    dm.BookHolder_MemberID = dt.Rows[i]["BookHolder_MemberID"].ToString().Trim();
                    dm.OwnerName = dt.Rows[i]["OwnerName"].ToString().Trim();
                    dm.OwnerCName = dt.Rows[i]["OwnerCName"].ToString().Trim();
                    dm.Book_Owner = dt.Rows[i]["Book_Owner"].ToString().Trim();
                    // Numeric and date values are read as trimmed strings and converted again. A
                    // database null becomes an empty string, so Convert.ToDecimal("") throws a
                    // FormatException, the catch sets the result to false, and no record is
                    // inserted for that row.
                    dm.Amount = new decimal?(Convert.ToDecimal(dt.Rows[i]["Amount"].ToString().Trim()));
                    dm.Batch_Amt = new decimal?(Convert.ToDecimal(dt.Rows[i]["Batch_Amt"].ToString().Trim()));
                    dm.Month_ID = new short?(Convert.ToInt16(dt.Rows[i]["Month_ID"].ToString().Trim()));
                    dm.User_ID = dt.Rows[i]["User_ID"].ToString().Trim();
                    dm.Year_ID = new short?(Convert.ToInt16(dt.Rows[i]["Year_ID"].ToString().Trim()));
                    dm.Donation_Date = new DateTime?(Convert.ToDateTime(dt.Rows[i]["Donation_Date"].ToString().Trim()));
                    dm.Last_Update = new DateTime?(Convert.ToDateTime(dt.Rows[i]["Last_Update"].ToString().Trim()));
                    // New master records get status "A" and are flagged as coming from the web.
                    dm.Status = "A";
                    dm.FromWeb = true;
                    dm.SubmittedDate = new DateTime?(Convert.ToDateTime(dt.Rows[i]["SubmittedDate"].ToString().Trim()));
                    // The acceptance time is the moment of transfer, not a value read from the web
                    // row.
                    dm.AcceptedByAdmin = new DateTime?(DateTime.Now);
                    dm.Branch_ID = branchID;
                    // A failure here or in any conversion above affects only this row; the loop
                    // carries on with the next row.
                    SolvoLiaGeneric.Insert<DonMa>(dm);
                }
                catch (Exception)
                {
                    flag = false;
                }
            }
            return flag;
        }
    }
}
