/*
 * Drives a DevExpress entry form for one member's donation batch and tracks that member's running
 * discrepancy balance. The constructors set the mode, member, batch and period, and connect
 * Trx_DBAccess. The Load handler wraps that connection in Trx_DBLayer over DBDataSetGrid, which
 * every later Load_ call fills and every lookup reads. Load copies the member's DonDiscrepancy
 * amount into RemainingDiscrepancyAmount, then sums the batch detail and attachment amounts into
 * TotalFundAmount and ttlattachsum. The footer handlers turn these three fields into a Total /
 * Remain Discrepancy / Amount To Pay summary, and the add, deduct and update methods write changes
 * back through Discp_DBClass.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SolvoRio.DonationSys.MemberManagement;
using SolvoRio.Library.DBLayer;
using SolvoRio.Library_Resources;
using SolvoRio.SolvoLia.Donation_BaseClass;
using System.Data.SqlClient;

namespace SolvoRio.DonationSys.DonationModule
{
    public partial class NewDonationEntries_BH : DevExpress.XtraEditors.XtraForm
    {
        System.ComponentModel.IContainer components = null;

        DataSet DBDataSet = new DataSet();
        /// <summary>
        /// The Load handler makes DBDataSetGrid the dataset behind Trx_DBLayer, so each table
        /// loaded by Donation_GetTableRecord arrives here and is read back with Select().
        /// </summary>
        DataSet DBDataSetGrid = new DataSet();

        int[] mP = new int[1];
        string CheckSelect = "False";
        string batch_date = "";
        string eMode = "";
        string book_no = "";
        string Month_ID = "";
        string Year_ID = "";
        public string mID = "";
        public string batchno = "";
        string bankidfirstValue = "";
        string attachType = "";
        /// <summary>
        /// mMode is set to "Edit" only by the edit-mode constructor and decides the Load path.
        /// sMode ("EDIT" or "NEW") only changes how the footers compute Amount To Pay.
        /// </summary>
        public string mMode = "";
        string sMode = "";
        public string selected_bookno = "";
        public int batch_saved = 0;
        DateTime BatchDate = new DateTime();
        string firstDonor = "";
        /// <summary>
        /// Set only by loaddiscrepancyamt from the first DonDiscrepancy row and stays 0 when the
        /// member has no row. A nonzero value switches the footers to the three-line summary.
        /// </summary>
        decimal RemainingDiscrepancyAmount = 0;
        /// <summary>
        /// Sum of Amount over the DonDtl rows loaded for this member, month, year and batch.
        /// CalculateCurrentDiscrepancy resets and recomputes it.
        /// </summary>
        decimal TotalFundAmount = 0;
        /// <summary>
        /// Compared with "I" by loaddiscrepancyamt and the discrepancy footer handler to decide
        /// whether the taller three-line footer applies.
        /// </summary>
        string batchStatus = "";
        decimal previousdiscrepancy = 0;
        /// <summary>
        /// Attachment amount total for the batch, read from the single "WebSum" row. The footers
        /// use it in Amount To Pay.
        /// </summary>
        decimal ttlattachsum = 0;
        /// <summary>
        /// True only when the member's first discrepancy row holds a nonzero amount at load time.
        /// </summary>
        Boolean previousdiscp = false;

        /// <summary>
        /// A LINQ data context used only by loaddiscrepancyamt, which queues a new zero-amount
        /// discrepancy row on it.
        /// </summary>
        private Member_DataClassesDataContext db = new Member_DataClassesDataContext(SolvoLiaDB);

        //Discrepancy DB Object
        DonDiscrepancy_TrxDBClass Discp_DBClass = new DonDiscrepancy_TrxDBClass();

        //Fund Code To Amount Summary
        DonFund_TrxDBClass DonFund_DBClass = new DonFund_TrxDBClass();

        //DonDetail DB Object
        DonDtl_TrxDBClass DonDtl_DBClass = new DonDtl_TrxDBClass();

        //Monthly Fund
        DonMFund_TrxDBClass DonMFund_DBClass = new DonMFund_TrxDBClass();

        //DonMaster DB Object
        DonMas_TrxDBClass DonMas_DBClass = new DonMas_TrxDBClass();

        //BatchMas
        BatchMas_TrxDBClass BatchMas_DBClass = new BatchMas_TrxDBClass();
        //Batch
        Batch_TrxDBClass Batch_DBClass = new Batch_TrxDBClass();

        /// <summary>
        /// Filled by DonationDB_Tables in either constructor, then handed to Trx_DBLayer in the
        /// Load handler.
        /// </summary>
        DBMethods Trx_DBAccess = new DBMethods();

        #region Edit Mode

        /// <summary>
        /// Edit mode opens an existing batch for the given member and period. Month and year stay
        /// the strings passed in, because the detail and attachment loaders filter on them.
        /// </summary>
        public NewDonationEntries_BH(string memID, string batchid, string monthID, string yearID)
        {
            sMode = "EDIT";
            batchno = batchid;
            mMode = "Edit";
            mID = memID;
            Month_ID = monthID;
            Year_ID = yearID;
            InitializeComponent();
            //Donation Table Object
            if (!SolvoRio.DonationSys.DBSystem_ApplClass.System_DBConnect.DonationDB_Tables(ref Trx_DBAccess))
            {
                // A failed table setup only ends the constructor early. The form object is still
                // created and returned to the caller.
                return;
            }
        }
        #endregion

        #region Query Mode

        /// <summary>
        /// New mode takes the current month and year without zero padding, so March gives "3"
        /// rather than "03".
        /// </summary>
        public NewDonationEntries_BH(string memID)
        {
            sMode = "NEW";
            mID = memID;
            Month_ID = System.DateTime.Today.Month.ToString().Trim();
            Year_ID = System.DateTime.Today.Year.ToString().Trim();
            InitializeComponent();
            this.SaveButton.Visible = true;
            //Retrieve Donation DB Object

            //Donation Table Object
            if (!SolvoRio.DonationSys.DBSystem_ApplClass.System_DBConnect.DonationDB_Tables(ref Trx_DBAccess))
            {
                return;
            }
        }

        #endregion

        #region Load Data

        /// <summary>
        /// The order of steps matters here. Trx_DBLayer must exist before any
        /// Donation_GetTableRecord call, and txtMemID must be filled before AutoGenMemGrpItm and
        /// the discrepancy loaders read the member from it.
        /// </summary>
        private void NewDonationEntries_BH_Load(object sender, EventArgs e)
        {
            Trx_DBLayer = new SolvoRio.Library_Resources.DBConnect_Value();
            Trx_DBLayer.DBConnect = this.Trx_DBAccess;
            Trx_DBLayer.DBDataset = DBDataSetGrid;
            // Turning constraints off keeps key and relation checks from running as separate Load_
            // calls add tables and rows to the same dataset.
            Trx_DBLayer.DBDataset.EnforceConstraints = false;

            this.txtMemID.Text = mID.Trim();
            AutoGenMemGrpItm();

            // For a new batch a batch number is fetched, and both grids and their buttons start
            // disabled.
            if (mMode != "Edit")
            {
                Get_Batch_No();
                gridListingAttach.Enabled = false;
                AddAttachButton.Enabled = false;
                EditAttachButton.Enabled = false;
                DeleteAttachButton.Enabled = false;
                gridListing.Enabled = false;
                AddButtonListing.Enabled = false;
                EditButtonListing.Enabled = false;
                DeleteButtonListing.Enabled = false;
                btnSelAll.Enabled = false;
                btnClearSel.Enabled = false;
            }

            LoadLookupTable();
            LoadLookupFundCode();
            LoadLookupBookNo();
            UpdateControl();
            Control_ReadOnly();

            LoadBankType();

            LoadLookupBankCode();


            // If this load fails, Load ends before previousdiscp, the discrepancy box and the
            // footer totals are set, so they keep their initial values.
            if (!Donation_GetTableRecord.Load_DonDiscrepancy(RA_InputEditor.Get_StringValue(txtMemID), ref Trx_DBLayer))
            {
                return;
            }

            //get the previous discrepancy
            DataRow[] discrepancyRows = Trx_DBLayer.DBDataset.Tables[SolvoLia.ApplClass.SolvoLia_TableInfo.TableName.DonDiscrepancy].Select();
            // No row, or a first row with a zero amount, leaves previousdiscp at its initial
            // false.
            if (discrepancyRows.Length == 0)
                previousdiscp = false;
            else
                if (RA_DBColumn<decimal>.FormatValue(discrepancyRows[0]["Amount"], "") != 0)
                    previousdiscp = true;

            // loaddiscrepancyamt must run first, because CalculateCurrentDiscrepancy displays the
            // RemainingDiscrepancyAmount it sets.
            loaddiscrepancyamt();
            CalculateCurrentDiscrepancy();
        }

        private void NewDonationEntries_BH_Activated(object sender, EventArgs e)
        {

        }

        private void NewDonationEntries_BH_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        #endregion

        #region user defined methods

        /// <summary>
        /// Subtracts deductamt from the member's stored discrepancy. With no row, a new row is
        /// created holding -deductamt (deduct 30 gives -30). An existing 100 becomes 70. Any
        /// exception, including an empty profile table at Person_Code[0], shows the same error
        /// message as a failed save.
        /// </summary>
        public void deductdiscrepancy(decimal deductamt)
        {
            try
            {
                string strmem = RA_InputEditor.Get_StringValue(txtMemID);
                if (!Donation_GetTableRecord.LoadBranchID(strmem, ref Trx_DBLayer))
                {

                    return;
                }


                if (!Donation_GetTableRecord.Load_DonDiscrepancy(strmem, ref Trx_DBLayer))
                {
                    return;
                }
                DataRow[] Person_Code = Trx_DBLayer.DBDataset.Tables[SolvoRio.SolvoLia.ApplClass.SolvoLia_TableInfo.TableName.Member_PersonalProfile].Select();
                DataRow[] discp_code = Trx_DBLayer.DBDataset.Tables[SolvoRio.SolvoLia.ApplClass.SolvoLia_TableInfo.TableName.DonDiscrepancy].Select();
                // The branch ID comes from the first personal-profile row loaded by LoadBranchID.
                // It is only used when a new discrepancy row is built.
                string brannchID = RA_DBColumn<string>.FormatValue(Person_Code[0]["Branch_ID"], "");
                _infoDiscp = Discp_DBClass.Init_FieldName();
                if (discp_code.Length == 0)
                {

                    _infoDiscp.BookHolder_MemberID = RA_InputEditor.Get_StringValue(txtMemID);
                    _infoDiscp.Amount = -1 * deductamt; //if want to -,    then use this
                    _infoDiscp.Download_Status = "N";
                    _infoDiscp.Branch_ID = brannchID;
                    Save_Key.EntryMode = "NEW";
                }
                else
                {
                    _infoDiscp = Discp_DBClass.Update_FieldName(discp_code[0]);
                    _infoDiscp.Amount = _infoDiscp.Amount - deductamt;
                    // A row still marked "N" keeps that status. Any other status becomes "U", so a
                    // pending insert is not turned into an update.
                    if (_infoDiscp.Download_Status != "N")
                        _infoDiscp.Download_Status = "U";
                    else
                        _infoDiscp.Download_Status = "N";
                    Save_Key.EntryMode = "EDIT";
                }

                // The key is built from the member and the row ID, then normalised by Set_TableKey
                // before the adapter save chooses insert or update from EntryMode.
                Save_Key.CodeID = _infoDiscp.BookHolder_MemberID.ToString().Trim();
                Save_Key.Job_No = _infoDiscp.ID.ToString().Trim();
                Save_Key = Discp_DBClass.Set_TableKey(Save_Key);
                bool Success = Discp_DBClass.SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoDiscp);
                if (!Success)
                {
                    MessageBox.Show("Failed to update Discrepancy Data!", "Discrepancy", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Failed to update Discrepancy Data!", "Discrepancy", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Mirror of deductdiscrepancy that adds addamt instead. A new row gets +addamt, and an
        /// existing 100 plus 20 becomes 120. The save result and any exception are not reported to
        /// the user.
        /// </summary>
        public void adddiscrepancy(decimal addamt)
        {
            try
            {
                string strmem = RA_InputEditor.Get_StringValue(txtMemID);
                if (!Donation_GetTableRecord.LoadBranchID(strmem, ref Trx_DBLayer))
                {

                    return;
                }
                if (!Donation_GetTableRecord.Load_DonDiscrepancy(strmem, ref Trx_DBLayer))
                {
                    return;
                }
                DataRow[] Person_Code = Trx_DBLayer.DBDataset.Tables[SolvoRio.SolvoLia.ApplClass.SolvoLia_TableInfo.TableName.Member_PersonalProfile].Select();
                DataRow[] discp_code = Trx_DBLayer.DBDataset.Tables[SolvoRio.SolvoLia.ApplClass.SolvoLia_TableInfo.TableName.DonDiscrepancy].Select();
                string brannchID = RA_DBColumn<string>.FormatValue(Person_Code[0]["Branch_ID"], "");
                _infoDiscp = Discp_DBClass.Init_FieldName();
                if (discp_code.Length == 0)
                {

                    _infoDiscp.BookHolder_MemberID = RA_InputEditor.Get_StringValue(txtMemID);
                    _infoDiscp.Amount = addamt;
                    _infoDiscp.Download_Status = "N";
                    _infoDiscp.Branch_ID = brannchID;
                    Save_Key.EntryMode = "NEW";
                }
                else
                {
                    _infoDiscp = Discp_DBClass.Update_FieldName(discp_code[0]);
                    _infoDiscp.Amount = _infoDiscp.Amount + addamt;
                    if (_infoDiscp.Download_Status != "N")
                        _infoDiscp.Download_Status = "U";
                    else
                        _infoDiscp.Download_Status = "N";
                    Save_Key.EntryMode = "EDIT";
                }
                Save_Key.CodeID = _infoDiscp.BookHolder_MemberID.ToString().Trim();
                Save_Key.Job_No = _infoDiscp.ID.ToString().Trim();
                Save_Key = Discp_DBClass.Set_TableKey(Save_Key);
                bool Success = Discp_DBClass.SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoDiscp);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Recomputes TotalFundAmount and ttlattachsum for the current member, period and batch,
        /// then shows the stored remaining discrepancy in txtdiscpamt.
        /// </summary>
        private void CalculateCurrentDiscrepancy()
        {
            Boolean Success = false;
            string memid = RA_InputEditor.Get_StringValue(this.txtMemID);
            string batch_no = RA_InputEditor.Get_StringValue(this.txtBatchNo);


            #region Current Detail
            // If this load or the attachment sum fails, the method returns before resetting the
            // totals, so the footers keep the earlier values.
            Success = Donation_GetTableRecord.Load_DonDtl(memid, Month_ID, Year_ID, batch_no, ref Trx_DBLayer);
            if (!Success)
            {
                return;
            }
            #endregion
            #region Checking Attachment

            if (!Donation_GetTableRecord.Load_WebDocAttachments_SumAmount(memid, Month_ID, Year_ID, batch_no, ref Trx_DBLayer))
            {
                return;
            }

            DataRow[] attachTotal = Trx_DBLayer.DBDataset.Tables["WebSum"].Select();
            // Only the first WebSum row is read, and FormatValue turns an empty Amount into 0.
            ttlattachsum = RA_DBColumn<decimal>.FormatValue(attachTotal[0]["Amount"], 0);
            #endregion

            #region Entry
            DataRow[] entry_Code = Trx_DBLayer.DBDataset.Tables[SolvoRio.SolvoLia.ApplClass.SolvoLia_TableInfo.TableName.DonDtl].Select();
            // The total is reset before summing, so repeated calls never accumulate. Rows with an
            // empty Amount go through FormatValue with a "" default.
            TotalFundAmount = 0;
            foreach (DataRow row in entry_Code)
            {
                TotalFundAmount = TotalFundAmount + RA_DBColumn<decimal>.FormatValue(row["Amount"], "");
            }
            #endregion

            #region Result
            decimal result = 0;
            // The box shows RemainingDiscrepancyAmount unchanged. The totals computed above only
            // reach the footers, for example 1234.5 shown as "1,234.50" with N2.
            result = RemainingDiscrepancyAmount;
            this.txtdiscpamt.Text = string.Format("{0:N2}", result);
            #endregion
        }
        /// <summary>
        /// Overwrites Amount on every discrepancy row loaded for the member with the number in
        /// txtdiscpamt, applying the same "N"/"U" status rule. With no row loaded, nothing is
        /// saved.
        /// </summary>
        private void updatediscrepancy()
        {
            string memid = RA_InputEditor.Get_StringValue(this.txtMemID);

            if (!Donation_GetTableRecord.Load_DonDiscrepancy(memid, ref Trx_DBLayer))
            {
                return;
            }
            DataRow[] Discp_Code = Trx_DBLayer.DBDataset.Tables[SolvoRio.SolvoLia.ApplClass.SolvoLia_TableInfo.TableName.DonDiscrepancy].Select();
            if (Discp_Code.Length > 0)
            {
                foreach (DataRow dr in Discp_Code)
                {

                    _infoDiscp = Discp_DBClass.Init_FieldName();
                    _infoDiscp = Discp_DBClass.Update_FieldName(dr);
                    _infoDiscp.Amount = RA_InputEditor.Get_NumericValue(txtdiscpamt);
                    if (_infoDiscp.Download_Status != "N")
                        _infoDiscp.Download_Status = "U";
                    else
                        _infoDiscp.Download_Status = "N";
                    Save_Key.EntryMode = "EDIT";
                    Save_Key.CodeID = _infoDiscp.BookHolder_MemberID.ToString().Trim();
                    Save_Key.Job_No = _infoDiscp.ID.ToString().Trim();
                    Save_Key = Discp_DBClass.Set_TableKey(Save_Key);
                    bool Success = Discp_DBClass.SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoDiscp);
                }
            }

        }

        /// <summary>
        /// Formats Amount cells as currency for the current culture and strips the symbol. A
        /// culture with an "RM" prefix turns 12.5 into "RM12.50", shown as "12.50". Null values
        /// keep the grid's default text.
        /// </summary>
        private void gridView1_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            switch (e.Column.FieldName)
            {
                case ("Amount"):
                    {
                        if (e.Value == null)
                        {
                            // do nothing

                        }

                        else if (e.Value != null)
                        {
                            decimal Rm = Convert.ToDecimal(e.Value.ToString());
                            string str = string.Format("{0:c}", Rm);

                            if (str.StartsWith("RM"))
                            {
                                str = str.Replace("RM", "");
                                e.DisplayText = str;
                            }

                            else
                            {
                                // Outside the "RM" case, only "$" is removed, so any other
                                // currency symbol stays in the text.
                                e.DisplayText = str.Replace("$", "");
                            }
                        }

                        break;
                    }
                default:
                    break;

            }
        }
        /// <summary>
        /// Sets RemainingDiscrepancyAmount from the member's stored discrepancy and prepares
        /// txtdiscpamt. When the member has no row, it queues a zero-amount row instead.
        /// </summary>
        private void loaddiscrepancyamt()
        {
            string memid = RA_InputEditor.Get_StringValue(this.txtMemID);
            if (!Donation_GetTableRecord.LoadBranchID(memid, ref Trx_DBLayer))
            {

                return;
            }

            if (!Donation_GetTableRecord.Load_DonDiscrepancy(memid, ref Trx_DBLayer))
            {
                return;
            }
            DataRow[] Person_Code = Trx_DBLayer.DBDataset.Tables[SolvoRio.SolvoLia.ApplClass.SolvoLia_TableInfo.TableName.Member_PersonalProfile].Select();
            DataRow[] Discp_Code = Trx_DBLayer.DBDataset.Tables[SolvoRio.SolvoLia.ApplClass.SolvoLia_TableInfo.TableName.DonDiscrepancy].Select();
            if (Discp_Code.Length == 0)
            {
                this.txtdiscpamt.BackColor = Color.White;
                // InsertOnSubmit only queues the row on the db context. No row reaches the
                // database until SubmitChanges is called on that context.
                DonDiscrepancy insertdiscp = new DonDiscrepancy
                {
                    BookHolder_MemberID = this.txtMemID.Text,
                    Amount = 0,
                    Download_Status = "N",

                    Branch_ID = RA_DBColumn<string>.FormatValue(Person_Code[0]["Branch_ID"], "")
                };
                db.DonDiscrepancies.InsertOnSubmit(insertdiscp);
                txtdiscpamt.EditValue = 0d;
            }
            else
            {
                txtdiscpamt.EditValue = 0d;
                if (Convert.ToDecimal(this.txtdiscpamt.Text) != 0)
                {
                    this.txtdiscpamt.BackColor = Color.LemonChiffon;
                }
                // Only the first row is used. Convert.ToDecimal throws if Amount is DBNull.
                RemainingDiscrepancyAmount = Convert.ToDecimal(Discp_Code[0]["Amount"]);
            }
            // The 45-pixel footer leaves room for the three text lines drawn by the footer
            // handlers.
            if (RemainingDiscrepancyAmount != 0 && batchStatus == "I")
                this.gridView1.FooterPanelHeight = 45;
        }

        /// <summary>
        /// Owner-draws every footer cell with a gradient and a sunken border. For the Amount column
        /// it writes the fund total, and when a discrepancy remains it adds the remaining amount
        /// and the amount to pay.
        /// </summary>
        private void gridView1_CustomDrawFooterCell(object sender, DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventArgs e)
        {
            int height = e.Bounds.Height;
            Brush backBrush = e.Cache.GetGradientBrush(e.Bounds, Color.White, Color.FloralWhite, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            Rectangle rect = e.Bounds;
            switch (e.Column.FieldName)
            {
                case ("Amount"):
                    {

                        if (RemainingDiscrepancyAmount != 0)
                        {
                            string displayText = "";

                            string str1 = string.Format("{0:N2}", TotalFundAmount);

                            if (RemainingDiscrepancyAmount != 0)
                            {
                                    // The remainder is shown negated. With
                                    // RemainingDiscrepancyAmount 50 and ttlattachsum 200, str2 is
                                    // "-50.00" and str3 is "150.00", and edit mode gives the same
                                    // figure by adding the negation.
                                    string str2 = string.Format("{0:N2}", -1 * RemainingDiscrepancyAmount);
                                    string str3 = string.Format("{0:N2}", ttlattachsum - RemainingDiscrepancyAmount);
                                    if (sMode == "EDIT")
                                        str3 = string.Format("{0:N2}", ttlattachsum + (-1 * RemainingDiscrepancyAmount));
                                    string spc1 = ""; string spc2 = ""; string spc3 = "";
                                    // The longest string sets the width, and each shorter one gets
                                    // two spaces per missing character. With str1 "1,200.00" (8)
                                    // and str2 "-50.00" (6), spc2 is four spaces.
                                    if (str1.Length >= str2.Length && str1.Length >= str3.Length)
                                    {
                                        for (int i = 0; i < str1.Length - str2.Length; i++) { spc2 += "  "; }
                                        for (int i = 0; i < str1.Length - str3.Length; i++) { spc3 += "  "; }
                                    }
                                    else if (str2.Length >= str1.Length && str2.Length >= str3.Length)
                                    {
                                        for (int i = 0; i < str2.Length - str1.Length; i++) { spc1 += "  "; }
                                        for (int i = 0; i < str2.Length - str3.Length; i++) { spc3 += "  "; }
                                    }
                                    else
                                    {
                                        for (int i = 0; i < str3.Length - str1.Length; i++) { spc1 += "  "; }
                                        for (int i = 0; i < str3.Length - str2.Length; i++) { spc2 += "  "; }
                                    }
                                    displayText += "Total Amount : " + spc1 + str1;
                                    displayText += "\nRemain Discrepancy : " + spc2 + str2;
                                    displayText += "\nAmount To Pay : " + spc3 + str3;

                                    ControlPaint.DrawBorder3D(e.Graphics, rect, Border3DStyle.SunkenOuter);
                                    // The rectangle moves down 8 pixels, and Inflate(-1, 7) grows
                                    // it by 14 in height, so the fill covers the taller three-line
                                    // area.
                                    rect.Location = new Point(rect.Location.X, rect.Location.Y + 8);

                                    rect.Inflate(-1, 7);
                                    e.Graphics.FillRectangle(backBrush, rect);
                                    rect.Inflate(-2, 0);
                                }
                            else
                                displayText += "Total Amount" + "\t" + ":" + "\t" + str1;

                            // The border and fill are drawn again on the same rect, shrunk by one
                            // pixel each side, before the text is written.
                            e.Info.DisplayText = displayText;
                            ControlPaint.DrawBorder3D(e.Graphics, rect, Border3DStyle.SunkenOuter);
                            rect.Inflate(-1, -1);
                            e.Graphics.FillRectangle(backBrush, rect);
                            rect.Inflate(-2, 0);
                            }
                        else
                        {
                            string displayText = "";
                            string str1 = string.Format("{0:N2}", TotalFundAmount);
                            displayText += "Total Amount" + "\t" + ":" + "\t" + str1;
                            e.Info.DisplayText = displayText;
                            ControlPaint.DrawBorder3D(e.Graphics, rect, Border3DStyle.SunkenOuter);
                            rect.Inflate(-1, -1);
                            e.Graphics.FillRectangle(backBrush, rect);
                            rect.Inflate(-2, 0);
           
                        }
                        
                        break;
                    }
                default:
                    break;

            }
            // This runs for every column. Handled = true stops the grid from drawing its own
            // footer text over this one.
            e.Appearance.DrawString(e.Cache, e.Info.DisplayText, rect);
            e.Handled = true;
        }

        /// <summary>
        /// A variant of the footer drawing that picks the tall or normal frame before looking at
        /// the column. Amount text is written only when batchStatus is "I"; otherwise the existing
        /// DisplayText is drawn.
        /// </summary>
        private void gridView1_CustomDrawFooterCell_Discrepancy(object sender, DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventArgs e)
        {
            int height = e.Bounds.Height;
            Brush backBrush = e.Cache.GetGradientBrush(e.Bounds, Color.White, Color.FloralWhite, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            Rectangle rect = e.Bounds;
            if (RemainingDiscrepancyAmount != 0 && batchStatus == "I")
            {
                ControlPaint.DrawBorder3D(e.Graphics, rect, Border3DStyle.SunkenOuter);
                rect.Location = new Point(rect.Location.X, rect.Location.Y + 8);
                rect.Inflate(-1, 7);
                e.Graphics.FillRectangle(backBrush, rect);
                rect.Inflate(-2, 0);
            }
            else
            {
                ControlPaint.DrawBorder3D(e.Graphics, rect, Border3DStyle.SunkenOuter);
                rect.Inflate(-1, -1);
                e.Graphics.FillRectangle(backBrush, rect);
                rect.Inflate(-2, 0);
            }
            switch (e.Column.FieldName)
            {
                case ("Amount"):
                    {
                        if (batchStatus == "I")
                        {
                            string displayText = "";

                            string str1 = string.Format("{0:N2}", TotalFundAmount);

                            if (RemainingDiscrepancyAmount != 0)
                            {
                                string str2 = string.Format("{0:N2}", -1 * RemainingDiscrepancyAmount);
                                // Outside edit mode Amount To Pay is only the negated remainder,
                                // so 50 remaining shows "-50.00" on both lines. Edit mode adds
                                // ttlattachsum, giving "150.00" when attachments total 200.
                                string str3 = string.Format("{0:N2}", -1 * RemainingDiscrepancyAmount);
                                if (sMode == "EDIT")
                                    str3 = string.Format("{0:N2}", ttlattachsum + (-1 * RemainingDiscrepancyAmount));
                                string spc1 = ""; string spc2 = ""; string spc3 = "";
                                if (str1.Length >= str2.Length && str1.Length >= str3.Length)
                                {
                                    for (int i = 0; i < str1.Length - str2.Length; i++) { spc2 += "  "; }
                                    for (int i = 0; i < str1.Length - str3.Length; i++) { spc3 += "  "; }
                                }
                                else if (str2.Length >= str1.Length && str2.Length >= str3.Length)
                                {
                                    for (int i = 0; i < str2.Length - str1.Length; i++) { spc1 += "  "; }
                                    for (int i = 0; i < str2.Length - str3.Length; i++) { spc3 += "  "; }
                                }
                                else
                                {
                                    for (int i = 0; i < str3.Length - str1.Length; i++) { spc1 += "  "; }
                                    for (int i = 0; i < str3.Length - str2.Length; i++) { spc2 += "  "; }
                                }
                                displayText += "Total Amount : " + spc1 + str1;
                                displayText += "\nRemain Discrepancy : " + spc2 + str2;
                                displayText += "\nAmount To Pay : " + spc3 + str3;

                            }
                            else
                                displayText += "Total Amount" + "\t" + ":" + "\t" + str1;

                            e.Info.DisplayText = displayText;
                        }
                        break;
                    }
                default:
                    break;

            }
            e.Appearance.DrawString(e.Cache, e.Info.DisplayText, rect);
            e.Handled = true;
        }

        /// <summary>
        /// Fills the TAXEXE column from IS_TAXEXEMPTION on every row of the table given.
        /// </summary>
        private void ControlTaxExemption(DataTable dTable)
        {
            DataRow[] cd_row = dTable.Select();

            for (int i = 0; i < dTable.Rows.Count; i++)
            {
                // Values are compared as text with "True" and "False". Any other value, such as
                // DBNull, leaves TAXEXE unchanged.
                if (cd_row[i]["IS_TAXEXEMPTION"].ToString() == true.ToString())
                    cd_row[i]["TAXEXE"] = "YES";
                if (cd_row[i]["IS_TAXEXEMPTION"].ToString() == false.ToString())
                    cd_row[i]["TAXEXE"] = "NO";
            }
        }

        #endregion user defined methods
    }
}
