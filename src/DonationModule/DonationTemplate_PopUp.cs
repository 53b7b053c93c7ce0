/*
 * A pop-up form for keeping one book holder's donation templates, where each template is a donor,
 * a fund code and an amount stored in DonSaveTemplates. The db context is never assigned in this
 * class, so it and the public fields, above all mode, BookHolderID and DBDataSet, have to be set
 * before Load runs. Load copies DBDataSet into DBDataSetGrid. It reads checked rows (SELECT
 * column) of its Level1 donor table and Level2 donor-fund table to prefill the editors, then
 * builds a MemberFund table that Fundgrid shows for the chosen donor. The donor and fund lookups
 * are filled from Member_PersonalProfiles, MemberGroupItms and FundCodes. Save and delete go
 * through db and SolvoLiaGeneric, then rebuild the grid. SetButtonControl switches the buttons
 * between a browsing state and an editing state, and InitHeaderInput locks or unlocks the editors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using SolvoRio.DonationSys.MemberManagement;
using SolvoRio.Library_Resources;
using SolvoRio.SolvoLia.Donation_BaseClass;

namespace SolvoRio.DonationSys.DonationModule
{
    public partial class DonationTemplate_PopUp : Form
    {
        /// <summary>
        /// Read once per process from the application config; a missing
        /// "SolvoLia_DBConnectionString" entry throws in the type initializer, before any form of
        /// this type can be built.
        /// </summary>
        private static string SolvoLiaDB = ConfigurationManager.ConnectionStrings["SolvoLia_DBConnectionString"].ToString();
        /// <summary>
        /// Load reads this and expects "NEW" or "EDIT"; any other value skips straight to the
        /// shared refresh steps at the end of Load. Load itself may turn "EDIT" into "NEW" when
        /// checked rows come only from Level1.
        /// </summary>
        public string mode = "";
        /// <summary>
        /// Key for every template lookup, for the donor list and for the branch written on new
        /// templates; update_control reloads it from the matching profile.
        /// </summary>
        public string BookHolderID = "";
        /// <summary>
        /// A field that hides the inherited Control.Name for code going through this type;
        /// update_control fills it, with CName and BranchID, from the book holder's profile.
        /// </summary>
        public string Name = "";
        public string CName = "";
        public string BatchNo = "";
        public string BookNo = "";
        public string GroupNo = "";
        public string BranchID = "";
        public string Month_ID = "";
        public string Year_ID = "";
        private string firstDonor = "";
        /// <summary>
        /// Every query, save and delete in this form runs through this context, so a null value
        /// makes Load throw at its first query.
        /// </summary>
        public Member_DataClassesDataContext db;

        /// <summary>
        /// Set to true only in FormClosing, so code holding the form can check afterwards that it
        /// was closed.
        /// </summary>
        public bool lClose = false;
        /// <summary>
        /// Source data handed in; Load works on a copy, so ticking or rewriting grid rows leaves
        /// these tables as they were.
        /// </summary>
        public DataSet DBDataSet = new DataSet();
        public DataSet DBDataSetGrid = new DataSet();
        public DataRow[] dRowParent, dRowChild;
        public DonationTemplate_PopUp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prefills the donor and fund editors from the checked rows in the copied data, according
        /// to mode, then always runs FillFundInfo, update_control, loadMemberID and loadData in
        /// that order.
        /// </summary>
        private void DonationTemplate_PopUp_Load(object sender, EventArgs e)
        {
            // DataSet.Copy copies both structure and rows; everything below reads and writes
            // DBDataSetGrid only.
            DBDataSetGrid = DBDataSet.Copy();
            if (mode.Equals("NEW"))
            {
                // With no Level1 table there is no donor to preselect, so the form opens blank
                // with the donor lookup shown in place of the read-only ID box.
                if (DBDataSetGrid.Tables["Level1"] == null)
                {
                    mode = "NEW";
                    lookupMemID.Visible = true;
                    txtMemIDPop.Visible = false;

                    lookupMemID.Text = "";
                    lookupMemID.EditValue = "";
                    txtMemIDPop.Text = "";
                    lookUpFundCode.EditValue = "";
                    lookupMemID.Text = "";
                    lookUpFundCode.Enabled = true;
                    txtNamePop.Text = "";
                    txtCNamePop.Text = "";
                    txtAmtPop.EditValue = 0.00;
                }
                else
                {
                    // Concatenating true gives the filter text SELECT = 'True', which picks the
                    // ticked Level1 rows. The donor is prefilled only when exactly one row is
                    // ticked.
                    DataRow[] dRow = DBDataSetGrid.Tables["Level1"].Select("SELECT = '" + true + "'");
                    if (dRow.Length == 1)
                    {
                        lookupMemID.EditValue = dRow[0]["Donor_MemberID"].ToString().Trim();
                        txtMemIDPop.Text = dRow[0]["Donor_MemberID"].ToString().Trim();
                        txtNamePop.Text = dRow[0]["Name"].ToString().Trim();
                        txtCNamePop.Text = dRow[0]["ChineseName"].ToString().Trim();
                    }
                    else
                    {
                        // Zero ticked rows, or two or more, leave the donor unknown, so the form
                        // is cleared as for a new entry.
                        lookupMemID.Visible = true;
                        txtMemIDPop.Visible = false;

                        lookupMemID.Text = "";
                        lookupMemID.EditValue = "";
                        txtMemIDPop.Text = "";
                        lookUpFundCode.EditValue = "";
                        lookupMemID.Text = "";
                        lookUpFundCode.Enabled = true;
                        txtNamePop.Text = "";
                        txtCNamePop.Text = "";
                        txtAmtPop.EditValue = 0.00;
                    }
                }
                // Runs after the donor is set so that loadFund can pick the fund filter from that
                // donor's profile.
                loadFund();
            }
            else if (mode .Equals("EDIT"))
            {
                // Ticked Level1 rows take priority over ticked Level2 rows. In each loop every row
                // overwrites the editors, so the last ticked row is the one shown.
                DataRow[] dRow = DBDataSetGrid.Tables["Level1"].Select("SELECT = '" + true + "'");
                DataRow[] dChild = DBDataSetGrid.Tables["Level2"].Select("SELECT = '" + true + "'");
                if (dRow.Count() != 0)
                {
                    foreach (DataRow dr in dRow)
                    {
                        txtMemIDPop.Text = dr["Donor_MemberID"].ToString();
                        txtNamePop.Text = dr["Name"].ToString();
                        txtCNamePop.Text = dr["ChineseName"].ToString();
                        lookupMemID.EditValue = dr["Donor_MemberID"].ToString();
                        // A whole donor is ticked but no single fund is, so the form goes on as a
                        // new entry for that donor.
                        mode = "NEW";
                    }
                }
                else if (dChild.Count() != 0)
                {
                    // The fund code of an edited template is fixed; only the amount can change.
                    lookUpFundCode.Enabled = false;

                    foreach (DataRow dr1 in dChild)
                    {
                        txtMemIDPop.Text = dr1["Donor_MemberID"].ToString();
                        txtNamePop.Text = dr1["Name"].ToString();
                        txtCNamePop.Text = dr1["ChineseName"].ToString();
                        lookupMemID.EditValue = dr1["Donor_MemberID"].ToString();
                        // The fund list is loaded before EditValue is set, so the code being
                        // assigned exists in the lookup's data source.
                        loadFund();
                        lookUpFundCode.EditValue = dr1["Fund_Code"].ToString();
                        txtAmtPop.EditValue = Convert.ToDecimal(dr1["Amount"].ToString());
                        mode = "EDIT";
                    }
                }
            }
            // FillFundInfo needs the donor EditValue set above. update_control must run before
            // loadMemberID, because loadMemberID filters donors by the BookHolderID it reloads.
            FillFundInfo();
            update_control();
            loadMemberID();
            loadData();
            
        }

        /// <summary>
        /// Refreshes the name boxes from the first profile whose MemberID equals the donor lookup's
        /// value.
        /// </summary>
        private void loadData()
        {
            // A null lookupMemID.EditValue is read as an empty ID; with no matching profile the
            // name boxes keep their previous text.
            string memId = this.lookupMemID.EditValue != null ? this.lookupMemID.EditValue.ToString() : "";
            var query = db.Member_PersonalProfiles.Where(row => row.MemberID == memId).FirstOrDefault();

            if (query != null)
            {
                txtNamePop.Text = query.Name;
                txtCNamePop.Text = query.ChineseName;
            }

        }

        private void update_control()
        {
            // Loads the book holder's profile into BookHolderID, Name, CName and BranchID.
            var query = from row in db.Member_PersonalProfiles
                        where row.MemberID == this.BookHolderID
                        select new { row.MemberID, row.IC_No, row.Name, row.Branch_ID, row.ChineseName };
            DataTable dinfo = new DataTable();

            if (query.Count() > 0) dinfo = ConvertDataTable.ToADOTable(query, delegate(dynamic rec)
            { return new object[] { rec.MemberID, rec.IC_No, rec.Name, rec.Branch_ID, rec.ChineseName }; }, "Member");

            // Needs a profile for BookHolderID. Without one, dinfo stays an empty table with no
            // columns or rows, and reading Rows[0] throws out of Load.
            BookHolderID = dinfo.Rows[0]["MemberID"].ToString();
            Name = dinfo.Rows[0]["Name"].ToString();
            CName = dinfo.Rows[0]["ChineseName"].ToString();
            if (dinfo.Rows[0]["Branch_ID"] != null)
            {
                BranchID = dinfo.Rows[0]["Branch_ID"].ToString();
                if (dinfo.Rows[0]["Branch_ID"].ToString() == "MY")
                {

                    BranchID = "MY";
                }
                else
                {
                    BranchID = dinfo.Rows[0]["Branch_ID"].ToString();
                }

            }


        }

        private void loadMemberID()
        {
            DataTable dt = new DataTable();

            // Donors offered are the members grouped under this book holder in MemberGroupItms
            // whose Donor_Type is "P", null or empty; the list is built with ToList before
            // conversion.
            var query = (from row in db.Member_PersonalProfiles
                         join grp in db.MemberGroupItms on row.MemberID equals grp.Donor_MemberID
                         where grp.BookHolder_MemberID == BookHolderID
                         where row.Donor_Type == "P" || row.Donor_Type == null  || row.Donor_Type == ""
                         select new { row.MemberID, row.IC_No, row.Name, Chinese_Name = row.ChineseName }).ToList();
            if (query.Count() > 0) dt = ConvertDataTable.ToADOTable(query, delegate(dynamic rec)
            { return new object[] { rec.MemberID, rec.IC_No, rec.Name, rec.Chinese_Name }; }, "MemberID");

            // The table passes by ref; it has no columns or rows when no donor matched.
            SetLookupEditor.MemberID(this.lookupMemID, ref dt);
        }

        /// <summary>
        /// Rebuilds the fund lookup for the current donor from that donor's profile Category and
        /// Name. The donor ID comes from the lookup's EditValue, or from the read-only ID box when
        /// EditValue is null.
        /// </summary>
        private void loadFund()
        {
            // Stays false when no profile matches, so a donor with no profile gets the same
            // volunteer-fund exclusion as a donor-category member.
            bool filter = false;
            string split = "";
            string donorid = "";
            DataTable dt = new DataTable();

            if (lookupMemID.EditValue != null)
            {
                donorid = lookupMemID.EditValue.ToString();
            }
            else if (txtMemIDPop.Text != "")
            {
                donorid = txtMemIDPop.Text;
            }

            var getdonortype = from getdonor in db.Member_PersonalProfiles where getdonor.MemberID == donorid select getdonor;
            foreach (var check in getdonortype)
            {
                // A null Category counts as not a donor category; only the first matching
                // profile is looked at, thanks to the break.
                if (check.Category != null && check.Category.Contains("Donor"))
                {
                    filter = false;
                }
                else
                {
                    filter = true;
                }
                if (check.Name != null)
                    split = check.Name.ToString().Trim();
                break;
            }
            // ReturnValue joins code and description with two spaces, a dash and two spaces; code
            // "A1" with description "Building" gives "A1  -  Building".
            var query2 = (from t in db.FundCodes orderby t.CODE
                          select new { t.CODE, t.DESCRIPTION, t.IS_TAXEXEMPTION, ReturnValue = t.CODE + "  -" + "  " + t.DESCRIPTION });
            // When filter is false, volunteer funds are dropped by comparing IS_VOLUNTEERFUND with
            // filter itself, which is false here.
            if (!filter)
            {
                query2 = (from t in db.FundCodes where t.IS_VOLUNTEERFUND == filter orderby t.CODE
                          select new { t.CODE, t.DESCRIPTION, t.IS_TAXEXEMPTION, ReturnValue = t.CODE + "  -" + "  " + t.DESCRIPTION });
            }
            // A blank or missing profile name also drops tax-exempt funds. For example, a
            // donor-category member with a blank name sees only funds that are neither volunteer
            // nor tax-exempt, while a member of another category with a name sees every fund.
            if (split == "")
            {
                var query3 = query2.Where(getdata => getdata.IS_TAXEXEMPTION == false);
                // An empty result leaves dt as a new table with no columns, and that table is
                // still handed to the lookup.
                if (query3.Count() > 0) dt = ConvertDataTable.ToADOTable(query3, delegate(dynamic rec)
                { return new object[] { rec.CODE, rec.DESCRIPTION, rec.IS_TAXEXEMPTION, rec.ReturnValue }; }, "CODE");
                SetLookupEditor.LookFundCode(this.lookUpFundCode, ref dt);
            }
            else
            {
                if (query2.Count() > 0) dt = ConvertDataTable.ToADOTable(query2, delegate(dynamic rec)
                { return new object[] { rec.CODE, rec.DESCRIPTION, rec.IS_TAXEXEMPTION, rec.ReturnValue }; }, "CODE");
                SetLookupEditor.LookFundCode(this.lookUpFundCode, ref dt);
            }
        }

        /// <summary>
        /// Returns the description of the first FundCodes row with this code, or null when the code
        /// does not exist.
        /// </summary>
        private string GetFundDesc(string code)
        {
            string fund = null;
            var query = (from row in db.FundCodes
                         where row.CODE == code
                         select row.DESCRIPTION).FirstOrDefault();
            if (query != null)
            {
                fund = query.ToString();
            }
            return fund;
        }

        /// <summary>
        /// Gives the text "true" only when IS_TAXEXEMPTION is true; a false or null flag, or an
        /// unknown code, gives "false".
        /// </summary>
        private string GetTax(string code)
        {
            bool? FUND_TAX;
            var query = (from row in db.FundCodes
                         where row.CODE == code
                         select row.IS_TAXEXEMPTION).FirstOrDefault();
            FUND_TAX = query;
            if (FUND_TAX == true)
            {
                return "true";
            }
            else return "false";
        }

        /// <summary>
        /// Rebuilds the MemberFund table that Fundgrid shows. It holds the Level2 rows of the donor
        /// in lookupMemID, each with SELECT cleared and Fund_Desc rewritten as code plus
        /// description.
        /// </summary>
        private void FillFundInfo()
        {
            try
            {
                DataRow[] dChild = DBDataSetGrid.Tables["Level2"].Select("Donor_MemberID = '" + lookupMemID.EditValue.ToString().Replace("'", "''") + "'");
                // Work is done on a copy, so the removals and rewrites below never touch Level2
                // itself.
                DataTable dtempChild = DBDataSetGrid.Tables["Level2"].Copy();
                dtempChild.TableName = "MemberFund";

                // Single quotes in the ID are doubled as DataTable filter syntax requires; an ID
                // such as O'Neil becomes O''Neil inside the quotes.
                DataRow[] dChild2 = dtempChild.Select("Donor_MemberID <> '" + lookupMemID.EditValue.ToString().Replace("'", "''") + "'");
                foreach (var dr2 in dChild2)
                {
                    dtempChild.Rows.Remove(dr2);
                }

                DataRow[] fundCode = dtempChild.Select();
                foreach (var r in fundCode)
                {
                    string str1 = r["Fund_Code"].ToString();
                    string str2 = r["Fund_Desc"].ToString();

                    // For example, Fund_Code "B2" and Fund_Desc "Welfare" become "B2  -  Welfare"
                    // in the grid.
                    string Fund = str1 + "  -  " + str2;

                    r["SELECT"] = false;
                    r["Fund_Desc"] = Fund;
                }
                // An existing MemberFund table is cleared and refilled rather than replaced, so
                // the grid's DataSource keeps pointing at the same table object.
                if (DBDataSetGrid.Tables.Contains("MemberFund"))
                {
                    DBDataSetGrid.Tables["MemberFund"].Clear();
                    DBDataSetGrid.Tables["MemberFund"].Merge(dtempChild);
                }
                else
                {
                    DBDataSetGrid.Tables.Add(dtempChild);
                }
                Fundgrid.DataSource = DBDataSetGrid.Tables["MemberFund"];

            }
            catch (Exception)
            {
                // Nothing to do
            }
        }
        /// <summary>
        /// Saves one template for the book holder, donor and fund in the editors. It returns early
        /// without a donor or fund, or with an amount of zero or less. An existing template for the
        /// same three keys only gets its amount replaced after a Yes. Otherwise a new row is
        /// inserted, and then the grid and buttons are refreshed.
        /// </summary>
        private void btSavePop_Click(object sender, EventArgs e)
        {
            DonSaveTemplate donsave;

            string donorid = "";
            if (lookupMemID.EditValue != null) donorid = lookupMemID.EditValue.ToString(); else return;
            // A null fund lookup EditValue is read as an empty code.
            string fund = lookUpFundCode.EditValue != null ? lookUpFundCode.EditValue.ToString().Trim() : "";
            if (lookUpFundCode.EditValue == null || lookUpFundCode.EditValue == "")
            {

                System.Windows.Forms.MessageBox.Show("Invalid Amount! Please key-in a valid amount");
                return;
            }

            if (Convert.ToDouble(txtAmtPop.EditValue) <= 0)
            {
                System.Windows.Forms.MessageBox.Show("Invalid Amount! Please key-in a valid amount");
                return;
            }

            //check if donor + fund code already exist
            donsave = db.DonSaveTemplates.Where(row => row.BookHolder_MemberID == this.BookHolderID
                && row.Donor_MemberID == donorid && row.Fund_Code == fund).FirstOrDefault();
            if (donsave != null)
            {
                if (MessageBox.Show("Fund Code already exist. Do you want to replace with new Amount?", "Save Record", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    return;
                Cursor.Current = Cursors.WaitCursor;
                // Only Amount changes on replace; description, tax and year keep the values they
                // were saved with.
                donsave.Amount = Convert.ToDecimal(txtAmtPop.EditValue);
                db.SubmitChanges();
            }
            else
            {
                Cursor.Current = Cursors.WaitCursor;

                 // The branch on a new template is the book holder's profile Branch_ID, or null
                 // when there is no profile.
                 string query2 = (from mpp in db.Member_PersonalProfiles
                              where mpp.MemberID == this.BookHolderID
                              select mpp.Branch_ID).FirstOrDefault();

                 // Description and tax flag are looked up from FundCodes, and Year_ID is the
                 // current calendar year as text.
                 donsave = new DonSaveTemplate
                 {
                     Branch_ID = query2,
                     BookHolder_MemberID = this.BookHolderID,
                     Donor_MemberID = donorid,
                     Fund_Code = fund,
                     Fund_Desc = GetFundDesc(fund),
                     Amount = Convert.ToDecimal(txtAmtPop.EditValue),
                     Tax = GetTax(fund),
                     Year_ID = DateTime.Now.Year.ToString(),

                 };
                 // New rows go through SolvoLiaGeneric and not through db, so this context does not
                 // track them.
                 SolvoLiaGeneric.Insert(donsave);
            }


            Loadgrid2();
            FillFundInfo();
            MessageBox.Show("Record succesfully saved !");
            Cursor.Current = Cursors.Default;
            // Leaves the browsing state: Save and Close disabled, New, Edit and Delete enabled.
            SetButtonControl(false);
        }

        #region event

        #region btNewPop_Click
        /// <summary> 
        /// btnNewPop_Click <para></para> 
        /// This event for unlock all field (and clear all field include subGridDetail) to enable user to add new subGridDetail. 
        /// </summary> 
        private void btNewPop_Click(object sender, EventArgs e)
        {
            lookupMemID.Visible = true;
            txtMemIDPop.Visible = false;
            lookUpFundCode.EditValue = "";
            lookUpFundCode.Enabled = true;
            txtAmtPop.EditValue = 0.00;
           lookUpFundCode.Focus();
           SetButtonControl(true);
           mode = "NEW";
           // Empties the grid until FillFundInfo runs again, such as when a donor is picked.
           DBDataSetGrid.Tables["MemberFund"].Clear();
        }
        #endregion

        #region btDelPop_Click
        /// <summary> 
        /// btDelPop_Click <para></para> 
        /// This event for delete the checked fund templates of the book holder and reload the fund grid. 
        /// </summary> 
        private void btDelPop_Click(object sender, EventArgs e)
        {
            // Only the ticked grid rows are handled. Because the checkbox handler keeps a single
            // tick, this is usually one row.
            DataRow[] dGetCheck = this.DBDataSetGrid.Tables["MemberFund"].Select("SELECT = '" + true + "'");

            if (dGetCheck.Count() == 0)
            {
                MessageBox.Show("Please Select At least one record to delete");
                return;
            }
            else
            {
                Cursor.Current = Cursors.WaitCursor;

                if (MessageBox.Show("Are you sure want to delete record?", "Delete Record", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    return;

                foreach (DataRow dr in dGetCheck)
                {
                    string BookHolder = BookHolderID;
                    object DonorID = dr["Donor_MemberID"];
                    object Donor_FundCode = dr["Fund_Code"];
                    object Donor_Amount = dr["Amount"];
                    decimal TotalAmount = Convert.ToDecimal(Donor_Amount);
                    DateTime date = DateTime.Now;

                    // Each ticked row is matched to its stored template by book holder, donor and
                    // fund code.
                    DonSaveTemplate DF = db.DonSaveTemplates.Where(row => row.BookHolder_MemberID == BookHolderID &&
                        row.Donor_MemberID == DonorID &&
                        row.Fund_Code == Donor_FundCode).FirstOrDefault();

                        // The row is queued for delete on db and also handed to
                        // SolvoLiaGeneric.Delete; db.SubmitChanges is not called here.
                        db.DonSaveTemplates.DeleteOnSubmit(DF);
                        SolvoLiaGeneric.Delete(DF);
                }

                Loadgrid2();
                FillFundInfo();
                // Passing false clears ReadOnly, so the editors are editable again after the grid
                // reload.
                InitHeaderInput(false);

                MessageBox.Show("Data Succesfully Deleted!", "DELETE", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region btClosePop_Click
        /// <summary> 
        /// btClosePop_Click <para></para> 
        /// This event for close the form. 
        /// </summary> 
        private void btClosePop_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion


        #region DeleteFund
        /// <summary>
        /// DeleteFund <para></para>
        /// This Function for delete the template records of the book holder for the given donor and fund code.
        /// </summary>
        private bool DeleteFund(string DonorID, string Fund_Code)
        {
            bool valid = false;
            var query = from SaveTemp in db.DonSaveTemplates
                        where SaveTemp.BookHolder_MemberID == this.BookHolderID
                        && SaveTemp.Donor_MemberID == DonorID
                        && SaveTemp.Fund_Code == Fund_Code
                        select SaveTemp;

            // Every matching row is queued, so duplicates for the same donor and fund are all
            // removed in one SubmitChanges.
            foreach (var q in query)
            {
                db.DonSaveTemplates.DeleteOnSubmit(q);
            }

            try
            {
                db.SubmitChanges();
                // Only reached when SubmitChanges succeeds. With no matching rows SubmitChanges
                // has nothing to do, and the method still returns true.
                valid = true;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return valid;
        }
        #endregion

        #endregion

        /// <summary>
        /// Runs when a donor is chosen. It copies the ID into the read-only box, rebuilds the fund
        /// grid for that donor, then rebuilds the fund lookup.
        /// </summary>
        private void lookupMemID_EditValueChanged(object sender, EventArgs e)
        {
            txtMemIDPop.EditValue = lookupMemID.EditValue != null ? lookupMemID.EditValue.ToString() : "";
            FillFundInfo();
            try
            {
                if (lookupMemID.EditValue != null)
                {
                    DataRow[] dParent = new DataRow[] { };
                    // Reads Category and Name from the caller's Level1 row for this donor; with no
                    // match the fund list is built from the donor's profile by loadFund instead.
                    dParent = DBDataSetGrid.Tables["Level1"].Select("Donor_MemberID = '" + lookupMemID.EditValue.ToString().Replace("'", "''") + "'");
                    if (dParent.Length > 0) ControlLookupFundCode(dParent); else loadFund();
                }
            }
            catch (Exception)
            {
            }

 
            
        }

        /// <summary>
        /// Fills the fund lookup from the first Level1 row's Category and Name, in four cases. A
        /// donor category with a blank name gets funds that are neither volunteer nor tax-exempt; a
        /// donor category with a name gets non-volunteer funds. Any other category with a blank
        /// name gets non-tax-exempt funds; any other category with a name gets all funds.
        /// </summary>
        private void ControlLookupFundCode(DataRow[] dParent)
        {
            DataTable dtable, t_query2 = new DataTable();
            DataRow drow;
            // The old source and columns are dropped first, so the lookup is set up from an empty
            // state by LookFundCode.
            lookUpFundCode.Properties.DataSource = null;
            lookUpFundCode.Properties.Columns.Clear();
            dtable = new DataTable();
            t_query2 = new DataTable();
            drow = t_query2.NewRow();
            var BH_info = from member in db.Member_PersonalProfiles where member.MemberID == this.lookupMemID.EditValue.ToString().Trim() select new { member.MemberID, member.Name, member.joint_acct, member.Category };
            if (BH_info.Count() > 0) 
            {
                t_query2 = ConvertDataTable.ToADOTable(BH_info, delegate(dynamic rec)
                { return new object[] { rec.MemberID, rec.Name, rec.joint_acct, rec.Category }; }, "Member");
                drow = t_query2.Rows[0];
            }
            // Only dParent[0] is read. A null Category turns into an empty string and counts as
            // not a donor category.
            if (dParent[0]["Category"].ToString().Contains("Donor"))
            {
                if ((dParent[0]["Name"] == null) || (dParent[0]["Name"].ToString().Trim() == ""))
                {
                    var query2 = (from t in db.FundCodes
                               where t.IS_VOLUNTEERFUND == false && t.IS_TAXEXEMPTION == false orderby t.CODE select new { t.CODE, t.DESCRIPTION, t.IS_TAXEXEMPTION, ReturnValue = t.CODE + "  -" + "  " + t.DESCRIPTION});
                    if (query2.Count() > 0) dtable = ConvertDataTable.ToADOTable(query2, delegate(dynamic rec)
                    { return new object[] { rec.CODE, rec.DESCRIPTION, rec.IS_TAXEXEMPTION, rec.ReturnValue }; }, "Fund_Code");
                }

                else
                {
                    var query3 = (from t in db.FundCodes where t.IS_VOLUNTEERFUND == false orderby t.CODE
                               select new { t.CODE, t.DESCRIPTION, t.IS_TAXEXEMPTION, ReturnValue = t.CODE + "  -" + "  " + t.DESCRIPTION });
                     if (query3.Count() > 0) dtable = ConvertDataTable.ToADOTable(query3, delegate(dynamic rec)
                     { return new object[] { rec.CODE, rec.DESCRIPTION, rec.IS_TAXEXEMPTION, rec.ReturnValue }; }, "Fund_Code");
                }
            }
            else
            {
                if ((dParent[0]["Name"] == null) || (dParent[0]["Name"].ToString().Trim() == ""))
                {
                    var query4 = (from t in db.FundCodes where t.IS_TAXEXEMPTION == false orderby t.CODE
                               select new { t.CODE, t.DESCRIPTION, t.IS_TAXEXEMPTION, ReturnValue = t.CODE + "  -" + "  " + t.DESCRIPTION });
                    if (query4.Count() > 0) dtable = ConvertDataTable.ToADOTable(query4, delegate(dynamic rec)
                    { return new object[] { rec.CODE, rec.DESCRIPTION, rec.IS_TAXEXEMPTION, rec.ReturnValue }; }, "Fund_Code");
                }

                else
                {
                    var queery = (from t in db.FundCodes orderby t.CODE
                               select new { t.CODE, t.DESCRIPTION, t.IS_TAXEXEMPTION, ReturnValue = t.CODE + "  -" + "  " + t.DESCRIPTION });
                    if (queery.Count() > 0) dtable = ConvertDataTable.ToADOTable(queery, delegate(dynamic rec)
                    { return new object[] { rec.CODE, rec.DESCRIPTION, rec.IS_TAXEXEMPTION, rec.ReturnValue }; }, "Fund_Code");
                }
            }
            // Adds a text TAXEXE column when the table lacks one, including the column-less table
            // left when no fund matched.
            if (!dtable.Columns.Contains("TAXEXE"))
            {
                DataColumn column = new DataColumn("TAXEXE", Type.GetType("System.String"));
                dtable.Columns.Add(column);
            }
            ControlTaxExemption(dtable);
            SetLookupEditor.LookFundCode(this.lookUpFundCode, ref dtable);
            this.lookUpFundCode.Properties.AutoSearchColumnIndex = 0;

        }
        /// <summary>
        /// Writes "YES" or "NO" into TAXEXE from IS_TAXEXEMPTION. bool.ToString gives "True" or
        /// "False", so a null flag matches neither and TAXEXE stays empty.
        /// </summary>
        private void ControlTaxExemption(DataTable dTable)
        {
            DataRow[] Row = dTable.Select();
            for (int i = 0; i < dTable.Rows.Count; i++)
            {
                if (Row[i]["IS_TAXEXEMPTION"].ToString() == true.ToString())
                    Row[i]["TAXEXE"] = "YES";
                if (Row[i]["IS_TAXEXEMPTION"].ToString() == false.ToString())
                    Row[i]["TAXEXE"] = "NO";
            }
        }

        /// <summary>
        /// Fires on every text change, so names and the fund list refresh while the user types,
        /// apart from the refresh done on EditValueChanged.
        /// </summary>
        private void lookupMemID_TextChanged(object sender, EventArgs e)
        {
            loadData();
            loadFund();
        }

        private void DonationTemplate_PopUp_FormClosing(object sender, FormClosingEventArgs e)
        {
            lClose = true;
        }

        /// <summary>
        /// Makes the grid's Select column a single choice. It unticks every MemberFund row and
        /// ticks the focused one. It copies that row's fund code and amount into the editors, then
        /// locks the editors and returns the buttons to the browsing state.
        /// </summary>
        private void repositoryItemCheckEdit2_EditValueChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                DataRow dRow = gridView4.GetFocusedDataRow();
                bool Select = (bool)(dRow["SELECT"]);
                
                if (dRow == null)
                {
                    return;
                }
                // Rows are unticked before the focused one is ticked, so at most one row stays
                // ticked after the loop.
                DataRow[] rows = DBDataSetGrid.Tables["MemberFund"].Select();
                foreach (DataRow dr in rows)
                {
                    dr["SELECT"] = false;
                }

                dRow["SELECT"] = true;

                DataRow[] rowSelected = DBDataSetGrid.Tables["MemberFund"].Select();
                    foreach (DataRow dr in rowSelected)
                    {
                        if ((bool)dr["SELECT"])
                        {
                            string FundCode = dr["Fund_Code"].ToString();
                            string Amount = dr["Amount"].ToString();
                            lookUpFundCode.EditValue = FundCode;
                            // The amount text is converted with Convert.ToDecimal; a value that
                            // fails to convert ends in the empty catch below.
                            this.txtAmtPop.EditValue = Convert.ToDecimal(Amount);
                        }
                    }
                    InitHeaderInput(true);
                    SetButtonControl(false);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// The flag means read-only: true locks the fund, amount, name and donor editors, and false
        /// unlocks them. The ID box is not touched.
        /// </summary>
        private void InitHeaderInput(bool lEnabled)
        {
            lookUpFundCode.Properties.ReadOnly = lEnabled;
            txtAmtPop.Properties.ReadOnly = lEnabled;
            txtCNamePop.Properties.ReadOnly = lEnabled;
            txtColAmtPop.Properties.ReadOnly = lEnabled;
            lookupMemID.Properties.ReadOnly = lEnabled;
            txtNamePop.Properties.ReadOnly = lEnabled;
        }

        /// <summary>
        /// True is the editing state, where only Save and Close are enabled. False is the browsing
        /// state, where New, Edit and Delete are enabled and Save and Close are not.
        /// </summary>
        private void SetButtonControl(bool lEnabled)
        {
            btClosePop.Enabled = lEnabled;
            btnEdit.Enabled = !lEnabled;
            btNewPop.Enabled = !lEnabled;
            btDelPop.Enabled = !lEnabled;
            btSavePop.Enabled = lEnabled;
           
        }

        /// <summary>
        /// Needs a ticked grid row. It switches to "EDIT", turns on the editing buttons and unlocks
        /// the editors, which still hold the values copied in when the row was ticked.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            DataRow[] dGetCheck = this.DBDataSetGrid.Tables["MemberFund"].Select("SELECT = '" + true + "'");
            if (dGetCheck.Count() == 0)
            {
                MessageBox.Show("Please Select At least one record to delete");
                return;
            }
            else
            {
                mode = "EDIT";
                SetButtonControl(true);
                InitHeaderInput(false);
            }
        }

        private void InitHeaderInputField(bool lTrue)
        {
            // The flag is mapped to Editable.Yes or Editable.No and handed with the fund lookup
            // and the amount box to RA_DisplayFields.InputValue, with null and "0.00" passed for
            // those two controls.
            Editable editable = Editable.No;
            if (lTrue)
            {
                editable = Editable.Yes;
            }
            RA_DisplayFields.InputValue(lookUpFundCode, null, editable);
            RA_DisplayFields.InputValue(txtAmtPop, "0.00", editable);
        }

        /// <summary>
        /// Hands the fund and amount editors to InitHeaderInputField with Editable.No, unticks the
        /// ticked grid rows and returns the buttons to the browsing state.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            InitHeaderInputField(false);
            DataRow[] dreadOnly = DBDataSetGrid.Tables["MemberFund"].Select("SELECT = 'true' ");
            for (int i = 0; i < dreadOnly.Length; i++)
            {
                dreadOnly[i]["SELECT"] = false;

            }
            SetButtonControl(false);
        }
    }
}
