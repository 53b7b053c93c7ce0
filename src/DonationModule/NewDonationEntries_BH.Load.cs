/*
 * Partial form code that loads a book holder's donation data from the shared Trx_DBLayer dataset
 * and puts it into the header controls, lookups and grids. UpdateControl fills the header from the
 * first MemberPersonal row and, when a batch is given, loads the batch's DonMas record, book
 * number and grid. LoadGrid picks the Edit or New loader, and each loader reloads DonMasterDetails
 * and DonMasterFund, adds an unticked SELECT column and links the two tables through the DonFund
 * relation. Get_Batch_No works out the next batch number. The popup helpers copy a chosen donor's
 * rows into the entry controls and into a per-donor fund grid.
 */
#region Using Directives

using SolvoRio.Library_Resources;
using SolvoRio.SolvoLia.ApplClass;
using SolvoRio.SolvoLia.Donation_BaseClass;
using SolvoRio.DonationSys.MemberManagement;

using System;
using System.Collections.Generic;

using System.Linq;

using System.Data;


using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;


#endregion Using Directives

namespace SolvoRio.DonationSys.DonationModule
{
    public partial class NewDonationEntries_BH : DevExpress.XtraEditors.XtraForm
    {
        #region Fetch data



        /// <summary>
        /// Returns false if the MemberPersonal table has no rows or if the DonMas load fails;
        /// otherwise true. The caller must have loaded MemberPersonal first, and only its first row
        /// is read.
        /// </summary>
        private bool UpdateControl()
        {
            bool ret = true;
            // An empty MemberPersonal table means no profile, which leads to the error message in
            // the else branch.
            if (Trx_DBLayer.DBDataset.Tables["MemberPersonal"].Rows.Count > 0)
            {
                DataRow drMemberPersonal = Trx_DBLayer.DBDataset.Tables["MemberPersonal"].Rows[0];
                // Header
                txtMemID.Properties.ReadOnly = true;
                // Every header value goes through RA_DBColumn<string>.FormatValue before
                // InputValue. The branch ID fills both the text box and the branch lookup, so the
                // two always match.
                txtBookOwner.InputValue(RA_DBColumn<string>.FormatValue(drMemberPersonal["Name"]));

                txtChineseName.InputValue(RA_DBColumn<string>.FormatValue(drMemberPersonal["ChineseName"]));

                txtBranchID.InputValue(RA_DBColumn<string>.FormatValue(drMemberPersonal["Branch_ID"]));
                lookUpBranch.InputValue(RA_DBColumn<string>.FormatValue(drMemberPersonal["Branch_ID"]));


                txtGroupNo.InputValue(RA_DBColumn<string>.FormatValue(drMemberPersonal["Volunteer_Group_No"]));

                //Load month and year
                string currMonth = Month_ID;
                // Fetch_MonthDesc rewrites currMonth through ref, so the month box shows the value
                // it returns. Month_ID itself is unchanged and is used later in queries.
                Data_Property.Fetch_MonthDesc(ref currMonth);
                txtMonth.Text = currMonth;
                txtYear.Text = Year_ID;
                txtMonth.InputValue(currMonth);
                txtYear.InputValue(Year_ID);
                // With no batch given, the box shows newBatch_No, the field that Get_Batch_No
                // writes. In this path no DonMas record, book number or grid is loaded.
                if (batchno == "") txtBatchNo.InputValue(newBatch_No);
                else
                {
                    txtBatchNo.InputValue(batchno);

                    // Month_ID and Year_ID are trimmed, and each single quote is doubled so it
                    // stays inside the SQL string literal.
                    string xWhere = "  AND Month_ID = '" + Month_ID.Trim().Replace("'", "''") + "' AND Year_ID = '" + Year_ID.Trim().Replace("'", "''") + "' ";

                    // If the DonMas load fails, the method returns false before LoadControlHeader
                    // runs.
                    if (!Donation_GetTableRecord.Load_DonMas(batchno, mID, xWhere, ref Trx_DBLayer))
                    {
                        return false;
                    }

                    // book_no has to be set before LoadLookupMemID_Pop, because that lookup is
                    // filtered by mID and book_no. If there is no DonMas row, book_no and the
                    // popup lookup keep their earlier values.
                    if (Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonMas].Rows.Count > 0)
                    {
                        book_no = RA_DBColumn<string>.FormatValue(Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonMas].Rows[0]["Book_No"]);
                        lookUpBookNo.EditValue = book_no.Trim();
                        LoadLookupMemID_Pop();
                    }


                    // The grid loads only when both the member ID box and the batch box hold text.
                    // The member ID is checked after trimming, but the batch number is not.
                    if (txtMemID.Text.Trim() != "" && txtBatchNo.Text != "")
                    {
                        LoadGrid();
                    }
                }

                // Runs whether or not a batch was given, after all the header values above are in
                // place.
                LoadControlHeader();
            }
            else
            {
                // A missing profile is the only failure here that shows a message. A DonMas load
                // failure returns false silently.
                MessageBox.Show("Member profile not found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Puts the next batch number for mID in the current month into newBatch_No, and today's
        /// date into batch_date. If Load_Batch fails, it returns early and both fields keep their
        /// earlier values.
        /// </summary>
        private void Get_Batch_No()
        {
            int count = 0, cc = 0;
            // Year and month come from the local clock as four and two digits. For example, March
            // 2024 gives "2024" and "03".
            string yr = System.DateTime.Now.ToString("yyyy");
            string mh = System.DateTime.Now.ToString("MM");

            // These year and month strings are also used to build a new series when no batch row
            // is found.
            string xWhere = @" AND Month = '" + mh + "' AND Year = '" + yr + "' ";
            if (!Donation_GetTableRecord.Load_Batch(mID, xWhere, ref Trx_DBLayer))
            {
                return;
            }

            // Only Batch rows whose BH_MemID equals mID are taken into account.
            DataRow[] dr = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.Batch].Select("BH_MemID = '" + mID.ToString() + "'");
            // The first matching row always takes the cc < 1 branch and then breaks. So only that
            // row decides the number, and its position follows the order that Select returns.
            foreach (DataRow item in dr)
            {
                if (cc < 1)
                {



                    // Count no of batch no

                    string batchNoText = Convert.ToString(RA_DBColumn<int>.FormatValue(item["Batch_No"]));




                    // The prefix is the stored Year and the stored Month padded to two digits, as
                    // in the new-series path. Example: Year 2024, Month 3 gives "202403"; batch
                    // 2024037 gives suffix "7", and the result is 2024038.
                    string batchPrefix = Convert.ToString(RA_DBColumn<int>.FormatValue(item["Year"])) + Convert.ToInt32(RA_DBColumn<int>.FormatValue(item["Month"])).ToString("00");
                    // Whatever comes after the prefix is taken as the running count. The stored
                    // Batch_No therefore has to start with that prefix and be followed by digits
                    // only, or Convert.ToInt32 throws.
                    string PostBatchString = batchNoText.Substring(batchPrefix.Length);
                    count = Convert.ToInt32(PostBatchString);
                    count++;
                    // The joined prefix and count have to fit in an int for Convert.ToInt32 to
                    // succeed.
                    count = Convert.ToInt32(batchPrefix + count.ToString());



                    // Convert.ToString of a DateTime gives today's date with a midnight time, in
                    // the current culture's format.
                    batch_date = Convert.ToString(DateTime.Today.Date);
                    cc++;
                    break;
                }
                else
                {
                    count = 1;
                    count = Convert.ToInt32(yr + mh + count.ToString());

                    batch_date = Convert.ToString(DateTime.Today.Date);

                    break;
                }
            }
            // count stays 0 only when no Batch row matched mID, and then a new series starts at
            // suffix 1. Example: March 2024 gives 2024031.
            if (count == 0)
            {
                count = 1;
                // This path pads the month to two digits ("MM"). The path that raises an existing
                // batch number pads the stored month the same way.
                count = Convert.ToInt32(yr + mh + count.ToString());

                batch_date = Convert.ToString(DateTime.Today.Date);

            }
            // This is stored as text and then shown by UpdateControl when no batch was passed in.
            newBatch_No = count.ToString();
        }

        private void LoadLookupTable()
        {
            SolvoLia_SetLookUp.Branch(lookUpBranch, ref Trx_DBLayer);
        }


        private void LoadLookupFundCode()
        {
            SolvoLia_SetLookUp.FundCode(lookUpFundCode, ref Trx_DBLayer);
        }

        private void LoadLookupBookNo()
        {
            // The mode check is case-sensitive and matches only "Edit". Edit mode filters book
            // numbers by mID, month and year. Any other mode uses the member ID currently in the
            // text box.
            if (mMode == "Edit")
            {
                Donation_SetLookUp.BookNoEdit(lookUpBookNo, ref Trx_DBLayer, mID.Trim(), Month_ID.Trim(), Year_ID.Trim());
            }
            else
            {
                Donation_SetLookUp.BookNoNew(lookUpBookNo, ref Trx_DBLayer, txtMemID.Get_StringValue());
            }
        }

        private void LoadLookupMemID_Pop()
        {
            // Fills the donor lookup for the current holder and book. book_no must already be set.
            Donation_SetLookUp.LookMemberID(lookMemID_Pop, ref Trx_DBLayer, mID, book_no);
        }

        /// <summary>
        /// Reloads the fund code lookup for the given donor row. Which funds are offered depends on
        /// whether the donor is the book holder or the joint account, and on whether the donor has
        /// a name.
        /// </summary>
        private void ControlLookupFundCode(DataRow Donor)
        {
            // The old source and columns are cleared first. If one of the loads below fails, the
            // lookup is left empty rather than showing the previous donor's funds.
            lookUpFundCode.Properties.DataSource = null;
            lookUpFundCode.Properties.Columns.Clear();
            // The first row of the Member table is read below, so this load has to give at least
            // one row.
            if (!Donation_GetTableRecord.LoadBH_Info(mID.Trim(), ref Trx_DBLayer))
            {
                return;
            }

            string xWhere;
            DataRow[] drS = Trx_DBLayer.DBDataset.Tables["Member"].Select();

            // Case for a donor who is neither the book holder's MemberID nor its joint_acct. These
            // donors never see volunteer funds.
            if (RA_DBColumn<string>.FormatValue(Donor["MemberID"]) != RA_DBColumn<string>.FormatValue(Trx_DBLayer.DBDataset.Tables["Member"].Rows[0]["MemberID"])
                && RA_DBColumn<string>.FormatValue(Donor["MemberID"]) != RA_DBColumn<string>.FormatValue(Trx_DBLayer.DBDataset.Tables["Member"].Rows[0]["joint_acct"]))
            {
                // A donor with no name also loses the tax-exemption funds. For example, an unnamed
                // third-party donor gets only funds where both flags are 'false'.
                if (RA_DBColumn<string>.FormatValue(Donor["Name"]) == null || RA_DBColumn<string>.FormatValue(Donor["Name"] )== "")
                {
                    xWhere = " WHERE IS_VOLUNTEERFUND = 'false' AND IS_TAXEXEMPTION = 'false'";
                    if (!Donation_GetTableRecord.Load_FundCode(xWhere, ref Trx_DBLayer))
                    {
                        return;
                    }
                }
                else
                {
                    xWhere = " WHERE IS_VOLUNTEERFUND = 'false' ";
                    if (!Donation_GetTableRecord.Load_FundCode(xWhere, ref Trx_DBLayer))
                    {
                        return;
                    }
                }
            }
            else
            {
                // The holder or the joint account is offered volunteer funds. If the name is
                // empty, tax-exemption funds are still left out.
                if (RA_DBColumn<string>.FormatValue(Donor["Name"]) == null || RA_DBColumn<string>.FormatValue(Donor["Name"]) == "")
                {
                    xWhere = " WHERE IS_TAXEXEMPTION = 'false'";
                    if (!Donation_GetTableRecord.Load_FundCode(xWhere, ref Trx_DBLayer))
                    {
                        return;
                    }
                }
                else
                {
                    // A blank condition loads every fund code, for a named holder or joint
                    // account.
                    xWhere = " ";
                    if (!Donation_GetTableRecord.Load_FundCode(xWhere, ref Trx_DBLayer))
                    {
                        return;
                    }
                }
            }
            // TAXEXE is added only once. Later calls reuse the column, so adding it again cannot
            // throw a duplicate-column error.
            if (!Trx_DBLayer.DBDataset.Tables["FundCode"].Columns.Contains("TAXEXE"))
            {
                DataColumn dcSelect = new DataColumn("TAXEXE", System.Type.GetType("System.String"));
                Trx_DBLayer.DBDataset.Tables["FundCode"].Columns.Add(dcSelect);
            }
            // ControlTaxExemption is passed the fund table after TAXEXE exists and before the
            // table is bound to the lookup.
            ControlTaxExemption(Trx_DBLayer.DBDataset.Tables["FundCode"]);
            DataTable dt = Trx_DBLayer.DBDataset.Tables["FundCode"];
            SetLookupEditor.LookFundCode(lookUpFundCode, ref dt);
            // Typing in the lookup searches the first column.
            lookUpFundCode.Properties.AutoSearchColumnIndex = 0;
        }

        private void LoadBankType()
        {
            SolvoLia_SetLookUp.PaymentType(cmbType, ref Trx_DBLayer);
        }

        private void LoadLookupBankCode()
        {
            SolvoLia_SetLookUp.BankID(lookBankID, ref Trx_DBLayer);
        }

        private void LoadMemberPersonal()
        {
            if (mID != null)
            {
            }
            else
            {
            }
        }

        private void LoadMemberPersonalLook()
        {
            // Loads nothing when no donor is chosen in the popup lookup. A load failure returns
            // silently.
            if (lookMemID_Pop.EditValue != null)
            {
                if (!Donation_GetTableRecord.LoadMemberPersonalLook(lookMemID_Pop.Get_LookupValue(), ref Trx_DBLayer))
                {
                    return;
                }
            }
            else
            {
            }
        }

        private void LoadTableBook()
        {
            if (!Donation_GetTableRecord.Load_DonationEntriesTableBook(Trx_DBLayer))
            {
                return;
            }
        }


        /// <summary>
        /// Reloads the saved details and fund rows of a batch being edited, binds them to the
        /// listing grid sorted by book, page and column, and locks the editing buttons for entries
        /// that carry a receipt number.
        /// </summary>
        private void LoadGridEdit()
        {
            // The DonFund relation is dropped before the two tables are reloaded.
            // SetTableRelations adds it back further down, but only when both tables have rows.
            if (Trx_DBLayer.DBDataset.Relations.Contains("DonFund"))
                Trx_DBLayer.DBDataset.Relations.Remove("DonFund");

            if (!Donation_GetTableRecord.Load_DonMasterDetails_Edit(mID, book_no, txtBatchNo.Get_StringValue(), Month_ID, Year_ID, ref Trx_DBLayer))
            {
                MessageBox.Show("Failed to load data!", "Donation Master Details", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!Donation_GetTableRecord.Load_DonMasterFund_Edit(mID, txtBatchNo.Get_StringValue(), ref Trx_DBLayer))
            {
                MessageBox.Show("Failed to load data!", "Donation Master Fund", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // SELECT is a Boolean column used by the grid's tick boxes. It is added once and then
            // reset to false on every row, so no row keeps DBNull or an old selection.
            if (!Trx_DBLayer.DBDataset.Tables["DonMasterDetails"].Columns.Contains("SELECT"))
            {
                DataColumn dc = new DataColumn("SELECT", System.Type.GetType("System.Boolean"));
                Trx_DBLayer.DBDataset.Tables["DonMasterDetails"].Columns.Add(dc);
            }

            if (!Trx_DBLayer.DBDataset.Tables["DonMasterFund"].Columns.Contains("SELECT"))
            {
                DataColumn dc = new DataColumn("SELECT", System.Type.GetType("System.Boolean"));
                Trx_DBLayer.DBDataset.Tables["DonMasterFund"].Columns.Add(dc);
            }

            DataRow[] drS = Trx_DBLayer.DBDataset.Tables["DonMasterDetails"].Select();

            foreach (DataRow dr in drS)
            {
                dr["SELECT"] = false;
            }

            drS = Trx_DBLayer.DBDataset.Tables["DonMasterFund"].Select();

            foreach (DataRow dr in drS)
            {
                dr["SELECT"] = false;
            }

            // The relation is added only when both DonMasterDetails and DonMasterFund have at
            // least one row.
            if (!(Trx_DBLayer.DBDataset.Tables["DonMasterDetails"].Rows.Count < 1))
                if (!(Trx_DBLayer.DBDataset.Tables["DonMasterFund"].Rows.Count < 1))
                    SetTableRelations();

            gridListing.DataSource = Trx_DBLayer.DBDataset.Tables["DonMasterDetails"];
            // Sorting is set twice, first through SortIndex and then through SortInfo, to
            // ascending Book_No, then Page_No, then Column_No.
            gridView1.ClearSorting();
            gridView1.Columns["Book_No"].SortIndex = 0;
            gridView1.Columns["Page_No"].SortIndex = 1;
            gridView1.Columns["Column_No"].SortIndex = 2;
            var sorts = new[] 
            { 
                new GridColumnSortInfo(gridView1.Columns["Book_No"], DevExpress.Data.ColumnSortOrder.Ascending), 
                new GridColumnSortInfo(gridView1.Columns["Page_No"], DevExpress.Data.ColumnSortOrder.Ascending),
                new GridColumnSortInfo(gridView1.Columns["Column_No"], DevExpress.Data.ColumnSortOrder.Ascending)
            };
            gridView1.SortInfo.ClearAndAddRange(sorts);

            //check whether the donation is entered from webdonation
            DataRow[] drr = Trx_DBLayer.DBDataset.Tables["DonMasterDetails"].Select();
            // The first row with a non-empty ReceiptNo disables all eight attachment, listing and
            // selection buttons and ends the method. Nothing here turns them back on when no such
            // row exists.
            foreach (DataRow dr in drr)
            {
                // A DBNull ReceiptNo gives "" from ToString, so it counts as having no receipt.
                if (dr["ReceiptNo"].ToString() != "" && dr["ReceiptNo"] != null)
                {
                    AddAttachButton.Enabled = false;
                    EditAttachButton.Enabled = false;
                    DeleteAttachButton.Enabled = false;
                    AddButtonListing.Enabled = false;
                    EditButtonListing.Enabled = false;
                    DeleteButtonListing.Enabled = false;
                    btnSelAll.Enabled = false;
                    btnClearSel.Enabled = false;
                    return;
                }
                
            }


        }

        /// <summary>
        /// Loads the details and fund rows for a new entry. If mID is null, nothing is reloaded and
        /// the tables already in Trx_DBLayer are used as they stand.
        /// </summary>
        private void LoadGridNew()
        {
            if (Trx_DBLayer.DBDataset.Relations.Contains("DonFund"))
                Trx_DBLayer.DBDataset.Relations.Remove("DonFund");

            if (mID != null) // Load if come from Member management
            {
                // An empty selected_bookno loads across all books. Otherwise both loads are
                // filtered by the book chosen in lookUpBookNo.
                if (selected_bookno == "")
                {
                    if (!Donation_GetTableRecord.Load_DonMasterDetails_New(mID, txtBatchNo.Get_StringValue(),
                                    Month_ID, Year_ID, ref Trx_DBLayer))
                    {
                        MessageBox.Show("Failed to load data!", "Donation Master Details", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // In the path without a book, the fund rows are filtered by member, month and
                    // year only. The batch number is not passed.
                    if (!Donation_GetTableRecord.Load_DonMasterFund_New(mID, Month_ID, Year_ID, ref Trx_DBLayer))
                    {
                        MessageBox.Show("Failed to load data!", "Donation Master Fund", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {



                    if (!Donation_GetTableRecord.Load_DonMasterDetails_New_WithBook(mID, lookUpBookNo.Get_LookupValue(), txtBatchNo.Get_StringValue(),
                                    Month_ID, Year_ID, ref Trx_DBLayer))
                    {
                        MessageBox.Show("Failed to load data!", "Donation Master Details", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    if (!Donation_GetTableRecord.Load_DonMasterFund_New_WithBook(mID, lookUpBookNo.Get_LookupValue(), Month_ID, Year_ID, ref Trx_DBLayer))
                    {
                        MessageBox.Show("Failed to load data!", "Donation Master Fund", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            // The same SELECT setup and relation rule as in LoadGridEdit, but here no sorting is
            // set and no buttons are disabled.
            if (!Trx_DBLayer.DBDataset.Tables["DonMasterDetails"].Columns.Contains("SELECT"))
            {
                DataColumn dc = new DataColumn("SELECT", System.Type.GetType("System.Boolean"));
                Trx_DBLayer.DBDataset.Tables["DonMasterDetails"].Columns.Add(dc);
            }

            if (!Trx_DBLayer.DBDataset.Tables["DonMasterFund"].Columns.Contains("SELECT"))
            {
                DataColumn dc = new DataColumn("SELECT", System.Type.GetType("System.Boolean"));
                Trx_DBLayer.DBDataset.Tables["DonMasterFund"].Columns.Add(dc);
            }

            DataRow[] drS = Trx_DBLayer.DBDataset.Tables["DonMasterDetails"].Select();

            foreach (DataRow dr in drS)
            {
                dr["SELECT"] = false;
            }

            drS = Trx_DBLayer.DBDataset.Tables["DonMasterFund"].Select();

            foreach (DataRow dr in drS)
            {
                dr["SELECT"] = false;
            }

            if (!(Trx_DBLayer.DBDataset.Tables["DonMasterDetails"].Rows.Count < 1))
                if (!(Trx_DBLayer.DBDataset.Tables["DonMasterFund"].Rows.Count < 1))
                    SetTableRelations();

            gridListing.DataSource = Trx_DBLayer.DBDataset.Tables["DonMasterDetails"];
        }

        private void LoadGrid()
        {
            // Choose between LoadGridEdit and LoadGridNew by a case-sensitive match on "Edit".
            // Attachments are loaded afterwards in either case.
            if (mMode == "Edit")
            {
                LoadGridEdit();
            }
            else
            {
                LoadGridNew();
            }
            LoadAttachments();
        }


        /// <summary>
        /// Links each DonMasterDetails row to the DonMasterFund rows that have the same
        /// Donor_MemberID. The relation is named DonFund, and nothing is added if it already
        /// exists.
        /// </summary>
        private void SetTableRelations()
        {
            if (!Trx_DBLayer.DBDataset.Relations.Contains("DonFund"))
            {

                DataColumn dcParent = Trx_DBLayer.DBDataset.Tables["DonMasterDetails"].Columns["Donor_MemberID"];
                DataColumn dcChild = Trx_DBLayer.DBDataset.Tables["DonMasterFund"].Columns["Donor_MemberID"];
                DataColumn[] DCParent = new DataColumn[1];
                DCParent[0] = dcParent;

                DataColumn[] DCChild = new DataColumn[1];
                DCChild[0] = dcChild;

                // Passing false creates no constraints. Donor IDs in DonMasterDetails need not be
                // unique, and fund rows without a matching donor are allowed.
                Trx_DBLayer.DBDataset.Relations.Add("DonFund", DCParent, DCChild, false);

            }
        }

        /// <summary>
        /// Copies the chosen donor and fund rows into the popup controls. This happens only when
        /// eMode is exactly "EDIT" or "NEW", a different casing from mMode's "Edit".
        /// </summary>
        private void UploadFieldsToControl(DataRow[] dParent, DataRow[] dChild)
        {

            if (eMode == "EDIT" || eMode == "NEW")
            {


                // With a parent row present, the donor fields come from its first row.
                if (dParent.Length >= 1)
                {
                    lookMemID_Pop.EditValue = dParent[0]["Donor_MemberID"].ToString().Trim();
                    txtMemID_Pop.Text = dParent[0]["Donor_MemberID"].ToString().Trim();
                    txtName_Pop.Text = dParent[0]["Name"].ToString().Trim();
                    txtCName_Pop.Text = dParent[0]["ChineseName"].ToString().Trim();

                }
                else if (dParent.Length == 0)
                {

                    // With no parent rows, the donor is looked up in DBDataSetGrid by the first
                    // child row's donor and book holder IDs. This requires dChild to be non-empty
                    // and at least one details row to match.
                    DataRow[] drs = DBDataSetGrid.Tables["DonMasterDetails"].Select("Donor_MemberID = '" + dChild[0]["Donor_MemberID"] + "'and BookHolder_MemberID ='" + dChild[0]["BookHolder_MemberID"] + "'");
                    txtMemID_Pop.Text = drs[0]["Donor_MemberID"].ToString().Trim();

                    lookMemID_Pop.EditValue = drs[0]["Donor_MemberID"].ToString().Trim();
                    txtName_Pop.Text = drs[0]["Name"].ToString().Trim();
                    txtCName_Pop.Text = drs[0]["ChineseName"].ToString().Trim();
                }


                if (dChild.Length >= 1)
                {
                    // The amount is shown with two decimals. For example, 12.5 becomes "12.50".
                    txtAmt_Pop.EditValue = Convert.ToDecimal(dChild[0]["Amount"]).ToString("0.00").Trim();
                    lookUpFundCode.Text = dChild[0]["Fund_Code"].ToString().Trim();
                    lookUpFundCode.EditValue = dChild[0]["Fund_Code"].ToString().Trim();

                    // Once a fund row is loaded, the donor, fund code and date are locked, and
                    // only the amount stays editable.
                    lookMemID_Pop.Properties.ReadOnly = true;
                    txtMemID_Pop.Properties.ReadOnly = true;
                    lookUpFundCode.Properties.ReadOnly = true;
                    txtDateCol_Pop.Properties.ReadOnly = true;
                }
            }
            // Runs even when eMode is neither EDIT nor NEW.
            loaddiscrepancyamt();

        }


        /// <summary>
        /// Builds a fund grid for the donor chosen in the popup, in a MemberFund table inside
        /// DBDataSet.
        /// </summary>
        private void FillFundInfo()
        {
            try
            {
                DataRow[] drArray = DBDataSetGrid.Tables["DonMasterFund"].Select("Donor_MemberID = '" + lookMemID_Pop.EditValue + "'");
                // A copy is taken so the row removals and description changes below leave
                // DBDataSetGrid's DonMasterFund untouched.
                DataTable dtTemp = DBDataSetGrid.Tables["DonMasterFund"].Copy();
                dtTemp.TableName = "MemberFund";
                // Rows of every other donor are removed. The Select result is a fixed array, so
                // removing rows while looping over it is allowed.
                DataRow[] drArray1 = dtTemp.Select("Donor_MemberID <> '" + lookMemID_Pop.EditValue + "'");
                foreach (DataRow drr in drArray1)
                {
                    dtTemp.Rows.Remove(drr);
                }

                DataRow[] drMemArr = dtTemp.Select();
                foreach (DataRow drr in drMemArr)
                {

                    string str1 = drr["Fund_Code"].ToString();
                    string str2 = drr["Fund_Desc"].ToString();
                    // For example, code "F01" with description "General" becomes "F01  -
                    // General".
                    string str3 = str1 + "  -  " + str2;
                    drr["SELECT"] = false;
                    drr["Fund_Desc"] = str3;
                }
                // Any earlier MemberFund table is removed first, because a DataSet cannot hold two
                // tables with the same name.
                if (DBDataSet.Tables.Contains("MemberFund"))
                {
                    DBDataSet.Tables.Remove("MemberFund");
                    DBDataSet.Tables.Add(dtTemp);
                }
                else
                {
                    DBDataSet.Tables.Add(dtTemp);
                }

                Fundgrid.DataSource = DBDataSet.Tables["MemberFund"];



            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Loads the batch's web document attachments for mID, month, year and batch number. It
        /// adds the helper columns the grid needs and binds the table to the attachment grid.
        /// </summary>
        private void LoadAttachments()
        {
            try
            {
                DataTable dtAttachments = new DataTable("Web_DocAttachments");

                // If the load fails, a message is shown and the grid keeps its earlier source.
                if (!Donation_GetTableRecord.Load_WebDocAttachments(mID, Month_ID, Year_ID, txtBatchNo.Get_StringValue(), ref Trx_DBLayer))
                {
                    MessageBox.Show("Failed to load all attachment data");
                    return;
                }
                // SELECT, FileAttach and Bank_Name are each added only when missing, so calling
                // this again on the same table does not throw.
                if (!Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.Web_DocAttachments].Columns.Contains("SELECT"))
                {
                    DataColumn dc = new DataColumn("SELECT", System.Type.GetType("System.Boolean"));
                    Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.Web_DocAttachments].Columns.Add(dc);
                }
                DataRow[] drS = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.Web_DocAttachments].Select();
                DataRow[] templateTables = dtAttachments.Select();

                foreach (DataRow dr in drS)
                {
                    dr["SELECT"] = false;
                }
                if (!Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.Web_DocAttachments].Columns.Contains("FileAttach"))
                {
                    DataColumn dc1 = new DataColumn("FileAttach", System.Type.GetType("System.String"));
                    Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.Web_DocAttachments].Columns.Add(dc1);
                }
                if (!Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.Web_DocAttachments].Columns.Contains("Bank_Name"))
                {
                    DataColumn dc1 = new DataColumn("Bank_Name", System.Type.GetType("System.String"));
                    Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.Web_DocAttachments].Columns.Add(dc1);
                }
                dtAttachments = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.Web_DocAttachments];
                // ControlAttachments gets the table after the helper columns exist and before it
                // is bound.
                ControlAttachments(dtAttachments);

                dtAttachments.TableName = "Web_DocAttachments";

                gridListingAttach.DataSource = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.Web_DocAttachments];
                
            }
            catch (Exception ex)
            {
                // Any exception while loading or preparing the attachments is shown as a message,
                // and the grid's earlier source stays in place.
                MessageBox.Show("Error:" + ex.Message + "!", "Load Grid Attachments", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion Fetch data
    }
}
