/*
 * Partial form helpers for donation entry. They queue new attachment, group header and group item
 * rows on the shared `db` context, write batch rows through `Trx_DBLayer`, handle grid row
 * selection and sorting, and run the fund and attachment pop-ups. `InsertOnSubmit` only queues
 * rows, so nothing here reaches the database until `SubmitChanges` is called on `db` elsewhere.
 * The pop-ups receive this form's `db`, `Trx_DBLayer` and datasets, and hand them back only when
 * their `lClose` flag is set.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Configuration;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using SolvoRio.Library_Resources;
using SolvoRio.Library.DBLayer;
using SolvoRio.SolvoLia.ApplClass;
using SolvoRio.SolvoLia.Donation_BaseClass;
using SolvoRio.DonationSys.DBSystem_ApplClass;
using SolvoRio.DonationSys.MemberManagement;
using System.Text.RegularExpressions;
using System.Drawing.Imaging;

namespace SolvoRio.DonationSys.DonationModule
{
   public partial class NewDonationEntries_BH : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Read once, when the type is first used; if the "SolvoLia_DBConnectionString" entry is
        /// missing, `ToString` on the null result throws while the type initializes.
        /// </summary>
        private static string SolvoLiaDB = System.Configuration.ConfigurationManager.ConnectionStrings["SolvoLia_DBConnectionString"].ToString();


        /// <summary>
        /// Builds one `Web_DocAttachment` from the attachment fields and queues it on `db`, then
        /// passes the amount to `adddiscrepancy`. Returns true when every step succeeds; any
        /// exception (blank or non-numeric amount or batch text, null combo or lookup value,
        /// unreadable file) is shown in a message box and returns false.
        /// </summary>
        private bool insert_Attachment()
        {
            bool blnNewBatch = true;
            byte[] imageBytes = null;
            System.Data.Linq.Binary binImage = null;

try{
// Joins the date part of `DEBankindate` with the time part of `txtBankintime` as text and parses
// it back, so the current culture's short formats must round-trip and seconds are dropped.
System.DateTime bankindatetime = Convert.ToDateTime(Convert.ToDateTime(DEBankindate.EditValue).ToShortDateString() 
                + " " + Convert.ToDateTime(txtBankintime.EditValue).ToShortTimeString());

	// `FirstOrDefault` gives null when `mID` has no personal profile, so the row is then queued
	// with a null `Branch_ID` rather than failing.
	string branch  = db.Member_PersonalProfiles.Where(mpp=>mpp.MemberID == this.mID).Select(mpp=>mpp.Branch_ID).FirstOrDefault();






// Each conversion in this initializer can throw on empty or invalid input; control then jumps to
// the catch, and nothing has been queued yet.
var insertAtt = new Web_DocAttachment 
						{
                            Book_Owner = this.mID,
							Remark = "",
							Month_ID = Convert.ToInt16(Month_ID),
							Year_ID = Year_ID,
                            Amount = Convert.ToDecimal(txtAmountAttach.Text),
                            Type = cmbType.EditValue.ToString(),
                            Doc_No = txtDocNo.Text.ToString().Trim(),
                            Batch_No = Convert.ToInt32(txtBatchNo.Text),
							Bank_ID = lookBankID.EditValue.ToString().Trim(),
                            Branch_ID = branch,
							BankIn_DateTime = bankindatetime,

						};
			

                        // The image bytes are attached only when a path was entered; otherwise
                        // `Attachments` stays unset.
                        if (txtImagePath.Text != "")
                        {
                            imageBytes = FileToByteArray(txtImagePath.Text);
                            binImage = new System.Data.Linq.Binary(imageBytes);
                            insertAtt.Attachments = binImage;
                        }
                   db.Web_DocAttachments.InsertOnSubmit(insertAtt);
                   // The amount is parsed again from the same text that filled `Amount`, so the
                   // discrepancy always matches the queued row.
                   var amount = Convert.ToDecimal(txtAmountAttach.Text);
                   adddiscrepancy(amount);
                    // The path is cleared only after the row is queued, so after a failure the
                    // user keeps the chosen file.
                    txtImagePath.Text = "";                        
}
catch(Exception ex)
{

MessageBox.Show("Error updating attachment!" + ex.Message);
blnNewBatch = false;
return blnNewBatch;


}
return blnNewBatch;

        }
        /// <summary>
        /// Re-encodes any image as GIF into memory and returns those bytes, whatever format the
        /// source image had.
        /// </summary>
        private byte[] ImageToByteArray(Image imageIn)
        {
            using (var ms = new MemoryStream())
            {
                imageIn.Save(ms, ImageFormat.Gif);
                return ms.ToArray();
            }
        }
        /// <summary>
        /// Makes sure a member with a volunteer group number has a book-holder group header and a
        /// self-donor group item. Each is queued on `db` only if the matching load finds no row.
        /// Returns quietly when a load fails or the group number is blank. Only the first
        /// MemberPersonal row is read.
        /// </summary>
        private void AutoGenMemGrpItm()
        {
            //Set up Group Hdr & Item
            if (!Donation_GetTableRecord.Load_MemberPersonal(mID, "", ref Trx_DBLayer)) { return; }

            if (Trx_DBLayer.DBDataset.Tables["MemberPersonal"].Rows.Count > 0)
            {
                string strVol = RA_DBColumn<string>.FormatValue(Trx_DBLayer.DBDataset.Tables["MemberPersonal"].Rows[0]["Volunteer_Group_No"], "");
                if (!string.IsNullOrEmpty(strVol.Trim()))
                {
                    if (!Donation_GetTableRecord.Load_MemberGroupHdr(mID, "", ref Trx_DBLayer)) { return; }

                    //Create new Bookholder group header if not Exist
                    //is not suppose to happen, hence DO NOT REMOVE THIS CODE
                    if (Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.MemberGroupHdr].Rows.Count == 0)
                    {
                        try
                        {
                            // Branch and group number come from the same MemberPersonal row tested
                            // above, so the header agrees with the member's profile.
                            MemberGroupHdr InsertGroupHdr = new MemberGroupHdr
                            {
                                BookHolder_MemberID = mID,
                                Active = "Yes",
                                Branch_ID = RA_DBColumn<string>.FormatValue(
                                            Trx_DBLayer.DBDataset.Tables["MemberPersonal"].Rows[0]["Branch_ID"], ""),
                                Created_Date = System.DateTime.Now,
                                Group_No = RA_DBColumn<string>.FormatValue(
                                            Trx_DBLayer.DBDataset.Tables["MemberPersonal"].Rows[0]["Volunteer_Group_No"], ""),
                                LastUpdate_Date = System.DateTime.Now
                            };
                            db.MemberGroupHdrs.InsertOnSubmit(InsertGroupHdr);
                        }

                        catch (Exception ex)
                        {
                            // A failure here is only reported; the method still goes on to check
                            // the group item.
                            MessageBox.Show(ex.Message, "ERROR",
                                  MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }


                    //Create new Bookholder Group Item
                    //normally not suppose to happen, hence DO NOT DELETE THIS CODE BLOCK
                    //Create new Bookholder Group Item for Unknown Donors
                    if (!Donation_GetTableRecord.Load_MemberGroupItm(mID, mID, "", ref Trx_DBLayer)) { return; }

                    // The item uses the book holder as its own donor, with book, page and column
                    // all "1" and monthly receipts.
                    if (Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.MemberGroupItm].Rows.Count == 0)
                    {
                        try
                        {
                            MemberGroupItm InsertGroupItm = new MemberGroupItm
                            {
                                BookHolder_MemberID = mID,
                                Donor_MemberID = mID,
                                Active = "Yes",
                                Book_No = "1",
                                Page_No = "1",
                                Column_No = "1",
                                Branch_ID = RA_DBColumn<string>.FormatValue(
                                            Trx_DBLayer.DBDataset.Tables["MemberPersonal"].Rows[0]["Branch_ID"], ""),
                                Volunteer_Group_No = RA_DBColumn<string>.FormatValue(
                                            Trx_DBLayer.DBDataset.Tables["MemberPersonal"].Rows[0]["Volunteer_Group_No"], ""),
                                Print_Receipt = "Monthly"
                            };
                            db.MemberGroupItms.InsertOnSubmit(InsertGroupItm);
                        }

                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ERROR",
                                  MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// Writes the batch record for this book holder, month, year and book. With no matching row
        /// it creates one from `txtBatchNo` with status "S". Otherwise it rewrites each matching
        /// row with `newBatch_No`. Errors are shown and the method returns without retrying.
        /// </summary>
        private void Update_BatchNo()
        {
            try
            {
                string mem_id = RA_InputEditor.Get_StringValue(txtMemID);
                string book_no = RA_InputEditor.Get_LookupValue(lookUpBookNo);
                if (!Donation_GetTableRecord.LoadBatchNo(mem_id, Month_ID, Year_ID, book_no.Trim(), ref Trx_DBLayer)) { return; }

                DataRow[] drBatch = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.Batch].Select();
                if (drBatch.Length == 0)
                {
                    // A fresh field set; its `ID` is whatever `Init_FieldName` gives, and that
                    // value becomes the key's `Job_No` below.
                    _infoBatch = Batch_DBClass.Init_FieldName();
                    _infoBatch.Batch_No = Convert.ToInt32(RA_InputEditor.Get_StringValue(txtBatchNo));
                    _infoBatch.Month = Convert.ToInt32(Month_ID);
                    _infoBatch.Year = Convert.ToInt32(Year_ID);
                    _infoBatch.BH_MemID = mem_id.ToString();
                    // New batches get today's date with no time part, while the edit branch stamps
                    // the current date and time.
                    _infoBatch.Created_Date = DateTime.Today.Date;
                    _infoBatch.Book_No = book_no.ToString().Trim();
                    _infoBatch.Status = "S";

                    Save_Key.CodeID = _infoBatch.Batch_No.ToString().Trim();  //--> Batch No
                    Save_Key.Job_No = _infoBatch.ID.ToString().Trim();	   //--> Batch Record ID
                    Save_Key.EntryMode = "NEW";
                    // `Set_TableKey` returns the completed key, which replaces `Save_Key` before
                    // the save.
                    Save_Key = Batch_DBClass.Set_TableKey(Save_Key);

                    // Insert Batch
                    bool blnNewBatch;
                    blnNewBatch = Batch_DBClass.SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoBatch);
                }
                else
                {
                    // Update Batch
                    foreach (DataRow drRow in drBatch)
                    {
                        _infoBatch = Batch_DBClass.Init_FieldName();
                        // `Update_FieldName` loads the stored values from the row, so only the
                        // batch number and creation date change in the edit.
                        _infoBatch = Batch_DBClass.Update_FieldName(drRow);

                        // Every matching row gets the same `newBatch_No`.
                        _infoBatch.Batch_No = Convert.ToInt32(newBatch_No);
                        _infoBatch.Created_Date = System.DateTime.Now;

                        Save_Key.CodeID = _infoBatch.Batch_No.ToString().Trim();  //--> Batch No
                        Save_Key.Job_No = _infoBatch.ID.ToString().Trim();	   //--> Batch Record ID
                        Save_Key.EntryMode = "EDIT";
                        Save_Key = Batch_DBClass.Set_TableKey(Save_Key);

                        // Update Batch
                        bool blnNewBatch;
                        blnNewBatch = Batch_DBClass.SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoBatch);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR",
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Ticks every row of the DonMasterDetails grid table by setting its SELECT column.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            DataRow[] drfind = DBDataSetGrid.Tables["DonMasterDetails"].Select();
            foreach (DataRow dr in drfind)
            {
                dr["SELECT"] = true;
            }
        }

        /// <summary>
        /// Clears the SELECT flag on every DonMasterDetails row.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            DataRow[] drfind = DBDataSetGrid.Tables["DonMasterDetails"].Select();
            foreach (DataRow dr in drfind)
            {
                dr["SELECT"] = false;
            }
        }
        /// <summary>
        /// Makes the fund check column single-choice. It clears SELECT on every MemberFund row,
        /// ticks the focused grid row, then copies the ticked row's fund code and amount into the
        /// pop-up editors. Any exception is swallowed, so a blank amount can leave the fund code
        /// changed but the amount not.
        /// </summary>
        private void repositoryItemCheckEdit2_CheckedChanged(object sender, EventArgs e)
        {
          
            
                Cursor.Current = Cursors.WaitCursor;

            try
            {
                DataRow drView = gridView4.GetFocusedDataRow();
                bool blnSelect = (bool)drView["SELECT"];

                if (drView == null)
                { return; }
                // loop through all rows

                DataRow[] drFind = this.DBDataSet.Tables["MemberFund"].Select();
                foreach (DataRow dr in drFind)
                {
                    dr["SELECT"] = false;
                }
                // Set after the clearing loop, so when the focused row belongs to MemberFund, it
                // is the only row the next loop finds ticked.
                drView["SELECT"] = true;
                foreach (DataRow dr in drFind)
                {
                    if ((bool)dr["SELECT"])
                    {
                        string fundcode = dr["Fund_Code"].ToString();
                        string amt = dr["Amount"].ToString();
                        lookUpFundCode.EditValue = fundcode;
                        txtAmt_Pop.EditValue = Convert.ToDecimal(amt);

                    }
                }



            }
            catch (Exception)
            {
            }
        }
        private void repositoryItemCheckSelect_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Takes over the grid's sort. Values that parse as `Int32` sort before those that don't.
        /// Two integers compare by number, so "9" comes before "10". Two non-integers compare as
        /// text left-padded to width 10. Equal integers leave `e.Result` as the grid supplied it.
        /// </summary>
        private void gridView1_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            e.Handled = true;
            int v1;
            int v2;

                Type t1 = e.Value1.GetType();
                Type t2 = e.Value2.GetType();

                bool isValue1Int32 = Int32.TryParse(e.Value1.ToString(), out v1);
                bool isValue2Int32 = Int32.TryParse(e.Value2.ToString(), out v2);


                // Example: "12" against "A1" gives -1 here, so the numeric value sorts first in
                // ascending order.
                if (isValue1Int32 && !isValue2Int32)
                { e.Result = -1; } // Or 1, depending upon your needs
                else if (!isValue1Int32 && isValue2Int32)
                { e.Result = 1; } // Or -1, depending upon your needs
                else if (!isValue1Int32 && !isValue2Int32)
                {
                        // Padding to 10 characters lines values up on their right edge, so the
                        // length of values up to 10 characters affects their order as well as
                        // their characters.
                        e.Result = String.Compare
                            (e.Value1.ToString().PadLeft(10),
                            e.Value2.ToString().PadLeft(10));
                }
                else if (isValue1Int32 && isValue2Int32)
                {
                    GridView view = sender as GridView;

                    if (v1 != v2)
                        e.Result = (v1 < v2 ? -1 : 1);
                }
        }

        /// <summary>
        /// Passes the form's modes, header fields, datasets, `db` and `Trx_DBLayer` to the fund
        /// pop-up and shows it modally. Only when the pop-up sets `lClose` are its modes and data
        /// objects copied back. The fund info and edit grid are then reloaded before the
        /// discrepancy is loaded and recalculated.
        /// </summary>
        private void OpenPopUpDonor()
        {
            popUpFund.EditMode = eMode;
            popUpFund.mEditMode = mMode;
            popUpFund.mID = mID;
            popUpFund.BookHolderID = RA_InputEditor.Get_StringValue(txtMemID).Trim();
            popUpFund.Name = RA_InputEditor.Get_StringValue(txtBookOwner).Trim();
            popUpFund.CName = RA_InputEditor.Get_StringValue(txtChineseName).Trim();
            popUpFund.BatchNo = RA_InputEditor.Get_StringValue(txtBatchNo).Trim();
            popUpFund.BookNo = RA_InputEditor.Get_LookupValue(lookUpBookNo).Trim();
            popUpFund.BranchID = RA_InputEditor.Get_StringValue(txtBranchID).Trim();
            popUpFund.GroupNo = RA_InputEditor.Get_StringValue(txtGroupNo).Trim();
            popUpFund.Month_ID = Month_ID;
            popUpFund.Year_ID = Year_ID;
            popUpFund.DBDataSet = this.DBDataSet;
            popUpFund.DBDataSetGrid = this.DBDataSetGrid;
            popUpFund.db = this.db;
            popUpFund.Trx_DBLayer = this.Trx_DBLayer;
            popUpFund.ShowDialog(this);
            if (popUpFund.lClose)
            {
                this.eMode = popUpFund.EditMode;
                this.mMode = popUpFund.mEditMode;
                this.db = popUpFund.db;
                this.Trx_DBLayer = popUpFund.Trx_DBLayer;
                this.FillFundInfo();
                this.LoadGridEdit();
                this.loaddiscrepancyamt();
                this.CalculateCurrentDiscrepancy();
            }
        }
        /// <summary>
        /// Shows the attachment pop-up modally. Its `DBDataSetGrid` is this form's
        /// `Trx_DBLayer.DBDataset`, not this form's `DBDataSetGrid`. When `lClose` is set, only
        /// `db` is copied back, and then the discrepancy and attachment list are refreshed.
        /// </summary>
        private void openPopUpAttachment()
        {
            popUpAttachment.EditMode = attachType;
            popUpAttachment.mID = mID;
            popUpAttachment.Name = RA_InputEditor.Get_StringValue(txtBookOwner).Trim();
            popUpAttachment.BatchNo = RA_InputEditor.Get_StringValue(txtBatchNo).Trim();
            popUpAttachment.Month_ID = Month_ID;
            popUpAttachment.Year_ID = Year_ID;
            popUpAttachment.DBDataSetGrid = this.Trx_DBLayer.DBDataset;
            popUpAttachment.DBDataSet = this.DBDataSet;
            popUpAttachment.db = this.db;
            popUpAttachment.Trx_DBLayer = this.Trx_DBLayer;
            popUpAttachment.ShowDialog(this);
            if (popUpAttachment.lClose)
            {
                this.db = popUpAttachment.db;
                this.loaddiscrepancyamt();
                this.CalculateCurrentDiscrepancy();
                this.LoadAttachments();
            }

        }
        private void gridListing_Click(object sender, EventArgs e)
        {

        }
    }
}
