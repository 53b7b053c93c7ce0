/*
 * Event handlers and helpers of the donor-based donation entry form, working against the LINQ to
 * SQL context db and the grid data set DBDataSetGrid. GenerateReceiptNo builds the next receipt
 * number from those already stored in DonDtls. The main Save runs the checking methods in a fixed
 * order and records the month's batch at most once per session through the batch_saved flag.
 * Listing buttons act on DonFund grid rows whose SELECT column is true: Add and Edit fill the
 * popup, and Delete removes funds and then refreshes totals. The form-level mMode ("Edit" or not)
 * and the listing and popup eMode ("NEW", "EDIT", "DELETE", "NEW_FUND", "SAVE") pick the branches.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using SolvoRio.Library.DBLayer;
using System.Data.Linq;
using SolvoRio.DonationSys.MemberManagement;

namespace SolvoRio.DonationSys.DonationModule
{
    public partial class DonationEntries_byDonor : Form
    {
        /// <summary>
        /// Splits each distinct non-empty receipt number on a space, takes the largest numeric
        /// second part, adds one, and pads it to four digits behind the first part of the last row
        /// read. For example, "R 0007" and "R 0012" give 12, then 13, then "R 0013". With no stored
        /// receipts, str stays {"", ""}, so the result is " 0001".
        /// </summary>
        private string GenerateReceiptNo()
        {
            string result;
            int iMax=0,iNow=0;
            string sReceiptNo1;

            result = "";

            DataTable dt1 = new DataTable();
            // Distinct keeps each receipt number once, and empty receipt numbers are excluded in
            // the query itself.
            var q2 = (from D in db.DonDtls where D.ReceiptNo != "" orderby D.ReceiptNo select new { D.ReceiptNo }).Distinct();
            // The conversion runs only when at least one receipt exists, so dt1 otherwise stays an
            // empty table and the loop below is skipped.
            if (q2.Count() > 0) dt1 = SolvoRio.DonationSys.MemberManagement.ConvertDataTable.ToADOTable(q2, D => new { D.ReceiptNo },"DonDtls_Receipt");
            string[] str = new string[2] { "", "" };
            if (dt1.Rows.Count >= 1)
            {
                foreach (DataRow row1 in dt1.Rows)
                {
                    str = row1["ReceiptNo"].ToString().Split(' ');
                    // A second part that fails to parse is skipped and leaves iMax as it was.
                    if (TryConv2Num(str[1], ref iNow))
                    {
                        if (iNow > iMax) iMax = iNow;
                    }
                }
            }
            // iMax starts at 0, so zero or negative stored numbers also restart the sequence at 1.
            if (iMax > 0)
                iMax++;
            else
                iMax = 1;

            // Pads to four digits: 5 becomes "0005" and 123 becomes "0123", while 10000 and above
            // are used unchanged.
            if (iMax < 10) result = "000" + iMax.ToString();
            else
                if (iMax >= 10 && iMax < 100) result = "00" + iMax.ToString();
                else
                    if (iMax >= 100 && iMax < 1000) result = "0" + iMax.ToString();
                    else result = iMax.ToString();

            sReceiptNo1 = str[0] + " " + result;
            return sReceiptNo1;
        }

        /// <summary>
        /// Returns false instead of throwing when the trimmed text is not a valid Int32, including
        /// overflow or a null value, and in that case iOut keeps its earlier value.
        /// </summary>
        private bool TryConv2Num(string sValue, ref int iOut)
        {
            try
            {
                iOut = Convert.ToInt32(sValue.Trim());
                return true;
            }
            catch { return false; }
        }

        private void NewButton_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            InitControl(true);
        }

        /// <summary>
        /// An empty bookholder ID stops the save before anything is written.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (this.txtBookHolderID.Text == "") //CHECKING BH_MemID
            {
                MessageBox.Show("Bookholder ID not found! , donor is not belong to any bookholder.", "Submit", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // Any exception from the checks or the batch update shows one error message and
                // returns, so the success message and the button lock below are skipped.
                try
                {
                    DonMasChecking();
                    DonDtlChecking();
                    BatchMasChecking();
                    LoadDonMas();
                    // Outside Edit mode the batch is written only on the first successful save,
                    // and batch_saved stops later saves from touching it again.
                    if (mMode != "Edit")
                    {
                        if (batch_saved == 0)
                        {
                            Update_BatchNo();
                            batch_saved = 1;

                        }
                    }
                }
                catch
                {
                    MessageBox.Show("There's an error while saving, please try again later!", "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MessageBox.Show("Data Succesfully Submitted!", "Submit", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // After a new-entry save, the save and listing buttons are disabled so the same
                // entry cannot be submitted again.
                if (mMode != "Edit")
                {
                    SaveButton.Enabled = false;
                    AddButtonListing.Enabled = false;
                    EditButtonListing.Enabled = false;
                    DeleteButtonListing.Enabled = false;
                }
            }
        }


        /// <summary>
        /// Looks up the batch for Month_ID, Year_ID and BH_ID. If none exists, it inserts one with
        /// the batch number batchno and today's date. If one exists, it sets Created_Date to the
        /// current date and time on every matching row.
        /// </summary>
        private void Update_BatchNo()
        {
            Batch bth,b1;
            // Month_ID and Year_ID are converted to integers, so text that is not numeric throws
            // here and ends up in SaveButton_Click's catch.
            var q1 = from id in db.Batches where id.Month == Convert.ToInt32(Month_ID) && id.Year == Convert.ToInt32(Year_ID) && id.BH_MemID == BH_ID select id;
            bth = q1.FirstOrDefault();
            if (bth == null)
            {
                b1 = new Batch
                {
                    Batch_No = Convert.ToInt32(batchno),
                    Month = Convert.ToInt32(Month_ID),
                    Year = Convert.ToInt32(Year_ID),
                    BH_MemID = BH_ID,
                    Created_Date = DateTime.Today.Date
                };
                SolvoLiaGeneric.Insert(b1);
            }
            else
            {
                // Runs the same filter again so that every matching batch row is updated, not only
                // the first one found above.
                var q2 = from B in db.Batches where B.Month == Convert.ToInt32(Month_ID) && B.Year == Convert.ToInt32(Year_ID) && B.BH_MemID == BH_ID select B;
                foreach (Batch bh in q2)
                {
                    bh.Created_Date = DateTime.Now;                   
                }
            }
            try
            {
                // A failure here is shown to the user and passed on to the calling
                // SaveButton_Click.
                db.SubmitChanges();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);               
                throw;
            }
        }

        private void ExitButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void AddButtonListing_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // A donor must be picked first, because the new fund entry belongs to that donor.
            if(lookUpMemID.EditValue == null)
            {
                MessageBox.Show("Please select Donor First!", "Select Donor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            eMode = "NEW";
            // Concatenating true gives the filter SELECT = 'True', which matches grid rows whose
            // checkbox column is ticked.
            string sFilter = "SELECT = '" + true + "'";
            DataRow[] DataRows = DBDataSetGrid.Tables["DonFund"].Select(sFilter);

            // With nothing ticked, the popup opens through UploadFieldsToControl2. Otherwise it is
            // filled from the ticked rows.
            if (DataRows.Length == 0)
            {
                UploadFieldsToControl2();
                popupContainer.Visible = true;
            }
            else
            {
                UploadFieldsToControl(DataRows);
                popupContainer.Visible = true;
            }
            // Delete is disabled in the popup because an entry being added has nothing to delete
            // yet.
            DeleteButPop.Enabled = false;
            return;
        }

        private void DeleteButtonListing_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            eMode = "DELETE";
            string MemID,FundCode = "";
            string sFilter = "SELECT = '" + true +"'" ;
            DataRow[] DataRows = DBDataSetGrid.Tables["DonFund"].Select(sFilter);

            if (DataRows.Length < 1)
            {
                MessageBox.Show("Please select record to delete!", "DELETE");
                return;
            }

            if (MessageBox.Show("Are you sure want to delete this record?", "Delete Record", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;

            try
            {
                // Both branches call DeleteFund once per ticked row. FundCode ends up holding the
                // last row's code, and only that code is passed to UpdateDonMFund.
                if (DataRows.Length > 1)
                {
                    for (int i = 0; i < DataRows.Length; i++)
                    {
                        MemID = DataRows[i]["Donor_MemberID"].ToString().Trim();
                        FundCode = DataRows[i]["Fund_Code"].ToString().Trim();
                        DeleteFund(MemID, FundCode);
                    }
                }
                else
                {
                    MemID = DataRows[0]["Donor_MemberID"].ToString().Trim();
                    FundCode = DataRows[0]["Fund_Code"].ToString().Trim();
                    DeleteFund(MemID, FundCode);
                }
                // The refreshes run in this order, from the fund level through details and masters
                // to the batch, after all deletes and inside the same try.
                UpdateDonMFund(FundCode);
                UpdateDonDtl(lookUpMemID.Text);
                UpdateDonMas();
                UpdateBatchMas();

            }catch
            {
                MessageBox.Show("Error while delete!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            mP[0] = 0;
            LoadBatchMas();
            LoadGrid();
            MessageBox.Show("Data Succesfully Deleted!", "Succes", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        private void EditButtonListing_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            eMode = "EDIT";
            string sFilter = "SELECT = '" + true + "'";
            DataRow[] DataRows = DBDataSetGrid.Tables["DonFund"].Select(sFilter);

            // Editing needs exactly one ticked row, because the popup holds a single fund entry.
            if (DataRows.Length > 1)
                MessageBox.Show("Please select one record only to edit", "EDIT");
            else if (DataRows.Length == 0)
                MessageBox.Show("Please select record to edit", "EDIT");
            else
            {
                UploadFieldsToControl(DataRows);
                popupContainer.Visible = true;
            }
        }

        private void CancelButtonPopup_Click(object sender, EventArgs e)
        {
            popupContainer.Visible = false;
        }

        private void SaveButtonPop_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (CheckMandatory())
            {
                // In NEW or NEW_FUND mode, a false result from FundCodeChecking brings up the
                // replace prompt, and No cancels the whole save. In EDIT mode there is no prompt.
                if (!FundCodeChecking())
                    if (eMode == "NEW_FUND" || eMode == "NEW")
                        if (MessageBox.Show("Fund Code already exist. Do you want to replace it?", "Save Record", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;
                try
                {
                    DBChecking();
                    UpdateBatchMas();
                    LoadBatchMas();
                    // In form Edit mode the popup save also writes the masters. The empty
                    // bookholder warning here only informs and does not stop the save.
                    if (mMode == "Edit")
                    {
                        if (this.txtBookHolderID.Text == "") //CHECKING BH_MemID
                        {
                            MessageBox.Show("Bookholder ID not found! , donor is not belong to any bookholder.", "Submit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        DonMasChecking();
                        DonDtlChecking();
                        BatchMasChecking();
                        LoadDonMas();
                    }
                    LoadGrid();
                    MessageBox.Show("Data Succesfully Save!", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // eMode is set to "SAVE" before the popup is reset, so a later popup action
                    // needs New or Close to set a mode again.
                    eMode = "SAVE";
                    InitControlPopUp(true);

                }
                catch
                {
                    MessageBox.Show("There's an error while saving, please try again later!", "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void NewButtonPop_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            eMode = "NEW_FUND";
            InitControlPopUp(false);
            SaveButPop.Enabled = true;

        }

        private void DeleteButtonPop_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (MessageBox.Show("Are you sure want to delete record?", "Delete Record", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;

            // Deletes the fund of the member held in mID and the code in the popup. The popup
            // closes only when DeleteFund returns true.
            if (!DeleteFund(mID, lookUpFundCode.EditValue.ToString().Trim()))
                MessageBox.Show("Error while delete!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                MessageBox.Show("Data Succesfully Deleted!", "Succes", MessageBoxButtons.OK, MessageBoxIcon.Information);
                popupContainer.Visible = false;
            }

            // The totals are refreshed and the grid reloaded whether or not the delete worked.
            UpdateDonMFund(lookUpFundCode.EditValue.ToString().Trim());
            UpdateDonDtl(txtMemID_Pop.Text);
            UpdateDonMas();
            UpdateBatchMas();
            LoadBatchMas();
            LoadGrid();
        }

        private void CloseButtonPop_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Closing the popup returns to "NEW" mode, so the next popup save counts as a new
            // entry.
            eMode = "NEW";
            popupContainer.Visible = false;
            InitControlPopUp(false);
        }

        /// <summary>
        /// Fills TAXEXE with "YES" or "NO" by comparing IS_TAXEXEMPTION's text with "True" or
        /// "False" (bool.ToString). Any other value, such as DBNull giving "", leaves TAXEXE
        /// unchanged.
        /// </summary>
        private void ControlTaxExemption(DataTable dTable)
        {
            DataRow[] dRow = dTable.Select();
            for (int i = 0; i < dTable.Rows.Count; i++)
            {
                if (dRow[i]["IS_TAXEXEMPTION"].ToString() == true.ToString())
                    dRow[i]["TAXEXE"] = "YES";
                if (dRow[i]["IS_TAXEXEMPTION"].ToString() == false.ToString())
                    dRow[i]["TAXEXE"] = "NO";
            }
             
        }

        private void txtBookHolderID_TextChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        private void DonationEntries_byDonor_Activated(object sender, EventArgs e)
        {
        }

        private void DonationEntries_byDonor_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        /// <summary>
        /// Only the Amount column is reformatted. Null values keep the grid's default text.
        /// </summary>
        private void gridView1_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            decimal val;
            string val1;
            switch (e.Column.FieldName)
            {
                case "Amount":
                    if (e.Value == null)
                    {

                    }
                    else
                        if (e.Value != null)
                        {
                            // "F2" gives two decimals and no group separators, so the replace only
                            // changes a comma decimal separator. For example, 1234.5 under a comma
                            // culture shows as "1234.50".
                            val = Convert.ToDecimal(e.Value.ToString());
                            val1 = val.ToString("F2");
                            val1 = val1.Replace(",", ".");
                            e.DisplayText = val1;
                        }
                    break;
            }
        }

        /// <summary>
        /// Draws a sunken 3D border, fills the area 1 pixel inside it with a vertical
        /// white-to-floral-white gradient, and writes the text 2 more pixels in from each side.
        /// </summary>
        private void gridView1_CustomDrawFooterCell(object sender, DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventArgs e)
        {
            Brush brush = e.Cache.GetGradientBrush(e.Bounds, Color.White, Color.FloralWhite, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            Rectangle rect = e.Bounds;
            ControlPaint.DrawBorder3D(e.Graphics, rect, Border3DStyle.SunkenOuter);
            rect.Inflate(-1, -1);
            e.Graphics.FillRectangle(brush, rect);
            rect.Inflate(-2, 0);
            string s;
            if (e.Info.DisplayText == null)
            {

            }
            else
                if (e.Info.DisplayText != null)
                {
                    s = e.Info.DisplayText.ToString();
                    // Every comma in the footer text becomes a dot, to match the dot decimals of
                    // the Amount cells.
                    s = s.Replace(",", ".");
                    e.Info.DisplayText = s;
                }
            e.Appearance.DrawString(e.Cache, e.Info.DisplayText, rect);
            // Handled stops the grid from drawing its default footer over this one.
            e.Handled = true;
        }

        private void txtAmt_Pop_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer's components container only on explicit disposal, and then lets
        /// the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
