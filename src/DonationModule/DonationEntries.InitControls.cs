/*
 * Fills and resets the donation entry form's controls: it copies a donor and fund row into the
 * pop-up editor, clears the main and pop-up fields, loads month and year for the chosen batch, and
 * builds the member lookup list. UploadFieldsToControl acts only when eMode is "EDIT" or "NEW",
 * and InitControlPopUp clears different fields for "NEW" and "NEW_FUND", so eMode must be set
 * before they are called. InitControl removes every table and relation from the shared
 * DBDataSetGrid, which UploadFieldsToControl reads when it has no parent row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using SolvoRio.DonationSys.MemberManagement;
using SolvoRio.Library.DBLayer;

namespace SolvoRio.DonationSys.DonationModule
{
    public partial class DonationEntries : Form
    {
        /// <summary>
        /// With no parent row, the donor fields come from the DonMasterDetails row matching the
        /// first child's donor and book holder, so that path expects at least one child row and one
        /// match.
        /// </summary>
        private void UploadFieldsToControl(DataRow[] dParent, DataRow[] dChild)
        {
            if (eMode == "EDIT" || eMode == "NEW")
            {
                if (dParent.Length >= 1)
                {
                    this.txtMemID_Pop.Text = dParent[0]["Donor_MemberID"].ToString().Trim();
                    this.lookMemID_Pop.EditValue = dParent[0]["Donor_MemberID"].ToString().Trim();
                    this.txtName_Pop.Text = dParent[0]["Name"].ToString().Trim();
                    this.txtCName_Pop.Text = dParent[0]["ChineseName"].ToString().Trim();
                }
                else if (dParent.Length == 0){
                    // Single quotes are doubled so IDs containing an apostrophe stay a valid
                    // literal in the Select filter, e.g. A'B becomes A''B.
                    DataRow[] dr = DBDataSetGrid.Tables["DonMasterDetails"].Select("Donor_MemberID = '" + dChild[0]["Donor_MemberID"].ToString().Replace("'", "''") +
                        "'and BookHolder_MemberID ='" + dChild[0]["BookHolder_MemberID"].ToString().Replace("'", "''") + "'");

                    this.txtMemID_Pop.Text = dr[0]["Donor_MemberID"].ToString().Trim();
                    this.lookMemID_Pop.EditValue = dr[0]["Donor_MemberID"].ToString().Trim();
                    this.txtName_Pop.Text = dr[0]["Name"].ToString().Trim();
                    this.txtCName_Pop.Text = dr[0]["ChineseName"].ToString().Trim();
                }

                if (dChild.Length >= 1)
                {
                    this.txtRemark_Pop.Text = dChild[0]["Remark"].ToString().Trim();
                    this.txtAmt_Pop.Text = dChild[0]["Amount"].ToString().Trim();
                    // The collected amount shows the fund total from CalcTotlFundAmt with
                    // thousands separators and two decimals, e.g. 1234.5 gives 1,234.50.
                    this.txtColAmt_Pop.Text = CalcTotlFundAmt().ToString("#,###.00");
                    this.lookUpFundCode.Text = dChild[0]["Fund_Code"].ToString().Trim();
                    this.lookUpFundCode.EditValue = dChild[0]["Fund_Code"].ToString().Trim();
                    // Member, fund code and collection date are locked once a fund line is loaded;
                    // remark and amount keep whatever read-only state they already had.
                    this.lookMemID_Pop.Properties.ReadOnly = true;
                    this.txtMemID_Pop.Properties.ReadOnly = true;
                    this.lookUpFundCode.Properties.ReadOnly = true;
                    this.txtDateCol_Pop.Properties.ReadOnly = true;
                }
                
            }
        }
        private void LoadMonthYear()
        {
            // The batch number text must parse as an integer, and FirstOrDefault yields null when
            // no batch matches, leaving month and year unchanged.
            var dr = from id in db.Batches
                     where id.Batch_No == Convert.ToInt32(this.lookUpBatchNo.Text.ToString().Trim())
                     select id;

            Batch row = dr.FirstOrDefault();

            if (row != null)
            {
                MonthDesc = row.Month.ToString().Trim();
                // MonthDesc is passed by ref, so whatever Fetch_MonthDesc leaves in it is what
                // cmbMonth shows.
                Data_Property.Fetch_MonthDesc(ref MonthDesc);
                this.cmbMonth.Text =MonthDesc;
                this.cmbYear.Text = row.Year.ToString().Trim();
            }
        }
        /// <summary>
        /// lTrue sets only txtMemID's read-only state; the other main-form fields are blanked
        /// either way.
        /// </summary>
        private void InitControl(Boolean lTrue)
        {
            this.txtMemID.Properties.ReadOnly = lTrue;
            this.lookUpMemID.EditValue = null;
            this.txtBookOwner.Text  = "";
            this.txtChineseName.Text ="";
            this.txtBookNo.Text ="";
            this.txtBatchDate.Text ="";
            this.txtCurBatchTtl.Text ="";
            // Relations are cleared first because a DataSet refuses to remove tables that still
            // take part in a relation.
            DBDataSetGrid.Relations.Clear();
            DBDataSetGrid.Tables.Clear();
            // After Clear the lookup of "MemberPersonal" returns null, so the grid is left unbound
            // and shows no rows.
            this.gridListing.DataSource = DBDataSetGrid.Tables["MemberPersonal"];
        }
        /// <summary>
        /// True locks every pop-up input and disables Save and Delete; false unlocks them and
        /// enables both buttons.
        /// </summary>
        private void InitControlPopUp(Boolean lTrue)
        {
            this.lookMemID_Pop.Properties.ReadOnly = lTrue;
            this.txtMemID_Pop.Properties.ReadOnly = lTrue;
            this.txtFundCode_Pop.Properties.ReadOnly = lTrue;
            this.txtRemark_Pop.Properties.ReadOnly = lTrue;
            this.txtAmt_Pop.Properties.ReadOnly = lTrue;
            this.txtColAmt_Pop.Properties.ReadOnly = lTrue;
            this.txtDateCol_Pop.Properties.ReadOnly = lTrue;
            this.lookUpFundCode.Properties.ReadOnly = lTrue;

            this.DeleteButPop.Enabled = !lTrue;
            this.SaveButPop.Enabled = !lTrue;

            // NEW_FUND clears only the fund fields and keeps the member ones, while NEW clears
            // both.
            if (eMode == "NEW_FUND")
            {
                this.txtFundCode_Pop.Text = "";
                this.txtRemark_Pop.Text = "";
                this.txtAmt_Pop.Text = "";
                this.txtColAmt_Pop.Text = "";
                this.lookUpFundCode.EditValue = null;
            }

            if (eMode == "NEW")
            {
                this.txtMemID_Pop.Text = "";
                this.txtName_Pop.Text = "";
                this.txtCName_Pop.Text = "";
                this.txtFundCode_Pop.Text = "";
                this.txtRemark_Pop.Text = "";
                this.txtAmt_Pop.Text = "";
                this.txtColAmt_Pop.Text = "";
                this.lookUpFundCode.EditValue = null;
            }
            
        }
        private void LoadLookupMemID()
        {
            DataTable t = new DataTable();

            // The cross join kept only where a profile owns a book lists active, non-Donor book
            // owners whose Group_No is not the literal two-quote text.
            var q = from p in db.Member_PersonalProfiles
                    from b in db.Books
                    where p.MemberID == b.Book_Owner
                    && p.Status == "Active"
                    && p.Group_No != "''"
                    && p.Category != "Donor"
                    select new
                    {
                        p.MemberID,
                        p.Name,
                        Chinese_Name = p.ChineseName
                    };

            // An empty query leaves t as a new empty DataTable; Distinct collapses the repeated
            // rows of members who own several books.
            if (q.Count() > 0)
                t = ConvertDataTable.ToADOTable(q.Distinct(), (v) => new object[] { v.MemberID, v.Name, v.Chinese_Name }, "MemID");
            
            SetLookupEditor.MemberID(this.lookUpMemID, ref t);
            // Incremental search in the lookup matches against its first column.
            this.lookUpMemID.Properties.AutoSearchColumnIndex = 0;
        }

    }
}
