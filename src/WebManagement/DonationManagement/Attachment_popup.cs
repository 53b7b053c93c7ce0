/*
 * Shows a popup for adding or editing one document attachment (type, bank, amount, bank-in date
 * and time, doc number and optional file) for a donation batch, then recomputes the batch
 * discrepancy. The caller must set db, AttachType and DBDataSet before showing it, because loading
 * queries db and reads the "Web_DocAttachments" and "Web_DonDtls" tables in DBDataSet. On load,
 * the type and bank lookups are filled first, then the fields are filled from the selected row
 * (Edit) or reset to defaults (New). Save validates the fields, inserts or updates the record
 * through SolvoLiaGeneric, recomputes discpamt and closes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.Configuration;
using SolvoRio.DonationSys.MemberManagement;
using System.Windows.Forms.VisualStyles;


namespace SolvoRio.DonationSys.WebManagement.DonationManagement
{
    public partial class Attachment_popup : Form
    {
        /// <summary>
        /// Data context for bank-code, member-profile and attachment queries; it is used from the
        /// Load handler onward, so it must be assigned before the form is shown.
        /// </summary>
        public Member_DataClassesDataContext db;
        /// <summary>
        /// Only the exact values "New" and "Edit" change behaviour; any other value loads blank
        /// fields and Save only recomputes and closes.
        /// </summary>
        public string AttachType = ""; //New, Edit
        /// <summary>
        /// Edit mode needs a "Web_DocAttachments" row whose SELECT column is true, and both it and
        /// "Web_DonDtls" need an Amount column for the discrepancy sum.
        /// </summary>
        public DataSet DBDataSet = new DataSet();
        /// <summary>
        /// Member ID used to look up the branch and stored as Book_Owner on inserted attachments.
        /// </summary>
        public string BH_ID = "";
        /// <summary>
        /// Batch_No and Month_ID must hold numeric text in New mode, since insert_Attachment
        /// converts them with Convert.ToInt32 and Convert.ToInt16.
        /// </summary>
        public string Batch_No = "";
        public string Month_ID = "";
        public string Year_ID = "";
        public decimal TotalFundAmount = 0;
        public decimal totalAttachAmount = 0;
        /// <summary>
        /// Output of CalculateCurrentDiscrepancy, formatted with two decimals and group separators.
        /// </summary>
        public string discpamt = "";
        public string batchStatus = "";
        public decimal RemainingDiscrepancyAmount = 0; //If batch status is "I", need to take care of remaning discrepancy balance
        public string bankidfirstValue = "";
        /// <summary>
        /// Becomes true once the form starts closing, by any route.
        /// </summary>
        public bool lClose = false;
        private static string SolvoLiaDB =
         ConfigurationManager.ConnectionStrings["SolvoLia_DBConnectionString"].ToString();
        public Attachment_popup()
        {
            InitializeComponent();
        }

        private void Attachment_popup_Load(object sender, EventArgs e)
        {
            // Order matters: both lookups get their data sources and bankidfirstValue before
            // LoadData assigns EditValues or New-mode defaults.
            LoadBankType();
            LoadLookupBankCode();
            LoadData();
            CalculateCurrentDiscrepancy();
        }
        private void Attachment_popup_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Set the flag.
            lClose = true;           
        }
        #region "Method/Procedure/Function"
        /// <summary>
        /// Builds a fixed three-row table so the stored value is the short Type ("Cash", "Cheque",
        /// "Bank") while the user sees the Transaction text, e.g. "Bank In".
        /// </summary>
        private void LoadBankType()
        {
            DataTable myTable = new DataTable();
            myTable.Columns.Add("Type");
            myTable.Columns.Add("Transaction");

            // Add some values
            DataRow newRow = myTable.NewRow(); newRow["Type"] = "Cash"; newRow["Transaction"] = "Cash";
            myTable.Rows.Add(newRow);
            DataRow newRow1 = myTable.NewRow(); newRow1["Type"] = "Cheque"; newRow1["Transaction"] = "Cheque";
            myTable.Rows.Add(newRow1);
            DataRow newRow2 = myTable.NewRow(); newRow2["Type"] = "Bank"; newRow2["Transaction"] = "Bank In";
            myTable.Rows.Add(newRow2);

            // The false argument hides the Type column in the popup, so only "Transaction Type" is
            // listed.
            cmbType.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Type", "Type", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default));
            cmbType.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Transaction", "Transaction Type", 20));
            cmbType.Properties.DataSource = myTable;
            cmbType.Properties.ValueMember = "Type";
            cmbType.Properties.DisplayMember = "Transaction";
            cmbType.Properties.AutoSearchColumnIndex = 0;
            cmbType.Properties.PopupWidth = 20;
        }
        /// <summary>
        /// Fills the bank lookup from TableIDs rows of type "BC", with code and description
        /// trimmed, and records the first code as the default bank for new attachments.
        /// </summary>
        private void LoadLookupBankCode()
        {
            DataTable dTable = new DataTable();
            var tables = from t in db.TableIDs
                         where t.TYPE == "BC"
                         select new { CODE = t.CODE.Trim(), CODE_DESCRIPTION = t.DESCRIPTION.Trim() };
            // When the query finds nothing, dTable stays an empty table with no columns.
            if (tables.Distinct().Count() > 0)
                dTable = SolvoRio.DonationSys.MemberManagement.ConvertDataTable.ToADOTable(tables.Distinct(),x => new Object[]{tables}, "CODE");
            // *Please note, for backward compatibility, keep CODE and CODE_DESCRIPTION as the first and second column.
            bankidfirstValue = dTable.Rows[0]["CODE"].ToString();
            SolvoRio.DonationSys.MemberManagement.SetLookupEditor.TableID(this.lookBankID, ref dTable);
            lookBankID.Properties.AutoSearchColumnIndex = 0;
        }
        /// <summary>
        /// Validates first; in Edit mode it saves the grid row marked SELECT, in New mode it
        /// requires a file path and inserts a new record. Any failure leaves the form open. On
        /// success the discrepancy is recomputed and the form closes. If Edit mode finds no
        /// selected row, nothing is saved but the form still recomputes and closes.
        /// </summary>
        private void SaveButPop_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (!checkAttachmentMandatory())
            { return; }

            if (AttachType == "Edit")
            {
                // The filter text becomes "SELECT = 'True'" because bool.ToString() returns
                // "True".
                DataRow[] dr = DBDataSet.Tables["Web_DocAttachments"].Select("SELECT = '" + true + "'");
                if (dr.Length > 0)
                {
                    // update_attachment already shows its own error text, so a failure shows two
                    // message boxes.
                    if (update_attachment(dr[0]) == false)
                    {
                        MessageBox.Show("Error uploading document, please try again later!", "Error");
                        return;
                    }
                    MessageBox.Show("File saved successully!");
                }
            }
            else if (AttachType == "New") //New Batch detail
            {
                if (txtImagePath.Text == "")
                {
                    MessageBox.Show("Attachment cannot be empty", "Attachment");
                    return;
                }
                if (insert_Attachment() == false)
                {
                    MessageBox.Show("Error inserting document, please try again later!", "Error");
                    return;
                }
                MessageBox.Show("File saved successully!");
            }
            CalculateCurrentDiscrepancy();
            Close();
        }

        /// <summary>
        /// Checks type, then bank, then amount, and stops at the first failing field, showing one
        /// message and moving focus to that control.
        /// </summary>
        private bool checkAttachmentMandatory()
        {
            bool chkResult = true;
            if (cmbType.EditValue == null)
            {
                chkResult = false;
                MessageBox.Show("Please select a transaction type", "Attachment");
                cmbType.Focus();
            }
            else if (lookBankID.EditValue == null)
            {
                chkResult = false;
                MessageBox.Show("Please select a bank", "Attachment");
                lookBankID.Focus();
            }
            else if (txtAmount.Text.Trim() == "" || Convert.ToDouble(txtAmount.Text) <= 0)
            {
                chkResult = false;
                MessageBox.Show("Please key in an amount", "Attachment");
                txtAmount.Focus();
            }
            return chkResult;
            
        }
        /// <summary>
        /// Loads the stored attachment by the row's ID and writes each edited value to both the
        /// entity and the DataRow, so the caller's grid shows the change without a reload. The
        /// stored file is replaced only when a new path is entered. Returns false after showing the
        /// error if any step throws.
        /// </summary>
        private bool update_attachment(DataRow dr)
        {
            bool lResult = true;
            byte[] img = null;
            Binary bImage = null;

            try
            {
                Web_DocAttachment web_docattach = (from Attach in db.Web_DocAttachments where Attach.ID == Convert.ToInt32(dr["ID"].ToString().Trim()) select Attach).FirstOrDefault();
                
                if (txtImagePath.Text != "")
                {
                    img = FileToByteArray(txtImagePath.Text);
                    bImage = new Binary(img);
                    web_docattach.Attachments = bImage;
                    web_docattach.FileType = Path.GetExtension(txtImagePath.Text);
                }

                web_docattach.Bank_ID = lookBankID.EditValue.ToString().Trim();
                dr["Bank_ID"] = lookBankID.EditValue.ToString().Trim();
                //Update Bank_Name
                if (dr["Bank_ID"].ToString().Trim() != "")
                {
                    TableID bank_details =
                        (from bankname in db.TableIDs
                         where bankname.CODE.Trim() == lookBankID.EditValue.ToString().Trim()
                         select bankname).FirstOrDefault();
                    if (bank_details != null)
                    {
                        dr["Bank_Name"] = bank_details.DESCRIPTION;
                    }
                }
                

                web_docattach.Doc_No = txtDocNo.Text.ToString().Trim();
                dr["Doc_No"] = txtDocNo.Text.ToString().Trim();

                web_docattach.Type = cmbType.EditValue.ToString();
                dr["Type"] = cmbType.EditValue.ToString();

                web_docattach.Amount = Convert.ToDecimal(txtAmount.EditValue.ToString().Trim());
                dr["Amount"] = Convert.ToDecimal(txtAmount.EditValue.ToString().Trim());


              // Joins the date part of the date editor with the time editor's short time and
              // parses the result, e.g. 16/10/2012 and "02:30 PM" give that day at 14:30. Seconds
              // are lost, and parsing follows the current culture's formats.
              DateTime Bankin_DateandTime =
                    Convert.ToDateTime(Convert.ToDateTime(DEBankindate.EditValue).ToShortDateString() + " " +
                                Convert.ToDateTime(txtBankintime.EditValue).ToShortTimeString());
              // The grid row stores the combined value as text, while the entity keeps the
              // DateTime.
              dr["BankIn_DateTime"] = Bankin_DateandTime.ToString();
              web_docattach.BankIn_DateTime = Bankin_DateandTime;

              SolvoRio.DonationSys.MemberManagement.SolvoLiaGeneric.Update(web_docattach);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error updating attachment!" + ex.Message);
                lResult = false;
                return lResult;
            }
            return lResult;
        }


        /// <summary>
        /// Builds a new attachment for the current batch, month and year from the form fields,
        /// taking Branch_ID from the profile of member BH_ID (null if no profile matches), then
        /// inserts it. The path box is cleared only after a successful insert. Exceptions are
        /// caught, shown and reported as false.
        /// </summary>
        private bool insert_Attachment()
        {
            bool lResult = true;
            byte[] img = null;
            Binary bImage = null;
            try
            {
                DateTime Bankin_DateandTime =
                    Convert.ToDateTime(Convert.ToDateTime(DEBankindate.EditValue).ToShortDateString() + " " +
                                Convert.ToDateTime(txtBankintime.EditValue).ToShortTimeString());


                string Branch_ID = (from mpp in db.Member_PersonalProfiles
                                    where mpp.MemberID == BH_ID
                                    select mpp.Branch_ID).FirstOrDefault();

                Web_DocAttachment beWB_DocAttachment = new Web_DocAttachment
                {
                    Branch_ID = Branch_ID,
                    Book_Owner = BH_ID,
                    Remark = "",
                    Month_ID = Convert.ToInt16(Month_ID),
                    Year_ID = Year_ID,
                    Amount = Convert.ToDecimal(txtAmount.Text),
                    Type = cmbType.EditValue.ToString(),
                    Doc_No = txtDocNo.Text.ToString().Trim(),
                    Batch_No = Convert.ToInt32(Batch_No),
                    Bank_ID = lookBankID.EditValue.ToString().Trim(),
                    BankIn_DateTime = Bankin_DateandTime
                };
                if (txtImagePath.Text != "")
                {
                    img = FileToByteArray(txtImagePath.Text);
                    bImage = new Binary(img);
                    beWB_DocAttachment.Attachments = bImage;
                    beWB_DocAttachment.FileType = Path.GetExtension(txtImagePath.Text);
                }
                SolvoRio.DonationSys.MemberManagement.SolvoLiaGeneric.Insert(beWB_DocAttachment);

                txtImagePath.Text = "";

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error updating attachment!" + ex.Message);
                lResult = false;
                return lResult;
            }
            return lResult;
        }
        //@Description  :	To convert the from file to bytearray for database storing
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

            // return bytearray
            return _Buffer;
        }

        /// <summary>
        /// For every row, marks FileAttach as "View" when the Attachments column has content and
        /// fills Bank_Name from the matching TableIDs description. dTable.Select() with no filter
        /// returns all rows, so its indexes line up with Rows.Count.
        /// </summary>
        private void ControlAttachments(DataTable dTable)
        {
            DataRow[] dRow;
            dRow = dTable.Select();

            for (int i = 0; i < dTable.Rows.Count; i++)
            {
                //Update View
                if (dRow[i]["Attachments"].ToString().Trim() != "")
                    dRow[i]["FileAttach"] = "View";
                //Update Bank_Name
                if (dRow[i]["Bank_ID"].ToString().Trim() != "")
                {
                    TableID bank_details =
                        (from bankname in db.TableIDs
                         where bankname.CODE.Trim() == dRow[i]["Bank_ID"].ToString().Trim()
                         select bankname).FirstOrDefault();
                    if (bank_details != null)
                    {
                        dRow[i]["Bank_Name"] = bank_details.DESCRIPTION.Trim();
                    }
                }                
            }
        }

        /// <summary>
        /// Sums Amount over every fund-detail row and every attachment row, then takes attachments
        /// minus funds. For batch status "I" the remaining discrepancy is added in, e.g. 500 + 100
        /// - 550 gives "50.00". Otherwise 500 - 550 gives "-50.00". Both totals are reset first, so
        /// repeated calls do not accumulate.
        /// </summary>
        private void CalculateCurrentDiscrepancy()
        {
            DataRow[] dRowFundDetail = DBDataSet.Tables["Web_DonDtls"].Select();
            TotalFundAmount = 0;
            totalAttachAmount = 0;

            foreach (DataRow dr in dRowFundDetail)
                TotalFundAmount += Convert.ToDecimal(dr["Amount"]);

            DataRow[] dRowAttchment = DBDataSet.Tables["Web_DocAttachments"].Select();
            foreach (DataRow dr in dRowAttchment)
                totalAttachAmount += Convert.ToDecimal(dr["Amount"]);

            decimal discAmt = 0;

            if (batchStatus == "I")
                discAmt = totalAttachAmount + RemainingDiscrepancyAmount - TotalFundAmount;
            else
                discAmt = totalAttachAmount - TotalFundAmount;

            discpamt = String.Format("{0:N2}", discAmt);
        }
        #endregion
        private void CloseButPop_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Acts only in New mode: resets every input to its default (Cash, today, the first bank
        /// code, zero amount, empty doc number and path); in Edit mode the values set by LoadData
        /// stay.
        /// </summary>
        private void InitControlPopUp(bool lTrue)
        {
            if (AttachType == "New")
            {
                cmbType.EditValue = "Cash";
                DEBankindate.DateTime = DateTime.Today.Date;
                lookBankID.EditValue = bankidfirstValue;
                txtAmount.EditValue = 0d;
                txtDocNo.Text = "";
                txtImagePath.Text = "";
                pictureBox1.Image = null;
                txtImagePath.BackColor = Color.LightYellow;
            }
        }

        /// <summary>
        /// In Edit mode copies the selected row into the controls: the amount is shown with two
        /// decimals, and a non-empty BankIn_DateTime is split into the date editor's date and the
        /// time box's short time. An empty value leaves the designer defaults.
        /// </summary>
        private void LoadData()
        {
            if (AttachType == "Edit")
            {
                DataRow[]dr = DBDataSet.Tables["Web_DocAttachments"].Select("SELECT = '" + true + "'");
                cmbType.EditValue = dr[0]["Type"].ToString().Trim();
                lookBankID.EditValue = dr[0]["Bank_ID"].ToString().Trim();
                txtDocNo.Text = dr[0]["Doc_No"].ToString().Trim();
                txtAmount.EditValue = Convert.ToDecimal(dr[0]["Amount"]).ToString("0.00").Trim();
                txtImagePath.BackColor = Color.White;

                //Banking date and time of the attachment
                if (dr[0]["BankIn_DateTime"].ToString() != "")
                {
                    DEBankindate.EditValue = Convert.ToDateTime(dr[0]["BankIn_DateTime"].ToString()).Date;
                    txtBankintime.EditValue = Convert.ToDateTime(dr[0]["BankIn_DateTime"].ToString()).ToShortTimeString();
                }
            }
            InitControlPopUp(true);
        }

        /// <summary>
        /// Any dialog result other than Cancel copies the chosen full path into txtImagePath; the
        /// file itself is read only when Save runs.
        /// </summary>
        private void BrowseButton_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            DialogResult result = openFileDialog1.ShowDialog(); // Show the dialog.
            if (result != DialogResult.Cancel) // Test result.
            {
                txtImagePath.Text = openFileDialog1.FileName;
            }
        }
    }
}
