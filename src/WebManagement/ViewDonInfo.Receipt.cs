/*
 * Assigns receipt numbers to a donor's web donation rows, opens the submitted-donation list as an
 * MDI child, and fills the lookup editors for transaction type, bank code and fund code.
 * UpdateWeb_DonDtl picks rows using the form's book holder, month, year and batch fields plus the
 * donor ID. It stamps each row with a value from GenerateReceiptNo and saves through the shared
 * data context db. GenerateReceiptNo finds the highest numeric suffix among stored receipt
 * numbers. The lookup loaders query db, turn the results into DataTables and bind them to
 * DevExpress editors.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SolvoRio.DonationSys.MemberManagement;
using System.Data.Linq;

namespace SolvoRio.DonationSys.WebManagement
{
    // POP : Receive Donation
    public partial class ViewDonInfo : Form
    {
        #region view donation record
        /// <summary>
        /// Returns true only when SubmitChanges succeeds. A save error is shown in a message box
        /// and gives false. Month_ID and Batch_No are converted inside the query, which runs at the
        /// foreach outside the try, so a conversion failure there is not caught by this method.
        /// </summary>
        private bool UpdateWeb_DonDtl(string DonorID)
        {
            bool blnValid = false;
                var donations = from D in db.Web_DonDtls
                                where D.BookHolder_MemberID == BH_ID
                                && D.Donor_MemberID == DonorID
                                  && D.Month_ID == Convert.ToInt16(Month_ID)
                                && D.Year_ID == Year_ID
                                && D.Batch_No == Convert.ToInt32(Batch_No)
                                select D;
                // Enumerating runs the query. If no row matches, nothing is stamped, and the
                // method still returns true when the save succeeds.
                foreach (var donation in donations)
                {
                    donation.ReceiptNo = GenerateReceiptNo();
                }

                try
                {
                    // Saves every change db is tracking, not only the receipt numbers set above.
                    db.SubmitChanges();
                    blnValid = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "ERROR");
                    blnValid = false;
                }
            
            return blnValid;
        }
        #endregion

        #region Generate Receipt
        /// <summary>
        /// Generate Receipt by 4 digit format
        /// Digit is 0001 - 9999
        /// </summary>
        /// <returns></returns>
        private string GenerateReceiptNo()
        {
            string uniqueToken = "";
            int i = 0;
            int iMax = 0;
            string  strRST = "Error";
            DataTable dtDonationInfo = new DataTable();

            // Takes distinct non-empty receipt numbers from DonDtls. The string ordering does not
            // matter, because the loop below tracks the maximum itself.
            var datas = (from D in db.DonDtls
                        where D.ReceiptNo != ""
                        orderby D.ReceiptNo
                        select new { D.ReceiptNo }).Distinct();

            // Get datatable
            if (datas.Count()>0)
            dtDonationInfo = datas.ToADOTable(r => new
                                                        {
                                                            r.ReceiptNo
                                                        },
                                                          "Web_DonDtls");

            // Get Max Value
            string[] ReceiptNoH_T = { "", "" };
            // With no receipt numbers the table stays new and empty, so the else branch leaves
            // iMax at 0.
            if (dtDonationInfo.Rows.Count >= 1)
            {
                foreach (DataRow dataRow in dtDonationInfo.Rows)
                {
                    ReceiptNoH_T = dataRow["ReceiptNo"].ToString().Split(' ');
                    // Stored receipt numbers look like "RN 0042": the part after the single space
                    // is parsed. A value with no space is skipped.
                    if (ReceiptNoH_T.Length > 1 && TryConv2Num(ReceiptNoH_T[1], ref i))
                    {

                        // i is overwritten only on a successful parse, so a value that cannot be
                        // parsed never affects the maximum.
                        if (i > iMax)
                            iMax = i;
                    }
                }
            }
            else
            {
                iMax = 0;
            }

            // Example: the highest stored value is "RN 0042", so iMax 42 becomes 43. When nothing
            // is found, or the only suffix is 0, iMax stays 0 and the next check turns it into 1.
            if (iMax > 0)
            {
                iMax++; // +1
            }

            if (iMax == 0)
            {
                iMax = 1;
            }

            // Left-pads to four digits, e.g. 7 gives "0007" and 123 gives "0123". Values of 10000
            // or more get no padding, e.g. "RN 10000".
            if (iMax < 10)
            {
                uniqueToken = "000" + iMax.ToString();

            }
            else if (iMax >= 10 && iMax < 100)
            {
                uniqueToken = "00" + iMax.ToString();
            }
            else if (iMax >= 100 && iMax < 1000)
            {
                uniqueToken = "0" + iMax.ToString();
            }
            else
                uniqueToken = iMax.ToString();

            // The single space between "RN" and the digits is the separator the parsing loop
            // splits on.
            strRST = "RN" + " " + uniqueToken;

            return strRST;

        }
        #endregion

        #region TryConv2Num(string sValue, ref int iOut)
        /// <summary>
        /// Try convert string to integer
        /// </summary>
        /// <param name="sValue">string value that input</param>
        /// <param name="iOut">return int32 value</param>
        /// <returns></returns>
        private bool TryConv2Num(string sValue, ref int iOut)
        {
            try
            {
                // Empty text, non-digits or a value beyond Int32 throw and return false, leaving
                // iOut unchanged. A null sValue throws at Trim and is caught the same way.
                iOut = Convert.ToInt32(sValue.Trim());
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// OpenDonationListForm to POP
        /// </summary>
        /// <returns>true : if success open </returns>
        public bool OpenDonationInfoListForm()
        {
            bool bRes = false;
            bool bIsFormOpen = false;

            
            try
            {
                // The constructor reports through the ref flag whether the form set itself up. The
                // form is shown only when the flag is true.
                SubmittedDonList frmDonInfoList = new SubmittedDonList(ref bIsFormOpen);

                if (!bIsFormOpen)
                {
                    bRes = false;
                }
                else
                {
                    Form childForm = frmDonInfoList;
                    // Passing true closes any open child with the same Name, so only the new
                    // instance stays open.
                    OpenSingleForm(ref childForm, this, true);
                    bRes = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Source + "\n" + ex.Message + "OpenSubmittedDonListForm");
                bRes = false;
            }
          

            return bRes;
        }

        /// <summary>
        /// Make form don't duplafiaciation with other child form
        /// </summary>
        /// <param name="childForm">You want to make Form Child being</param>
        /// <param name="parentForm"></param>
        /// <param name="ClosePreviousForm">ClosePreviousFrom = false, show prevous Form</param>
        public void OpenSingleForm(ref Form childForm, Form parentForm, bool ClosePreviousForm)
        {
            try
            {
                // Needs parentForm to have an MdiParent. Otherwise the loop throws, and the catch
                // below only shows the message.
                foreach (Form frmChild in parentForm.MdiParent.MdiChildren)
                {
                    if (frmChild.Name == childForm.Name)
                    {
                        // When ClosePreviousForm is false, the first child with a matching Name is
                        // activated and the method returns.
                        if (ClosePreviousForm)
                        {
                            frmChild.Close();
                        }
                        else
                        {
                            frmChild.Activate();
                            // Nulling the ref argument tells the caller an existing form was
                            // reused and the new one was never shown.
                            childForm = null;
                            return;
                        }
                    }
                }

                // Reached when no match was found or all matches were closed. The new form joins
                // the same MDI container as parentForm.
                childForm.MdiParent = parentForm.MdiParent;
                childForm.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Frm Error:\n" + ex.Message);
            }
        }

        #region Get BookHolder Book No
        private string GetBH_Book(string BH_MemID)
        {
            string strRST = "";
            Book Book_Owner;

            // Takes the first book whose Book_Owner equals the member ID. The method returns an
            // empty string when the member owns no book.
            Book_Owner = (from Book in db.Books
                          where Book.Book_Owner == BH_MemID
                          select Book).FirstOrDefault();

            if (Book_Owner != null)
            {
                strRST = Book_Owner.Book_No;
            }

            return strRST;
        }
        #endregion

        #region Lookup BankType := Cash, Cheque, Bank
        private void LoadBankType()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("Type");
            dt.Columns.Add("Transaction");
            System.Data.DataRow dr;

            // Each row keeps a short stored value in Type and the text shown in Transaction. For
            // the bank row the editor stores "Bank" but shows "Bank In".
            dr = dt.NewRow();
            dr["Type"] = "Cash";
            dr["Transaction"] = "Cash";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Type"] = "Cheque";
            dr["Transaction"] = "Cheque";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Type"] = "Bank";
            dr["Transaction"] = "Bank In";
            dt.Rows.Add(dr);


            DevExpress.XtraEditors.Controls.LookUpColumnInfoCollection col = cmbType.Properties.Columns;
            // In this DevExpress constructor overload the false argument hides the Type column, so
            // the popup lists only the transaction text.
            col.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Type", "Type", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default));
            col.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Transaction", "Transaction Type", 20));
            cmbType.Properties.DataSource = dt;
            cmbType.Properties.ValueMember = "Type";
            cmbType.Properties.DisplayMember = "Transaction";
            // Incremental search matches against column 0, the Type values.
            cmbType.Properties.AutoSearchColumnIndex = 0;
            cmbType.Properties.PopupWidth = 20;
        }
        #endregion

        #region LoadLookupSource
        /// <summary>
        /// Lookup BC1
        /// </summary>
        private void LoadLookupBankCode()
        {
            DataTable dtSource = new DataTable();

            // Reads TableIDs rows of type "BC" and trims code and description before Distinct, so
            // entries that differ only by padding merge into one.
            var codes =
                (from t in db.TableIDs
                where t.TYPE == "BC"
                select new
                {
                                                                CODE = t.CODE.Trim(),
                                                                CODE_DESCRIPTION = t.DESCRIPTION.Trim()
                                                            }).Distinct();
            if (codes.Count() > 0) dtSource = codes.ToADOTable("CODE");
            // Keeps the first code as bankidfirstValue. When no codes exist, bankidfirstValue
            // keeps its previous value.
            if (dtSource.Rows.Count > 0)
                bankidfirstValue = dtSource.Rows[0]["CODE"].ToString();
            SetLookupEditor.TableID(lookBankID, ref dtSource);
            lookBankID.Properties.AutoSearchColumnIndex = 0;

        }

        private void LoadLookupFundCode()
        {
            DataTable dtSource = new DataTable();

            var codes = (
                           from t in db.FundCodes
                           select new
                           {
                               // ReturnValue joins code and description as "CODE  -  DESCRIPTION",
                               // with two spaces on each side of the dash.
                               CODE = t.CODE,
                               DESCRIPTION = t.DESCRIPTION,
                               IS_TAXEXEMPTION = t.IS_TAXEXEMPTION,
                               ReturnValue = t.CODE + "  -" + "  " + t.DESCRIPTION
                                       
                           });
            // When no fund codes exist, the editor gets an empty DataTable with no columns.
            if (codes.Count() > 0) dtSource = codes.ToADOTable( "Fund_Code");
            SetLookupEditor.LookFundCode(lookupFund_Pop, ref dtSource);
        }
        #endregion
    }
}
