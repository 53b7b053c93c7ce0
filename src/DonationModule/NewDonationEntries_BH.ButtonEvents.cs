/*
 * Event handlers for a donation entry form. They cover the fund popup (new, save, delete, close),
 * the donor listing grid (add, edit, delete), the attachment popup (add, edit, delete, save,
 * browse) and grid reloads. State is shared through form fields: eMode and attachType pick the
 * branch a later save takes, and popUpFund and popUpAttachment are rebuilt before each popup
 * opens. Row selection is read from the SELECT column of tables in DBDataSet, DBDataSetGrid and
 * Trx_DBLayer.DBDataset, and attachment changes go through db with SubmitChanges. The save and
 * delete handlers finish by calling loaddiscrepancyamt and then CalculateCurrentDiscrepancy, so
 * the shown discrepancy follows each change.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.Linq;

using System.IO;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;

using DevExpress.XtraBars;


using SolvoRio.Library_Resources;
using SolvoRio.SolvoLia.ApplClass;
using SolvoRio.SolvoLia.Donation_BaseClass;
using SolvoRio.DonationSys.MemberManagement; 




namespace SolvoRio.DonationSys.DonationModule
{
    public partial class NewDonationEntries_BH : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Reloads the grid through LoadGridNew, the same reload that a change of book number
        /// triggers.
        /// </summary>
        private void btnLoadTemplate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            LoadGridNew();
        }


        /// <summary>
        /// Puts the fund popup into NEW_FUND mode and unlocks the fund code lookup so another code
        /// can be picked, then calls InitControlPopUp(false).
        /// </summary>
        private void NewButPop_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            eMode = "NEW_FUND";
            lookUpFundCode.Properties.ReadOnly = false;
            lookUpFundCode.Enabled = true; 
            InitControlPopUp(false);
        }

        /// <summary>
        /// Saves the fund entered in the popup. The steps are: a selection scan, mandatory checks,
        /// a duplicate fund prompt, database checks and fund save, a BatchMas insert or update, and
        /// a popup refresh. Each failing step shows a message and returns, and steps that already
        /// succeeded are not rolled back.
        /// </summary>
        private void SaveButPop_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // canSave becomes true if any MemberFund row has SELECT checked. An exception, for
            // example from a missing table or a DBNull in SELECT, is swallowed and leaves canSave
            // at whatever it had reached.
            bool canSave = false;
            // mMode is set before any check runs, so it stays "Edit" even when the save is
            // abandoned.
            mMode = "Edit"; 
            try             //check if any selected records(customer)
            {
                DataRow[] dr = DBDataSet.Tables["MemberFund"].Select();
                foreach (DataRow row in dr)
                {
                    if (((bool)row["SELECT"]) == true)
                    { canSave = true; }
                }
            }
            catch (Exception )
            {
            }
            if (CheckMandatory())
            {
                // The replace prompt appears only when FundCodeChecking returns false, the mode is
                // NEW_FUND or NEW, and no MemberFund row is checked. The message reads a false
                // result as an existing code, and answering No abandons the save.
                if (!FundCodeChecking())
                    if (eMode == "NEW_FUND" || eMode == "NEW")
                        if (!canSave)
                            if (MessageBox.Show("Fund Code already exist. Do you want to replace with new Amount?", "Save Record", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                            { return; }
                try
                {
                    if (!DBChecking())   // for first time record, insert the DonMas and BatchMas records
                    {
                        MessageBox.Show("Error saving data!", "Error");
                        return;
                    }
                    // BatchMas is updated here, before the grid reload and DonFundSave, and again
                    // (or inserted) further down once it has been reloaded.
                    UpdateBatchMas();   //update based on the current Control in MemberControl tab page
                    LoadGrid();

                    if (!DonFundSave())  // update the content of DBDataSet to db.MemberFunds data
                    {
                        MessageBox.Show("Error saving data!", "Error");
                        return;
                    }
                    DonMasChecking();  // for first time record, insert the DonMas and BatchMas records

                    // Batch number and member ID come from the header controls. If LoadBatchMas
                    // fails, the handler returns silently, after the funds have already been
                    // saved.
                    string BatchNo = RA_InputEditor.Get_StringValue(txtBatchNo);
                    string MemId = RA_InputEditor.Get_StringValue(txtMemID);

                    if (!Donation_GetTableRecord.LoadBatchMas(BatchNo, MemId, ref Trx_DBLayer))
                    { return; }
                    DataRow[] rw = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.BatchMas].Select();
                    // No BatchMas row for this batch and member means it is inserted; one or more
                    // rows means it is updated.
                    if (rw.Length == 0)
                        InsertBatchMas();
                    else
                        UpdateBatchMas();

                    // eMode moves to SAVE before the popup fund info and edit grid are refilled.
                    // The amount box is then reset to 0 for the next entry.
                    eMode = "SAVE";
                    FillFundInfo();	LoadGridEdit();

                    loaddiscrepancyamt();
                    CalculateCurrentDiscrepancy();
                    txtAmt_Pop.EditValue = 0.00;
                }
                catch
                {    MessageBox.Show("There's an error while saving, please try again later!", "SAVE", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            }
        }

        /// <summary>
        /// Hides the fund popup without saving anything.
        /// </summary>
        private void CloseButPop_Click(object sender, EventArgs e)
        {     popupContainer.Visible = false;   }

        /// <summary>
        /// Opens the donor popup in NEW mode, handing it the checked rows of both listing grids as
        /// parent and child rows.
        /// </summary>
        private void AddButtonListing_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            lookUpFundCode.Properties.ReadOnly = false;
            lookUpFundCode.Enabled = true;
            eMode = "NEW";
            // Both arrays start empty, so the popup gets empty arrays rather than null when
            // nothing is checked.
            DataRow[] drp = new DataRow[0];
            DataRow[] drc = new DataRow[0];
            if (DBDataSetGrid.Tables.Contains("DonMasterDetails"))
                drp = DBDataSetGrid.Tables["DonMasterDetails"].Select("SELECT = '" +  true + "'");
            if (DBDataSetGrid.Tables.Contains("DonMasterDetails"))
                drc = DBDataSetGrid.Tables["DonMasterFund"].Select("SELECT = '" +  true + "'");

            popUpFund = new DonationEntries_PopUp();
            popUpFund.dRowParent = drp;
            popUpFund.dRowChild = drc; 
            OpenPopUpDonor();
        }

        /// <summary>
        /// Deletes checked listing rows after confirmation, then updates DonMas and BatchMas,
        /// reloads the grid and recomputes the discrepancy.
        /// </summary>
        private void DeleteButtonListing_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            string mem_ID = "";
            string Fund_Code = "";
            DataRow[] drp = DBDataSetGrid.Tables["DonMasterDetails"].Select("SELECT = '" +  true + "'");
            DataRow[] drc = DBDataSetGrid.Tables["DonMasterFund"].Select("SELECT = '" +  true + "'");

            // With nothing checked in either grid, the user is warned and nothing is deleted.
            if (drp.Length < 1 && drc.Length <1)
            { MessageBox.Show("Please select record to delete!", "DELETE", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }

            if (MessageBox.Show("Are you sure want to delete this record?", "Delete Record", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                return;

            try
            {
                // Checked member rows take priority. For example, with 1 member and 3 fund rows
                // checked, only DeleteAll runs for that member, and the fund loop is skipped.
                if (drp.Length >= 1)
                    foreach (DataRow row in drp)
                    {
                        mem_ID = row["Donor_MemberID"].ToString().Trim();
                        DeleteAll(mem_ID);
                    }
                else
                    for (int i = 0; i < drc.Length; i++)
                    {
                        mem_ID = drc[i]["Donor_MemberID"].ToString().Trim();
                        Fund_Code = drc[i]["Fund_Code"].ToString().Trim();
                        DeleteFund(mem_ID, Fund_Code);
                        UpdateDonMFund(Fund_Code);
                        UpdateDonDtl(mem_ID);
                    }
            }
            catch
            {
                // On an error the handler returns here, so the master and batch updates and the
                // grid reload below do not run.
                MessageBox.Show("Error while delete!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            mP[0] = 0;
            UpdateDonMas();
            UpdateBatchMas();

            LoadGrid();
            MessageBox.Show("Data Succesfully Deleted!", "Succes", MessageBoxButtons.OK, MessageBoxIcon.Information);

            loaddiscrepancyamt(); 
            CalculateCurrentDiscrepancy();			
        }

        /// <summary>
        /// Opens the donor popup in EDIT mode. It needs exactly one checked member row (two checked
        /// rows give the "one record only" message), while any number of checked fund rows is
        /// passed as child rows.
        /// </summary>
        private void EditButtonListing_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            eMode = "EDIT"; 
            DataRow[] drp = DBDataSetGrid.Tables["DonMasterDetails"].Select("SELECT = '" +  true + "'");
            DataRow[] drc = DBDataSetGrid.Tables["DonMasterFund"].Select("SELECT = '" +  true + "'");

            if (drp.Length > 1)
            { MessageBox.Show("Please select one record only to edit", "EDIT"); return; }
            if (drp.Length == 0)
            { MessageBox.Show("Please select record to edit", "EDIT"); return; }

            popUpFund = new DonationEntries_PopUp();
            popUpFund.dRowParent = drp;
            popUpFund.dRowChild = drc; 
            OpenPopUpDonor(); 

        }

        /// <summary>
        /// Stores the chosen book number and reloads the grid. EditValue has to be non-null,
        /// because ToString is called on it directly.
        /// </summary>
        private void lookUpBookNo_EditValueChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            selected_bookno = lookUpBookNo.EditValue.ToString();
            LoadGridNew();
        }

        /// <summary>
        /// Fills the popup member fields after a member is picked. It loads the personal profile,
        /// copies the name, Chinese name and member ID from the first row, and refills fund info.
        /// It then reloads the profile so ControlLookupFundCode gets the first row.
        /// </summary>
        private void lookMemID_Pop_EditValueChanged(object sender, EventArgs e)
        {
            LoadMemberPersonalLook();
            try
            {
                if (lookMemID_Pop.EditValue != null)
                {
                    string mID = RA_InputEditor.Get_LookupValue(lookMemID_Pop);

                    // A failed profile load returns before FillFundInfo. Any other exception in
                    // this block is ignored, and processing goes on to FillFundInfo.
                    if (!Donation_GetTableRecord.Load_MemberPersonal(mID.ToString().Trim(), "", ref Trx_DBLayer))
                    {   return; }
                    DataRow[] drp = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.Member_PersonalProfile].Select();
                    if (drp.Length > 0)
                    {
                        txtName_Pop.Text = RA_DBColumn<string>.FormatValue(drp[0]["Name"], "");
                        txtCName_Pop.Text = RA_DBColumn<string>.FormatValue(drp[0]["ChineseName"], "");
                        txtMemID_Pop.Text = RA_DBColumn<string>.FormatValue(drp[0]["MemberID"], "");
                    }
                }
            }
            catch (Exception)
            { }


            FillFundInfo();		//need to push the data to format DataFund with data structure from Donation table

            if (lookMemID_Pop.EditValue != null && lookMemID_Pop.EditValue != "")
            {
                if (!Donation_GetTableRecord.Load_MemberPersonal(RA_InputEditor.Get_LookupValue(lookMemID_Pop), "", ref Trx_DBLayer))
                {   return; }
                DataRow[] drp = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.Member_PersonalProfile].Select();
                // drp[0] needs the reload to return at least one row.
                ControlLookupFundCode(drp[0]);
            }

        }

        /// <summary>
        /// Copies the lookup's display text, trimmed, into the fund code box.
        /// </summary>
        private void lookUpFundCode_EditValueChanged(object sender, EventArgs e) //Lookup FundCode
        {     txtFundCode_Pop.Text = lookUpFundCode.Text.Trim();      }

        private void txtBatchNo_TextChanged(object sender, EventArgs e)
        {  }

        /// <summary>
        /// Deletes a fund from the popup. It needs the MemberFund table with at least one checked
        /// row, then a confirmation. The fund deleted is the one named by the member and fund
        /// lookups, not by the checked rows.
        /// </summary>
        private void DeleteButPop_Click(object sender, EventArgs e)
        {
            if (!DBDataSet.Tables.Contains("MemberFund"))
            {
                MessageBox.Show("Please Select At least one record to delete"); return;
            }

            DataRow[] drr = DBDataSet.Tables["MemberFund"].Select("SELECT = '" + true + "'");
            if (drr.Count() == 0)
            {
                MessageBox.Show("Please Select At least one record to delete"); return;
            }

            Cursor.Current = Cursors.WaitCursor;
            if (MessageBox.Show("Are you sure want to delete record?", "Delete Record", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                return;

            if (!DeleteFund(lookMemID_Pop.EditValue.ToString().Trim(), lookUpFundCode.EditValue.ToString().Trim()))
                MessageBox.Show("Error while delete!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                MessageBox.Show("Data Succesfully Deleted!", "DELETE", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // These updates and the reloads below run whether DeleteFund succeeded or failed.
            UpdateDonMFund(lookUpFundCode.EditValue.ToString().Trim());
            UpdateDonDtl(lookMemID_Pop.EditValue.ToString().Trim());
            UpdateDonMas();
            UpdateBatchMas();

            LoadGrid();
            FillFundInfo();

            loaddiscrepancyamt();
            CalculateCurrentDiscrepancy();

        }

        /// <summary>
        /// Marks the attachment popup for a new record before opening it, and
        /// SaveAttachButton_Click uses that mark.
        /// </summary>
        private void AddAttachButton_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            attachType = "New";
            popUpAttachment = new Attachment_PopUp();
            openPopUpAttachment();
        }

        /// <summary>
        /// Marks the attachment popup for editing. It needs at least one checked attachment in
        /// Trx_DBLayer's Web_DocAttachments table.
        /// </summary>
        private void EditAttachButton_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            attachType = "Edit";
            DataRow[] AttachmentList = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.Web_DocAttachments].Select("SELECT = '" + true + "'");
            if (AttachmentList.Length < 1)
            {
                MessageBox.Show("Please select a record to update!", "Error"); return;
            }
            popUpAttachment = new Attachment_PopUp();
            openPopUpAttachment();
        }

        /// <summary>
        /// Deletes the first checked attachment. On success it reloads the attachment list and
        /// recomputes the discrepancy.
        /// </summary>
        private void DeleteAttachButton_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            DataRow[] AttachmentList = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.Web_DocAttachments].Select("SELECT = '" + true + "'");
            if (AttachmentList.Length < 1)
            {
                MessageBox.Show("Please select a record to delete!", "Error"); return;
            }
            else
            {
                if (!delete_attachment(AttachmentList[0]))
                {
                    MessageBox.Show("Error deleting document, please try again later!", "Error"); return;
                }
                else
                {
                    MessageBox.Show("File deleted successully!");

                    LoadAttachments();
                    loaddiscrepancyamt();
                    CalculateCurrentDiscrepancy();
                }
            }

        }

        /// <summary>
        /// Hides the attachment popup without saving.
        /// </summary>
        private void CancelAttachButton_Click(object sender, EventArgs e)
        {
            popupControlContainer1.Visible = false;
        }

        /// <summary>
        /// Validates the popup, then updates or inserts depending on attachType. It then closes the
        /// popup, recomputes the discrepancy and reloads attachments. If attachType is neither Edit
        /// nor New, only the closing and reloading steps run.
        /// </summary>
        private void SaveAttachButton_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (!checkAttachmentMandatory())
                return;
            if (attachType == "Edit")
            {
                // The first checked row of DBDataSetGrid's Web_DocAttachments table is the one
                // updated.
                DataRow[] AttachmentList = DBDataSetGrid.Tables["Web_DocAttachments"].Select("SELECT = '" + true + "'");
                if (!update_attachment(AttachmentList[0]))
                {
                    MessageBox.Show("Error uploading document, please try again later!", "Error"); return;
                }
                else
                {
                    MessageBox.Show("File saved successully!");
                    // Setting the data source to another value and back makes the grid rebind to
                    // the table and show the changed row values.
                    gridListingAttach.DataSource = "";
                    gridListingAttach.DataSource = DBDataSetGrid.Tables["Web_DocAttachments"];
                }
            }
            else if (attachType == "New")
            {
                // A file path is required only for new attachments. An edit with an empty path
                // keeps the stored file, as update_attachment shows.
                if (txtImagePath.Text == "")
                { MessageBox.Show("Attachment cannot be empty", "Attachment"); return; }
                if (!insert_Attachment())
                {
                    MessageBox.Show("Error inserting document, please try again later!", "Error");
                    return;
                }
                else
                {
                    MessageBox.Show("File saved successully!");
                }
            }
            popupControlContainer1.Visible = false;
            loaddiscrepancyamt();
            CalculateCurrentDiscrepancy();

            LoadAttachments();
        }

        /// <summary>
        /// Puts the chosen file path in txtImagePath for any dialog result other than Cancel.
        /// </summary>
        private void BrowseButton_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            OpenFileDialog thisDialog = new OpenFileDialog();
            DialogResult Result = thisDialog.ShowDialog();
            if (Result != DialogResult.Cancel)
            {
                txtImagePath.Text = thisDialog.FileName;
            }
        }

        /// <summary>
        /// Sets the wait cursor and does nothing else.
        /// </summary>
        private void repositoryItemCheckSelect_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        /// <summary>
        /// Keeps a single attachment checked. It clears SELECT on every row of DBDataSet's
        /// Web_DocAttachments table, then sets it on gridView3's focused row. Any error, such as a
        /// missing table, is ignored.
        /// </summary>
        private void repositoryItemCheckEdit1_EditValueChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                //This is to uncheck other check box when 1 get selected
                DataRow drCurrent = gridView3.GetFocusedDataRow();
                if (drCurrent == null)
                { return; }
                DataRow[] tempDataRow = DBDataSet.Tables["Web_DocAttachments"].Select();
                foreach (DataRow Row in tempDataRow)
                { Row["SELECT"] = false; }

                drCurrent["SELECT"] = true;
            }
            catch (Exception)
            { }
        }

        private void repositoryItemCheckSelectChildGrid_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills the header name, Chinese name, branch and group boxes from the first
        /// MemberPersonal row that matches txtMemID. It returns with the boxes unchanged when there
        /// is no member ID or no match.
        /// </summary>
        private void LoadControlHeader()
        {
            DataRow[] rParent = new DataRow[1];
            if (txtMemID.EditValue != null)
                rParent = Trx_DBLayer.DBDataset.Tables["MemberPersonal"].Select("MemberID = '" + txtMemID.EditValue + "'");
            else
                rParent = null;
            if (rParent == null || rParent.Length == 0)
                return;
            txtBookOwner.Text = rParent[0]["Name"].ToString().Trim();
            txtChineseName.Text = rParent[0]["ChineseName"].ToString().Trim();
            txtBranchID.Text = rParent[0]["Branch_ID"].ToString().Trim();
            txtGroupNo.Text = rParent[0]["Group_No"].ToString().Trim();
        }

        private bool checkAttachmentMandatory()
        {
            bool mandatory = true;
            if (cmbType.EditValue == null)
            { mandatory = false; MessageBox.Show("Please select a transaction type", "Attachment"); cmbType.Focus(); }
            else if (lookBankID.EditValue == null)
            { mandatory = false; MessageBox.Show("Please select a bank", "Attachment"); lookBankID.Focus(); }
            else if (string.IsNullOrWhiteSpace(txtAmountAttach.Text) || Convert.ToDouble(txtAmountAttach.Text) <= 0)
            { mandatory = false; MessageBox.Show("Please key in an amount", "Attachment"); txtAmountAttach.Focus(); }
            return mandatory;
        }

        /// <summary>
        /// Writes the popup values to both the database entity and the grid row, submits, and then
        /// moves the discrepancy by the change in amount. For example, an old amount of 100 and a
        /// new one of 150 calls adddiscrepancy(50), a new one of 80 calls deductdiscrepancy(20),
        /// and an equal amount changes nothing.
        /// </summary>
        private bool update_attachment(DataRow dr)
        {
            bool returnvalue = true;
            Byte[] a = null;
            System.Data.Linq.Binary b = null;
            Web_DocAttachment d_attachment;
            decimal oldamt, newamt;
            try
            {

                // If no attachment has this ID, FirstOrDefault gives null, and reading Amount
                // throws. The catch turns that into a false result.
                d_attachment = db.Web_DocAttachments.Where(Attach => Attach.ID == Convert.ToInt32(dr["ID"].ToString().Trim())).FirstOrDefault();
                newamt = Convert.ToDecimal(txtAmountAttach.EditValue.ToString().Trim());
                oldamt = (Decimal)d_attachment.Amount;
                // The stored file and its type are replaced only when a path is given. The type is
                // the extension with its dot, such as ".pdf".
                if (txtImagePath.Text != "")
                {
                    a = FileToByteArray(txtImagePath.Text);
                    b = new System.Data.Linq.Binary(a);
                    d_attachment.Attachments = b;
                    d_attachment.FileType = Path.GetExtension(txtImagePath.Text);
                }
                d_attachment.Bank_ID = lookBankID.EditValue.ToString().Trim();
                dr["Bank_ID"] = lookBankID.EditValue.ToString().Trim();
                // The bank name is looked up in TableIDs by code, and with no match the row keeps
                // its old Bank_Name.
                if (dr["Bank_ID"].ToString().Trim() != "")
                {
                    TableID tb = db.TableIDs.Where(bankname => bankname.CODE.Trim() == ((object)lookBankID.EditValue).ToString().Trim()).FirstOrDefault();
                    if (tb != null)
                    {
                        dr["Bank_Name"] = tb.DESCRIPTION;
                    }
                }
                d_attachment.Doc_No = txtDocNo.Text.ToString().Trim();
                dr["Doc_No"] = txtDocNo.Text.ToString().Trim();
                d_attachment.Type = cmbType.EditValue.ToString();
                dr["Type"] = cmbType.EditValue.ToString();
                d_attachment.Amount = Convert.ToDecimal(txtAmountAttach.EditValue.ToString().Trim());
                dr["Amount"] = Convert.ToDecimal(txtAmountAttach.EditValue.ToString().Trim());
                // Joins the date part of DEBankindate with the time part of txtBankintime through
                // their short string forms, then parses the result under the current culture.
                DateTime mDT = Convert.ToDateTime(Convert.ToDateTime(DEBankindate.EditValue).ToShortDateString() + " " + Convert.ToDateTime(txtBankintime.EditValue).ToShortTimeString());
                dr["BankIn_DateTime"] = mDT.ToString();
                d_attachment.BankIn_DateTime = mDT;

                // The discrepancy is adjusted only after SubmitChanges succeeds, and grid row
                // values set above stay changed if it throws.
                db.SubmitChanges();

                if (newamt > oldamt)
                {
                    decimal mamt = newamt - oldamt;
                    adddiscrepancy(mamt);
                }
                else
                    if (newamt < oldamt)
                    {
                        decimal mamt = oldamt - newamt;
                        deductdiscrepancy(mamt);
                    }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error updating attachment!" + ex.Message);
                returnvalue = false;
                return returnvalue;
            }
            return returnvalue;

        }

        /// <summary>
        /// Deletes the attachment with the row's ID and deducts its amount from the discrepancy
        /// once the delete is submitted. If no such record exists, it reloads the attachment list
        /// and still returns true.
        /// </summary>
        private bool delete_attachment(DataRow dr)
        {
            bool returnvalue = true;

            Web_DocAttachment d_attachment;
            decimal deductamount;

            try
            {
                d_attachment = db.Web_DocAttachments.Where(Attach => Attach.ID == Convert.ToInt32(dr["ID"].ToString().Trim())).FirstOrDefault();
                if (d_attachment != null)
                {
                    deductamount = (Decimal)d_attachment.Amount;
                    db.Web_DocAttachments.DeleteOnSubmit(d_attachment);
                    db.SubmitChanges();
                    deductdiscrepancy(deductamount);
                }
                else
                    LoadAttachments();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error deleting attachment!" + ex.Message);
                returnvalue = false;
                return returnvalue;
            }
            return returnvalue;
        }

        /// <summary>
        /// Reads a whole file into a byte array, using the length from FileInfo. Any exception is
        /// written to the console, and the method then returns null.
        /// </summary>
        public byte[] FileToByteArray(string _FileName)
        {
            byte[] _Buffer = null;
            try
            {
                // Open file for reading
                System.IO.FileStream _FileStream =
                   new System.IO.FileStream(_FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);

                // attach filestream to binary reader
                System.IO.BinaryReader _BinaryReader = new System.IO.BinaryReader(_FileStream);

                // get total byte length of the file
                long _TotalBytes = new System.IO.FileInfo(_FileName).Length;

                // read entire file into buffer
                _Buffer = _BinaryReader.ReadBytes((Int32)_TotalBytes);

                // close file reader
                _FileStream.Close();
                _FileStream.Dispose();
                _BinaryReader.Close();
            }
            catch (Exception _Exception)
            {
                // Error
                Console.WriteLine("Exception caught in process: {0}",
                              _Exception.ToString());
            }
            return _Buffer;
        }
    }
}
