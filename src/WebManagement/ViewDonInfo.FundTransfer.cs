/*
 * Copies one book holder's web-entered donation records for a single month, year and batch into
 * the main donation tables. TransferDonFund reads the matching Web_DonFunds rows into a DataTable,
 * checks every row with FundCodeChecking, and inserts DonFund records only when no row fails.
 * TransferDonMFund copies the matching Web_DonMFunds rows into DonMFund records without that
 * check. Both methods take their filter from the form's BH_ID, Month_ID, Year_ID and Batch_No
 * fields, mark each new record FromWeb with the current time, and return false if any insert
 * throws.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SolvoRio.DonationSys.MemberManagement;

namespace SolvoRio.DonationSys.WebManagement
{
    public partial class ViewDonInfo : Form
    {
        /// <summary>
        /// 轉移贊助主檔
        /// </summary>
        private Boolean TransferDonFund()
        {
            Boolean ItisOK = true;

            DataTable dt = new DataTable();

            // The filter runs twice, once to count and once to fill the table; with no matches dt
            // is an empty DataTable, so both loops are skipped. Month_ID and Batch_No go through
            // Convert, so non-numeric text throws here, outside any try.
            dt = (from D in db.Web_DonFunds where D.BookHolder_MemberID == this.BH_ID && D.Month_ID == Convert.ToInt16(this.Month_ID) && D.Year_ID == this.Year_ID && D.Batch_No == Convert.ToInt32(this.Batch_No) select D).Count() > 0 ? ConvertDataTable.ToADOTable(from D in db.Web_DonFunds where D.BookHolder_MemberID == this.BH_ID && D.Month_ID == Convert.ToInt16(this.Month_ID) && D.Year_ID == this.Year_ID && D.Batch_No == Convert.ToInt32(this.Batch_No) select D, (tb, item) =>
            {
                tb.Rows.Add(item.BookHolder_MemberID, item.Donor_MemberID, item.Fund_Code, item.Fund_Desc, item.Tax, item.Remark, item.Amount, item.Batch_No, item.Year_ID, item.Month_ID);
            }, "Web_DonFund") : new DataTable();


            //這個for是用來檢查發生錯誤時使用
            Int32 Error_Count = 0;
            for (Int32 i = 0; i < dt.Rows.Count; i++)
            {
                if (!FundCodeChecking(dt.Rows[i]))
                {
                    Error_Count++;
                }
            }

            // ItisOK is set from the check result, so the method returns false when any row fails,
            // even though nothing is inserted.
            ItisOK = Error_Count == 0;
            // All-or-nothing check: a single row that fails FundCodeChecking blocks the insert of
            // every row in the batch.
            if (Error_Count == 0)
            {
                for (Int32 i = 0; i < dt.Rows.Count; i++)
                {
                    try
                    {
                        // Each value is read as trimmed text and then converted, e.g. Amount
                        // "1500.00 " becomes 1500.00m and Month_ID "07" becomes 7. Branch_ID comes
                        // from the book holder's profile, or the default value if no profile
                        // matches.
                        DonFund DF = new DonFund { Batch_No = Convert.ToInt32(dt.Rows[i]["Batch_No"].ToString().Trim()), Donor_MemberID = dt.Rows[i]["Donor_MemberID"].ToString().Trim(), BookHolder_MemberID = dt.Rows[i]["BookHolder_MemberID"].ToString().Trim(), Fund_Code = dt.Rows[i]["Fund_Code"].ToString().Trim(), Fund_Desc = dt.Rows[i]["Fund_Desc"].ToString().Trim(), Tax = dt.Rows[i]["Tax"].ToString().Trim(), Amount = Convert.ToDecimal(dt.Rows[i]["Amount"].ToString().Trim()), Remark = dt.Rows[i]["Remark"].ToString().Trim(), FromWeb = true, LastUpdate = DateTime.Now, Branch_ID = (from mpp in db.Member_PersonalProfiles where mpp.MemberID == dt.Rows[i]["BookHolder_MemberID"].ToString().Trim() select mpp.Branch_ID).FirstOrDefault(), Year_ID = dt.Rows[i]["Year_ID"].ToString().Trim(), Month_ID = Convert.ToInt16(dt.Rows[i]["Month_ID"].ToString().Trim()) };

                        SolvoLiaGeneric.Insert(DF);

                    }
                    catch (Exception ex)
                    {
                        // A failed row only clears the result; the loop goes on, so rows before
                        // and after it stay inserted.
                        ItisOK = false;
                    }
                }
            }

            // Returns true when no rows matched.
            return ItisOK;
        }

        private Boolean TransferDonMFund()
        {
            Boolean ItisOK = true;

            DataTable dt = new DataTable();

            dt = (from D in db.Web_DonMFunds where D.BookHolder_MemberID == this.BH_ID && D.Month_ID == Convert.ToInt16(this.Month_ID) && D.Year_ID == this.Year_ID && D.Batch_No == Convert.ToInt32(this.Batch_No) select D).Count() > 0 ? ConvertDataTable.ToADOTable(from D in db.Web_DonMFunds where D.BookHolder_MemberID == this.BH_ID && D.Month_ID == Convert.ToInt16(this.Month_ID) && D.Year_ID == this.Year_ID && D.Batch_No == Convert.ToInt32(this.Batch_No) select D, (tb, item) =>
            {
                tb.Rows.Add(item.BookHolder_MemberID, item.Batch_No, item.Year_ID, item.Month_ID, item.Fund_Code, item.Fund_Desc, item.Month_Remark, item.Fund_Amt);
            }, "Web_DonMFunds") : new DataTable();

            // Unlike TransferDonFund there is no checking pass; each row is inserted on its own.
            for (Int32 i = 0; i < dt.Rows.Count; i++)
            {
                try
                {
                    // Book_No is looked up through GetBH_Book for each row, using the row's own
                    // book holder ID.
                    DonMFund DMF = new DonMFund { Batch_No = Convert.ToInt32(dt.Rows[i]["Batch_No"].ToString().Trim()), Book_No = this.GetBH_Book(dt.Rows[i]["BookHolder_MemberID"].ToString().Trim()), BookHolder_MemberID = dt.Rows[i]["BookHolder_MemberID"].ToString().Trim(), Fund_Amt = Convert.ToDecimal(dt.Rows[i]["Fund_Amt"].ToString().Trim()), Fund_Code = dt.Rows[i]["Fund_Code"].ToString().Trim(), Fund_Desc = dt.Rows[i]["Fund_Desc"].ToString().Trim(), Month_Remark = dt.Rows[i]["Month_Remark"].ToString().Trim(), Month_ID = Convert.ToInt16(dt.Rows[i]["Month_ID"].ToString().Trim()), Year_ID = dt.Rows[i]["Year_ID"].ToString().Trim(), FromWeb = true, LastUpdate = DateTime.Now, Branch_ID = (from mpp in db.Member_PersonalProfiles where mpp.MemberID == dt.Rows[i]["BookHolder_MemberID"].ToString().Trim() select mpp.Branch_ID).FirstOrDefault() };

                    SolvoLiaGeneric.Insert(DMF);

                }
                catch (Exception ex)
                {
                    ItisOK = false;
                }
            }

            // True only if every row was inserted, or if no rows matched.
            return ItisOK;
        }
    }
}
