/*
 * A pop-up form that records one bank-in attachment (type, bank, amount, document number, bank-in
 * date and time, optional file) for the member in mID and keeps that member's discrepancy balance
 * in step with the amounts saved. On load it fills the two lookups and then, in "Edit" mode,
 * copies the row flagged SELECT = true in the shared Trx_DBLayer dataset into the editors. Save
 * validates, then inserts or updates through Doc_DBClass and, only if that save succeeds, adjusts
 * the discrepancy through Discp_DBClass. It then reloads the attachment table into the same shared
 * dataset and closes, setting lClose.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Linq;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using SolvoRio.DonationSys.DonationModule;
using SolvoRio.Library_Resources;
using SolvoRio.SolvoLia.ApplClass;
using SolvoRio.SolvoLia.Donation_BaseClass;
using System.Data.SqlClient;
using SolvoRio.DonationSys.MemberManagement;
namespace SolvoRio.DonationSys.DonationModule
{
    public partial class Attachment_PopUp : Form
    {
        public DataSet DBDataSetGrid = new DataSet();
        public DataSet DBDataSet = new DataSet();
        public string attachType = "";
        /// <summary>
        /// Member ID used as the attachment's book owner and as the key for loading branch and
        /// discrepancy records.
        /// </summary>
        public string mID = "";
        public string BatchNo = "";
        /// <summary>
        /// Month_ID and BatchNo are converted to Int16 and Int32 on insert, so non-numeric text
        /// makes the insert fail through its catch block.
        /// </summary>
        public string Month_ID = "";
        public string Year_ID = "";
        public string discpamt = "";
        /// <summary>
        /// Bank code preselected in the bank lookup when the form opens in "New" mode.
        /// </summary>
        public string bankidfirstValue = "";
        private DonDiscrepancy_TrxDBClass Discp_DBClass = new DonDiscrepancy_TrxDBClass();
        /// <summary>
        /// Data context used only to turn each attachment's Bank_ID into a bank name in
        /// ControlAttachments.
        /// </summary>
        public Member_DataClassesDataContext db;
        /// <summary>
        /// Shared data layer passed by ref to every load and save; its DBDataset holds the profile,
        /// discrepancy and attachment tables that this form reads back after each load call.
        /// </summary>
        public DBConnect_Value Trx_DBLayer;
        private Web_DocAttachments_TrxDBClass Doc_DBClass = new Web_DocAttachments_TrxDBClass();

        public DonDiscrepancy_BaseClass.Entity_FieldName _infoDiscp;
        public Web_DocAttachments_BaseClass.Entity_FieldName _infoDoc;
        /// <summary>
        /// One key object reused by every save: the attachment methods set EntryMode and Job_No,
        /// and the discrepancy methods then overwrite EntryMode, CodeID and Job_No before their own
        /// save.
        /// </summary>
        private Appl_TableKey Save_Key;

        private static string SolvoLiaDB = ConfigurationManager.ConnectionStrings["SolvoLia_DBConnectionString"].ToString();
        
        /// <summary>
        /// Compared case-sensitively with "Edit" and "New"; any other value makes Save skip both
        /// insert and update but still reload and close.
        /// </summary>
        public string EditMode = "";
        /// <summary>
        /// Set to true on every close path, including Close after a save, the Close button and the
        /// window's own close box.
        /// </summary>
        public bool lClose = false;

        public Attachment_PopUp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks type, then bank, then amount, stopping at the first failure with one message and
        /// focus on that editor. An amount of "0.00" or below is rejected, so a new record keeps
        /// its default of 0 until the user changes it.
        /// </summary>
        private bool checkAttachmentMandatory()
        {
            bool lTrue = true;

            if (cmbType.EditValue == null)
            {
                lTrue = false;

                MessageBox.Show("Please select a transaction type", "Attachment");

                cmbType.Focus();
            }
            else if (lookBankID.EditValue == null)
            {
                lTrue = false;

                MessageBox.Show("Please select a bank", "Attachment");

                lookBankID.Focus();
            }
            else if (string.IsNullOrWhiteSpace(txtAmountAttach.Text) || Convert.ToDouble(txtAmountAttach.Text) <= 0)
            {
                lTrue = false;

                MessageBox.Show("Please key in an amount", "Attachment");

                txtAmountAttach.Focus();
            }

            return lTrue;
        }
      
        #region LOAD INFO
       
        private void LoadBankType()
        {
            // Both lookups are filled before LoadData so the values assigned there and in
            // InitControlPopUp have entries to match.
            SolvoLia_SetLookUp.PaymentType(cmbType, ref Trx_DBLayer);
        }

        private void LoadLookupBankCode()
        {
            SolvoLia_SetLookUp.BankID(lookBankID, ref Trx_DBLayer);
        }
        #endregion

        #region PERFORM ACTION - INSERT & UPDATE

        /// <summary>
        /// Reads the whole file into memory using the length reported by FileInfo. On any exception
        /// it writes the error to the console and returns null instead of throwing.
        /// </summary>
        public byte[] FileToByteArray(string _FileName)
        {
            byte[] _Buffer = null;
            try
            {

                // Open file for reading
                System.IO.FileStream _FileStream = new System.IO.FileStream(_FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);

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
                Console.WriteLine("Exception caught in process: {0}", _Exception.ToString());
            }

            return _Buffer;

        }

        #region UPDATE
        /// <summary>
        /// Takes the selected grid row, overwrites its fields from the editors and saves it as an
        /// EDIT. The difference between the new and old amounts then moves the discrepancy balance:
        /// old 100, new 150 adds 50; old 150, new 100 deducts 50; equal amounts leave it unchanged.
        /// </summary>
        private bool update_attachment(DataRow dr)
        {
            bool lTrue = true;
            byte[] file = null;

            Binary binaryFile = null;

            try
            {
                _infoDoc = Doc_DBClass.Update_FieldName(dr);

                decimal newamt = Convert.ToDecimal(txtAmountAttach.EditValue.ToString().Trim());
                // The old amount comes from the row as loaded, before the save, so the difference
                // reflects this edit only; a null Amount counts as 0.
                decimal oldamt = RA_DBColumn<decimal>.FormatValue(dr["Amount"], 0);

                // With an empty path the stored file and file type are left as they were in the
                // row.
                if (txtImagePath.Text != "")
                {
                    file = FileToByteArray(txtImagePath.Text);
                    _infoDoc.Attachments = file;
                    _infoDoc.FileType = Path.GetExtension(txtImagePath.Text);
                }

                _infoDoc.Bank_ID = lookBankID.EditValue.ToString().Trim();
                _infoDoc.Doc_No = txtDocNo.Text.ToString().Trim();
                _infoDoc.Type = cmbType.EditValue.ToString();
                _infoDoc.Amount = Convert.ToDecimal(txtAmountAttach.EditValue.ToString().Trim());

                // Joins the date editor's value and the time editor's value into one text and
                // parses it back. For 16 Oct 2012 and "02:30 PM" the text is "16/Oct/2012 14:30";
                // with the month as a name, day and month cannot be swapped as numbers.
                var bankindt = Convert.ToDateTime(RA_InputEditor.Get_DateValue(DEBankindate).ToString("dd/MMM/yyyy") + " " + Convert.ToDateTime(txtBankintime.EditValue).ToString("HH:mm"));

                _infoDoc.BankIn_DateTime = bankindt;

                Save_Key.EntryMode = "EDIT";
                Save_Key.Job_No = _infoDoc.ID.ToString().Trim();
                Save_Key = Doc_DBClass.Set_TableKey(Save_Key);

                // The discrepancy is adjusted only when this save succeeds. The attachment save
                // and the balance change are separate calls with no shared transaction.
                lTrue = Doc_DBClass.SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoDoc);

                if (lTrue && newamt > oldamt)
                {
                    decimal newdisparity = newamt - oldamt;
                    this.adddiscrepancy(newdisparity);
                }
                else if (lTrue && newamt < oldamt)
                {
                    decimal newdisparity = oldamt - newamt;
                    this.deductdiscrepancy(newdisparity);
                }
            }
            catch (Exception er)
            {
                // Any exception, including a failed parse or a null lookup value, ends here with
                // false, so the caller's own error message follows this one.
                MessageBox.Show("Error updating attachment!" + er.Message);

                lTrue = false;

                return lTrue;
            }

            return lTrue;
        }

        #endregion

        #region DEDUCT-DISPARITY
        /// <summary>
        /// Subtracts deductamt from the member's discrepancy record, creating it if none exists. If
        /// either load call returns false the method returns without a change or a message.
        /// </summary>
        public void deductdiscrepancy(decimal deductamt)
        {
            try
            {
                string BookOwnerID = mID;

                if (Donation_GetTableRecord.LoadBranchID(BookOwnerID, ref Trx_DBLayer) == false) { return; }

                if (Donation_GetTableRecord.Load_DonDiscrepancy(BookOwnerID, ref Trx_DBLayer) == false) { return; }

                // Both tables are read from the shared dataset that the two load calls just
                // filled; the first row of each is used.
                DataRow[] dr = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.Member_PersonalProfile].Select();
                DataRow[] drDis = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonDiscrepancy].Select();

                string Branch = RA_DBColumn<string>.FormatValue(dr[0]["Branch_ID"], "");

                _infoDiscp = Discp_DBClass.Init_FieldName();

                // With no existing record a deduction starts the balance below zero: deducting 50
                // gives a new record with Amount -50.
                if (drDis.Length == 0) // No record , create new records instead
                {
                    _infoDiscp.BookHolder_MemberID = mID;

                    _infoDiscp.Amount = (-1) * deductamt;

                    _infoDiscp.Download_Status = "N";
                    _infoDiscp.Branch_ID = Branch;
                    Save_Key.EntryMode = "NEW";
                }
                else if (drDis.Length > 0)
                {
                    _infoDiscp = Discp_DBClass.Update_FieldName(drDis[0]);

                    _infoDiscp.Amount -= deductamt;

                    // A record whose status is "N" keeps "N"; any other status becomes "U".
                    if (_infoDiscp.Download_Status != "N")
                    {
                        _infoDiscp.Download_Status = "U";
                    }
                    else
                        _infoDiscp.Download_Status = "N";

                    Save_Key.EntryMode = "EDIT";
                }

                Save_Key.CodeID = _infoDiscp.BookHolder_MemberID.ToString().Trim();
                Save_Key.Job_No = _infoDiscp.ID.ToString().Trim();
                Save_Key = Discp_DBClass.Set_TableKey(Save_Key);

                bool lTrue = Discp_DBClass.SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoDiscp);

                if (!lTrue)
                {
                    // Errors are reported here but not returned, so update_attachment still
                    // reports success for the attachment itself.
                    MessageBox.Show("Failed to update Discrepancy Data!", "Discrepancy", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch (Exception)
            {
                MessageBox.Show("Failed to update Discrepancy Data!", "Discrepancy", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region ADD-DISPARITY
        /// <summary>
        /// Mirror of deductdiscrepancy that adds addamt, giving a new record of +addamt when none
        /// exists. Neither a false save result nor an exception shows a message here, and the
        /// caller is not told.
        /// </summary>
        public void adddiscrepancy(decimal addamt)
        {
            try
            {
                string BookOwnerID = mID;

                if (Donation_GetTableRecord.LoadBranchID(BookOwnerID, ref Trx_DBLayer) == false)
                { return; }

                if (Donation_GetTableRecord.Load_DonDiscrepancy(BookOwnerID, ref Trx_DBLayer) == false)
                { return; }

                DataRow[] dr = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.Member_PersonalProfile].Select();
                DataRow[] drDis = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonDiscrepancy].Select();

                string Branch = RA_DBColumn<string>.FormatValue(dr[0]["Branch_ID"], "");

                _infoDiscp = Discp_DBClass.Init_FieldName();

                // For example, adding 50 for a member with no record creates a record with Amount
                // 50 and status "N".
                if (drDis.Length == 0) // No record , create new records instead
                {
                    _infoDiscp.BookHolder_MemberID = mID;

                    _infoDiscp.Amount = addamt;

                    _infoDiscp.Download_Status = "N";
                    _infoDiscp.Branch_ID = Branch;
                    Save_Key.EntryMode = "NEW";
                }
                else if (drDis.Length > 0)
                {
                    _infoDiscp = Discp_DBClass.Update_FieldName(drDis[0]);

                    // An existing balance of -20 plus 50 becomes 30; the status rule below matches
                    // deductdiscrepancy.
                    _infoDiscp.Amount += addamt;

                    if (_infoDiscp.Download_Status != "N")
                    {
                        _infoDiscp.Download_Status = "U";
                    }
                    else
                        _infoDiscp.Download_Status = "N";

                    Save_Key.EntryMode = "EDIT";
                }

                Save_Key.CodeID = _infoDiscp.BookHolder_MemberID.ToString().Trim();
                Save_Key.Job_No = _infoDiscp.ID.ToString().Trim();
                Save_Key = Discp_DBClass.Set_TableKey(Save_Key);

                bool lTrue = Discp_DBClass.SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoDiscp);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region INSERT
        /// <summary>
        /// Builds a new attachment from the editors and the caller-set mID, Month_ID, Year_ID and
        /// BatchNo, saves it as NEW and, if that succeeds, adds the full amount to the discrepancy.
        /// </summary>
        private bool insert_Attachment()
        {
            bool lTrue = true;
            byte[] file = null;

            Binary binaryFile = null;

            try
            {
                var bankindt = Convert.ToDateTime(RA_InputEditor.Get_DateValue(DEBankindate).ToString("dd/MMM/yyyy") + " " + Convert.ToDateTime(txtBankintime.EditValue).ToString("HH:mm"));

                // Loads the member profile into the shared dataset so the branch can be read from
                // its first row; if the load reports false, nothing is saved.
                if (Donation_GetTableRecord.LoadBranchID(mID, ref Trx_DBLayer) == false) { return lTrue = false; }

                DataRow[] dr = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.Member_PersonalProfile].Select();

                string Branch = RA_DBColumn<string>.FormatValue(dr[0]["Branch_ID"], "");
            
                _infoDoc = Doc_DBClass.Init_FieldName();

                _infoDoc.Book_Owner = this.mID;
                _infoDoc.Remark = ""; 
                _infoDoc.Month_ID = Convert.ToInt16(Month_ID);
                _infoDoc.Year_ID = Year_ID;
                _infoDoc.Amount = RA_InputEditor.Get_NumericValue(txtAmountAttach);
                _infoDoc.Type = cmbType.EditValue.ToString();
                _infoDoc.Doc_No = RA_InputEditor.Get_StringValue(txtDocNo);
                _infoDoc.Batch_No = Convert.ToInt32(BatchNo);
                _infoDoc.Bank_ID = lookBankID.EditValue.ToString().Trim();
                _infoDoc.Branch_ID = Branch;



                _infoDoc.BankIn_DateTime = bankindt;
            
                // With no path entered, the record is saved without an attachment.
                if (txtImagePath.Text != "")
                {
                    file = FileToByteArray(txtImagePath.Text);
                    _infoDoc.Attachments = file;
                    _infoDoc.FileType = Path.GetExtension(txtImagePath.Text);
                }

                Save_Key.EntryMode = "NEW";
                Save_Key.Job_No = _infoDoc.ID.ToString().Trim();
                Save_Key = Doc_DBClass.Set_TableKey(Save_Key);

                lTrue = Doc_DBClass.SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoDoc);

                // On insert the whole entered amount counts as new discrepancy, once the record is
                // saved. This value is parsed from Text, while the stored Amount above came from
                // Get_NumericValue.
                decimal disparity = Convert.ToDecimal(txtAmountAttach.Text);

                if (lTrue) adddiscrepancy(disparity);

                // The path is cleared whether or not the save succeeded, but only when no
                // exception was thrown before this point.
                txtImagePath.Text = "";
            }
            catch (Exception er)
            {
                MessageBox.Show("Error updating attachment!" + er.Message);

                lTrue = false;

                return lTrue;
            }

            return lTrue;
        }
        #endregion
        #endregion

        #region LOAD DATA (GRID & PICTUREBOX)

        /// <summary>
        /// Reloads the attachments for mID, month, year and batch into the shared dataset and adds
        /// the display-only columns SELECT, FileAttach and Bank_Name when missing. Every row's
        /// SELECT is reset to false, so the selection that drove an edit does not survive the
        /// reload.
        /// </summary>
        private void LoadAttachments()
        {
            try
            {
                DataTable imgTable = new DataTable("Web_DocAttachments");

                if (Donation_GetTableRecord.Load_WebDocAttachments
                   (mID, Month_ID, Year_ID, BatchNo, ref Trx_DBLayer) == false) { return; }

                if (!Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.Web_DocAttachments].Columns.Contains("SELECT"))
                {
                    DataColumn dc3 = new DataColumn("SELECT", Type.GetType("System.Boolean"));
                    Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.Web_DocAttachments].Columns.Add(dc3);
                }



                DataRow[] drPath = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.Web_DocAttachments].Select();
                DataRow[] drimgPath = imgTable.Select();


                foreach (DataRow dr in drPath)
                    dr["SELECT"] = false;

                if (!Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.Web_DocAttachments].Columns.Contains("FileAttach"))
                {
                    DataColumn dc1 = new DataColumn("FileAttach", Type.GetType("System.String"));
                    Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.Web_DocAttachments].Columns.Add(dc1);
                }

                if (!Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.Web_DocAttachments].Columns.Contains("Bank_Name"))
                {
                    DataColumn dc2 = new DataColumn("Bank_Name", Type.GetType("System.String"));
                    Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.Web_DocAttachments].Columns.Add(dc2);
                }

                // From here imgTable is the shared dataset's table itself, so ControlAttachments
                // writes straight into the rows the caller sees.
                imgTable = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.Web_DocAttachments];

                ControlAttachments(imgTable);

                imgTable.TableName = "Web_DocAttachments";

            }
            catch(Exception er)
            {
                MessageBox.Show("Error:" + er.Message + "!", "Load Grid Attachments", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills the display columns row by row. A null Attachments value turns into "" and is
        /// skipped, while a stored byte array turns into non-empty text and gets "View".
        /// </summary>
        private void ControlAttachments(DataTable dTable)
        {
            DataRow[] dRow = dTable.Select();
            TableID tblId;
            for (Int32 i = 0; i < dTable.Rows.Count; i++)
            {
                if (dRow[i]["Attachments"].ToString().Trim() != "")
                    dRow[i]["FileAttach"] = "View";

                if (dRow[i]["Bank_ID"].ToString().Trim() != "")
                {
                    // Matches on trimmed codes and takes the first match; with no match, Bank_Name
                    // keeps whatever it held.
                    tblId = db.TableIDs.Where(bankname => bankname.CODE.Trim() == dRow[i]["Bank_ID"].ToString().Trim()).FirstOrDefault();

                    if (tblId != null)
                    {
                        dRow[i]["Bank_Name"] = tblId.DESCRIPTION.Trim();
                    }
                }
            }
        }
        #endregion

        #region SAVE/CLOSE(CANCEL) BUTTONS DATA FUNCTION

        private void SaveAttachButton_Click(object sender, EventArgs e)
        {
            // Validation runs before any save; a failure returns with the form still open.
            Cursor.Current = Cursors.WaitCursor;

            if (!checkAttachmentMandatory()) return; //return to stop the process if requirement are not fulfilled

            if (EditMode == "Edit")
            {
                // The filter text is "SELECT = 'True'", which matches rows whose SELECT column is
                // true; the row must have been flagged before the form opened.
                DataRow[] dr = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.Web_DocAttachments].Select("SELECT = '" + true + "'");

                if (!update_attachment(dr[0]))
                {
                    MessageBox.Show("Error uploading document, please try again later!", "Error");
                    // Returning here skips the reload and leaves the form open, so the user can
                    // correct and save again.
                    return;
                }

                MessageBox.Show("File saved successully!");
            }
            else if (EditMode == "New")
            {
                if (!insert_Attachment())
                {
                    MessageBox.Show("Error inserting document, please try again later!", "Error");
                    return;
                }

                MessageBox.Show("File saved successully!");
            }

            // Runs after a successful save or when EditMode is neither value, so the caller finds
            // refreshed rows in the shared dataset once the form closes.
            LoadAttachments();

            Close();
        }
        private void CancelAttachButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        private void Attachment_PopUp_FormClosing(object sender, FormClosingEventArgs e)
        {
            lClose = true;
        }

        /// <summary>
        /// The order matters: lookups first, then LoadData, which fills the editors and then
        /// applies the New-mode defaults.
        /// </summary>
        private void Attachment_PopUp_Load(object sender, EventArgs e)
        {
            
            LoadBankType();
            
            LoadLookupBankCode();
            
            LoadData();
        }

        /// <summary>
        /// In "Edit" mode, copies the selected row into the editors; amount is shown with two
        /// decimals, e.g. 12.5 becomes "12.50".
        /// </summary>
        private void LoadData()
        {
            if (EditMode == "Edit")
            {
                DataRow[] dr = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.Web_DocAttachments].Select("SELECT = '" + true + "'");

                cmbType.EditValue = dr[0]["Type"].ToString().Trim();
                lookBankID.EditValue = dr[0]["Bank_ID"].ToString().Trim();
                txtDocNo.Text = dr[0]["Doc_No"].ToString().Trim();
                txtAmountAttach.EditValue = Convert.ToDecimal(dr[0]["Amount"]).ToString("0.00").Trim();
                txtImagePath.BackColor = Color.White;
               
                 ////handle the date n time
                if (dr[0]["BankIn_DateTime"].ToString() != "")
                {

                    // Editable.Disable is passed for the date editor.
                    RA_DisplayFields.InputValue(DEBankindate,
                     RA_DBColumn<DateTime>.FormatValue(dr[0]["BankIn_DateTime"],Default_Value.DateValue), Editable.Disable);
                    
                    txtBankintime.EditValue = RA_DBColumn<DateTime>.FormatValue(dr[0]["BankIn_DateTime"], Default_Value.DateValue).ToShortTimeString();
                }
            }

            InitControlPopUp(true);
        }

        /// <summary>
        /// Any result other than Cancel copies the chosen path; no file filter is set, so any file
        /// can be picked and its extension, e.g. ".pdf" for "scan.pdf", is what gets stored as the
        /// file type.
        /// </summary>
        private void BrowseButton_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            OpenFileDialog openPicture = new OpenFileDialog();
            DialogResult result = openPicture.ShowDialog();
           
            if (result != DialogResult.Cancel)
            {
                txtImagePath.Text = openPicture.FileName;
            }
        }

        /// <summary>
        /// Sets New-mode defaults only: type "Cash", today's date, the preset bank, zero amount and
        /// empty document number and path. In "Edit" mode nothing changes here, so the values
        /// copied by LoadData stay in place.
        /// </summary>
        private void InitControlPopUp(bool lTrue)
        {
            if (EditMode == "New")
            {
                cmbType.EditValue = "Cash";
                DEBankindate.DateTime = DateTime.Today.Date;
                lookBankID.EditValue = bankidfirstValue;
                txtAmountAttach.EditValue = 0.00;
                txtDocNo.Text = "";
                txtImagePath.Text = "";
                pictureBox1.Image = null;
                txtImagePath.BackColor = Color.LightYellow;
            }
        }
    }
    
}
