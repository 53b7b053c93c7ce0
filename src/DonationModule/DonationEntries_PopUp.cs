/*
 * A pop-up form for keying donation amounts per donor and fund inside one batch of one book
 * holder, keeping the batch totals and the book holder's discrepancy balance in step with each
 * change. The caller fills the public context fields, the shared Trx_DBLayer and the grid tables
 * in DBDataSetGrid before the form loads. Save writes the fund, master-fund and detail rows,
 * stores grid rows not yet in the database, and then recomputes the master and batch totals.
 * Delete removes one ticked fund and recomputes the same totals. Each step loads a table into
 * Trx_DBLayer's dataset and reads it straight back, so another load in between changes what is
 * read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.Linq.Mapping;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors; 
using SolvoRio.DonationSys.MemberManagement;
using Configuration = System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using SolvoRio.SolvoLia.ApplClass;
using SolvoRio.Library_Resources;
using DevExpress.XtraGrid.Views.Grid;
using SolvoRio.SolvoLia.Donation_BaseClass;

namespace SolvoRio.DonationSys.DonationModule
{
    /// <summary>
    /// The form keeps no database connection of its own. Every load and save goes through
    /// Trx_DBLayer with the context fields as keys, and results move between methods through tables
    /// of that layer's dataset and through the _info entity fields.
    /// </summary>
    public class DonationEntries_PopUp : Form
    {
        public MemberManagement.Member_DataClassesDataContext db;
        /// <summary>
        /// Rows handed in for EDIT mode. The first parent row supplies the donor's ID and names,
        /// and the first child row supplies the amount and fund code; an empty parent array makes
        /// the child's donor fields the lookup key.
        /// </summary>
        public DataRow[] dRowParent;
        public DataRow[] dRowChild;
        #region Declaration
        /// <summary>
        /// Compared case-sensitively against "NEW", "EDIT", "NEW_FUND" and "SAVE". It decides what
        /// Load fills, which editors InitControlPopUp clears, and whether Save may ask to replace
        /// an existing fund.
        /// </summary>
        public string EditMode = "";
        /// <summary>
        /// Only the exact value "Edit" makes LoadGrid reload the grid tables, and only
        /// SaveButtonPop_Click sets it. Before the first save, the LoadGrid call in Delete
        /// therefore reloads nothing.
        /// </summary>
        public string mEditMode = "";
        /// <summary>
        /// Passed to the member lookup, the grid loads and LoadBH_Info. ControlLookupFundCode calls
        /// Trim on it, so it must not be null once a donor is chosen.
        /// </summary>
        public string mID = "";
        /// <summary>
        /// With BatchNo, the key for almost every load and save in the form; it is also the owner
        /// of the discrepancy record adjusted after each fund change.
        /// </summary>
        public string BookHolderID = "";
        /// <summary>
        /// Hides the inherited Control.Name, so the assignment to this.Name in InitializeComponent
        /// lands in this field. It holds the form's name until the caller sets it, and
        /// InsertBatchMas writes whatever it holds as OwnerName.
        /// </summary>
        public string Name = "";
        /// <summary>
        /// Written only to OwnerCName when a new BatchMas row is inserted.
        /// </summary>
        public string CName = "";
        /// <summary>
        /// Each new row runs this through Convert.ToInt32, so it must be numeric. An empty string
        /// throws, and null turns into zero.
        /// </summary>
        public string BatchNo = "";
        /// <summary>
        /// Part of the master, master-fund and batch keys and filters; it also goes to the member
        /// lookup.
        /// </summary>
        public string BookNo = "";
        /// <summary>
        /// Read only by InsertDonMas, which copies it to Group_No.
        /// </summary>
        public string GroupNo = "";
        /// <summary>
        /// Copied to new fund, master-fund, detail, master and batch rows. New discrepancy records
        /// take their branch from the member profile instead.
        /// </summary>
        public string BranchID = "";
        /// <summary>
        /// Converted with Convert.ToInt16 for each new row, so it must be a whole number from
        /// -32768 to 32767; an empty string throws.
        /// </summary>
        public string Month_ID = "";
        /// <summary>
        /// Stored as text on fund, detail and batch rows but converted with Convert.ToInt16 for
        /// DonMas, so a master insert needs it numeric.
        /// </summary>
        public string Year_ID = "";
        /// <summary>
        /// Starts false and turns true only in the FormClosing handler.
        /// </summary>
        public bool lClose = false;
        private string firstDonor = "";
        #endregion
        /// <summary>
        /// Holds only the MemberFund table that FillFundInfo builds, and the fund grid is bound to
        /// that table. Save and Delete read the ticked rows from here.
        /// </summary>
        public DataSet DBDataSet = new DataSet();
        /// <summary>
        /// Read for its DonMasterDetails and DonMasterFund tables, which nothing in this class
        /// adds, so the caller must put them in before the form loads or any save runs.
        /// </summary>
        public DataSet DBDataSetGrid = new DataSet();

        /// <summary>
        /// Read once when the type is first used; a missing connection string entry makes that
        /// first use fail.
        /// </summary>
        private static string SolvoLiaDB = Configuration.ConfigurationManager.ConnectionStrings["SolvoLia_DBConnectionString"].ToString();

        #region "Class and entity initialization"
        /// <summary>
        /// Each _info field holds the entity built for the next save of its table, paired with a
        /// DBClass field that fills the key and writes the row. Every insert or update overwrites
        /// it, so it reflects only the most recent save.
        /// </summary>
        public DonDiscrepancy_BaseClass.Entity_FieldName _infoDiscp;
        DonDiscrepancy_TrxDBClass Discp_DBClass = new DonDiscrepancy_TrxDBClass();

        public DonFund_BaseClass.Entity_FieldName _infoDonFund;
        DonFund_TrxDBClass DonFund_DBClass = new DonFund_TrxDBClass();

        public DonDtl_BaseClass.Entity_FieldName _infoDonDtl;
        DonDtl_TrxDBClass DonDtl_DBClass = new DonDtl_TrxDBClass();

        public DonMFund_BaseClass.Entity_FieldName _infoDonMFund;
        DonMFund_TrxDBClass DonMFund_DBClass = new DonMFund_TrxDBClass();

        public DonMas_BaseClass.Entity_FieldName _infoDonMas;
        DonMas_TrxDBClass DonMas_DBClass = new DonMas_TrxDBClass();

        public BatchMas_BaseClass.Entity_FieldName _infoBatchMas;
        BatchMas_TrxDBClass BatchMas_DBClass = new BatchMas_TrxDBClass();
        #endregion

        #region Inherit Object 

        /// <summary>
        /// Handed to each Set_TableKey call, and the returned key is assigned back before
        /// SaveRecord_DBAdapter uses it. Fields a caller does not set keep their values from the
        /// previous save.
        /// </summary>
        private Appl_TableKey Save_Key;

        #endregion

        #region Table Information

        /// <summary>
        /// Public and never assigned in this class, so it must be set before the form loads.
        /// Lookups, record loads and adapter saves all share its dataset.
        /// </summary>
        public DBConnect_Value Trx_DBLayer;
        #endregion

        #region Constructors

        /// <summary>
        /// Only builds the controls. The context fields are first read in the Load handler, so the
        /// caller can set them after construction as long as it does so before showing the form.
        /// </summary>
        public DonationEntries_PopUp()
        {
            InitializeComponent();
        }
        #endregion

        #region Initialization of page data

        /// <summary>
        /// Load up the combobox and lookup
        /// </summary>

        private void DonationEntries_PopUp_Load(object sender, EventArgs e)
        {
            // Needs Trx_DBLayer, mID and BookNo in place, which is why these two lookups load
            // before any editor is filled.
            LoadLookupMemID_Pop();
            // Starts with the fund lookup unfiltered; choosing a donor later replaces its source
            // with a filtered list.
            LoadLookupFundCode();

            #region Controlling of button behavior during the load up.

            // EDIT fills the editors from the rows passed in; NEW starts with empty editors. Any
            // other mode leaves them as designed.
            if (EditMode.Equals("EDIT"))
            {
                //Proceed with reload up data.
                UploadFieldsToControl(dRowParent, dRowChild);
            }
            else if (EditMode.Equals("NEW"))
            {
                // With no donor chosen yet, the lookup's null EditValue turns into an empty string
                // inside the filter, so MemberFund keeps only fund rows whose donor ID is empty.
                FillFundInfo();
                lookUpFundCode.Properties.ReadOnly = false;
                lookUpFundCode.Enabled = true;
                // Unlocks the editors and, because EditMode is "NEW", clears the donor, name, fund
                // and amount fields.
                InitControlPopUp(false);
            }
            #endregion
        }

        #endregion

        #region Preparing Controllers
        /// <summary>
        /// Fills the editors from the selected rows. With no parent row, the donor's name is taken
        /// from the grid table instead, matched on the child's donor and book holder, so dChild
        /// must have at least one row in that case.
        /// </summary>
        private void UploadFieldsToControl(DataRow[] dParent, DataRow[] dChild)
        {
            // In any other mode no editor is filled, but the discrepancy reload below still runs.
            if (EditMode == "EDIT" || EditMode == "NEW")
            {
                // The parent row fills both the donor lookup and the plain ID box, so the lookup's
                // change handler runs and reloads names and funds for that donor.
                if (dParent.Length >= 1)
                {
                    lookMemID_Pop.EditValue = dParent[0]["Donor_MemberID"].ToString().Trim();
                    txtMemID_Pop.Text = dParent[0]["Donor_MemberID"].ToString().Trim();
                    txtName_Pop.Text = dParent[0]["Name"].ToString().Trim();
                    txtCName_Pop.Text = dParent[0]["ChineseName"].ToString().Trim();
                }
                else if (dParent.Length == 0)
                {
                    // Takes the first matching grid row; when nothing matches, duplicateData[0]
                    // throws.
                    DataRow[] duplicateData = DBDataSetGrid.Tables["DonMasterDetails"].Select("Donor_MemberID = '" + dChild[0]["Donor_MemberID"] + "'" +
                        "and BookHolder_MemberID ='" + dChild[0]["BookHolder_MemberID"] + "'");
                    txtMemID_Pop.Text = duplicateData[0]["Donor_MemberID"].ToString().Trim();
                    lookMemID_Pop.EditValue = duplicateData[0]["Donor_MemberID"].ToString().Trim();
                    txtName_Pop.Text = duplicateData[0]["Name"].ToString().Trim();
                    txtCName_Pop.Text = duplicateData[0]["ChineseName"].ToString().Trim();
                }

                // With no child rows the editors stay editable, which leaves donor and fund open
                // to change.
                if (dChild.Length >= 1)
                {
                    // Formats to two decimals. Example: 12.5 shows as "12.50".
                    txtAmt_Pop.EditValue = Convert.ToDecimal(dChild[0]["Amount"]).ToString("0.00").Trim();
                    // Both Text and EditValue are set so the lookup shows the code even before its
                    // list contains it.
                    lookUpFundCode.Text = dChild[0]["Fund_Code"].ToString().Trim();
                    lookUpFundCode.EditValue = dChild[0]["Fund_Code"].ToString().Trim();
                    // Once an existing fund is loaded, donor, fund and date are locked, so only
                    // the amount can change.
                    lookMemID_Pop.Properties.ReadOnly = true;
                    txtMemID_Pop.Properties.ReadOnly = true;
                    lookUpFundCode.Properties.ReadOnly = true;
                    txtDateCol_Pop.Properties.ReadOnly = true;
                }
            }
            loaddiscrepancyamt();

        }

        /// <summary>
        /// Look up member using member id
        /// </summary>
        private void LoadLookupMemID_Pop()
        {
            // The member list is scoped by mID and BookNo, so a donor outside them cannot be
            // chosen.
            Donation_SetLookUp.LookMemberID(lookMemID_Pop, ref Trx_DBLayer, mID, BookNo);
        }

        /// <summary>
        /// List name from member_personalAddress table (all collection records)
        /// </summary>
        private void LoadMemberPersonalLook()
        {
            if (lookMemID_Pop.EditValue != null)
            {
                if (!Donation_GetTableRecord.LoadMemberPersonalLook(RA_InputEditor.Get_LookupValue(lookMemID_Pop),
                                                                ref Trx_DBLayer))
                    return;
            }
            else { }
        }

        /// <summary>
        /// Look up description of fundcode from fundcodes table
        /// </summary>
        /// 
        private void LoadLookupFundCode()
        {
            SolvoLia_SetLookUp.FundCode(lookUpFundCode, ref Trx_DBLayer);
        }
        #endregion

        #region Loading Grid Data
        /// <summary>
        /// Display all fund for individual donor from donmasterdetails and donmasterfund table
        /// </summary>

        private void LoadGridEdit()
        {
            // The relation is dropped before the tables are reloaded and added back below only
            // when both tables have at least one row.
            if (Trx_DBLayer.DBDataset.Relations.Contains("DonFund"))
                Trx_DBLayer.DBDataset.Relations.Remove("DonFund");

            // Only the detail load depends on mID; the fund load below runs even when it is null.
            if (mID != null)
            {
                // A failed detail load returns before the SELECT columns are added, so later code
                // that casts SELECT can meet a table without it.
                if (!Donation_GetTableRecord.Load_DonMasterDetails_Edit(mID, BookNo, BatchNo, Month_ID, Year_ID, ref Trx_DBLayer))
                {
                    MessageBox.Show("Failed to load data!", "Donation Master Details", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            // Only the fund load result decides whether the column setup and relation step below
            // run.
            if (!Donation_GetTableRecord.Load_DonMasterFund_Edit(mID, BatchNo, ref Trx_DBLayer))
            {
                MessageBox.Show("Failed to load data!", "Donation Master Fund", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            else
            {
                DataColumn dc;

                // The SELECT checkbox column does not come from the database, so it is added once
                // per table and reset to false after each load.
                if (!Trx_DBLayer.DBDataset.Tables["DonMasterDetails"].Columns.Contains("SELECT"))
                {
                    dc = new DataColumn("SELECT", Type.GetType("System.Boolean"));
                    Trx_DBLayer.DBDataset.Tables["DonMasterDetails"].Columns.Add(dc);
                }

                if (!Trx_DBLayer.DBDataset.Tables["DonMasterFund"].Columns.Contains("SELECT"))
                {
                    dc = new DataColumn("SELECT", Type.GetType("System.Boolean"));
                    Trx_DBLayer.DBDataset.Tables["DonMasterFund"].Columns.Add(dc);
                }

                // Select with no filter returns current rows only, so rows marked Deleted are not
                // reset.
                DataRow[] dRow = Trx_DBLayer.DBDataset.Tables["DonMasterDetails"].Select();
                foreach (DataRow donDtl in dRow)
                {
                    donDtl["SELECT"] = false;
                }

                DataRow[] dRowfund = Trx_DBLayer.DBDataset.Tables["DonMasterFund"].Select();
                foreach (DataRow donFund in dRowfund)
                {
                    donFund["SELECT"] = false;
                }
                // With either table empty, no relation is created.
                if (Trx_DBLayer.DBDataset.Tables["DonMasterDetails"].Rows.Count >= 1 && Trx_DBLayer.DBDataset.Tables["DonMasterFund"].Rows.Count >= 1)
                {
                    // Adds the DonFund relation only when no relation of that name exists yet.
                    SetTableRelations();
                }
            }

        }

        /// <summary>
        /// Load Blank Grid when user click new button
        /// </summary>
        private void LoadGridNew()
        {
        }

        /// <summary>
        /// Check whether it is a new or edit and supply to different ways of loading
        /// </summary>
        private void LoadGrid()
        {
            // The comparison is case-sensitive: only "Edit" reloads the grid.
            if (mEditMode == "Edit")
            {
                // Reloads the detail and fund tables in Trx_DBLayer's dataset and rebuilds the
                // DonFund relation.
                LoadGridEdit();
            }
            else
            {
                LoadGridNew();
            }
        }

        /// <summary>
        /// Display all cheque image from attachment table
        /// </summary>
        private void LoadAttachments()
        {
        }
        #endregion

        #region Relation Control
        /// <summary>
        /// Links each DonMasterDetails row to its DonMasterFund rows by Donor_MemberID. Both tables
        /// must already be loaded into Trx_DBLayer's dataset with that column, or the column
        /// lookups return null and Add throws.
        /// </summary>
        private void SetTableRelations()
        {
            if (!Trx_DBLayer.DBDataset.Relations.Contains("DonFund"))
            {
                DataColumn[] parentColumn = new DataColumn[1];
                parentColumn[0] = Trx_DBLayer.DBDataset.Tables["DonMasterDetails"].Columns["Donor_MemberID"];
                DataColumn[] childColumn = new DataColumn[1];
                childColumn[0] = Trx_DBLayer.DBDataset.Tables["DonMasterFund"].Columns["Donor_MemberID"];

                // createConstraints is false, so fund rows whose donor has no detail row are
                // allowed and the relation only links them for display.
                Trx_DBLayer.DBDataset.Relations.Add("DonFund", parentColumn, childColumn, false);

            }
        }
        #endregion

        #region Main button with main function
        /// <summary>
        /// Save order matters: DBChecking writes the fund, master-fund and detail rows first, then
        /// the grid rows are saved, and only then are the master and batch totals recomputed,
        /// because those totals are summed from the rows already written.
        /// </summary>
        private void SaveButtonPop_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // True when any MemberFund row is ticked, meaning a fund was picked from the grid to
            // edit. In that case no replace prompt is shown.
            bool hasFundCode = false;
            // LoadGrid only reloads the grid tables when mEditMode is exactly "Edit", so this must
            // be set before LoadGrid runs below.
            mEditMode = "Edit";

            // An exception here, for example when the MemberFund table has not been built yet, is
            // swallowed and leaves hasFundCode false.
            try
            {
                // FillFundInfo sets SELECT to false on every MemberFund row, so the unboxing cast
                // below gets a bool; a DBNull value would throw and end up in the empty catch.
                DataRow[] dRow3 = DBDataSet.Tables["MemberFund"].Select();
                foreach (DataRow dRowMem in dRow3)
                {
                    if ((bool)dRowMem["SELECT"])
                    {
                        hasFundCode = true;
                    }
                }
            }
            catch (Exception)
            {
            }

            // CheckMandatory shows its own message for the first missing field, so a false result
            // needs nothing more here.
            if (CheckMandatory())
            {
                // The replace prompt appears only when a fund row already exists for this donor
                // and fund, the form is in NEW or NEW_FUND mode, and no grid row is ticked.
                // Answering No stops the save before anything is written.
                if (!FundCodeChecking())
                    if (EditMode == "NEW_FUND" || EditMode == "NEW")
                        if (!hasFundCode)
                         if (MessageBox.Show("Fund Code already exist. Do you want to replace with new Amount?", "Save Record",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No) return;

                try
                {
                    // Inserts or updates the fund, master-fund and detail rows for the donor and
                    // fund in the editors, and moves the collector's discrepancy by the amount or
                    // the change in amount.
                    if (!DBChecking())
                    {
                        MessageBox.Show("Error saving data!", "Error");
                        return;
                    }
                    // Takes effect only because mEditMode was set to "Edit" above.
                    LoadGrid();

                    //To save data from grid into database
                    if (!DonFundSave())
                    {
                        MessageBox.Show("Error saving data!", "Error");
                        return;
                    }

                    //To Check wheter data exist in DonMas Table
                    DonMasChecking();
                    //To Check wheter data exist in DonDtl Table
                    DonDtlChecking();

                    // A failed load ends the save silently: the rows written above stay, and
                    // neither the success message nor the reload follows.
                    if (!Donation_GetTableRecord.LoadBatchMas(BatchNo, BookHolderID, ref Trx_DBLayer))
                    {
                        return;
                    }

                    // No BatchMas row for this batch and book holder means this is the first save
                    // for the batch, so it is inserted; otherwise its totals are recomputed.
                    DataRow[] checkBatchRow = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.BatchMas].Select();

                    if (checkBatchRow.Length == 0)
                        InsertBatchMas();
                    else
                        UpdateBatchMas();

                    // Shown only after the batch row was inserted or updated, though the insert
                    // and update results are not checked.
                    MessageBox.Show("Data Succesfully Save!", "SAVE", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Leaves NEW or NEW_FUND mode, so a second save of the same fund goes through
                    // the update path without the replace prompt.
                    EditMode = "SAVE";
                    // Rebuilds MemberFund so the grid shows the donor's funds as just saved.
                    FillFundInfo();
                    // Calls LoadGridEdit directly so the reload does not depend on mEditMode.
                    LoadGridEdit();
                    loaddiscrepancyamt();
                    CalculateCurrentDiscrepancy();

                    //To clear amount and data col
                    txtAmt_Pop.EditValue = 0.00;
                }
                catch
                {
                    // Any exception from the steps above lands here. Writes finished before it
                    // stay in place, including any discrepancy change.
                    MessageBox.Show("There's an error while saving, please try again later!", "SAVE", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
        /// <summary>
        /// Starts a new donor entry: "NEW" makes InitControlPopUp clear the donor fields as well as
        /// the fund and amount.
        /// </summary>
        private void NewButtonPop_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Also switches on the replace prompt in Save when the chosen fund already exists for
            // the donor.
            EditMode = "NEW";
            lookUpFundCode.Properties.ReadOnly = false;
            lookUpFundCode.Enabled = true;
            InitControlPopUp(false);
        }

        #endregion

        /// <summary>
        /// Deletes the one fund ticked in the grid for the donor in the editors, then recomputes
        /// the fund, donor, master and batch totals.
        /// </summary>
        private void DeleteButtonPop_Click(object sender, EventArgs e)
        {
            // MemberFund exists only after FillFundInfo has run once, so the form has to have
            // shown a donor's funds first.
            if (!DBDataSet.Tables.Contains("MemberFund"))
            {
                MessageBox.Show("Please Select At least one record to delete");
                return;
            }

            // The filter becomes SELECT = 'True', which matches the rows ticked in the fund grid.
            DataRow[] dRow = DBDataSet.Tables["MemberFund"].Select("SELECT = '" + true + "'");
            if (dRow.Count() == 0)
            {
                MessageBox.Show("Please Select At least one record to delete");
                return;
            }
            // The wait cursor is set before the confirmation box appears.
            Cursor.Current = Cursors.WaitCursor;
            if (MessageBox.Show("Are you sure want to delete record?", "Delete Record",
               MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No) return;
           
            // The donor and fund come from the editors, which the checkbox handler filled from the
            // ticked row.
            if (!DeleteFund(lookMemID_Pop.EditValue.ToString().Trim(), lookUpFundCode.EditValue.ToString().Trim()))
                MessageBox.Show("Error while delete!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            else
            {
                MessageBox.Show("Data Succesfully Deleted!", "DELETE", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // The totals are recomputed whether or not the delete succeeded.
            UpdateDonMFund(lookUpFundCode.EditValue.ToString().Trim());
            // Recomputes the donor's detail total from the fund rows that remain.
            UpdateDonDtl(lookMemID_Pop.EditValue.ToString().Trim());
            // Recomputes the master total for the book, month and year, and then the batch row
            // takes that figure.
            UpdateDonMas();
            UpdateBatchMas();

            // Reloads nothing unless a save has already set mEditMode to "Edit".
            LoadGrid();
            // Rebuilds MemberFund, which clears every tick in the grid.
            FillFundInfo();
            loaddiscrepancyamt();
            CalculateCurrentDiscrepancy();
        }

        /// <summary>
        /// Closing raises FormClosing, which sets lClose.
        /// </summary>
        private void CloseButtonPop_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// set control to read only
        /// </summary>
        /// <param name="lTrue">true or false</param>
        private void InitControlPopUp(bool lTrue)
        {
            // One flag locks or unlocks all seven editors, and the Delete and Save buttons get the
            // opposite value.
            lookMemID_Pop.Properties.ReadOnly = lTrue;
            txtMemID_Pop.Properties.ReadOnly = lTrue;
            txtFundCode_Pop.Properties.ReadOnly = lTrue;
            txtAmt_Pop.Properties.ReadOnly = lTrue;
            txtColAmt_Pop.Properties.ReadOnly = lTrue;
            txtDateCol_Pop.Properties.ReadOnly = lTrue;
            lookUpFundCode.Properties.ReadOnly = lTrue;

            DeleteButPop.Enabled = !lTrue;
            SaveButPop.Enabled = !lTrue;

            // Keeps the current donor and clears only the fund and amount, so another fund can be
            // added for the same donor.
            if (EditMode == "NEW_FUND")
            {
                txtFundCode_Pop.EditValue = null;
                txtAmt_Pop.EditValue = 0.00;
                txtColAmt_Pop.EditValue = null;
                lookUpFundCode.EditValue = null;
            }

            // Clears the donor as well. Setting the donor lookup to null raises its change
            // handler, which rebuilds MemberFund for an empty donor.
            if (EditMode == "NEW")
            {
                lookMemID_Pop.Text = "";
                lookMemID_Pop.EditValue = null;
                txtName_Pop.Text = "";
                txtCName_Pop.Text = "";
                txtFundCode_Pop.EditValue = null;
                txtAmt_Pop.EditValue = 0.00;
                txtColAmt_Pop.EditValue = null;
                lookUpFundCode.EditValue = null;
            }
        }

        /// <summary>
        /// Fills the name fields from MemberPersonal, rebuilds the donor's fund list, and then
        /// narrows the fund lookup for this donor.
        /// </summary>
        private void lookMemID_Pop_EditValueChanged(object sender, EventArgs e)
        {
            // Runs before the direct load below; its result is not used in this handler.
            LoadMemberPersonalLook();

            // Any exception while loading the member is swallowed, so the name fields keep their
            // old text.
            try
            {
                if (lookMemID_Pop.EditValue != null)
                {
                    // Reads the lookup's key value, which is used as the member ID for the
                    // personal-record load.
                    string memberID = RA_InputEditor.Get_LookupValue(lookMemID_Pop);
                    if (!Donation_GetTableRecord.Load_MemberPersonal(memberID.ToString().Trim(), "", ref Trx_DBLayer))
                    {
                        return;
                    }
                    DataRow[] dRow = Trx_DBLayer.DBDataset.Tables["MemberPersonal"].Select();
                    // Fills the name fields and the plain ID box only when a personal row was
                    // found.
                    if (dRow.Length > 0)
                    {
                        txtName_Pop.Text = RA_DBColumn<string>.FormatValue(dRow[0]["Name"], "");
                        txtCName_Pop.Text = RA_DBColumn<string>.FormatValue(dRow[0]["ChineseName"], "");
                        txtMemID_Pop.Text = RA_DBColumn<string>.FormatValue(dRow[0]["MemberID"], "");
                    }
                }
            }
            catch (Exception)
            {
            }

            // Rebuilds the fund grid for the newly chosen donor before the fund lookup is
            // narrowed.
            FillFundInfo();
            if (lookMemID_Pop.EditValue != null && lookMemID_Pop.EditValue != "")
            {
                // Uses the first MemberPersonal row; an empty result after a failed load throws
                // here.
                DataRow[] dRow = Trx_DBLayer.DBDataset.Tables["MemberPersonal"].Select();
                // Passes the first personal row, so the fund filter depends on that member's ID
                // and name.
                ControlLookupFundCode(dRow[0]);
            }
        }
        /// <summary>
        /// Copies the lookup's shown text into txtFundCode_Pop, which sits at the same place on the
        /// form as the lookup.
        /// </summary>
        private void lookUpFundCode_EditValueChanged(object sender, EventArgs e)
        {
            txtFundCode_Pop.Text = lookUpFundCode.Text.Trim();
        }
        /// <summary>
        /// Inserts a DonFund row for the donor and fund in the editors, using the batch context
        /// fields, and then deducts the full amount from the book holder's discrepancy. Returns
        /// false only when an exception is caught.
        /// </summary>
        private bool InsertFund()
        {
            // Holds true until SaveRecord_DBAdapter returns or an exception is caught.
            bool lsave = true;
            try
            {
                _infoDonFund = DonFund_DBClass.Init_FieldName();

                // Convert.ToInt32 and Convert.ToInt16 below throw on non-numeric BatchNo or
                // Month_ID; the catch turns that into a false result.
                _infoDonFund.Batch_No = Convert.ToInt32(BatchNo);
                _infoDonFund.Branch_ID = BranchID;
                // Donor and fund both come from the lookups' key values, not from the text boxes.
                _infoDonFund.Donor_MemberID = RA_InputEditor.Get_LookupValue(lookMemID_Pop);
                _infoDonFund.BookHolder_MemberID = BookHolderID;
                _infoDonFund.Fund_Code = RA_InputEditor.Get_LookupValue(lookUpFundCode);
                // GetFundDescr and GetFundTax read the FundCode table in Trx_DBLayer's dataset; a
                // fund missing from it throws, and the catch below returns false.
                _infoDonFund.Fund_Desc = GetFundDescr();
                _infoDonFund.Amount = RA_InputEditor.Get_NumericValue(txtAmt_Pop);
                _infoDonFund.Tax = GetFundTax();
                _infoDonFund.Remark = "";
                _infoDonFund.FromWeb = false;
                _infoDonFund.LastUpdate = DateTime.Now;
                _infoDonFund.Month_ID = Convert.ToInt16(Month_ID);
                _infoDonFund.Year_ID = Year_ID;

                // Save_Key is one shared instance, reused by every insert and update; each caller
                // sets the fields it needs before Set_TableKey.
                Save_Key.CodeID = _infoDonFund.Fund_Code.ToString().Trim();
                Save_Key.Job_No = _infoDonFund.ID.ToString().Trim();
                Save_Key.EntryMode = "NEW";
                Save_Key = DonFund_DBClass.Set_TableKey(Save_Key);

                // The discrepancy deduction on the next line runs whatever this save returned.
                lsave = DonFund_DBClass.SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer,_infoDonFund);
                deductdiscrepancy(RA_InputEditor.Get_NumericValue(txtAmt_Pop));
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                lsave = false;
            }
            return lsave;

        }
        /// <summary>
        /// Reloads the stored DonFund rows for the donor and fund, moves the discrepancy by the
        /// change in amount, and writes the new amount. Returns false on a failed load or an
        /// exception, and true otherwise, even when no row was found.
        /// </summary>
        private bool UpdateFund()
        {
            bool lupdate = false;
            try
            {
                string batchhid = BookHolderID;
                string batchno = BatchNo;
                string donid = RA_InputEditor.Get_LookupValue(lookMemID_Pop);
                string fcode = RA_InputEditor.Get_LookupValue(lookUpFundCode);

                // A failed load returns false without a message.
                if (!Donation_GetTableRecord.Load_DonFund(batchno, batchhid, fcode.ToString().Trim(),
                    donid.ToString().Trim(), ref Trx_DBLayer))
                {
                    return lupdate;
                }

                DataRow[] dRow = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonFund].Select();

                if (dRow.Length > 0)
                {
                    // Each matched row is adjusted and saved on its own; with more than one row,
                    // the difference is applied to the discrepancy once per row.
                    foreach (DataRow dtRow in dRow)
                    {
                        // The discrepancy moves by the difference only. Example: old 100.00 and
                        // new 150.00 deducts 50.00; new 80.00 adds back 20.00; an equal amount
                        // changes nothing.
                        decimal oldAmt = RA_DBColumn<decimal>.FormatValue(dtRow["Amount"], "");
                        decimal newAmt = RA_InputEditor.Get_NumericValue(txtAmt_Pop);
                        if (newAmt > oldAmt)
                        {
                            decimal deductamt = newAmt - oldAmt;
                            deductdiscrepancy(deductamt);
                        }
                        else
                            if(newAmt<oldAmt)
                            {
                                decimal addamt = oldAmt - newAmt;
                                adddiscrepancy(addamt);
                            }

                        // Starts from the stored row's values, so only Amount, Remark and
                        // LastUpdate change.
                        _infoDonFund = DonFund_DBClass.Update_FieldName(dtRow);

                        _infoDonFund.Amount = RA_InputEditor.Get_NumericValue(txtAmt_Pop);
                        _infoDonFund.Remark = "";
                        _infoDonFund.LastUpdate = DateTime.Now;

                        Save_Key.CodeID = _infoDonFund.Fund_Code.ToString().Trim();
                        Save_Key.Job_No = _infoDonFund.ID.ToString().Trim();
                        Save_Key.EntryMode = "EDIT";
                        Save_Key = DonFund_DBClass.Set_TableKey(Save_Key);
                        // The save result is not checked; only an exception turns the method's
                        // result into false.
                        DonFund_DBClass.SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoDonFund);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return lupdate = false;
            }
            return lupdate = true;
        }
        /// <summary>
        /// Deletes the stored DonFund row for the given donor and fund, gives its amount back to
        /// the discrepancy, and then calls UpdateDonSaveTemplate. Exceptions from the loads and the
        /// adapter delete are not caught here and reach the caller.
        /// </summary>
        private bool DeleteFund(string DonorID,string Fund_Code)
        {
            bool ldelete = false;
            
            string batchno = BatchNo;
            string batchhid = BookHolderID;

            // A failed load returns false before any delete or discrepancy change.
            if (!Donation_GetTableRecord.Load_DonFund(batchno, batchhid, Fund_Code, DonorID, ref Trx_DBLayer))
                return ldelete;

            // Only the first matched row is deleted, even if the load returned more.
            DataRow[] dRow = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonFund].Select();

            if (dRow.Length > 0)
            {
                // The amount has to be read before Delete, because reading a field of a deleted
                // DataRow throws.
                decimal fundamount = RA_DBColumn<decimal>.FormatValue(dRow[0]["Amount"], "");
                // Delete only marks the row; the adapter call below sends the delete to the
                // database.
                dRow[0].Delete();

                if (!DonFund_DBClass.DeleteRecord_DBAdapter(SolvoLia_TableInfo.TableName.DonFund, ref Trx_DBLayer))
                    return ldelete;

                // The amount goes back to the discrepancy only after the adapter delete has
                // succeeded.
                adddiscrepancy(fundamount);
            }

            // Runs even when no DonFund row was found, so a delete can succeed with nothing
            // removed.
            try
            {
                if (!Donation_GetTableRecord.UpdateDonSaveTemplate(batchhid, Fund_Code, DonorID, ref Trx_DBLayer))
                {
                    return ldelete;
                }
                // Success means only that UpdateDonSaveTemplate returned true.
                ldelete = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return ldelete;


        }
        /// <summary>
        /// Inserts the master-fund row for this fund in the batch, using the editor amount as
        /// Fund_Amt. Later saves recompute that total through UpdateDonMFund.
        /// </summary>
        private bool InsertMFund()
        {

            bool lsave = true;
            try
            {
                _infoDonMFund = DonMFund_DBClass.Init_FieldName();

                _infoDonMFund.Batch_No = Convert.ToInt32(BatchNo);
                _infoDonMFund.Branch_ID = BranchID;
                _infoDonMFund.BookHolder_MemberID = BookHolderID;
                _infoDonMFund.Book_No = BookNo;
                _infoDonMFund.Year_ID = Year_ID;
                _infoDonMFund.Fund_Code = RA_InputEditor.Get_LookupValue(lookUpFundCode);
                _infoDonMFund.Fund_Desc = GetFundDescr();
                _infoDonMFund.Fund_Amt = RA_InputEditor.Get_NumericValue(txtAmt_Pop);
                _infoDonMFund.Month_Remark = "";
                _infoDonMFund.Tax = GetFundTax();
                _infoDonMFund.FromWeb = false;
                _infoDonMFund.LastUpdate = DateTime.Now;
                _infoDonMFund.Month_ID = Convert.ToInt16(Month_ID);

                Save_Key.Job_No = _infoDonFund.ID.ToString().Trim();
                Save_Key.EntryMode = "NEW";
                Save_Key = DonMFund_DBClass.Set_TableKey(Save_Key);

                // Returns the adapter result, or false after a caught exception.
                lsave = DonMFund_DBClass.SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoDonMFund);
            }
            catch (Exception ex)
            {                
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                lsave = false;
            }
            return lsave;
        }
        /// <summary>
        /// Recomputes Fund_Amt on each stored master-fund row of this fund as the batch-wide total.
        /// Returns false only after an exception.
        /// </summary>
        private bool UpdateDonMFund(string Fund_Code)
        {
            bool lsave = true;
            try
            {
                string batchno = BatchNo;
                string batchhid = BookHolderID;

                // A failed load returns true, the same as a successful save.
                if (!Donation_GetTableRecord.Load_DonMFund(batchno, batchhid, Fund_Code, ref Trx_DBLayer))
                {
                    return lsave;
                }

                DataRow[] dRow = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonMFund].Select();

                if (dRow.Length > 0)
                {
                    foreach (DataRow dtRow in dRow)
                    {
                        _infoDonMFund = DonMFund_DBClass.Init_FieldName();

                        _infoDonMFund = DonMFund_DBClass.Update_FieldName(dtRow);
                        // Fund_Amt is the batch-wide total for this fund, not the amount in the
                        // editor.
                        _infoDonMFund.Fund_Amt = CalcDonMFund_Amt(Fund_Code);
                        _infoDonMFund.Month_Remark = "";
                        _infoDonMFund.LastUpdate = DateTime.Now;

                        Save_Key.Job_No = _infoDonMFund.ID.ToString().Trim();
                        Save_Key.EntryMode = "EDIT";
                        Save_Key = DonMFund_DBClass.Set_TableKey(Save_Key);

                        // With several rows, only the last save result is kept.
                        lsave = DonMFund_DBClass.SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoDonMFund);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                lsave = false;
            }
            return lsave;
        }

        /// <summary>
        /// Inserts the donor's detail row for the batch with the editor amount. Remark records the
        /// fund as the code, a dash and the description.
        /// </summary>
        private bool InsertDonDtl(string DonorID)
        {
            bool lsave = true;
            try
            {
                _infoDonDtl = DonDtl_DBClass.Init_FieldName();

                _infoDonDtl.Batch_No = Convert.ToInt32(BatchNo);
                _infoDonDtl.Branch_ID = BranchID;
                _infoDonDtl.Donor_MemberID = RA_InputEditor.Get_LookupValue(lookMemID_Pop);
                _infoDonDtl.BookHolder_MemberID = BookHolderID;
                // Example: fund F01 described as General gives the remark "F01 - General".
                _infoDonDtl.Remark = RA_InputEditor.Get_LookupValue(lookUpFundCode).Trim() + " - " + GetFundDescr();
                _infoDonDtl.Name = RA_InputEditor.Get_StringValue(txtName_Pop);
                _infoDonDtl.ChineseName = RA_InputEditor.Get_StringValue(txtCName_Pop);
                _infoDonDtl.Amount = RA_InputEditor.Get_NumericValue(txtAmt_Pop);
                _infoDonDtl.BookHolder_MemberID = BookHolderID;
                _infoDonDtl.FromWeb = false;
                _infoDonDtl.LastUpdate = DateTime.Now;
                _infoDonDtl.Month_ID = Convert.ToInt16(Month_ID);
                _infoDonDtl.Year_ID = Year_ID;

                Save_Key.Job_No = _infoDonDtl.ID.ToString().Trim();
                Save_Key.EntryMode = "NEW";
                Save_Key = DonDtl_DBClass.Set_TableKey(Save_Key);

                lsave = DonDtl_DBClass.SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoDonDtl);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                lsave = false;
            }
            return lsave;

        }
        /// <summary>
        /// Recomputes Amount on the donor's stored detail rows as the donor's total for the batch.
        /// Returns true when the load fails or no row exists.
        /// </summary>
        private bool UpdateDonDtl(string DonorID)
        {
            bool lsave = true;
            try
            {
                string batchno = BatchNo;
                string batchhid = BookHolderID;

                // A failed load returns true, the same as a successful save.
                if (!Donation_GetTableRecord.Load_DonDtl(batchno, batchhid, DonorID, ref Trx_DBLayer))
                {
                    return lsave;
                }

                DataRow[] dRow = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonDtl].Select();

                if (dRow.Length > 0)
                {
                    foreach (DataRow dtRow in dRow)
                    {
                        _infoDonDtl = DonDtl_DBClass.Init_FieldName();

                        _infoDonDtl = DonDtl_DBClass.Update_FieldName(dtRow);
                        // Amount is the donor's total across all funds in the batch.
                        _infoDonDtl.Amount = CalcDonDtl_Amt(DonorID);
                        _infoDonDtl.LastUpdate = DateTime.Now;

                        Save_Key.Job_No = _infoDonDtl.ID.ToString().Trim();
                        Save_Key.EntryMode = "EDIT";
                        Save_Key = DonDtl_DBClass.Set_TableKey(Save_Key);

                        lsave = DonDtl_DBClass.SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoDonDtl);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                lsave = false;
            }
            return lsave;
        }
        /// <summary>
        /// Inserts the DonMas row for this batch and book holder, with both amounts set from
        /// CalcTotlBatchAmt and dates set to now. Returns false after a caught exception, including
        /// a non-numeric Year_ID.
        /// </summary>
        public bool InsertDonMas()
        {
            bool lsave = true;
            try
            {
                _infoDonMas = DonMas_DBClass.Init_FieldName();

                _infoDonMas.Batch_No = Convert.ToInt32(BatchNo);
                _infoDonMas.Branch_ID = BranchID;
                // GroupNo is used only here.
                _infoDonMas.Group_No = GroupNo;
                _infoDonMas.Book_No = BookNo;
                _infoDonMas.BookHolder_MemberID = BookHolderID;
                // Book_Owner and OwnerName both take the book holder ID, not a name.
                _infoDonMas.Book_Owner = BookHolderID;
                _infoDonMas.OwnerName = BookHolderID;
                _infoDonMas.Donation_Date = DateTime.Now;
                _infoDonMas.Batch_Date = DateTime.Now;
                _infoDonMas.Month_ID = Convert.ToInt16(Month_ID);
                _infoDonMas.Year_ID = Convert.ToInt16(Year_ID);
                // CalcTotlBatchAmt runs its query again for each of the two fields; both read the
                // same table at the same moment.
                _infoDonMas.Amount = CalcTotlBatchAmt();
                _infoDonMas.Batch_Amt = CalcTotlBatchAmt();
                _infoDonMas.FromWeb = false;
                _infoDonMas.Last_Update = DateTime.Now;
                // New master rows start with status "S" and a submitted time of now.
                _infoDonMas.Status = "S";
                _infoDonMas.SubmittedDate = DateTime.Now;

                Save_Key.CodeID = _infoDonMas.BookHolder_MemberID.ToString().Trim();
                Save_Key.Job_No = _infoDonMas.ID.ToString().Trim();
                Save_Key.EntryMode = "NEW";
                Save_Key = DonMas_DBClass.Set_TableKey(Save_Key);

                // The shared Save_Key carries the CodeID set just above into Set_TableKey.
                lsave = DonMas_DBClass.SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoDonMas);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                lsave = false;
            }
            return lsave;
        }
        /// <summary>
        /// Recomputes Amount and Batch_Amt on the stored DonMas rows for this book, month and year
        /// from CalcDonMas_Amt. A failed load returns true with nothing written.
        /// </summary>
        private bool UpdateDonMas()
        {
            bool lsave = true;
            try
            {
                string batchno = BatchNo;
                string batchhid = BookHolderID;
                // The filter is appended after the batch and book holder conditions, so it starts
                // with AND; the values are escaped because they sit inside quoted literals.
                string whereString = " AND Book_No = '" + EscapeSqlText(BookNo) + "' AND Month_ID = '" + EscapeSqlText(Month_ID) + "' AND Year_ID = '" + EscapeSqlText(Year_ID) + "' ";

                // The extra filter narrows the load to one book, month and year within the batch.
                if (!Donation_GetTableRecord.Load_DonMas(batchno, batchhid, whereString, ref Trx_DBLayer))
                {
                    return lsave;
                }

                DataRow[] dRow = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonMas].Select();

                if (dRow.Length > 0)
                {
                    foreach (DataRow dtRow in dRow)
                    {
                        _infoDonMas = DonMas_DBClass.Init_FieldName();

                        _infoDonMas = DonMas_DBClass.Update_FieldName(dtRow);
                        // Amount and Batch_Amt are kept equal on the master row.
                        _infoDonMas.Amount = CalcDonMas_Amt();
                        _infoDonMas.Batch_Amt = _infoDonMas.Amount;
                        _infoDonMas.Last_Update = DateTime.Now;

                        Save_Key.CodeID = _infoDonMas.BookHolder_MemberID.ToString().Trim();
                        Save_Key.Job_No = _infoDonMas.ID.ToString().Trim();
                        Save_Key.EntryMode = "EDIT";
                        Save_Key = DonMas_DBClass.Set_TableKey(Save_Key);

                        lsave = DonMas_DBClass.SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoDonMas);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                lsave = false;
            }
            return lsave;
        }
        /// <summary>
        /// Inserts the BatchMas row for the batch, copying the owner names from the caller's Name
        /// and CName fields and setting both amounts from CalcTotlBatchAmt.
        /// </summary>
        public bool InsertBatchMas()
        {
            bool lsave = true;
            try
            {
                _infoBatchMas = BatchMas_DBClass.Init_FieldName();

                _infoBatchMas.Batch_No = Convert.ToInt32(BatchNo);
                _infoBatchMas.Branch_ID = BranchID;
                _infoBatchMas.Book_No = BookNo;
                _infoBatchMas.Book_Owner = BookHolderID;
                // Name holds "DonationEntries_PopUp" from InitializeComponent unless the caller
                // overwrote it.
                _infoBatchMas.OwnerName = Name;
                _infoBatchMas.OwnerCName = CName;
                _infoBatchMas.Donation_Date = DateTime.Now;
                _infoBatchMas.Batch_Date = DateTime.Now;
                _infoBatchMas.Month_ID = Convert.ToInt16(Month_ID);
                _infoBatchMas.Year_ID = Year_ID;
                // Amount and Batch_Amt each run their own sum query over the same stored
                // master-fund amounts.
                _infoBatchMas.Amount = CalcTotlBatchAmt();
                _infoBatchMas.Batch_Amt = CalcTotlBatchAmt();
                _infoBatchMas.Last_Update = DateTime.Now;

                Save_Key.Job_No = _infoBatchMas.ID.ToString().Trim();
                Save_Key.EntryMode = "NEW";
                Save_Key = BatchMas_DBClass.Set_TableKey(Save_Key);

                lsave = BatchMas_DBClass.SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoBatchMas);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                lsave = false;
            }
            return lsave;
        }

        /// <summary>
        /// Update Batchmas Table
        /// </summary>
        /// <returns>true or false</returns>
        private bool UpdateBatchMas()
        {
            bool lsave = true;
            try
            {
                string batchno = BatchNo;
                string batchhid = BookHolderID;

                // Unlike the load in Save, this one also passes BookNo to narrow the batch row.
                if (!Donation_GetTableRecord.LoadBatchMas(batchno, batchhid, BookNo, ref Trx_DBLayer))
                {
                    return lsave;
                }

                DataRow[] dRow = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.BatchMas].Select();

                if (dRow.Length > 0)
                {
                    foreach (DataRow dtRow in dRow)
                    {
                        _infoBatchMas = BatchMas_DBClass.Init_FieldName();

                        _infoBatchMas = BatchMas_DBClass.Update_FieldName(dtRow);
                        // The batch totals reuse the DonMas figure, so Amount and Batch_Amt always
                        // end up equal.
                        _infoBatchMas.Batch_Amt = CalcDonMas_Amt();
                        _infoBatchMas.Amount = _infoBatchMas.Batch_Amt;
                        _infoBatchMas.Last_Update = DateTime.Now;

                        Save_Key.Job_No = _infoBatchMas.ID.ToString().Trim();
                        Save_Key.EntryMode = "EDIT";
                        Save_Key = BatchMas_DBClass.Set_TableKey(Save_Key);

                        lsave = BatchMas_DBClass.SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoBatchMas);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                lsave = false;
            }
            return lsave;
        }
        /// <summary>
        /// Assumes the selected code exists in the loaded FundCode table; no match throws on
        /// dRow[0]. The same applies to GetFundTax.
        /// </summary>
        private string GetFundDescr()
        {
            // Assumes the selected code holds no single quote, since it is put into the filter's
            // quoted literal as it stands.
            DataRow[] dRow = Trx_DBLayer.DBDataset.Tables["FundCode"].Select("CODE = '" + lookUpFundCode.EditValue.ToString().Trim() + "'");
            return dRow[0]["DESCRIPTION"].ToString();
        }
        private string GetFundTax()
        {
            DataRow[] dRow = Trx_DBLayer.DBDataset.Tables["FundCode"].Select("CODE = '" + lookUpFundCode.EditValue.ToString().Trim() + "'");
            // Returns the stored exemption value as text, in whatever form the column holds it.
            return dRow[0]["IS_TAXEXEMPTION"].ToString();
        }

        /// <summary>
        /// Escape single quotes of a value placed inside a quoted SQL literal
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // Doubles each single quote, so a value such as O'Neil becomes O''Neil; null is
            // returned unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Calculate fund amount from table masterfunds
        /// </summary>
        /// <returns>amount</returns>
        private decimal CalcTotlFundAmt()
        {
            // Sums only the rows for this batch, this donor and this book holder.
            decimal amt = 0;
            if (DBDataSetGrid.Tables["DonMasterFund"].Rows.Count >= 1)
            {
                DataRow[] dRow = DBDataSetGrid.Tables["DonMasterFund"].Select("Batch_No = '" + BatchNo + "' " +
                    " and Donor_MemberID = '" + lookMemID_Pop.EditValue.ToString().Trim() + "' and BookHolder_MemberID = '" + BookHolderID + "'");
                for (int i = 0; i < dRow.Length; i++)// calculate amount per donor
                {
                    amt = amt + Convert.ToDecimal(dRow[i]["Amount"]);
                }
            }
            return amt;
        }
        /// <summary>
        /// Sums the Amount column of the DonMFund_Amt table that the library call fills for this
        /// batch and book holder. Example: rows of 100.00 and 50.50 give 150.50. A failed load
        /// returns 0.
        /// </summary>
        private decimal CalcTotlBatchAmt()
        {
            decimal amt = 0;
            string batchno = BatchNo;
            string batchhid = BookHolderID;
            if (!Donation_GetTableRecord.CalcTotlBatchAmt(batchno, batchhid, ref Trx_DBLayer))
            {
                return amt;
            }


            // The table name is the one CalcDonMFund_Amt also reads, so each call overwrites what
            // the other loaded.
            DataRow[] dRow = Trx_DBLayer.DBDataset.Tables["DonMFund_Amt"].Select();

            foreach (DataRow dtRow in dRow)
            {
                amt += RA_DBColumn<decimal>.FormatValue(dtRow["Amount"], "");
            }

            return amt;
        }

        /// <summary>
        /// Calculate fund amount from table DonMFund
        /// </summary>
        /// <param name="Fund_Code"></param>
        /// <returns></returns>
        private decimal CalcDonMFund_Amt(string Fund_Code)
        {
            // Same sum as CalcTotlBatchAmt but limited to one fund code, giving that fund's total
            // for the batch; a failed load returns 0.
            decimal amt = 0;
            string batchno = BatchNo;
            string batchhid = BookHolderID;
            if (!Donation_GetTableRecord.CalcDonMFund_Amt(batchno, batchhid, Fund_Code, ref Trx_DBLayer))
            {
                return amt;
            }

            DataRow[] dRow = Trx_DBLayer.DBDataset.Tables["DonMFund_Amt"].Select();

            foreach (DataRow dtRow in dRow)
            {
                amt += RA_DBColumn<decimal>.FormatValue(dtRow["Amount"], "");
            }

            return amt;
        }

        /// <summary>
        /// Calculate fund amount from table Donationdetail
        /// </summary>
        /// <param name="DonorID"></param>
        /// <returns></returns>
        private decimal CalcDonDtl_Amt(string DonorID)
        {
            // Sums the donor's stored amounts for the batch from DonDtl_Amt; a failed load returns
            // 0 and leaves txtColAmt_Pop unchanged.
            decimal amt = 0;
            string batchno = BatchNo;
            string batchhid = BookHolderID;
            if (!Donation_GetTableRecord.CalcDonDtl_Amt(batchno, batchhid, DonorID, ref Trx_DBLayer))
            {
                return amt;
            }

            DataRow[] dRow = Trx_DBLayer.DBDataset.Tables["DonDtl_Amt"].Select();

            foreach (DataRow dtRow in dRow)
            {
                amt += RA_DBColumn<decimal>.FormatValue(dtRow["Amount"], "");
            }
            // Also shows the total in txtColAmt_Pop, which the designer hides.
            txtColAmt_Pop.Text = amt.ToString();
            return amt;
        }

        /// <summary>
        /// Calculate fund amount from table DonMas
        /// </summary>
        /// <returns></returns>
        private decimal CalcDonMas_Amt()
        {
            // Sums DonMas_Amt for this batch, holder, month and year, and then lets the
            // CompareAmount figure replace that sum when the two differ.
            decimal amt = 0;
            string batchno = BatchNo;
            string batchhid = BookHolderID;
            if (!Donation_GetTableRecord.CalcDonMas_Amt(batchno, batchhid, Month_ID, Year_ID, ref Trx_DBLayer))
            {
                return amt;
            }

            DataRow[] dRow = Trx_DBLayer.DBDataset.Tables["DonMas_Amt"].Select();

            foreach (DataRow dtRow in dRow)
            {
                amt += RA_DBColumn<decimal>.FormatValue(dtRow["Amount"], "");
            }

            //check with compare amount table
            if (!Donation_GetTableRecord.Compare_Amount(batchno, batchhid, Month_ID, Year_ID, ref Trx_DBLayer))
            {
                // When the compare load fails, the plain sum is returned.
                return amt;
            }

            // Assumes Compare_Amount returned at least one row; an empty result throws here.
            DataRow[] dR = Trx_DBLayer.DBDataset.Tables["CompareAmount"].Select();

            // Example: a sum of 300.00 against a compare amount of 280.00 returns 280.00.
            if (RA_DBColumn<decimal>.FormatValue(dR[0]["Amount"],0) != amt)
            {
                amt = RA_DBColumn<decimal>.FormatValue(dR[0]["Amount"], 0);
            }

            return amt;
        }
        private void MemberGroup_SaveTemp(string mID)
        {
        }

        /// <summary>
        /// Builds a single-row table from the editor values. Batch_No is assigned as a string and
        /// converted to Int32 by the column, so BatchNo must be numeric; Amount is kept as text.
        /// </summary>
        private void construct_SaveTemplate(ref DataTable dt)
        {
            dt.Columns.Add("BookHolder_MemberID", typeof(string));
            dt.Columns.Add("Donor_MemberID", typeof(string));
            dt.Columns.Add("Batch_No", typeof(Int32));
            dt.Columns.Add("Fund_Code", typeof(string));
            dt.Columns.Add("Fund_Desc", typeof(string));
            dt.Columns.Add("Month_ID", typeof(Int16));
            dt.Columns.Add("Year_ID", typeof(Int32));
            dt.Columns.Add("Tax", typeof(string));
            dt.Columns.Add("Amount", typeof(string));

            DataRow dRow = dt.NewRow();

            dRow["BookHolder_MemberID"] = BookHolderID;
            dRow["Donor_MemberID"] = RA_InputEditor.Get_StringValue(txtMemID_Pop);
            // Assigning a string to the Int32 column makes the column convert it.
            dRow["Batch_No"] = BatchNo;
            dRow["Fund_Code"] = RA_InputEditor.Get_LookupValue(lookUpFundCode);
            dRow["Fund_Desc"] = GetFundDescr();
            dRow["Month_ID"] = Convert.ToInt16(Month_ID);
            // The Int32 column converts the text year; a non-numeric Year_ID throws.
            dRow["Year_ID"] = Year_ID;
            dRow["Tax"] = GetFundTax();
            // Taken as the editor's text, so the stored form follows the editor's formatting.
            dRow["Amount"] = RA_InputEditor.Get_StringValue(txtAmt_Pop);

            dt.Rows.Add(dRow);
        }

        private void loaddiscrepancyamt()
        {
        }

        private void ControlAttachments(DataTable dTable)
        {
            TableID bankTable;
            DataRow[] dRow = dTable.Select();
            for (int i = 0; i < dTable.Rows.Count; i++)
            {
                // FileAttach shows "View" only when the row has an attachment.
                if (dRow[i]["Attachments"].ToString().Trim() != "")
                    dRow[i]["FileAttach"] = "View";

                if (dRow[i]["Bank_ID"].ToString().Trim() != "")
                {
                    // Runs one database lookup for each row that has a bank ID.
                    bankTable = db.TableIDs.Where(bankname => bankname.CODE.Trim() == dRow[i]["Bank_ID"].ToString().Trim()).FirstOrDefault();
                    if (bankTable != null)
                    {
                        dRow[i]["Bank_Name"] = bankTable.DESCRIPTION.Trim();
                    }
                }
            }
        }

        /// <summary>
        /// Lowers the book holder's discrepancy balance by deductamt, creating the record if none
        /// exists. Example: with no record, a deduction of 50.00 stores -50.00; an existing balance
        /// of 20.00 becomes -30.00.
        /// </summary>
        public void deductdiscrepancy(decimal deductamt)
        {
            // Every failure, including an exception, ends with the same message; no fund write is
            // rolled back.
            try
            {
                string bookholdid = BookHolderID;
                // Branch_ID comes from the first Member_PersonalProfile row loaded here; it is
                // used only when a new discrepancy record is created.
                if (!Donation_GetTableRecord.LoadBranchID(bookholdid, ref Trx_DBLayer))
                {
                    return;
                }
                // Loads the book holder's discrepancy records; a failed load returns without a
                // message and without any change.
                if (!Donation_GetTableRecord.Load_DonDiscrepancy(bookholdid, ref Trx_DBLayer))
                {
                    return;
                }
                // dr[0] below throws when no profile row loaded, and the catch shows the failure
                // message.
                DataRow[] dr = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.Member_PersonalProfile].Select();
                DataRow[] dRow = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonDiscrepancy].Select();

                string branchid = RA_DBColumn<string>.FormatValue(dr[0]["Branch_ID"], "");

                _infoDiscp = Discp_DBClass.Init_FieldName();

                // No record yet: a new one is created with status "N" and the branch from the
                // profile.
                if (dRow.Length == 0)
                {
                    _infoDiscp.BookHolder_MemberID = BookHolderID;
                    _infoDiscp.Amount = -1 * deductamt;
                    _infoDiscp.Download_Status = "N";
                    _infoDiscp.Branch_ID = branchid;
                    Save_Key.EntryMode = "NEW";
                }
                else
                {
                    // Starts from the first stored record, so any later records for the book
                    // holder are left alone.
                    _infoDiscp = Discp_DBClass.Update_FieldName(dRow[0]);

                    _infoDiscp.Amount -= deductamt;
                    // A record still marked "N" keeps that status; any other status is marked "U"
                    // after the change.
                    if (_infoDiscp.Download_Status != "N")
                    {
                        _infoDiscp.Download_Status = "U";
                    }
                    else
                        _infoDiscp.Download_Status = "N";

                    Save_Key.EntryMode = "EDIT";
                }
                // CodeID is the book holder ID for both the new and the existing record.
                Save_Key.CodeID = _infoDiscp.BookHolder_MemberID.ToString().Trim();
                Save_Key.Job_No = _infoDiscp.ID.ToString().Trim();
                Save_Key = Discp_DBClass.Set_TableKey(Save_Key);

                // A failed save shows a message but does not undo the fund write that triggered
                // it.
                bool saveStatus = Discp_DBClass.SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoDiscp);
                if (!saveStatus)
                {
                    MessageBox.Show("Failed to update Discrepancy Data!", "Discrepancy", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Failed to update Discrepancy Data!", "Discrepancy", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Raises the discrepancy balance by addamt, the mirror of deductdiscrepancy. Example: an
        /// existing balance of -30.00 plus 50.00 becomes 20.00; with no record, 50.00 is stored.
        /// </summary>
        public void adddiscrepancy(decimal addamt)
        {
            // Same load, branch and status steps as deductdiscrepancy, with the sign reversed.
            try
            {
                string bookholdid = BookHolderID;
                if (!Donation_GetTableRecord.LoadBranchID(bookholdid, ref Trx_DBLayer))
                {
                    return;
                }
                if (!Donation_GetTableRecord.Load_DonDiscrepancy(bookholdid, ref Trx_DBLayer))
                {
                    return;
                }
                DataRow[] dr = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.Member_PersonalProfile].Select();
                DataRow[] dRow = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonDiscrepancy].Select();

                string branchid = RA_DBColumn<string>.FormatValue(dr[0]["Branch_ID"], "");

                _infoDiscp = Discp_DBClass.Init_FieldName();

                if (dRow.Length == 0)
                {
                    _infoDiscp.BookHolder_MemberID = BookHolderID;
                    // A new record starts with status "N", as in deductdiscrepancy.
                    _infoDiscp.Amount = addamt;
                    _infoDiscp.Download_Status = "N";
                    _infoDiscp.Branch_ID = branchid;
                    Save_Key.EntryMode = "NEW";
                }
                else
                {
                    _infoDiscp = Discp_DBClass.Update_FieldName(dRow[0]);

                    // The existing status rule matches deductdiscrepancy: "N" stays, anything else
                    // becomes "U".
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

                // The save result is not checked, and exceptions are swallowed, so a failure here
                // leaves no message.
                bool saveStatus = Discp_DBClass.SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoDiscp);
            }
            catch (Exception)
            {
            }
        }

        private void CalculateCurrentDiscrepancy()
        {
        }

        /// <summary>
        /// Fills the display column TAXEXE with "YES" or "NO" from IS_TAXEXEMPTION for every
        /// FundCode row; the column must already exist.
        /// </summary>
        private void ControlTaxExemption(DataTable dTable)
        {
            DataRow[] dRow1 = dTable.Select();
            for (int i = 0; i < dTable.Rows.Count; i++)
            {
                // bool.ToString gives "True" and "False", so the column must hold exactly those
                // strings; any other value leaves TAXEXE unset.
                if (dRow1[i]["IS_TAXEXEMPTION"].ToString() == true.ToString())
                    dRow1[i]["TAXEXE"] = "YES";

                if (dRow1[i]["IS_TAXEXEMPTION"].ToString() == false.ToString())
                    dRow1[i]["TAXEXE"] = "NO";
            }
        }
        /// <summary>
        /// Reloads the fund lookup with a filter that depends on the donor. A donor who is neither
        /// the book holder nor the joint account never sees volunteer funds. A donor with no name
        /// also never sees tax-exempt funds.
        /// </summary>
        private void ControlLookupFundCode(DataRow Donor)
        {
            // Unbinds and clears the lookup first so it rebinds with the columns of the new table.
            lookUpFundCode.Properties.DataSource = null;
            lookUpFundCode.Properties.Columns.Clear();

            // A failed load returns with the lookup left empty, since its source was already
            // cleared.
            if (!Donation_GetTableRecord.LoadBH_Info(mID.Trim(), ref Trx_DBLayer))
            { 
              return; 
            }
           
            string whereString;
            // Compared against the first Member row returned by LoadBH_Info, so that load must
            // return a row.
            if (RA_DBColumn<string>.FormatValue(Donor["MemberID"],"") != RA_DBColumn<string>.FormatValue(Trx_DBLayer.DBDataset.Tables["Member"].Rows[0]["MemberID"], "") && 
            RA_DBColumn<string>.FormatValue(Donor["MemberID"], "") != RA_DBColumn<string>.FormatValue(Trx_DBLayer.DBDataset.Tables["Member"].Rows[0]["joint_acct"], ""))
            {
                // FormatValue is given "" as default, so a null and an empty name take the same
                // path.
                if (RA_DBColumn<string>.FormatValue(Donor["Name"], "") == null || RA_DBColumn<string>.FormatValue(Donor["Name"], "") == "")
                {
                    // Not the holder or the joint account, and no name: volunteer funds and
                    // tax-exempt funds are both excluded.
                    whereString = " WHERE IS_VOLUNTEERFUND = 'false' AND IS_TAXEXEMPTION = 'false'";
                    if (!Donation_GetTableRecord.Load_FundCode(whereString, ref Trx_DBLayer))
                    {
                       return;
                    }
                }
                else
                {
                    // Not the holder or the joint account, with a name: only volunteer funds are
                    // excluded.
                    whereString = " WHERE IS_VOLUNTEERFUND = 'false' ";
                    if (!Donation_GetTableRecord.Load_FundCode(whereString, ref Trx_DBLayer))
                    {
                        return;
                    }
                }
            }
            else
            {
                if (RA_DBColumn<string>.FormatValue(Donor["Name"], "") == null || RA_DBColumn<string>.FormatValue(Donor["Name"], "") == "")
                {
                    // Book holder or joint account without a name: only tax-exempt funds are
                    // excluded.
                    whereString = " WHERE IS_TAXEXEMPTION = 'false'";
                    if (!Donation_GetTableRecord.Load_FundCode(whereString, ref Trx_DBLayer))
                    {
                        return;
                    }
                }
                else
                {
                    // Book holder or joint account with a name: no filter, so all fund codes are
                    // listed.
                    whereString = " ";
                    if (!Donation_GetTableRecord.Load_FundCode(whereString, ref Trx_DBLayer))
                    {
                        return;
                    }
                }
          }
            DataColumn dc;

            // Load_FundCode may return a table without TAXEXE, so the column is added before
            // ControlTaxExemption writes to it.
            if (!Trx_DBLayer.DBDataset.Tables["FundCode"].Columns.Contains("TAXEXE"))
            {
                dc = new DataColumn("TAXEXE", Type.GetType("System.String"));
                Trx_DBLayer.DBDataset.Tables["FundCode"].Columns.Add(dc);
            }

            ControlTaxExemption(Trx_DBLayer.DBDataset.Tables["FundCode"]);

            DataTable fundTable = Trx_DBLayer.DBDataset.Tables["FundCode"];
            // Binds the lookup to the refreshed FundCode table that GetFundDescr and GetFundTax
            // later read.
            SetLookupEditor.LookFundCode(lookUpFundCode, ref fundTable);
            // Typing in the lookup searches its first column.
            lookUpFundCode.Properties.AutoSearchColumnIndex = 0;
          }
        #region checking

        /// <summary>
        /// Checks in a fixed order, donor, then fund, then amount, and stops at the first failure.
        /// An amount of zero counts as missing.
        /// </summary>
        private bool CheckMandatory()
        {
            // Returns true only when donor, fund and a non-zero amount are all present.
            bool status = true;

            // Checks the lookup's Text, so a donor typed but not matched to a list item still
            // passes.
            if (lookMemID_Pop.Text == null || lookMemID_Pop.Text == "")
            {
                status = false;
                MessageBox.Show("Donor ID cannot empty", "Donor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return status;
            }
            // An EditValue set to an empty string is not null and passes this check.
            if (lookUpFundCode.EditValue == null)
            {
                status = false;
                MessageBox.Show("Fund Code cannot empty", "Fund Code", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return status;
            }

            // Convert.ToDecimal throws on text that is not a number; the amount editor's numeric
            // mask is what keeps that from happening.
            if (txtAmt_Pop.EditValue == "" || txtAmt_Pop.EditValue == null || Convert.ToDecimal(txtAmt_Pop.EditValue) == 0)
            {
                status = false;
                MessageBox.Show("Please key in new amount", "New Amount", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return status;
            }
            return status;
        }

        /// <summary>
        /// Check whether data exist in DonDtlTable,DonMasTABLE,DonFundTABLE,MonMFundTABLE
        /// and BatchMasTable
        /// </summary>
        /// <returns></returns>
        private bool DBChecking()
        {
            // Returns false if any of the three loads fails; writes already made before that point
            // stay in place.
            bool lsave = false;
            // Picks insert or update for each of the three tables in turn, by whether a row for
            // the same keys is stored.
            string batchhid = BookHolderID;
            string batchno = BatchNo;
            string donid = RA_InputEditor.Get_LookupValue(lookMemID_Pop);
            string fcode = RA_InputEditor.Get_LookupValue(lookUpFundCode);

            try
            {
                //check DONFUND TABLE
                if (!Donation_GetTableRecord.Load_DonFund(batchno, batchhid, fcode, donid, ref Trx_DBLayer))
                {
                    return lsave;
                }

                DataRow[] dRow = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonFund].Select();

                // No stored fund row means a new entry, which deducts the full amount from the
                // discrepancy; an existing row is updated by the difference.
                if (dRow.Length == 0)
                {
                    // Its result is not checked, so a failed insert still lets the steps below
                    // run.
                    InsertFund();
                    DataTable dtTaxFund = new DataTable();
                    // Throws on a non-numeric BatchNo or a fund missing from FundCode; the catch
                    // below then returns false after the fund row is already written.
                    construct_SaveTemplate(ref dtTaxFund);
                    DataRow[] m = dtTaxFund.Select();
                }
                else
                {
                    // Updates by the difference, and the discrepancy follows that difference.
                    UpdateFund();
                }
                //check DONMFUND TABLE
                if (!Donation_GetTableRecord.Load_DonMFund(batchno, batchhid, fcode.ToString().Trim(), ref Trx_DBLayer))
                {
                    // A failed master-fund load returns false with the fund row already saved.
                    return lsave;
                }

                DataRow[] dRow2 = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonMFund].Select();

                // The master-fund total for the fund is recomputed from the stored fund rows
                // rather than taken from the editor.
                if (dRow2.Length == 0)
                    InsertMFund();
                else
                    UpdateDonMFund(fcode.ToString().Trim());

                //check DONDTL TABLE
                if (!Donation_GetTableRecord.Load_DonDtl(batchno, batchhid, donid.ToString().Trim(), ref Trx_DBLayer))
                {
                    // A failed detail load returns false with the fund and master-fund rows
                    // already saved.
                    return lsave;
                }

                DataRow[] dRow1 = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonDtl].Select();

                // The detail amount is recomputed as the donor's total across all funds in the
                // batch.
                if (dRow1.Length == 0)
                {
                    InsertDonDtl(donid.ToString().Trim());
                }
                else
                    UpdateDonDtl(donid.ToString().Trim());
                // Reached only after all three loads succeed; the insert and update results do not
                // affect it.
                lsave = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return lsave;
        }
        /// <summary>
        /// Picks update or insert for the master row of this batch, book, month and year. The
        /// caller does not use its result.
        /// </summary>
        private bool DonMasChecking()
        {
            bool lsave = false;
            string batchno = BatchNo;
            string batchhid = BookHolderID;
            try
            {
                // Same filter as in UpdateDonMas, but Month_ID and Year_ID are trimmed first.
                string whereString = " AND Book_No = '" + EscapeSqlText(BookNo) + "' AND Month_ID = '" + EscapeSqlText(Month_ID.Trim()) + "' AND Year_ID = '" + EscapeSqlText(Year_ID.Trim()) + "' ";
                if (!Donation_GetTableRecord.Load_DonMas(batchno, batchhid, whereString, ref Trx_DBLayer))
                {
                    return lsave;
                }

                DataRow[] dRow = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonMas].Select();

                // An existing master row is recomputed; when none is found, a new one is inserted
                // with the batch total.
                if (dRow.Length > 0)
                    UpdateDonMas();
                else
                    InsertDonMas();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return lsave;

        }

        /// <summary>
        /// Save data from grid to DonDtl and DonFund Table
        /// </summary>
        /// <returns></returns>
        private bool DonFundSave()
        {
            // Inserts grid fund and detail rows that have no stored counterpart and a positive
            // amount, and deducts each new fund's amount from the discrepancy. A failed load stops
            // it with false, and otherwise it returns true.
            bool lresult = false;
            // Both row arrays come from DBDataSetGrid, not from Trx_DBLayer's dataset.
            DataRow[] dRow = DBDataSetGrid.Tables["DonMasterDetails"].Select();
            DataRow[] dRow1 = DBDataSetGrid.Tables["DonMasterFund"].Select();
            string batchhid = BookHolderID;
            string batchno = BatchNo;

            try
            {
                // Indexes into dRow1, which was captured above; the row count must not change
                // while the loop runs.
                for (int i = 0; i < DBDataSetGrid.Tables["DonMasterFund"].Rows.Count; i++)
                {
                    // Donor IDs are lowercased before lookup and insert, so the stored ID is the
                    // lowercase form of the grid value.
                    string donid = RA_DBColumn<string>.FormatValue(dRow1[i]["Donor_MemberID"], "").ToLower();
                    string fundcode = RA_DBColumn<string>.FormatValue(dRow1[i]["Fund_Code"], "");
                    if (!Donation_GetTableRecord.Load_DonFund(batchno, batchhid, fundcode, donid.ToLower(), ref Trx_DBLayer))
                    {
                        return lresult;
                    }

                    DataRow[] dRow2 = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonFund].Select();

                    // Grid rows that already have a stored fund row are skipped, so their amounts
                    // are never updated from the grid.
                    if (dRow2.Length == 0)
                    {
                        // A zero or negative grid amount is not stored.
                        if (RA_DBColumn<decimal>.FormatValue(dRow1[i]["Amount"], "") > 0)
                        {
                            _infoDonFund = DonFund_DBClass.Init_FieldName();

                            _infoDonFund.Batch_No = Convert.ToInt32(batchno);
                            _infoDonFund.Branch_ID = BranchID;
                            _infoDonFund.Donor_MemberID = donid.ToString();
                            _infoDonFund.BookHolder_MemberID = batchhid;
                            _infoDonFund.Fund_Code = fundcode.ToString();
                            _infoDonFund.Fund_Desc = RA_DBColumn<string>.FormatValue(dRow1[i]["Fund_Desc"], "");
                            _infoDonFund.Amount = RA_DBColumn<decimal>.FormatValue(dRow1[i]["Amount"], 0);
                            _infoDonFund.Tax = RA_DBColumn<string>.FormatValue(dRow1[i]["Tax"], "");
                            _infoDonFund.Remark = "";
                            _infoDonFund.FromWeb = false;
                            _infoDonFund.LastUpdate = DateTime.Now;
                            _infoDonFund.Month_ID = Convert.ToInt16(Month_ID);
                            _infoDonFund.Year_ID = Year_ID;

                            Save_Key.CodeID = _infoDonFund.Fund_Code.ToString().Trim();
                            Save_Key.Job_No = _infoDonFund.ID.ToString().Trim();
                            Save_Key.EntryMode = "NEW";
                            Save_Key = DonFund_DBClass.Set_TableKey(Save_Key);

                            // The save result is overwritten by later saves and by the final true,
                            // so a failed insert does not change what is returned.
                            lresult = DonFund_DBClass.SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoDonFund);
                            decimal deductamt = RA_DBColumn<decimal>.FormatValue(dRow1[i]["Amount"],"");
                            // Each newly inserted grid fund lowers the discrepancy by its amount,
                            // just as a fund typed into the editors does.
                            deductdiscrepancy(deductamt);
                        }
                    }
                }
                // Indexes into the detail rows captured before the loop, so that table's row count
                // must not change while it runs.
                for (int i = 0; i < DBDataSetGrid.Tables["DonMasterDetails"].Rows.Count; i++)
                {
                    string donid = RA_DBColumn<string>.FormatValue(dRow[i]["Donor_MemberID"], "").ToLower();

                    if (!Donation_GetTableRecord.Load_DonDtl(batchno, batchhid, donid.ToLower(), ref Trx_DBLayer))
                    {
                        return lresult;
                    }

                    DataRow[] dRow3 = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonDtl].Select();

                    // Only donors with no stored detail row are inserted; existing detail rows
                    // keep their totals.
                    if (dRow3.Length == 0)
                    {
                        if (RA_DBColumn<decimal>.FormatValue(dRow[i]["Amount"], "") > 0)
                        {
                            _infoDonDtl = DonDtl_DBClass.Init_FieldName();

                            _infoDonDtl.Batch_No = Convert.ToInt32(batchno);
                            _infoDonDtl.Branch_ID = BranchID;
                            _infoDonDtl.Donor_MemberID = donid.ToString();
                            _infoDonDtl.BookHolder_MemberID = batchhid.ToString();
                            _infoDonDtl.Name = RA_DBColumn<string>.FormatValue(dRow[i]["Name"], "");
                            _infoDonDtl.ChineseName = RA_DBColumn<string>.FormatValue(dRow[i]["ChineseName"], "");
                            _infoDonDtl.Amount = RA_DBColumn<decimal>.FormatValue(dRow[i]["Amount"], "");
                            _infoDonDtl.FromWeb = false;
                            _infoDonDtl.LastUpdate = DateTime.Now;
                            _infoDonDtl.Month_ID = Convert.ToInt16(Month_ID);
                            _infoDonDtl.Year_ID = Year_ID;

                            Save_Key.Job_No = _infoDonDtl.ID.ToString().Trim();
                            Save_Key.EntryMode = "NEW";
                            Save_Key = DonDtl_DBClass.Set_TableKey(Save_Key);

                            lresult = DonDtl_DBClass.SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoDonDtl);

                        }
                    }
                }
                // Reached whenever no load failed and no exception was thrown.
                lresult = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return lresult;

        }


        /// <summary>
        /// Check with data exist in donfund table
        /// </summary>
        /// <returns></returns>
        private bool FundCodeChecking()
        {
            // Returns true when no stored fund row exists for the donor and fund, meaning a fresh
            // fund. A failed load returns false, which Save treats like an existing fund and may
            // prompt for.
            bool lsave = false;
            string batchno = BatchNo;
            string batchhid = BookHolderID;
            string donid = RA_InputEditor.Get_LookupValue(lookMemID_Pop);
            string fcode = RA_InputEditor.Get_LookupValue(lookUpFundCode);

            if (!Donation_GetTableRecord.Load_DonFund(batchno, batchhid, fcode, donid, ref Trx_DBLayer))
            {
                return lsave;
            }

            DataRow[] dRow = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonFund].Select();

            if (dRow.Length == 0)
                lsave = true;
            return lsave;
        }

        private bool DonDtlChecking()
        {
            bool lsave = true;

            return lsave;
        }
        #endregion
        /// <summary>
        /// Builds MemberFund as a copy of DonMasterFund holding only the current donor's rows, and
        /// binds the fund grid to it.
        /// </summary>
        private void FillFundInfo()
        {
            // Any exception, such as a missing DonMasterFund table or SELECT column, is swallowed,
            // and the grid keeps its old source.
            try
            {
                // The donor value is placed inside quotes in the filter without escaping.
                DataRow[] dMemFd = DBDataSetGrid.Tables["DonMasterFund"].Select("Donor_MemberID = '" + lookMemID_Pop.EditValue + "'");
                // Works on a copy, so removing rows and changing descriptions leaves the source
                // grid table untouched.
                DataTable dtFund = DBDataSetGrid.Tables["DonMasterFund"].Copy();
                dtFund.TableName = "MemberFund";
                DataRow[] dRowFund = dtFund.Select("Donor_MemberID <> '" + lookMemID_Pop.EditValue + "'");
                foreach (DataRow dr in dRowFund)
                {
                    // Rows.Remove takes the row out of the copy at once rather than marking it
                    // Deleted.
                    dtFund.Rows.Remove(dr);
                }
                DataRow[] dRowFund2 = dtFund.Select();
                foreach (DataRow dt in dRowFund2)
                {
                    string fundCode = dt["Fund_Code"].ToString();
                    string fundDesc = dt["Fund_Desc"].ToString();
                    // The description column shows code and description together. Example: F01 and
                    // General become "F01  -  General".
                    string fundCombine = fundCode + "  -  " + fundDesc;
                    dt["SELECT"] = false;
                    dt["Fund_Desc"] = fundCombine;
                }
                // A DataSet cannot hold two tables with the same name, so any earlier MemberFund
                // is removed before the new copy is added.
                if (DBDataSet.Tables.Contains("MemberFund"))
                {
                    DBDataSet.Tables.Remove("MemberFund");
                    DBDataSet.Tables.Add(dtFund);
                }
                else
                {
                    DBDataSet.Tables.Add(dtFund);
                }
                // Rebinding the grid shows the new copy with every SELECT box cleared.
                Fundgrid.DataSource = DBDataSet.Tables["MemberFund"];
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Keeps at most one ticked row: every row is cleared, the focused row is ticked, and its
        /// fund code and amount are copied into the editors for editing or deleting.
        /// </summary>
        private void repositoryItemCheckEdit2_CheckedChanged(object sender, EventArgs e)
        {
            // Exceptions, including a null focused row, are swallowed, and the editors keep their
            // values.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Reads the row that has focus in the grid's main view, the one whose box was just
                // clicked.
                DataRow datRow = gridView4.GetFocusedDataRow();

                bool isSelected = (bool)datRow["SELECT"];

                if (datRow == null)
                {
                    return;
                }
                // Clears every tick first, so at most one row stays ticked.
                DataRow[] dPrnt = DBDataSet.Tables["MemberFund"].Select();

                foreach (DataRow dPrntRow in dPrnt)
                {
                    dPrntRow["SELECT"] = false;
                }

                datRow["SELECT"] = true;

                // Only the focused row is ticked now, so this loop copies just its values into the
                // editors.
                foreach (DataRow dPrntRow in dPrnt)
                {
                    if ((bool)dPrntRow["SELECT"])
                    {
                        string fundcode = dPrntRow["Fund_Code"].ToString();
                        string amt = dPrntRow["Amount"].ToString();
                        lookUpFundCode.EditValue = fundcode;
                        // The amount is read back as text and parsed with the current culture.
                        txtAmt_Pop.EditValue = Convert.ToDecimal(amt);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs on every close, including the Close button and the window's close box.
        /// </summary>
        private void DonationEntries_PopUp_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Lets the caller check after the form closes that it was closed.
            lClose = true;
        }

        /// <summary>
        /// Starts another fund for the same donor: "NEW_FUND" makes InitControlPopUp clear only the
        /// fund and amount fields.
        /// </summary>
        private void NewFundButton_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            EditMode = "NEW_FUND";
            lookUpFundCode.Properties.ReadOnly = false;
            lookUpFundCode.Enabled = true;
            InitControlPopUp(false);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Bound to the MemberFund table; gridView4 is its main view.
        /// </summary>
        private DevExpress.XtraGrid.GridControl Fundgrid;
        /// <summary>
        /// Shows SELECT, the combined Fund_Desc and Amount with a summed footer; Fund_Code is a
        /// column but not visible.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        /// <summary>
        /// Its CheckedChanged event runs the single-tick handler for the SELECT column.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn Fund_Desc;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        /// <summary>
        /// Registered in the grid's view collection but never set as its main view.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn33;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn34;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn35;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn36;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn37;
        private DevExpress.XtraEditors.LookUpEdit lookUpFundCode;
        private DevExpress.XtraEditors.LookUpEdit lookMemID_Pop;
        private DevExpress.XtraEditors.TextEdit txtCName_Pop;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.SimpleButton DeleteButPop;
        private DevExpress.XtraEditors.SimpleButton SaveButPop;
        /// <summary>
        /// Hidden in the designer, but UploadFieldsToControl and InitControlPopUp still set its
        /// ReadOnly flag.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit txtDateCol_Pop;
        private DevExpress.XtraEditors.SimpleButton CloseButPop;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        /// <summary>
        /// Hidden; CalcDonDtl_Amt writes the donor's total into it.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtColAmt_Pop;
        /// <summary>
        /// The numeric mask keeps the text parseable for the decimal conversions in CheckMandatory
        /// and the checkbox handler, and MaxLength limits how many characters can be typed.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtAmt_Pop;
        private DevExpress.XtraEditors.TextEdit txtFundCode_Pop;
        private DevExpress.XtraEditors.TextEdit txtName_Pop;
        private DevExpress.XtraEditors.TextEdit txtMemID_Pop;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.SimpleButton NewButPop;
        private DevExpress.XtraEditors.SimpleButton NewFundButton;

        /// <summary>
        /// Disposes the designer's component container when disposing; the base call releases the
        /// form and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires every event handler the form uses: Load,
        /// FormClosing, the button clicks, both lookup change events and the SELECT checkbox.
        /// </summary>
        private void InitializeComponent()
        {
            this.Fundgrid = new DevExpress.XtraGrid.GridControl();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.Fund_Desc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn31 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn32 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn33 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn34 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn35 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn36 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn37 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lookUpFundCode = new DevExpress.XtraEditors.LookUpEdit();
            this.lookMemID_Pop = new DevExpress.XtraEditors.LookUpEdit();
            this.txtCName_Pop = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.DeleteButPop = new DevExpress.XtraEditors.SimpleButton();
            this.SaveButPop = new DevExpress.XtraEditors.SimpleButton();
            this.txtDateCol_Pop = new DevExpress.XtraEditors.DateEdit();
            this.CloseButPop = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txtColAmt_Pop = new DevExpress.XtraEditors.TextEdit();
            this.txtAmt_Pop = new DevExpress.XtraEditors.TextEdit();
            this.txtFundCode_Pop = new DevExpress.XtraEditors.TextEdit();
            this.txtName_Pop = new DevExpress.XtraEditors.TextEdit();
            this.txtMemID_Pop = new DevExpress.XtraEditors.TextEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.NewButPop = new DevExpress.XtraEditors.SimpleButton();
            this.NewFundButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.Fundgrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpFundCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookMemID_Pop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCName_Pop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateCol_Pop.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateCol_Pop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColAmt_Pop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmt_Pop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFundCode_Pop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName_Pop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMemID_Pop.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // Fundgrid
            // 
            this.Fundgrid.Location = new System.Drawing.Point(23, 139);
            this.Fundgrid.MainView = this.gridView4;
            this.Fundgrid.Name = "Fundgrid";
            this.Fundgrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit3,
            this.repositoryItemCheckEdit2});
            this.Fundgrid.Size = new System.Drawing.Size(593, 254);
            this.Fundgrid.TabIndex = 54;
            this.Fundgrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView4,
            this.gridView5});
            // 
            // gridView4
            // 
            this.gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn25,
            this.Fund_Desc,
            this.gridColumn26,
            this.gridColumn28});
            this.gridView4.GridControl = this.Fundgrid;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsView.ShowFooter = true;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn25
            // 
            this.gridColumn25.Caption = "Select";
            this.gridColumn25.ColumnEdit = this.repositoryItemCheckEdit2;
            this.gridColumn25.FieldName = "SELECT";
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.OptionsColumn.AllowMove = false;
            this.gridColumn25.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn25.Visible = true;
            this.gridColumn25.VisibleIndex = 0;
            this.gridColumn25.Width = 77;
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            this.repositoryItemCheckEdit2.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.repositoryItemCheckEdit2.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit2_CheckedChanged);
            // 
            // Fund_Desc
            // 
            this.Fund_Desc.Caption = "Fund Code";
            this.Fund_Desc.FieldName = "Fund_Desc";
            this.Fund_Desc.Name = "Fund_Desc";
            this.Fund_Desc.OptionsColumn.AllowEdit = false;
            this.Fund_Desc.Visible = true;
            this.Fund_Desc.VisibleIndex = 1;
            this.Fund_Desc.Width = 288;
            // 
            // gridColumn26
            // 
            this.gridColumn26.Caption = "Fund_Code";
            this.gridColumn26.FieldName = "Fund_Code";
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.OptionsColumn.AllowEdit = false;
            this.gridColumn26.Width = 502;
            // 
            // gridColumn28
            // 
            this.gridColumn28.Caption = "Amount";
            this.gridColumn28.DisplayFormat.FormatString = "###,###,##0.00;";
            this.gridColumn28.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn28.FieldName = "Amount";
            this.gridColumn28.Name = "gridColumn28";
            this.gridColumn28.OptionsColumn.AllowEdit = false;
            this.gridColumn28.SummaryItem.DisplayFormat = "Total Amount : {0:###,###,##0.00;}";
            this.gridColumn28.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn28.Visible = true;
            this.gridColumn28.VisibleIndex = 2;
            this.gridColumn28.Width = 210;
            // 
            // repositoryItemCheckEdit3
            // 
            this.repositoryItemCheckEdit3.AutoHeight = false;
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            this.repositoryItemCheckEdit3.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // gridView5
            // 
            this.gridView5.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn29,
            this.gridColumn30,
            this.gridColumn31,
            this.gridColumn32,
            this.gridColumn33,
            this.gridColumn34,
            this.gridColumn35,
            this.gridColumn36,
            this.gridColumn37});
            this.gridView5.GridControl = this.Fundgrid;
            this.gridView5.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Amount", null, "")});
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsDetail.ShowDetailTabs = false;
            this.gridView5.OptionsView.ShowAutoFilterRow = true;
            this.gridView5.OptionsView.ShowFooter = true;
            this.gridView5.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn29
            // 
            this.gridColumn29.Caption = "Select";
            this.gridColumn29.ColumnEdit = this.repositoryItemCheckEdit3;
            this.gridColumn29.FieldName = "SELECT";
            this.gridColumn29.Name = "gridColumn29";
            this.gridColumn29.OptionsColumn.AllowMove = false;
            this.gridColumn29.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn29.Visible = true;
            this.gridColumn29.VisibleIndex = 0;
            this.gridColumn29.Width = 46;
            // 
            // gridColumn30
            // 
            this.gridColumn30.Caption = "Donor Member";
            this.gridColumn30.FieldName = "Name";
            this.gridColumn30.Name = "gridColumn30";
            this.gridColumn30.OptionsColumn.AllowEdit = false;
            this.gridColumn30.SummaryItem.DisplayFormat = "Ttl Records : {0}";
            this.gridColumn30.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gridColumn30.Visible = true;
            this.gridColumn30.VisibleIndex = 2;
            this.gridColumn30.Width = 185;
            // 
            // gridColumn31
            // 
            this.gridColumn31.Caption = "Donor Chinese Name";
            this.gridColumn31.FieldName = "ChineseName";
            this.gridColumn31.Name = "gridColumn31";
            this.gridColumn31.OptionsColumn.AllowEdit = false;
            this.gridColumn31.Visible = true;
            this.gridColumn31.VisibleIndex = 3;
            this.gridColumn31.Width = 208;
            // 
            // gridColumn32
            // 
            this.gridColumn32.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(1)), true);
            this.gridColumn32.Caption = "Total Collect Amount";
            this.gridColumn32.DisplayFormat.FormatString = "###,###,##0.00;";
            this.gridColumn32.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn32.FieldName = "Amount";
            this.gridColumn32.Name = "gridColumn32";
            this.gridColumn32.OptionsColumn.AllowEdit = false;
            this.gridColumn32.SummaryItem.DisplayFormat = "Ttl Amount : {0:###,###,##0.00;}";
            this.gridColumn32.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn32.Visible = true;
            this.gridColumn32.VisibleIndex = 7;
            this.gridColumn32.Width = 116;
            // 
            // gridColumn33
            // 
            this.gridColumn33.Caption = "From Web";
            this.gridColumn33.FieldName = "FromWeb";
            this.gridColumn33.Name = "gridColumn33";
            // 
            // gridColumn34
            // 
            this.gridColumn34.Caption = "Book No";
            this.gridColumn34.FieldName = "Book_No";
            this.gridColumn34.Name = "gridColumn34";
            this.gridColumn34.OptionsColumn.AllowEdit = false;
            this.gridColumn34.Visible = true;
            this.gridColumn34.VisibleIndex = 4;
            // 
            // gridColumn35
            // 
            this.gridColumn35.Caption = "Page No";
            this.gridColumn35.FieldName = "Page_No";
            this.gridColumn35.Name = "gridColumn35";
            this.gridColumn35.OptionsColumn.AllowEdit = false;
            this.gridColumn35.Visible = true;
            this.gridColumn35.VisibleIndex = 5;
            // 
            // gridColumn36
            // 
            this.gridColumn36.Caption = "Column No";
            this.gridColumn36.FieldName = "Column_No";
            this.gridColumn36.Name = "gridColumn36";
            this.gridColumn36.OptionsColumn.AllowEdit = false;
            this.gridColumn36.Visible = true;
            this.gridColumn36.VisibleIndex = 6;
            // 
            // gridColumn37
            // 
            this.gridColumn37.Caption = "Donor Member ID";
            this.gridColumn37.FieldName = "Donor_MemberID";
            this.gridColumn37.Name = "gridColumn37";
            this.gridColumn37.Visible = true;
            this.gridColumn37.VisibleIndex = 1;
            // 
            // lookUpFundCode
            // 
            this.lookUpFundCode.Location = new System.Drawing.Point(102, 80);
            this.lookUpFundCode.Name = "lookUpFundCode";
            this.lookUpFundCode.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.lookUpFundCode.Properties.Appearance.Options.UseBackColor = true;
            this.lookUpFundCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpFundCode.Properties.NullText = "";
            this.lookUpFundCode.Size = new System.Drawing.Size(253, 20);
            this.lookUpFundCode.TabIndex = 5;
            this.lookUpFundCode.EditValueChanged += new System.EventHandler(this.lookUpFundCode_EditValueChanged);
            // 
            // lookMemID_Pop
            // 
            this.lookMemID_Pop.Location = new System.Drawing.Point(102, 28);
            this.lookMemID_Pop.Name = "lookMemID_Pop";
            this.lookMemID_Pop.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.lookMemID_Pop.Properties.Appearance.Options.UseBackColor = true;
            this.lookMemID_Pop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookMemID_Pop.Properties.NullText = "";
            this.lookMemID_Pop.Size = new System.Drawing.Size(118, 20);
            this.lookMemID_Pop.TabIndex = 1;
            this.lookMemID_Pop.EditValueChanged += new System.EventHandler(this.lookMemID_Pop_EditValueChanged);
            // 
            // txtCName_Pop
            // 
            this.txtCName_Pop.Location = new System.Drawing.Point(487, 55);
            this.txtCName_Pop.Name = "txtCName_Pop";
            this.txtCName_Pop.Properties.ReadOnly = true;
            this.txtCName_Pop.Size = new System.Drawing.Size(122, 20);
            this.txtCName_Pop.TabIndex = 24;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(407, 58);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(75, 13);
            this.labelControl9.TabIndex = 58;
            this.labelControl9.Text = "Chinese Name :";
            // 
            // DeleteButPop
            // 
            this.DeleteButPop.Image = global::SolvoRio.DonationSys.DonationModule.Properties.Resources.document_delete;
            this.DeleteButPop.Location = new System.Drawing.Point(624, 180);
            this.DeleteButPop.Name = "DeleteButPop";
            this.DeleteButPop.Size = new System.Drawing.Size(96, 35);
            this.DeleteButPop.TabIndex = 12;
            this.DeleteButPop.Text = "Delete";
            this.DeleteButPop.Click += new System.EventHandler(this.DeleteButtonPop_Click);
            // 
            // SaveButPop
            // 
            this.SaveButPop.Image = global::SolvoRio.DonationSys.DonationModule.Properties.Resources.disk_blue;
            this.SaveButPop.Location = new System.Drawing.Point(624, 99);
            this.SaveButPop.Name = "SaveButPop";
            this.SaveButPop.Size = new System.Drawing.Size(96, 35);
            this.SaveButPop.TabIndex = 11;
            this.SaveButPop.Text = "Save";
            this.SaveButPop.Click += new System.EventHandler(this.SaveButtonPop_Click);
            // 
            // txtDateCol_Pop
            // 
            this.txtDateCol_Pop.EditValue = new System.DateTime(2012, 3, 15, 0, 0, 0, 0);
            this.txtDateCol_Pop.Location = new System.Drawing.Point(487, 28);
            this.txtDateCol_Pop.Name = "txtDateCol_Pop";
            this.txtDateCol_Pop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDateCol_Pop.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.txtDateCol_Pop.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtDateCol_Pop.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtDateCol_Pop.Size = new System.Drawing.Size(122, 20);
            this.txtDateCol_Pop.TabIndex = 22;
            this.txtDateCol_Pop.Visible = false;
            // 
            // CloseButPop
            // 
            this.CloseButPop.Image = global::SolvoRio.DonationSys.DonationModule.Properties.Resources.exit24x24x;
            this.CloseButPop.Location = new System.Drawing.Point(624, 139);
            this.CloseButPop.Name = "CloseButPop";
            this.CloseButPop.Size = new System.Drawing.Size(96, 35);
            this.CloseButPop.TabIndex = 13;
            this.CloseButPop.Text = "Close";
            this.CloseButPop.Click += new System.EventHandler(this.CloseButtonPop_Click);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(407, 32);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(77, 13);
            this.labelControl8.TabIndex = 56;
            this.labelControl8.Text = "Date Collected :";
            this.labelControl8.Visible = false;
            // 
            // txtColAmt_Pop
            // 
            this.txtColAmt_Pop.Location = new System.Drawing.Point(485, 107);
            this.txtColAmt_Pop.Name = "txtColAmt_Pop";
            this.txtColAmt_Pop.Size = new System.Drawing.Size(115, 20);
            this.txtColAmt_Pop.TabIndex = 27;
            this.txtColAmt_Pop.Visible = false;
            // 
            // txtAmt_Pop
            // 
            this.txtAmt_Pop.Location = new System.Drawing.Point(102, 106);
            this.txtAmt_Pop.Name = "txtAmt_Pop";
            this.txtAmt_Pop.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtAmt_Pop.Properties.Appearance.Options.UseBackColor = true;
            this.txtAmt_Pop.Properties.DisplayFormat.FormatString = "###,###,##0.00;";
            this.txtAmt_Pop.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAmt_Pop.Properties.EditFormat.FormatString = "###,###,##0.00;";
            this.txtAmt_Pop.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAmt_Pop.Properties.Mask.EditMask = "###,###,##0.00;";
            this.txtAmt_Pop.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtAmt_Pop.Properties.Mask.PlaceHolder = ' ';
            this.txtAmt_Pop.Properties.Mask.ShowPlaceHolders = false;
            this.txtAmt_Pop.Properties.MaxLength = 9;
            this.txtAmt_Pop.Properties.NullText = "0.00";
            this.txtAmt_Pop.Size = new System.Drawing.Size(100, 20);
            this.txtAmt_Pop.TabIndex = 6;
            // 
            // txtFundCode_Pop
            // 
            this.txtFundCode_Pop.Location = new System.Drawing.Point(102, 80);
            this.txtFundCode_Pop.Name = "txtFundCode_Pop";
            this.txtFundCode_Pop.Size = new System.Drawing.Size(238, 20);
            this.txtFundCode_Pop.TabIndex = 49;
            // 
            // txtName_Pop
            // 
            this.txtName_Pop.Location = new System.Drawing.Point(102, 54);
            this.txtName_Pop.Name = "txtName_Pop";
            this.txtName_Pop.Properties.ReadOnly = true;
            this.txtName_Pop.Size = new System.Drawing.Size(253, 20);
            this.txtName_Pop.TabIndex = 23;
            // 
            // txtMemID_Pop
            // 
            this.txtMemID_Pop.Location = new System.Drawing.Point(102, 28);
            this.txtMemID_Pop.Name = "txtMemID_Pop";
            this.txtMemID_Pop.Size = new System.Drawing.Size(100, 20);
            this.txtMemID_Pop.TabIndex = 47;
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(376, 110);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(106, 13);
            this.labelControl22.TabIndex = 46;
            this.labelControl22.Text = "Total Collect Amount :";
            this.labelControl22.Visible = false;
            // 
            // labelControl19
            // 
            this.labelControl19.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl19.Location = new System.Drawing.Point(52, 109);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(44, 13);
            this.labelControl19.TabIndex = 45;
            this.labelControl19.Text = "Amount :";
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(40, 83);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(59, 13);
            this.labelControl21.TabIndex = 44;
            this.labelControl21.Text = "Fund Code :";
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(62, 57);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(34, 13);
            this.labelControl17.TabIndex = 43;
            this.labelControl17.Text = "Name :";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(37, 31);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(59, 13);
            this.labelControl16.TabIndex = 42;
            this.labelControl16.Text = "Member ID :";
            // 
            // NewButPop
            // 
            this.NewButPop.Image = global::SolvoRio.DonationSys.DonationModule.Properties.Resources.document_new;
            this.NewButPop.Location = new System.Drawing.Point(624, 13);
            this.NewButPop.Name = "NewButPop";
            this.NewButPop.Size = new System.Drawing.Size(96, 35);
            this.NewButPop.TabIndex = 9;
            this.NewButPop.Text = "New Member";
            this.NewButPop.Click += new System.EventHandler(this.NewButtonPop_Click);
            // 
            // NewFundButton
            // 
            this.NewFundButton.Image = global::SolvoRio.DonationSys.DonationModule.Properties.Resources.document_new;
            this.NewFundButton.Location = new System.Drawing.Point(624, 54);
            this.NewFundButton.Name = "NewFundButton";
            this.NewFundButton.Size = new System.Drawing.Size(96, 35);
            this.NewFundButton.TabIndex = 10;
            this.NewFundButton.Text = "New Fund";
            this.NewFundButton.Click += new System.EventHandler(this.NewFundButton_Click);
            // 
            // DonationEntries_PopUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.ClientSize = new System.Drawing.Size(736, 405);
            this.Controls.Add(this.NewFundButton);
            this.Controls.Add(this.Fundgrid);
            this.Controls.Add(this.lookUpFundCode);
            this.Controls.Add(this.lookMemID_Pop);
            this.Controls.Add(this.txtCName_Pop);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.DeleteButPop);
            this.Controls.Add(this.SaveButPop);
            this.Controls.Add(this.NewButPop);
            this.Controls.Add(this.txtDateCol_Pop);
            this.Controls.Add(this.CloseButPop);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.txtColAmt_Pop);
            this.Controls.Add(this.txtAmt_Pop);
            this.Controls.Add(this.txtFundCode_Pop);
            this.Controls.Add(this.txtName_Pop);
            this.Controls.Add(this.txtMemID_Pop);
            this.Controls.Add(this.labelControl22);
            this.Controls.Add(this.labelControl19);
            this.Controls.Add(this.labelControl21);
            this.Controls.Add(this.labelControl17);
            this.Controls.Add(this.labelControl16);
            this.Name = "DonationEntries_PopUp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Donation Entries";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DonationEntries_PopUp_FormClosing);
            this.Load += new System.EventHandler(this.DonationEntries_PopUp_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Fundgrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpFundCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookMemID_Pop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCName_Pop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateCol_Pop.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateCol_Pop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColAmt_Pop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmt_Pop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFundCode_Pop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName_Pop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMemID_Pop.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
