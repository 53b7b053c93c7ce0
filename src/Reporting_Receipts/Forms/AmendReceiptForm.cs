/*
 * Lets a user correct a receipt: it shows the receipt's original donor and fund lines, lets them
 * pick another donor from the book holder's member list, and lets them change the amount of one
 * fund line through a popup panel. A fund amount change is written as soon as the popup's Save is
 * pressed: SelectButPop_Click works out the difference, UpdateChanges spreads it over the donation
 * tables, UpdateReceipt adjusts or creates the receipt that carries that fund's tax status,
 * InsertAmendReceipt logs it and updatereceiptkey renumbers the receipt with a "-A" suffix. The
 * main Save button then writes the donor change and the new total, logs that too and closes the
 * form. Most loads and saves go through Trx_DBLayer, whose dataset is DBDataSetNew, and many steps
 * re-read its "receipt" table, so they depend on txtReceiptNo holding the current receipt number.
 * On close, Amended_Counter is written on the receipts that isammended and isammended2 mark.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using System.Linq;
using DevExpress.XtraEditors;

using SolvoRio.Library;
using SolvoRio.Library_Resources;
using SolvoRio.Library.DBLayer;

using SolvoRio.DonationSys.MemberManagement;

using SolvoRio.DonationSys.DBSystem_ApplClass;
using SolvoRio.DonationSys.Report_DBClass;
using SolvoRio.DonationSys.RefTable_ApplClass;
using SolvoRio.SolvoLia.Donation_BaseClass;

namespace SolvoRio.DonationSys.Reporting_Receipts.Forms
{
    public partial class AmendReceiptForm : XtraForm
    {
        /// <summary>
        /// Table access objects, one for each table this form edits; each one turns a loaded
        /// DataRow into an entity, builds a table key and saves or deletes through Trx_DBLayer.
        /// </summary>
        private DonDiscrepancy_TrxDBClass Discp_DBClass = new DonDiscrepancy_TrxDBClass();
        private DonFund_TrxDBClass DonFund_DBClass = new DonFund_TrxDBClass();
        private DonDtl_TrxDBClass DonDtl_DBClass = new DonDtl_TrxDBClass();
        private DonMFund_TrxDBClass DonMFund_DBClass = new DonMFund_TrxDBClass();
        private DonMas_TrxDBClass DonMas_DBClass = new DonMas_TrxDBClass();
        private Receipt_TrxDBClass Receipt_DBClass = new Receipt_TrxDBClass();
        private Amend_Receipt_TrxDBClass AmendReceipt_DBClass = new Amend_Receipt_TrxDBClass();
        /// <summary>
        /// Carries the connection and dataset for almost every load and save here; the constructor
        /// points its dataset at DBDataSetNew, so tables loaded through it are read back from
        /// DBDataSetNew.
        /// </summary>
        private SolvoRio.Library_Resources.DBConnect_Value Trx_DBLayer;

        /// <summary>
        /// DBDataSet holds the lookup tables (book holder's members and fund codes); DBDataSetNew
        /// holds the receipt and fund tables that are amended.
        /// </summary>
        private DataSet DBDataSet = new DataSet();
        private DataTable dt = new DataTable();
        private DataSet DBDataSetNew = new DataSet();
        private DataTable dtNew = new DataTable();

        /// <summary>
        /// Entity buffers that are reused: each method fills one from a row or from Init_FieldName,
        /// changes it and hands it to SaveRecord_DBAdapter, so a value left over from an earlier
        /// call can stay in place until the buffer is filled again.
        /// </summary>
        public DonDiscrepancy_BaseClass.Entity_FieldName _infoDiscp;
        public DonFund_BaseClass.Entity_FieldName _infoDonFund;
        public DonDtl_BaseClass.Entity_FieldName _infoDonDtl;
        public DonMFund_BaseClass.Entity_FieldName _infoDonMFund;
        public DonMas_BaseClass.Entity_FieldName _infoDonMas;
        public Receipt_BaseClass.Entity_FieldName _infoReceipt;
        public Amend_Receipt_BaseClass.Entity_FieldName _infoAmendReceipt;

        /// <summary>
        /// One table key shared by every save: each save sets EntryMode and Rec_Counter and then
        /// passes it through the target table's Set_TableKey, so it must be set again right before
        /// each SaveRecord_DBAdapter call.
        /// </summary>
        private SolvoRio.Library_Resources.Appl_TableKey Save_Key;
        /// <summary>
        /// Used by generateamendreceipt as its base number; UpdateReceipt sets it to the current
        /// receipt number plus "-A" before asking for a new number.
        /// </summary>
        public string TReceiptNo = "";
        public string TDonorMemID = "";
        public string TIS_TAXEXEMP = "";
        public string TBranch = "";
        /// <summary>
        /// Fund code of the line edited in the popup; SelectButPop_Click sets it, and
        /// UpdateChanges, UpdateReceipt and InsertAmendReceipt read it instead of taking it as a
        /// parameter.
        /// </summary>
        public string fundcodechange = "";
        /// <summary>
        /// Set by UpdateReceipt and read in AmendReceiptForm_FormClosed: isammended marks the
        /// receipt in txtReceiptNo and isammended2 marks the receipt found for the other tax
        /// status; each one then has Amended_Counter written.
        /// </summary>
        public bool isammended = false;
        public bool isammended2 = false;
        /// <summary>
        /// Change kinds copied into the next amendment log row by InsertAmendReceipt and cleared
        /// again by resetamendstatus, so they must be set before the call that logs them.
        /// </summary>
        private bool amenddonor = false;
        private bool amenddonordtl = false;
        private bool amendfundcode = false;
        private bool amendfundamount = false;

        private SolvoRio.Library.DBLayer.DBMethods SystemAccess = new DBMethods();
        /// <summary>
        /// Only connects to the donation database and builds the controls; no receipt is loaded, so
        /// the grids and lookups stay empty.
        /// </summary>
        public AmendReceiptForm()
        {
            // When the database tables can't be set up the constructor returns before
            // InitializeComponent, so the form has no controls.
            if (!System_DBConnect.DonationDB_Tables(ref SystemAccess)) return;
            InitializeComponent();
        }

        /// <summary>
        /// Opens the form for one receipt row; dr must provide ReceiptNo, Donor_MemberID,
        /// BookHolder_MemberID, Batch_No, Month_ID, Year_ID, IS_TAXEXEMPTION and Branch_ID.
        /// </summary>
        public AmendReceiptForm(DataRow dr)
        {
            if (!System_DBConnect.DonationDB_Tables(ref SystemAccess)) return;
            InitializeComponent();
            Trx_DBLayer.DBConnect = SystemAccess;
            Trx_DBLayer.DBDataset = DBDataSetNew;
            // Constraints are off because tables of different shapes are loaded into the same
            // dataset over and over.
            Trx_DBLayer.DBDataset.EnforceConstraints = false;
            loadcontrol(dr);
            // Order matters: loadcontrol fills txtBook_HolderID, txtReceiptNo and TIS_TAXEXEMP,
            // which loadFundGrid uses as its keys, and SumNewAmount needs the DonFund2 table that
            // loadFundGrid loads.
            loadFundGrid();
            SumNewAmount();
        }

        /// <summary>
        /// UpdateControl's result is ignored, so when the receipt is not found the lookups still
        /// load with whatever the text boxes hold, which can be blank.
        /// </summary>
        public void loadcontrol(DataRow dr)
        {
            UpdateControl(dr);
            LoadLookupFundCode();
            // Must come after UpdateControl, because the member list is filtered by the book
            // holder that UpdateControl writes into txtBook_HolderID.
            LoadLookupTable();
        }

        private void LoadLookupTable()
        {
            DataTable dt = new DataTable();

            // Loads the members of this receipt's book holder into DBDataSet; on failure the
            // new-donor lookup stays empty and no donor change can be picked.
            if (!RefTable_LoadTables.Donor_MemberList_byBookHolder(txtBook_HolderID.Text.ToString().Trim(), SystemAccess, ref DBDataSet)) return;
            dt = DBDataSet.Tables[Master_TableInfo.TableName.Member_PersonalProfile];
            SetLookupEditor.MemberID(lookUpMemberID,ref dt);
            // Typing in the lookup searches the first column.
            lookUpMemberID.Properties.AutoSearchColumnIndex = 0;

        }
        
        /// <summary>
        /// Fills the popup's fund lookup from the FundCode table, adding a readable TAXEXE column
        /// that shows YES or NO for the table's IS_TAXEXEMPTION flag.
        /// </summary>
        private void LoadLookupFundCode()
        {
            DataTable dt = new DataTable();

            if (!RefTable_LoadTables.FundCode(SystemAccess, ref DBDataSet)) return;
            dt = DBDataSet.Tables[Master_TableInfo.TableName.FundCode];

            // The column is added only once, so running this again on a table that already has
            // TAXEXE adds no second column.
            if (!dt.Columns.Contains("TAXEXE"))
            {
                DataColumn newColumn = new DataColumn("TAXEXE", Type.GetType("System.String"));
                dt.Columns.Add(newColumn);

            }

            ControlTaxExemption(dt);
            SetLookupEditor.LookFundCode(lookFundCode_Pop,ref dt);
            lookFundCode_Pop.Properties.AutoSearchColumnIndex = 0;

            // The same table object is taken out of DBDataSet under the FundCode name and added
            // back, so DBDataSet ends up holding the table with the TAXEXE column under that name.
            if (DBDataSet.Tables.Contains(Master_TableInfo.TableName.FundCode))
            {
                DBDataSet.Tables.Remove(Master_TableInfo.TableName.FundCode);
            }
            DBDataSet.Tables.Add(dt);
        }

        /// <summary>
        /// Writes TAXEXE for each row by comparing the text of IS_TAXEXEMPTION with the text of
        /// true and false ("True" and "False"); a value that matches neither, such as DBNull,
        /// leaves TAXEXE unset.
        /// </summary>
        private void ControlTaxExemption(DataTable dTable)
        {
            DataRow[] dtRow = dTable.Select();
            for (int i = 0; i < dTable.Rows.Count; i++)
            {
                if (dtRow[i]["IS_TAXEXEMPTION"].ToString() == true.ToString())
                    dtRow[i]["TAXEXE"] = "YES";
                if (dtRow[i]["IS_TAXEXEMPTION"].ToString() == false.ToString())
                    dtRow[i]["TAXEXE"] = "NO";
            }
        }

        /// <summary>
        /// Shows the original receipt: name, IC, Chinese name and amount come from the receipt
        /// table, while the key fields come from the row passed in. Returns false, after a message,
        /// when the receipt can't be read or has no rows.
        /// </summary>
        private bool UpdateControl(DataRow dr)
        {
            bool Insuff_Argu = true;

            //Read Record
            if (!Receipt_LoadTable.GetReceiptByReceiptNo(RA_DBColumn<string>.FormatValue(dr["ReceiptNo"], ""), ref Trx_DBLayer))
            {
                MessageBox.Show("Receipt not found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return Insuff_Argu = false;
            }

            // GetReceiptByReceiptNo puts its result into the "CheckReceiptNo" table, and only its
            // first row is used.
            if (Trx_DBLayer.DBDataset.Tables["CheckReceiptNo"].Rows.Count > 0)
            {
                txtReceiptNo.Properties.ReadOnly = true;
                txtName.Text = RA_DBColumn<string>.FormatValue(Trx_DBLayer.DBDataset.Tables["CheckReceiptNo"].Rows[0]["Name"], "");
                txtIC.Text = RA_DBColumn<string>.FormatValue(Trx_DBLayer.DBDataset.Tables["CheckReceiptNo"].Rows[0]["IC_No"], "");
                txtChineseName.Text = RA_DBColumn<string>.FormatValue(Trx_DBLayer.DBDataset.Tables["CheckReceiptNo"].Rows[0]["ChineseName"], "");
                txtAmount.EditValue = RA_DBColumn<decimal>.FormatValue(Trx_DBLayer.DBDataset.Tables["CheckReceiptNo"].Rows[0]["Amount"], 0);
                txtDonorMemID.Text = dr["Donor_MemberID"].ToString().Trim();
                txtReceiptNo.Text = dr["ReceiptNo"].ToString().Trim();
                txtBook_HolderID.Text = dr["BookHolder_MemberID"].ToString().Trim();
                txtBatchNo.Text = dr["Batch_No"].ToString().Trim();
                txtMonthID.Text = dr["Month_ID"].ToString().Trim();
                txtYearID.Text = dr["Year_ID"].ToString().Trim();
                // Kept for loadFundGrid, which filters both fund lists by this tax exemption
                // value.
                TIS_TAXEXEMP =  dr["IS_TAXEXEMPTION"].ToString().Trim();
                TBranch = dr["Branch_ID"].ToString().Trim();
                // AmendReceipt_Key is reset first so that no field from an earlier receipt stays
                // in it, then it is filled with this receipt's identity.
                AmendReceipt_BaseClass.Reset_AmendReceiptKey();
                AmendReceipt_Key.Batch_No = txtBatchNo.Text.ToString().Trim();
                AmendReceipt_Key.BookHolder_ID = txtBook_HolderID.Text.ToString().Trim();
                AmendReceipt_Key.Receipt_No = txtReceiptNo.Text.ToString().Trim();
                AmendReceipt_Key.Branch_ID = TBranch.ToString().Trim();
                AmendReceipt_Key.Donor_MemberID = txtDonorMemID.Text.ToString().Trim();
                AmendReceipt_Key.Month_ID = dr["Month_ID"].ToString().Trim();
                AmendReceipt_Key.Year_ID = dr["Year_ID"].ToString().Trim();
            }
            else
            {
                MessageBox.Show("Receipt not found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); Insuff_Argu = false;
            }
            
            
            return Insuff_Argu;
        }
        /// <summary>
        /// Shows the details of the member picked in lookUpMemberID: looks up txtNewMemID and
        /// copies name, IC and Chinese name from the first "ICNo" row. Returns false after a
        /// message when nothing is found, and the boxes keep their earlier values.
        /// </summary>
        private bool UpdateControl_New()
        {
            bool Insuff_Argu = true;

            //Read Record
            if (!Receipt_LoadTable.GetProfiles(RA_InputEditor.Get_StringValue(txtNewMemID),ref Trx_DBLayer))
            {
                MessageBox.Show("Member not found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return Insuff_Argu = false;
            }

            if (Trx_DBLayer.DBDataset.Tables["ICNo"].Rows.Count > 0)
            {
                // ReadOnly is cleared on the name fields, but the designer leaves them disabled,
                // so they still can't be typed in.
                txtNewName.Properties.ReadOnly = false;
                txtNewIC.Properties.ReadOnly = false;
                txtNewChineseName.Properties.ReadOnly = false;
                txtNewAmount.Properties.ReadOnly = true;
                txtNewName.Text = RA_DBColumn<string>.FormatValue(Trx_DBLayer.DBDataset.Tables["ICNo"].Rows[0]["Name"], "");
                txtNewIC.Text = RA_DBColumn<string>.FormatValue(Trx_DBLayer.DBDataset.Tables["ICNo"].Rows[0]["IC_No"], "");
                txtNewChineseName.Text = RA_DBColumn<string>.FormatValue(Trx_DBLayer.DBDataset.Tables["ICNo"].Rows[0]["ChineseName"], "");
            }
            else
            {
                MessageBox.Show("Member not found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return Insuff_Argu = false;
            }
                
            return Insuff_Argu;
        }
        
        /// <summary>
        /// Sums the Amount of every DonFund2 row into txtNewAmount, for example rows of 50.00 and
        /// 25.50 give 75.50. DonFund2 must already be loaded, and each Amount must convert to
        /// decimal from its text; the text of a DBNull value is empty and makes Convert.ToDecimal
        /// throw.
        /// </summary>
        private void SumNewAmount()
        {
            DataRow[] dt = DBDataSetNew.Tables["DonFund2"].Select();
            int c = dt.Count();
            decimal amt = 0;
            while (c > 0)
            {
                c--;
                amt += Convert.ToDecimal(dt[c]["Amount"].ToString());
            }
            txtNewAmount.EditValue = amt;
        }

        /// <summary>
        /// Loads the two fund grids: fundList, read-only, for the original receipt, and DonFund2,
        /// where one line can be checked for editing. Both are keyed by book holder, receipt number
        /// and tax exemption. A failed load returns quietly and leaves the grid unbound; an
        /// exception is shown in a message.
        /// </summary>
        private void loadFundGrid()
        {
            try
            {

            if (!Receipt_LoadTable.LoadAmendReceiptFundList(RA_InputEditor.Get_StringValue(txtBook_HolderID), RA_InputEditor.Get_StringValue(txtReceiptNo), TIS_TAXEXEMP, ref Trx_DBLayer)) return;
            gridListing.DataSource = DBDataSetNew.Tables["fundList"];

            if (!Receipt_LoadTable.LoadAmendReceiptFund2List(RA_InputEditor.Get_StringValue(txtBook_HolderID), RA_InputEditor.Get_StringValue(txtReceiptNo), TIS_TAXEXEMP, ref Trx_DBLayer)) return;
            // The SELECT column is created on the client only; a load that already brings a SELECT
            // column is left as it is.
            if (!DBDataSetNew.Tables["DonFund2"].Columns.Contains("SELECT"))
            {
                DataColumn newColumn = new DataColumn("SELECT", Type.GetType("System.Boolean"));
                DBDataSetNew.Tables["DonFund2"].Columns.Add(newColumn);
            }
            // Every line starts unchecked, so the "SELECT = 'True'" filters in btnEdit_Click and
            // SelectButPop_Click match nothing until the user ticks a line.
            DataRow[] dt = DBDataSetNew.Tables["DonFund2"].Select();
            foreach (DataRow dr in dt)
            {
                dr["SELECT"] = false;
            }
            gridListing2.DataSource = DBDataSetNew.Tables["DonFund2"];
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error:"+ex.Message+"!", "Load gridlisting", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
            }
        }

        /// <summary>
        /// Runs when a new donor is picked; the lookup's delete button clears EditValue to null,
        /// and the method then returns without clearing the new-donor boxes.
        /// </summary>
        private void lookUpMemberID_EditValueChanged(object sender, EventArgs e)
        {
            if (lookUpMemberID.EditValue == null) return;
            Cursor.Current = Cursors.WaitCursor;
            txtNewMemID.Text = lookUpMemberID.EditValue.ToString();
            UpdateControl_New();
            
        }

        /// <summary>
        /// Runs on every close, by Exit, by Save or by the window's close box, and writes
        /// Amended_Counter on the receipts flagged by isammended and isammended2; with neither flag
        /// set only the reload happens.
        /// </summary>
        private void AmendReceiptForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!Receipt_LoadTable.LoadUpdateAmendReceipt(RA_InputEditor.Get_StringValue(txtReceiptNo), ref Trx_DBLayer)) return;
            string taxexmp = "", bookholder = "", donor = "", batchno ="";
            DataRow[] dr = Trx_DBLayer.DBDataset.Tables["receipt"].Select();
            if (dr.Length > 0)
            {
                if (isammended)
                {
                    // The counter starts at 0 and is raised by one, so the value passed on is 1
                    // whatever Amended_Counter held.
                    int amendcounter = 0;
                    if (dr[0]["Amended_Counter"] == null)
                        amendcounter = 0;
                    amendcounter += 1;

                    if (!Receipt_UpdateTable.UpdateAmended_Counter(amendcounter, RA_InputEditor.Get_StringValue(txtReceiptNo), ref Trx_DBLayer)) return;
                }


                if (isammended2)
                {
                    // The other receipt is found again by the tax status, book holder, donor and
                    // batch of the receipt in txtReceiptNo, so updatereceiptkey's renumbering must
                    // already be in txtReceiptNo when this runs.
                    taxexmp = RA_DBColumn<bool>.FormatValue(dr[0]["IS_TAXEXEMPTION"], "").ToString();
                    bookholder = RA_DBColumn<string>.FormatValue(dr[0]["BookHolder_MemberID"], "");
                    donor = RA_DBColumn<string>.FormatValue(dr[0]["Donor_MemberID"], "");
                    batchno = RA_DBColumn<int>.FormatValue(dr[0]["Batch_No"], "").ToString();
                    if (!Receipt_LoadTable.LoadUpdateAmendReceipt2(taxexmp, bookholder, donor, batchno, ref Trx_DBLayer)) return;
                    DataRow[] dt = Trx_DBLayer.DBDataset.Tables["receipt2"].Select();
                    if (dt.Length > 0)
                    {
                        int amendcounter2 = 0;
                        if (dt[0]["Amended_Counter"] == null)
                            amendcounter2 = 0;
                        amendcounter2 += 1;
                        if (!Receipt_UpdateTable.UpdateAmended_Counter2(amendcounter2, taxexmp, bookholder, donor, batchno, ref Trx_DBLayer)) return;
                    }
                }
            }
                
                     
        }

        private void AmendReceiptForm_Activated(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Save: writes the donor change first and the receipt total second; a failure stops at
        /// that step with its message, and only when both succeed is the form closed, which starts
        /// AmendReceiptForm_FormClosed.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursor.Current;
            if (!update_receipt_donor())
            {
                MessageBox.Show("Error updating receipt donor!", "Error");
            }
            else if (!update_receipt_info())
            {
                MessageBox.Show("Error updating receipt amount!", "Error");
            }
            else
            {
                MessageBox.Show("Receipt updated successful!", "Success");
                this.Close();
            }     
            
            
        }
        /// <summary>
        /// Writes the donor shown in the new-donor fields to the receipt and its related tables and
        /// logs the change in the amendment table with an amount of 0. With no member picked it
        /// returns true at once and nothing is written, so Save goes straight on to the amount
        /// update.
        /// </summary>
        private bool update_receipt_donor()
        {
            bool ins_sucessfully = true;

            if (lookUpMemberID.EditValue==null)
            {
               return ins_sucessfully;
            }
            string oldDonorid = txtDonorMemID.Text.ToString().Trim();
            string newDonorid = lookUpMemberID.EditValue.ToString().Trim();
            string newName = txtNewName.Text.ToString().Trim();
            string newChineseName = txtNewChineseName.Text.ToString().Trim();
            // The total is taken from the text of txtNewAmount, which SumNewAmount keeps equal to
            // the DonFund2 total.
            decimal amt = Convert.ToDecimal(txtNewAmount.Text.ToString());
            string strSQL = "";

            //update amount data in donation fund,donation detail, meber data, webdonation fund and webdondation detail.

            if (newDonorid !="")
            {
                // A different member moves the donation to that member in every table through
                // AmendDonorInfo; the same member only refreshes the name, IC and amount on the
                // receipt.
                if (oldDonorid != newDonorid)
                {
                    if (!AmendDonorInfo())
                        return ins_sucessfully = false;
                }
                else
                {
                    if (!AmendReceipt_BaseClass.UpdateDonorID_ForReceipt(SystemAccess, newDonorid, newChineseName, newName, txtNewIC.Text.ToString().Trim(), amt, ref strSQL))
                    {
                        MessageBox.Show(strSQL, "Update Donation Fund"); return ins_sucessfully;
                    }
                }
            }
            else
            {                
                if (!AmendReceipt_BaseClass.UpdateDonorID_ForReceipt(SystemAccess, newDonorid, newChineseName, newName, txtNewIC.Text.ToString().Trim(), amt, ref strSQL))
                {
                    MessageBox.Show(strSQL, "Update Donation Fund"); return ins_sucessfully;
                }
            }


            try
            {
                TDonorMemID = lookUpMemberID.EditValue.ToString();
                // The change flags must be set before InsertAmendReceipt, which copies them into
                // the log row and then clears them.
                checkdonorchange();
                InsertAmendReceipt(0, txtReceiptNo.Text.ToString().Trim());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR");
                ins_sucessfully = false;
            }

            return ins_sucessfully;
        }
        /// <summary>
        /// Reloads the receipt in txtReceiptNo, sets its Amount to the txtNewAmount total and saves
        /// it in EDIT mode keyed by the receipt number. When the load fails the flag becomes false
        /// but the code goes on, and with no receipt row the index throws and the catch returns
        /// false.
        /// </summary>
        private bool update_receipt_info()
        {
            bool ins_sucessfully = true;

            try
            {
                if (!Receipt_LoadTable.LoadUpdateAmendReceipt(RA_InputEditor.Get_StringValue(txtReceiptNo), ref Trx_DBLayer)) ins_sucessfully = false;
                DataRow[] dt = Trx_DBLayer.DBDataset.Tables["receipt"].Select();

                _infoReceipt = Receipt_DBClass.Update_FieldName(dt[0]);
                _infoReceipt.Amount = RA_InputEditor.Get_NumericValue(txtNewAmount);
                Save_Key.EntryMode = "EDIT";
                Save_Key.Rec_Counter = _infoReceipt.ReceiptNo.Trim();
                Save_Key = Receipt_DBClass.Set_TableKey(Save_Key);
                ins_sucessfully = Receipt_DBClass.SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoReceipt);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR");
                ins_sucessfully = false;
            }

            return ins_sucessfully;
        }
        private void resetamendstatus()
        {
            amenddonor = false;
            amenddonordtl = false;
            amendfundcode = false;
            amendfundamount = false;
        }
        /// <summary>
        /// Same member as the original means only the details changed; a different member means
        /// both the donor and its details changed.
        /// </summary>
        private void checkdonorchange()
        {
            if (txtDonorMemID.EditValue.ToString() == lookUpMemberID.EditValue.ToString())
            {
                amenddonordtl = true;
            }
            else
            {
                amenddonor = true;
                amenddonordtl = true;
            }
        }
        /// <summary>
        /// Adds one row to the amendment log. differ is the signed amount change, 0 for a
        /// donor-only change, and rcpno is the receipt the change applies to. Exceptions are shown
        /// here and not passed on, so callers go on as if the log row was written.
        /// </summary>
        private void InsertAmendReceipt(decimal differ, string rcpno)
        {
            //add into amendreceipt
            try
            {
                string rcpno2 = txtReceiptNo.Text.ToString().Trim();
                // Batch number is taken from rcpno, which can be a different receipt from the one
                // in txtReceiptNo when UpdateReceipt passes the receipt of the other tax status.
                if (!Receipt_LoadTable.LoadUpdateAmendReceipt(rcpno, ref Trx_DBLayer)) return;
                DataRow[] dr = Trx_DBLayer.DBDataset.Tables["receipt"].Select();
                int batchno = 0;
                if (dr.Length > 0)
                {
                    batchno = RA_DBColumn<int>.FormatValue(dr[0]["Batch_No"], 0);
                }


                if (!Receipt_LoadTable.LoadUpdateAmendReceipt(RA_InputEditor.Get_StringValue(txtReceiptNo), ref Trx_DBLayer)) return;
                DataRow[] qry1 = Trx_DBLayer.DBDataset.Tables["receipt"].Select();
                // Only the first row is read, so the receipt in txtReceiptNo must exist here or
                // the index throws into the catch.
                int amendcounter = RA_DBColumn<int>.FormatValue(qry1[0]["Amended_Counter"], 0);
                
                string desrcpno = rcpno;
                // NewReceipt_No is the "-A" form of rcpno, for example "R100" becomes "R100-A",
                // while "R100-A" stays as it is.
                if (!isamendreceipt(rcpno))
                {
                    desrcpno = rcpno + "-A";
                }
                // On a receipt never amended before whose number already ends in "-A", the log's
                // Receipt_No drops the suffix, so "R100-A" is logged as "R100".
                if ((amendcounter == 0))
                { 
                    if (isamendreceipt(txtReceiptNo.Text.ToString().Trim()))
                    {
                        rcpno2 = txtReceiptNo.Text.ToString().Trim().Replace("-A", "");
                    }
                }
                string fundcode = "";
                // A fund code is logged only for amount changes; donor-only changes, with differ
                // 0, leave it empty.
                if (differ != 0)
                {
                    fundcode = fundcodechange;
                }
                string memid = "";
                // Branch comes from the newly picked member when there is one, otherwise from the
                // original donor.
                if (lookUpMemberID.EditValue != null)
                {
                    memid = lookUpMemberID.EditValue.ToString();
                    if (!Receipt_LoadTable.LoadAmendBranchID(memid, ref Trx_DBLayer)) return;
                }
                else
                {
                    memid = txtDonorMemID.EditValue.ToString();
                    if (!Receipt_LoadTable.LoadAmendBranchID(memid, ref Trx_DBLayer)) return;
                }

                DataRow[] dr2 = Trx_DBLayer.DBDataset.Tables["BranchID"].Select();
                string branchid = "";
                if (dr2.Length > 0)
                {
                    branchid = RA_DBColumn<string>.FormatValue(dr2[0]["Branch_ID"], "");
                }

                if (!Receipt_LoadTable.LoadAmendReceipt(ref Trx_DBLayer)) return;
                _infoAmendReceipt = AmendReceipt_DBClass.Init_FieldName();
                _infoAmendReceipt.Receipt_No = rcpno2;
                _infoAmendReceipt.Amended_For = RA_InputEditor.Get_StringValue(txtReasonAmendment);
                _infoAmendReceipt.Amended_By = "ADMIN";
                _infoAmendReceipt.Amended_Date = System.DateTime.Now;
                _infoAmendReceipt.NewReceipt_No = desrcpno;
                _infoAmendReceipt.Amended_Amount = differ;
                _infoAmendReceipt.Fund_Code = fundcode;
                _infoAmendReceipt.Batch_No = batchno.ToString();
                _infoAmendReceipt.Is_ChangeDonor = amenddonor;
                _infoAmendReceipt.Is_ChangeDonorDtl = amenddonordtl;
                _infoAmendReceipt.Is_ChangeFundAmt = amendfundamount;
                _infoAmendReceipt.Is_ChangeFundCode = amendfundcode;
                _infoAmendReceipt.Branch_ID = branchid;
                Save_Key.EntryMode = "NEW";
                Save_Key.Rec_Counter = _infoAmendReceipt.ID.ToString().Trim();
                // Save_Key is set for the amendment table here, so callers that save a receipt
                // afterwards must set the key again.
                Save_Key = AmendReceipt_DBClass.Set_TableKey(Save_Key);
                bool ins_sucessfully = AmendReceipt_DBClass.SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoAmendReceipt);
                
               // reset the amend status
                resetamendstatus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR");
            }
        }

        /// <summary>
        /// Opens the amount popup for the single checked fund line, filling it with that line's
        /// fund code and amount. The fund lookup is disabled so only the amount can be changed;
        /// with no line checked a message is shown and the popup stays hidden.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            DataRow[] dr = DBDataSetNew.Tables["DonFund2"].Select("SELECT = 'True'");
            
            if (dr.Length > 0)
            {
                lookFundCode_Pop.EditValue = dr[0]["Fund_Code"].ToString();
                txtAmount_Pop.EditValue = Convert.ToDecimal(dr[0]["Amount"].ToString());
            }
            else
            {
                MessageBox.Show("Please select one record", "Select record"); return;
                
            }
            lookFundCode_Pop.Enabled = false;
            panelControl4.Visible = true;

        }

        private void CloseButPop_Click(object sender, EventArgs e)
        {
            panelControl4.Visible = false;
        }

        /// <summary>
        /// Keeps at most one fund line checked: every SELECT in DonFund2 is cleared and then the
        /// focused row's is set, so btnEdit_Click and SelectButPop_Click can take the first checked
        /// row as the one to edit. Any exception is ignored.
        /// </summary>
        private void repositoryItemCheckEdit1_EditValueChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                DataRow dr = gridView2.GetFocusedDataRow();
                if (dr == null) return;
                //if value is true make others false which already true.
                DataRow[] row = DBDataSetNew.Tables["DonFund2"].Select();
                     
                foreach (DataRow rows in row)
                {
                    rows["SELECT"] = false;
                }
                dr["SELECT"] = true;
            }
            catch (Exception)
            {
                
            }
            
        }

        /// <summary>
        /// True when the number ends in "-A". The value must not be null, because its Length is
        /// read before the empty check, and a non-empty value must have at least two characters,
        /// since a one-character value makes Substring(-1) throw.
        /// </summary>
        private bool isamendreceipt(string receiptno)
        {
            string rcplength= receiptno;
            int length = rcplength.Length;
            if (!string.IsNullOrEmpty(rcplength))
            {
                if (rcplength.Substring(length - 2) == "-A")
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Replaces the current receipt with a copy numbered with a "-A" suffix. The original row
        /// is deleted, any existing "-A" row is deleted, the copy is saved as NEW with the donor's
        /// branch, and the form goes on with the new number. A receipt that already ends in "-A"
        /// is left as it is.
        /// </summary>
        private void updatereceiptkey(DataRow[] qry1)
        {
            // The receipt is reloaded from txtReceiptNo, so this follows the receipt number the
            // form currently shows.
            if (!Receipt_LoadTable.LoadUpdateAmendReceipt(RA_InputEditor.Get_StringValue(txtReceiptNo), ref Trx_DBLayer)) return;
            DataRow[] dr = Trx_DBLayer.DBDataset.Tables["receipt"].Select();
            if (dr.Length > 0)
            {
                

                string rcplength = RA_DBColumn<string>.FormatValue(dr[0]["ReceiptNo"], "");
                
                if (!isamendreceipt(RA_DBColumn<string>.FormatValue(dr[0]["ReceiptNo"], "")))
                {

                    // Branch of the copy is the donor's branch, looked up before the original row
                    // is removed.
                    if (!Receipt_LoadTable.LoadAmendBranchID(RA_DBColumn<string>.FormatValue(dr[0]["Donor_MemberID"], ""), ref Trx_DBLayer)) return;
                    DataRow[] dr2 = Trx_DBLayer.DBDataset.Tables["BranchID"].Select();


                    string desrcpno = rcplength + "-A";
                    // The copy is built from the original row before that row is deleted, because
                    // after DataRow.Delete the row's current values can no longer be read.
                    _infoReceipt = Receipt_DBClass.Init_FieldName();

                    if (dr.Length > 0)
                    {
                        _infoReceipt.Amount = Convert.ToDecimal(dr[0]["Amount"]);
                        _infoReceipt.Batch_No = RA_DBColumn<int>.FormatValue(dr[0]["Batch_No"], 0);
                        _infoReceipt.BookHolder_MemberID = RA_DBColumn<string>.FormatValue(dr[0]["BookHolder_MemberID"], "");
                        _infoReceipt.Donor_MemberID = RA_DBColumn<string>.FormatValue(dr[0]["Donor_MemberID"], "");
                        _infoReceipt.Generated_By = RA_DBColumn<string>.FormatValue(dr[0]["Generated_By"], "");
                        _infoReceipt.Generated_Date = RA_DBColumn<DateTime>.FormatValue(dr[0]["Generated_Date"], Default_Value.DateValue);
                        _infoReceipt.IC_No = RA_DBColumn<string>.FormatValue(dr[0]["IC_No"], "");
                        _infoReceipt.IS_TAXEXEMPTION = RA_DBColumn<bool>.FormatValue(dr[0]["IS_TAXEXEMPTION"], false);
                        _infoReceipt.Name = RA_DBColumn<string>.FormatValue(dr[0]["Name"], "");
                        _infoReceipt.Printed_Counter = RA_DBColumn<int>.FormatValue(dr[0]["Printed_Counter"], 0);
                        _infoReceipt.ReceiptNo = rcplength + "-A";
                        if (dr2.Length > 0)
                        {
                            _infoReceipt.Branch_ID = RA_DBColumn<string>.FormatValue(dr2[0]["Branch_ID"], "");
                        }

                        Save_Key.EntryMode = "NEW";
                    }
                    


                    // Removing the original first and then any earlier "-A" row means saving the
                    // copy as NEW does not meet an existing row with the same number.
                    if (dr.Length > 0)
                    {

                        DataRow del = dr[0];
                        del.Delete();
                        if (!Receipt_DBClass.DeleteRecord_DBAdapter(SolvoRio.DonationSys.Report_DBClass.SolvoLia_TableInfo.Receipt, ref Trx_DBLayer)) return;

                    }

                    if (!Receipt_LoadTable.LoadUpdateAmendReceipt(desrcpno, ref Trx_DBLayer)) return;
                    DataRow[] qry2 = Trx_DBLayer.DBDataset.Tables["receipt"].Select();

                    if (qry2.Length > 0)
                    {

                        DataRow del = qry2[0];
                        del.Delete();
                        if (!Receipt_DBClass.DeleteRecord_DBAdapter(SolvoRio.DonationSys.Report_DBClass.SolvoLia_TableInfo.Receipt, ref Trx_DBLayer)) return;

                    }

                    Save_Key.Rec_Counter = _infoReceipt.ReceiptNo.Trim();
                    Save_Key = Receipt_DBClass.Set_TableKey(Save_Key);
                    bool ins_sucessfully = Receipt_DBClass.SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoReceipt);
                    // Later steps, including the amendment counters on close, now go by the "-A"
                    // number.
                    txtReceiptNo.Text = desrcpno;
                }
            }
        }

        /// <summary>
        /// Works out a new "-A" receipt number from TReceiptNo. Characters 0 to 5 are kept as a
        /// prefix, characters 6 and 7 are dropped, and the number from character 8 is raised by one
        /// and padded to 7 digits; for example "BR0001XX0000042" gives "BR0001" + "0000043" + "-A".
        /// The value must be at least 9 characters with digits from character 8, otherwise
        /// Substring or Convert.ToInt32 throws.
        /// </summary>
        private string generateamendreceipt()
        {
            string rcpno;
            if (isamendreceipt(TReceiptNo))
            {
                // Removes every "-A" in the text, so the base number is the one without the
                // suffix.
                rcpno = TReceiptNo.Replace("-A", "");
            }
            else
            {
                rcpno = TReceiptNo;
            }
            if (!string.IsNullOrEmpty(rcpno))
            {
                int number = Convert.ToInt32(rcpno.Substring(8));
                int number2 = number + 1;
                string branch = rcpno.Substring(0, 6);
                string currrcpno = branch + number2.ToString().PadLeft(7 , '0') + "-A";

                //check whether the current rcpno already exist.


                if (!Receipt_LoadTable.LoadAmendGetKey(currrcpno, branch + number2.ToString(), ref Trx_DBLayer)) return currrcpno;
                DataRow[] qry2 = Trx_DBLayer.DBDataset.Tables["GetKey"].Select();

                // When the candidate exists, the number is raised once more and used without
                // padding or a second check, so 43 being taken gives "BR000144-A".
                if (qry2.Length > 0)
                {
                    number2 = number2 + 1;
                    currrcpno = branch + number2.ToString() + "-A";
                }
                return currrcpno;
            }
            else
                return rcpno;
        }
        
        /// <summary>
        /// Moves an amount change of differ between receipts of the same book holder, donor and
        /// batch, choosing the receipt whose tax status matches the edited fund's. mode is
        /// "INCREASE" or "DECREASE". It also logs the change and sets isammended or isammended2 for
        /// the counters written on close.
        /// </summary>
        private void UpdateReceipt(string mode,decimal differ)
        {
            // Tax exemption of the edited fund decides which receipt takes the change; the "fund"
            // table must have a row, since drt[0] is read without a check.
            if (!Receipt_LoadTable.LoadAmendTax(fundcodechange, ref Trx_DBLayer)) return;
            DataRow[] drt = Trx_DBLayer.DBDataset.Tables["fund"].Select();
            bool taxexe = RA_DBColumn<bool>.FormatValue(drt[0]["IS_TAXEXEMPTION"], "");

            if (!Receipt_LoadTable.LoadUpdateAmendReceipt(RA_InputEditor.Get_StringValue(txtReceiptNo), ref Trx_DBLayer)) return;
            DataRow[] dr = Trx_DBLayer.DBDataset.Tables["receipt"].Select();
            int batchno = RA_DBColumn<int>.FormatValue(dr[0]["Batch_No"], "");
            string bookholderid = RA_DBColumn<string>.FormatValue(dr[0]["BookHolder_MemberID"],"");
            bool taxexe2 = RA_DBColumn<bool>.FormatValue(dr[0]["IS_TAXEXEMPTION"],"");

            // receipt2 is the receipt that matches the fund's tax status, for example the
            // non-exempt receipt when a non-exempt fund on an exempt receipt is raised; it can be
            // the same receipt as txtReceiptNo.
            if (!Receipt_LoadTable.LoadUpdateAmendReceipt2(taxexe.ToString(), bookholderid, RA_DBColumn<string>.FormatValue(dr[0]["Donor_MemberID"], ""), batchno.ToString(), ref Trx_DBLayer)) return;
            DataRow[] receipt = Trx_DBLayer.DBDataset.Tables["receipt2"].Select();

            
            switch (mode)
                {
                    case "INCREASE":
                        if (receipt.Length > 0)
                        {
                            // A matching receipt exists: its amount is raised by differ and the
                            // change is logged against it.
                            _infoReceipt = Receipt_DBClass.Update_FieldName(receipt[0]);
                            _infoReceipt.Amount += differ;                            
                            //create amend receipt
                            InsertAmendReceipt(differ, RA_DBColumn<string>.FormatValue(receipt[0]["ReceiptNo"], ""));
                            // EntryMode is set after InsertAmendReceipt because that call rewrites
                            // the shared Save_Key for the amendment table.
                            Save_Key.EntryMode = "EDIT";
                            dr[0].BeginEdit();
                            if (!isamendreceipt(RA_DBColumn<string>.FormatValue(dr[0]["ReceiptNo"], "")))
                            {
                                TReceiptNo = RA_DBColumn<string>.FormatValue(dr[0]["ReceiptNo"], "") + "-A";
 
                            }

                            // When the matching receipt's tax status differs from the current one,
                            // isammended2 is set so its counter is written on close; otherwise
                            // isammended marks the current receipt.
                            if (RA_DBColumn<bool>.FormatValue(receipt[0]["IS_TAXEXEMPTION"], "") != taxexe2)
                            {
                                isammended2 = true;
                            }
                            else
                            {
                                    isammended = true;
                                
                            }
                            
                        }
                        else
                        {
                            //check whether the record existing.
                            //if not , create a new reciep record
                            if (dr.Length > 0)
                            {
                                // TReceiptNo is set first because generateamendreceipt builds the
                                // new number from it.
                                TReceiptNo = RA_DBColumn<string>.FormatValue(dr[0]["ReceiptNo"], "") + "-A";
                                string generaterec = generateamendreceipt();
                                //get branchid
                                if (!Receipt_LoadTable.LoadAmendBranchID(RA_DBColumn<string>.FormatValue(dr[0]["BookHolder_MemberID"],""), ref Trx_DBLayer)) return;
                                DataRow[] dr2 = Trx_DBLayer.DBDataset.Tables["BranchID"].Select();
                               
                                // No receipt has the fund's tax status yet, so a new one is built
                                // that holds only differ, takes the fund's tax status and the
                                // picked donor, and copies the other fields from the current
                                // receipt.
                                _infoReceipt = Receipt_DBClass.Init_FieldName();
                                _infoReceipt.Amount = differ;
                                _infoReceipt.Batch_No = RA_DBColumn<int>.FormatValue(dr[0]["Batch_No"], 0);
                                _infoReceipt.BookHolder_MemberID = RA_DBColumn<string>.FormatValue(dr[0]["BookHolder_MemberID"], "");
                                _infoReceipt.Donor_MemberID = RA_InputEditor.Get_LookupValue(lookUpMemberID).Trim();
                                _infoReceipt.Generated_By = RA_DBColumn<string>.FormatValue(dr[0]["Generated_By"], "");
                                _infoReceipt.Generated_Date = DateTime.Now;
                                _infoReceipt.IC_No = RA_DBColumn<string>.FormatValue(dr[0]["IC_No"], "");
                                _infoReceipt.IS_TAXEXEMPTION = Convert.ToBoolean(taxexe);
                                _infoReceipt.Name = RA_DBColumn<string>.FormatValue(dr[0]["Name"], "");
                                _infoReceipt.Printed_Counter = 0;
                                _infoReceipt.ReceiptNo = generaterec;
                                _infoReceipt.Branch_ID = RA_DBColumn<string>.FormatValue(dr2[0]["Branch_ID"], "");
                                Save_Key.EntryMode = "NEW";

                                //create amend receipt
                                InsertAmendReceipt(differ, generaterec);
                                if (taxexe != taxexe2)
                                {
                                    isammended2 = true;
                                }
                                else
                                {
                                    isammended = true;
                                }
                                
                                
                            }
                        }
                        // The receipt is saved in EDIT mode when it already existed and in NEW
                        // mode when it was just built.
                        Save_Key.Rec_Counter = _infoReceipt.ReceiptNo.Trim();
                        Save_Key = Receipt_DBClass.Set_TableKey(Save_Key);
                        bool ins_sucessfully2 = Receipt_DBClass.SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoReceipt);
                        break; 
                    case "DECREASE":
                        // The matching receipt is saved first and the negative change is logged
                        // afterwards; when no receipt matches, nothing is saved or logged, yet
                        // isammended is still set.
                        if (receipt.Length > 0)
                        {
                            _infoReceipt = Receipt_DBClass.Update_FieldName(receipt[0]);
                            _infoReceipt.Amount -= differ;
                            Save_Key.EntryMode = "EDIT";
                            Save_Key.Rec_Counter = _infoReceipt.ReceiptNo.Trim();
                            Save_Key = Receipt_DBClass.Set_TableKey(Save_Key);
                            bool ins_sucessfully = Receipt_DBClass.SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoReceipt);
                            if (!isamendreceipt(RA_DBColumn<string>.FormatValue(dr[0]["ReceiptNo"], "")))
                            {
                                TReceiptNo = RA_DBColumn<string>.FormatValue(dr[0]["ReceiptNo"], "") + "-A";
                            }
                            //create amend receipt -ve
                            InsertAmendReceipt(-1 * differ, RA_DBColumn<string>.FormatValue(receipt[0]["ReceiptNo"], ""));
                        }

                        isammended = true;
                        break;
                    default: break;
                }
                
               
            }

        /// <summary>
        /// Doubles single quotes so a value stays inside the quoted SQL literal, for example O'Neil
        /// becomes O''Neil; null gives an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        
        /// <summary>
        /// Adds differ to each related table whose row was passed and writes the new total back
        /// with a WHERE clause built from that row's keys; a null row is skipped. For example, a
        /// fund row of 100 with differ 20 is written as 120.
        /// </summary>
        private void IncreaseValue(DataRow Dondisdata,DataRow ddtldata,DataRow dfdata,DataRow dmfdata,DataRow dmdata,decimal differ)
        {
            //Donation Discrepancy
            if (Dondisdata != null)
            {
                
                _infoDiscp = Discp_DBClass.Update_FieldName(Dondisdata);
                _infoDiscp.Amount += differ;

                // A discrepancy still marked "N" stays "N"; any other status becomes "U".
                if (_infoDiscp.Download_Status != "N")
                { _infoDiscp.Download_Status = "U"; }
                else _infoDiscp.Download_Status = "N";
                string strWhereClause;
                // Discrepancy rows are matched by book holder alone, so every row for that book
                // holder gets the same amount.
                strWhereClause = "  BookHolder_MemberID = '" + SqlText(_infoDiscp.BookHolder_MemberID) + "' ";
                Receipt_UpdateTable.UpdateDonDis_Amount(_infoDiscp.Amount.ToString(),_infoDiscp.Download_Status,strWhereClause,ref Trx_DBLayer);
                
                }
            
            //Donation Detail
            if (ddtldata != null)
            {
                
                _infoDonDtl = DonDtl_DBClass.Update_FieldName(ddtldata);
                _infoDonDtl.Amount += differ;
                string strWhereClause;
                strWhereClause = "  BookHolder_MemberID = '" + SqlText(_infoDonDtl.BookHolder_MemberID) + "' and Donor_MemberID = '" + 
                    SqlText(_infoDonDtl.Donor_MemberID) + "' and Batch_No = '" + _infoDonDtl.Batch_No + "'";
                Receipt_UpdateTable.UpdateDonDtl_Amount(_infoDonDtl.Amount.ToString(), strWhereClause, ref Trx_DBLayer);
                }
            
            //Donation Fund
            if (dfdata != null)
            {
                
                _infoDonFund = DonFund_DBClass.Update_FieldName(dfdata);
                _infoDonFund.Amount += differ;
                string strWhereClause;
                strWhereClause = "  BookHolder_MemberID = '" + SqlText(_infoDonFund.BookHolder_MemberID) + "' and Donor_MemberID = '" + 
                    SqlText(_infoDonFund.Donor_MemberID) + "' and Batch_No = '" + _infoDonFund.Batch_No + "'  and Fund_Code = '"+SqlText(_infoDonFund.Fund_Code) + "'";
                Receipt_UpdateTable.UpdateDonFund_Amount(_infoDonFund.Amount.ToString(), strWhereClause, ref Trx_DBLayer);
                }
            
            //Donation Master Fund
            if (dmfdata != null)
            {

                _infoDonMFund = DonMFund_DBClass.Update_FieldName(dmfdata);
                _infoDonMFund.Fund_Amt += differ;
                string strWhereClause;
                // Master fund and master rows are matched by book holder, batch and fund code or
                // batch, without donor, because they total across donors.
                strWhereClause = "  BookHolder_MemberID = '" + SqlText(_infoDonMFund.BookHolder_MemberID) + "' and Batch_No = '" + _infoDonMFund.Batch_No  + "'  and Fund_Code = '"+SqlText(_infoDonMFund.Fund_Code) + "' ";
                Receipt_UpdateTable.UpdateDonMFund_Amount(_infoDonMFund.Fund_Amt.ToString(), strWhereClause, ref Trx_DBLayer);
            }
            
            //Donation Master Ttl Amount.
            if (dmdata != null)
            {
                
                _infoDonMas = DonMas_DBClass.Update_FieldName(dmdata);
                _infoDonMas.Amount += differ;
                string strWhereClause;
                strWhereClause = "  BookHolder_MemberID = '" + SqlText(_infoDonMas.BookHolder_MemberID) + "' and Batch_No = '" + _infoDonMas.Batch_No + "' ";
                if (!Receipt_UpdateTable.UpdateDonMas_Amount(_infoDonMas.Amount.ToString(), strWhereClause, ref Trx_DBLayer)) return;
                }
           
        }
        /// <summary>
        /// Takes differ off the same tables, with the same keys and status rule as IncreaseValue.
        /// </summary>
        private void DecreaseValue(DataRow Dondisdata,DataRow ddtldata,DataRow dfdata,DataRow dmfdata,DataRow dmdata,decimal differ)
        {
            string strWhereClause;
            //Donation Discrepancy
            if (Dondisdata != null)
            {
                
                _infoDiscp = Discp_DBClass.Update_FieldName(Dondisdata);
                _infoDiscp.Amount -= differ;
                if (_infoDiscp.Download_Status != "N")
                { _infoDiscp.Download_Status = "U"; }
                else _infoDiscp.Download_Status = "N";
                strWhereClause = "  BookHolder_MemberID = '" + SqlText(_infoDiscp.BookHolder_MemberID) + "' ";
                Receipt_UpdateTable.UpdateDonDis_Amount(_infoDiscp.Amount.ToString(), _infoDiscp.Download_Status, strWhereClause, ref Trx_DBLayer);
            }
            
            //Donation Detail
            if (ddtldata != null)
            {
                
                _infoDonDtl = DonDtl_DBClass.Update_FieldName(ddtldata);
                _infoDonDtl.Amount -= differ;
                strWhereClause = "  BookHolder_MemberID = '" + SqlText(_infoDonDtl.BookHolder_MemberID) + "' and Donor_MemberID = '" + 
                    SqlText(_infoDonDtl.Donor_MemberID) + "' and Batch_No = '" + _infoDonDtl.Batch_No + "'";
                Receipt_UpdateTable.UpdateDonDtl_Amount(_infoDonDtl.Amount.ToString(), strWhereClause, ref Trx_DBLayer);
            }
            
            //Donation Fund
            if (dfdata != null)
            {
                
                _infoDonFund = DonFund_DBClass.Update_FieldName(dfdata);
                _infoDonFund.Amount -= differ;
                strWhereClause = "  BookHolder_MemberID = '" + SqlText(_infoDonFund.BookHolder_MemberID) + "' and Donor_MemberID = '" + 
                    SqlText(_infoDonFund.Donor_MemberID) + "' and Batch_No = '" + _infoDonFund.Batch_No + "'  and Fund_Code = '"+SqlText(_infoDonFund.Fund_Code) + "'";
                Receipt_UpdateTable.UpdateDonFund_Amount(_infoDonFund.Amount.ToString(), strWhereClause, ref Trx_DBLayer);
                }
            

            if (dmfdata != null)
            {

                _infoDonMFund = DonMFund_DBClass.Update_FieldName(dmfdata);
                _infoDonMFund.Fund_Amt -= differ;
                strWhereClause = "  BookHolder_MemberID = '" + SqlText(_infoDonMFund.BookHolder_MemberID) + "' and Batch_No = '" + _infoDonMFund.Batch_No  + "'  and Fund_Code = '"+SqlText(_infoDonMFund.Fund_Code) + "' ";
                Receipt_UpdateTable.UpdateDonMFund_Amount(_infoDonMFund.Fund_Amt.ToString(), strWhereClause, ref Trx_DBLayer);
            }
            
            //Donation Master Ttl Amount.
            if (dmdata != null)
            {
                _infoDonMas = DonMas_DBClass.Update_FieldName(dmdata);
                _infoDonMas.Amount -= differ;
                strWhereClause = "  BookHolder_MemberID = '" + SqlText(_infoDonMas.BookHolder_MemberID) + "' and Batch_No = '" + _infoDonMas.Batch_No + "' ";
                if (!Receipt_UpdateTable.UpdateDonMas_Amount(_infoDonMas.Amount.ToString(), strWhereClause, ref Trx_DBLayer)) return;
                }
            
        }

        /// <summary>
        /// Applies a fund-line change to the donation tables for the receipt's book holder, donor,
        /// batch and fundcodechange. "INCREASE" and "DECREASE" change every related row found,
        /// "INSERT" adds or tops up the fund row and raises the others, and "DELETE" removes the
        /// donor's fund row and lowers the others.
        /// </summary>
        private void UpdateChanges(string mode, decimal differ, string fundcode, decimal amountbefore, decimal amountafter)
        {

            // Depends on the "receipt" table that SelectButPop_Click loaded just before; its first
            // row is read before the Length check below, so an empty table throws.
            DataRow[] dr = Trx_DBLayer.DBDataset.Tables["receipt"].Select();
            string memid = RA_DBColumn<string>.FormatValue(dr[0]["BookHolder_MemberID"],"");
            string donorid = RA_DBColumn<string>.FormatValue(dr[0]["Donor_MemberID"],"");
            int batchno = RA_DBColumn<int>.FormatValue(dr[0]["Batch_No"],"");
            if (!Receipt_LoadTable.LoadUpdateAmendDonDiscrepancies(memid,ref Trx_DBLayer)) return;
            DataRow[] dondis = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.DonDiscrepancy].Select();
            if (!Receipt_LoadTable.LoadUpdateAmendDonDtl(memid, donorid, batchno.ToString(), ref Trx_DBLayer)) return;
            DataRow[] ddtl = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.DonDtl].Select();
            if (!Receipt_LoadTable.LoadUpdateAmendDonFund(memid, donorid, batchno.ToString(), fundcodechange, ref Trx_DBLayer)) return;
            DataRow[] dfund = Trx_DBLayer.DBDataset.Tables["dFund"].Select();
            if (!Receipt_LoadTable.LoadUpdateAmendDonMFund(memid, batchno.ToString(), fundcodechange, ref Trx_DBLayer)) return;
            DataRow[] dmfund = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.DonMFund].Select();
            if (!Receipt_LoadTable.LoadUpdateAmendDonMas(memid, batchno.ToString(), fundcodechange, ref Trx_DBLayer)) return;
            DataRow[] dmas = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.DonMas].Select();
            
            DataRow drdondis = null;
            DataRow drdtl = null;
            DataRow drdfund = null;
            DataRow drdmfund = null;
            DataRow drdmas = null;
            
            // Only the first row of each table is used; a table with no rows passes null, and that
            // table is skipped.
            if (dondis.Length > 0) drdondis = dondis[0];
            if (ddtl.Length > 0) drdtl = ddtl[0];
            if (dfund.Length > 0) drdfund = dfund[0];
            if (dmfund.Length > 0) drdmfund = dmfund[0];
            if (dmas.Length > 0) drdmas = dmas[0];

            if (dr.Length > 0)
            {
                

                switch (mode)
                {
                    case "INCREASE":
                        IncreaseValue(drdondis, drdtl, drdfund, drdmfund, drdmas, differ);
                        break;

                    case "DECREASE":
                        DecreaseValue(drdondis, drdtl, drdfund, drdmfund, drdmas, differ);
                        break;

                    case "INSERT":
                        if (!Receipt_LoadTable.LoadAmendBranchID(memid, ref Trx_DBLayer)) return;
                        DataRow[] dr2 = Trx_DBLayer.DBDataset.Tables["BranchID"].Select();
                        if (!Receipt_LoadTable.LoadAmendFundDesc(fundcodechange, ref Trx_DBLayer)) return;
                        DataRow[] desc = Trx_DBLayer.DBDataset.Tables["FundDesc"].Select();

                        // This fund row is found by book holder, batch and fund code without
                        // donor, so an existing row is topped up with differ instead of a second
                        // one being added.
                        if (!Receipt_LoadTable.LoadUpdateAmendGetDonFund(memid, batchno.ToString(), fundcodechange, ref Trx_DBLayer)) return;
                        DataRow[] dr3 = Trx_DBLayer.DBDataset.Tables["DonFund"].Select();

                        if (dr3.Length > 0)
                        {
                            _infoDonFund = DonFund_DBClass.Update_FieldName(dr3[0]);
                            _infoDonFund.Amount += differ;
                            Save_Key.EntryMode = "EDIT";
                        }
                        else
                        {
                            // A new fund row takes the receipt's batch, donor, book holder and tax
                            // status, the book holder's branch, the fund's description and a
                            // remark such as "F01 - Building"; month and year are those of today,
                            // not of the receipt.
                            _infoDonFund = DonFund_DBClass.Init_FieldName();
                            _infoDonFund.Batch_No = RA_DBColumn<int>.FormatValue(dr[0]["Batch_No"],0);
                            _infoDonFund.Branch_ID = RA_DBColumn<string>.FormatValue(dr2[0]["Branch_ID"],"");
                            _infoDonFund.Donor_MemberID = RA_DBColumn<string>.FormatValue(dr[0]["Donor_MemberID"],"");
                            _infoDonFund.BookHolder_MemberID = RA_DBColumn<string>.FormatValue(dr[0]["BookHolder_MemberID"],"");
                            _infoDonFund.Fund_Code = fundcodechange;
                            _infoDonFund.Fund_Desc = RA_DBColumn<string>.FormatValue(desc[0]["DESCRIPTION"],"");
                            _infoDonFund.Amount = differ;
                            _infoDonFund.Remark = fundcodechange + " - " + _infoDonFund.Fund_Desc;
                            _infoDonFund.Tax = RA_DBColumn<bool>.FormatValue(dr[0]["IS_TAXEXEMPTION"],"").ToString();
                            _infoDonFund.FromWeb = false;
                            _infoDonFund.LastUpdate = System.DateTime.Now;
                            _infoDonFund.Month_ID = Convert.ToInt16(System.DateTime.Now.Month.ToString());
                            _infoDonFund.Year_ID = System.DateTime.Now.Year.ToString();
                            Save_Key.EntryMode = "NEW";
                        }



                        Save_Key.CodeID = _infoDonFund.Fund_Code.Trim();
                        Save_Key.Job_No = _infoDonFund.ID.ToString().Trim();
                        Save_Key = DonFund_DBClass.Set_TableKey(Save_Key);
                        bool ins_sucessfully = DonFund_DBClass.SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoDonFund);


                            // The fund row was written above, so null is passed for it, and the
                            // other tables are raised only when all four of them have a row.
                            if (dondis.Length > 0 && ddtl.Length > 0 && dmfund.Length > 0 && dmas.Length > 0)
                            {
                                IncreaseValue(dondis[0], ddtl[0], null, dmfund[0], dmas[0], differ);
                            }
                            break;

                    case "DELETE":
                            // The donor's fund row is removed entirely because its new amount is
                            // 0; the other tables are lowered only when all four have a row.
                            if (dfund.Length > 0)
                            {
                                DataRow del = dfund[0];
                                del.Delete();
                                if (!DonFund_DBClass.DeleteRecord_DBAdapter(SolvoLia_TableInfo.DonFund, ref Trx_DBLayer)) return;
                            }
                            if (dondis.Length > 0 && ddtl.Length > 0 && dmfund.Length > 0 && dmas.Length > 0)
                            {
                                DecreaseValue(dondis[0], ddtl[0], null, dmfund[0], dmas[0], differ);
                            }
                            break;
                    
                    
                    default: break;
                }
            }
            

        }
        /// <summary>
        /// Popup Save: compares the checked line's old amount with the one entered and writes the
        /// difference at once, before the main Save. 0 to 50 gives INSERT then INCREASE by 50; 100
        /// to 150 gives INCREASE by 50; 100 to 0 gives DELETE then DECREASE by 100; 100 to 60 gives
        /// DECREASE by 40. Each case ends by renumbering the receipt with updatereceiptkey.
        /// </summary>
        private void SelectButPop_Click(object sender, EventArgs e)
        {
            // Loads the "receipt" table that UpdateChanges reads without loading it again.
            if (!Receipt_LoadTable.LoadUpdateAmendReceipt(RA_InputEditor.Get_StringValue(txtReceiptNo), ref Trx_DBLayer)) return;
            DataRow[] qry1 = Trx_DBLayer.DBDataset.Tables["receipt"].Select();

            Cursor.Current = Cursors.WaitCursor;
            // At least one line must be checked, since dr[0] is read without a check;
            // btnEdit_Click only opens the popup when one is.
            DataRow[] dr = DBDataSetNew.Tables["DonFund2"].Select("SELECT = 'True'");

            decimal amountbefore = RA_DBColumn<decimal>.FormatValue(dr[0]["Amount"],"");
            decimal amountafter = RA_InputEditor.Get_NumericValue(txtAmount_Pop);
            string fundcode = RA_DBColumn<string>.FormatValue(dr[0]["Fund_Code"],"");
            fundcodechange = fundcode;
            decimal differ = 0;

            if (amountbefore != amountafter)
            {
                if (amountafter > amountbefore)
                {
                    differ = amountafter - amountbefore;
                    if (amountbefore == 0)
                    {


                        // Flags are set before UpdateReceipt, whose InsertAmendReceipt call copies
                        // them into the log row and clears them.
                        amendfundcode = true;
                        amendfundamount = true;

                        UpdateChanges("INSERT", differ, fundcode, amountbefore, amountafter);
                        UpdateReceipt("INCREASE", differ);
                        updatereceiptkey(qry1);
                    }
                    else
                    {
                        amendfundamount = true;
                        UpdateChanges("INCREASE", differ, fundcode, amountbefore, amountafter);
                        UpdateReceipt("INCREASE", differ);
                        updatereceiptkey(qry1);
                    }
                    
                }
                else if (amountafter < amountbefore)
                {
                    differ = amountbefore - amountafter;
                    if (amountafter == 0)
                    {
                        amendfundcode = true;
                        amendfundamount = true;
                        UpdateChanges("DELETE", differ, fundcode, amountbefore, amountafter);
                        UpdateReceipt("DECREASE", differ);
                        updatereceiptkey(qry1);
                    }
                    else
                    {
                        amendfundamount = true;
                        UpdateChanges("DECREASE", differ, fundcode, amountbefore, amountafter);
                        UpdateReceipt("DECREASE", differ);
                        updatereceiptkey(qry1);
                    }

                }

                // The checked line takes the new amount and the new total is recomputed from
                // DonFund2 so that txtNewAmount shows the sum after the change.
                dr[0]["Amount"] = amountafter;
                SumNewAmount();
                panelControl4.Visible = false;
                MessageBox.Show("Successfully update record", "Success");
                
            }
            else
            {
                // Equal amounts write nothing and leave the popup open.
                MessageBox.Show("Please enter new Amount", "Invalid Amount"); return;
            }
        }

        private void ExitButton_Click(object sender, EventArgs e)
        {
            
            this.Close();
        }

        

        private void AmendReceiptForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Moves the receipt's donation to the picked member, then updates the web tables when
        /// DonationFromWeb reports a web donation, and after that the donation detail, donation
        /// fund and receipt. It stops at the first failed update with strSQL shown, so the tables
        /// before it keep their change. Returns true only when every update succeeded.
        /// </summary>
        private bool AmendDonorInfo()
        {
            bool Insuff_Argu = false;
            string strSQL = "";

            //Get Donor Information
            string newName = txtNewName.Text.ToString().Trim();
            string newChineseName = txtNewChineseName.Text.ToString().Trim();
            // The member id is taken from the lookup's Text, its displayed value, while
            // update_receipt_donor compares EditValue.
            string neweDonorID = lookUpMemberID.Text.ToString().Trim();          
            decimal amt = Convert.ToDecimal(txtNewAmount.Text.ToString());

            //Update WebDonationFund
            if (AmendReceipt_BaseClass.DonationFromWeb(SystemAccess, ref strSQL))
            {
                if (!AmendReceipt_BaseClass.UpdateDonorID_ForWeb_DonationFund(SystemAccess, neweDonorID, ref strSQL))
                {
                    MessageBox.Show(strSQL, "Update WebDonation Fund"); return Insuff_Argu;
                }
                //Update WebDonationDetail
                if (!AmendReceipt_BaseClass.UpdateDonorID_ForWeb_DonationDetail(SystemAccess,neweDonorID, newChineseName, newName, amt, ref strSQL))
                {
                    MessageBox.Show(strSQL, "Update WebDonation Detail"); return Insuff_Argu;
                }

            }

            //Update Donation Detail
            if (!AmendReceipt_BaseClass.UpdateDonorID_ForDonationDetail(SystemAccess, neweDonorID, newChineseName,newName, amt, ref strSQL))
            {
                MessageBox.Show(strSQL, "Update Donation Detail"); return Insuff_Argu;
            }
            else if (!AmendReceipt_BaseClass.UpdateDonorID_ForDonationFund(SystemAccess, neweDonorID, ref strSQL))
            {
                MessageBox.Show(strSQL, "Update Donation Fund"); return Insuff_Argu;
            }
            else if (!AmendReceipt_BaseClass.UpdateDonorID_ForReceipt(SystemAccess, neweDonorID, newChineseName, newName, txtNewIC.Text.ToString().Trim(), amt, ref strSQL))
            {
                MessageBox.Show(strSQL, "Update Donation Fund"); return Insuff_Argu;
            }
            else return Insuff_Argu = true;
        }

       


        private void groupControl8_Paint(object sender, PaintEventArgs e)
        {

        }

    }


}
