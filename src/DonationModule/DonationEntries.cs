/*
 * Runs a Windows Forms screen for entering donations against a member's book and a monthly batch.
 * A LINQ to SQL context reads books, member profiles, batches and donation masters, and the
 * results go either into text boxes or, through ConvertDataTable.ToADOTable, into named tables in
 * DBDataSet. The Load handler fills the lookups and picks the batch before Set_DefaultValue sets
 * the month and year combos. Header controls read only from DBDataSet, so a member's profile table
 * must be loaded before LoadControlHeader runs. Most batch and donation queries key on the text in
 * txtMemID and txtBatchNo, so both need valid content first.
 */
#region Using Libraries
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Data.SqlTypes;
using System.Configuration;

/* Using DevExpress Libraries */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;

/* Using SolvoLia Defined Libraries */
using SolvoRio.SolvoLia.ApplClass;
using SolvoRio.DonationSys.DBSystem_ApplClass;
using SolvoRio.DonationSys.MemberManagement;

#endregion

namespace SolvoRio.DonationSys.DonationModule
{
    public partial class DonationEntries : Form
    {
        #region Defined Attribute(s)/Variable(s)

        private System.ComponentModel.IContainer components = null;

        /* Attribute(s) */
        /* For LINQ */
        private Member_DataClassesDataContext db = new Member_DataClassesDataContext(SolvoLiaDB);

        /* Variable(s) */
        private DataSet DBDataSet = new DataSet();
        private DataSet DBDataSetGrid = new DataSet();
        private int[] mP = new int[1];

        /// <summary>
        /// Kept as the text "False" rather than a bool.
        /// </summary>
        private string CheckSelect = "False";
        private string eMode = "";

        /* String Date Time */
        private DateTime BatchDate = new DateTime();
        /// <summary>
        /// Set by LoadBatchMas from the batch master's last update.
        /// </summary>
        private DateTime LMDate = new DateTime();

        /// <summary>
        /// Fixed to the current year when the form is built. LoadBatchNo uses it when a batch
        /// number is already entered.
        /// </summary>
        private string Year_ID = DateTime.Today.Year.ToString();
        private string Month_ID = "1";
        /// <summary>
        /// Starts as the month before today's, so a form opened in March holds "2" until
        /// Set_DefaultValue passes it by ref to Fetch_MonthDesc.
        /// </summary>
        private string MonthDesc = (DateTime.Today.Month - 1).ToString().Trim();

        #endregion

        public DonationEntries()
        {
            InitializeComponent();
        }

        private void DonationEntries_Load(object sender, EventArgs e)
        {
            // LoadTableBook adds the "Books" table with no existence check, so this is its only
            // caller in the form.
            this.LoadTableBook();
            this.LoadLookupMemID();
            this.LoadLookupBatchNo();
            // LoadBatchNo reads cmbMonth.SelectedItem, so the combo needs a selected item here,
            // since Set_DefaultValue sets its text only afterwards.
            this.LoadBatchNo();
            this.LoadLookupFundCode();
            this.Set_DefaultValue();
        }

        private void Set_DefaultValue()
        {
            /* To Set InitControl(TRUE) Only For Default Values Setting */
            InitControl(true);
            /* To Add Month-Year In this Screen for user friendly */
            Data_Property.Fetch_MonthDesc(ref MonthDesc);
            cmbMonth.Text = MonthDesc;
            cmbYear.Text = DateTime.Today.Year.ToString();

            popupContainer.Visible = false;
            DeleteButPop.Enabled = false;
        }

        private void LoadMemberPersonal()
        {
            // Clearing first means the later Merge replaces the old member's rows instead of
            // adding to them.
            if (DBDataSet.Tables.Contains("MemberPersonal")) DBDataSet.Tables["MemberPersonal"].Clear();
            DataTable tblMemberPersonal = new DataTable();
            if (lookUpMemID.EditValue != null)
            {
                var query = from p in db.Member_PersonalProfiles
                                where p.Status == "Active" && p.MemberID == lookUpMemID.EditValue.ToString()
                                select p;
                // The result table is named "MemberPersonal" only when the query finds rows.
                // Otherwise the unnamed empty table is merged or added.
                if (query.Count() > 0)
                    tblMemberPersonal = ConvertDataTable.ToADOTable(query, r => 
                        r.CreateDataRow(dtt => 
                            dtt.MemberID, dtt => dtt.Name, dtt => dtt.ChineseName, dtt => dtt.Sex, dtt => dtt.Status, 
                            dtt => dtt.Branch_ID, dtt => dtt.Group_No, dtt => dtt.IC_No, dtt => dtt.IDType_ID),
                        "MemberPersonal"
                        );
            }
            else
            {
            }
            // Merging into the existing table keeps the same DataTable instance for any code
            // already bound to it.
            if (DBDataSet.Tables.Contains("MemberPersonal")) DBDataSet.Tables["MemberPersonal"].Merge(tblMemberPersonal); else DBDataSet.Tables.Add(tblMemberPersonal);
        }

        private void LoadMemberPersonalLook()
        {
            // Uses its own table so the popup's member lookup does not overwrite the main header's
            // "MemberPersonal" rows.
            if (DBDataSet.Tables.Contains("MemberPersonalLook")) DBDataSet.Tables["MemberPersonalLook"].Clear();
            DataTable tblMemberPersonalLook = new DataTable();
            if (lookMemID_Pop.EditValue != null)
            {
                var query = from p in db.Member_PersonalProfiles
                            where p.Status == "Active" && p.MemberID == lookMemID_Pop.EditValue.ToString()
                            select p;
                if (query.Count() > 0)
                    tblMemberPersonalLook = ConvertDataTable.ToADOTable(query, r =>
                        r.CreateDataRow(dto => 
                            dto.MemberID, dto => dto.Name, dto => dto.ChineseName, dto => dto.Sex, dto => dto.Status, 
                            dto => dto.Branch_ID, dto => dto.Group_No, dto => dto.IC_No, dto => dto.IDType_ID),
                        "MemberPersonalLook"
                        );
            }
            else
            {
            }
            if (DBDataSet.Tables.Contains("MemberPersonalLook")) DBDataSet.Tables["MemberPersonalLook"].Merge(tblMemberPersonalLook); else DBDataSet.Tables.Add(tblMemberPersonalLook);
        }

        private void LoadTableBook()
        {
            DataTable tblBook = new DataTable();
            var query2 = from p in db.Books select p;
            if (query2.Count() > 0)
            {
                tblBook = ConvertDataTable.ToADOTable(query2, r =>
                    r.CreateDataRow(dtb => 
                        dtb.Book_No, dtb => dtb.Book_Owner, dtb => dtb.Created_Date, dtb => dtb.Displayed_Amount, dtb => dtb.PositiveAdjust_Amount, 
                        dtb => dtb.NegativeAdjust_Amount, dtb => dtb.Enrollment_Date, dtb => dtb.Branch_ID, dtb => dtb.Group_No, dtb => dtb.Status),
                    "Books"
                    );
            }
            // A second "Books" table in the same DataSet would raise a duplicate-name exception.
            DBDataSet.Tables.Add(tblBook);
        }

        private void LoadBatchMas()
        {
            // Both member and batch number are needed, because the batch master row is keyed on
            // the pair.
            if (txtMemID.Text != "" && txtBatchNo.Text != "")
            {
                // The Convert.ToInt32 call sits inside the query expression, so txtBatchNo must
                // hold integer text when the query runs.
                Batch batch = db.Batches.Where(id => id.Batch_No == System.Convert.ToInt32(txtBatchNo.Text)).FirstOrDefault();
                BatchMa batchma = db.BatchMas.Where(id => id.Batch_No == System.Convert.ToInt32(txtBatchNo.Text)
                                             && id.Book_Owner == txtMemID.Text.Trim()).FirstOrDefault();

                if (batch != null)
                {
                    DateTime cd = System.Convert.ToDateTime(batch.Created_Date);
                    BatchDate = cd;
                    txtBatchDate.Text = cd.ToString("dd/MM/yyyy");
                    // The "#,###.00" format turns 1234.5 into "1,234.50" and 0 into ".00".
                    txtCurBatchTtl.Text = CalcTotlBatchAmt().ToString("#,###.00");
                }

                // The last-modify date comes from this owner's batch master if one exists.
                // Otherwise it falls back to the batch's creation date.
                if (batchma != null)
                {
                    DateTime lu = System.Convert.ToDateTime(batchma.Last_Update);
                    LMDate = lu;
                    txtLastModifyDate.Text = lu.ToString("dd/MM/yyyy");
                }
                else if (batch != null)
                {
                    DateTime cd = System.Convert.ToDateTime(batch.Created_Date);
                    BatchDate = cd;
                    txtLastModifyDate.Text = cd.ToString("dd/MM/yyyy");
                }
            }
        }

        private void LoadBookNo()
        {
            if (txtMemID.Text != "")
            {
                // Takes the first book whose owner matches the member text exactly. If none
                // matches, the current book number is left as it is.
                Book book = db.Books.Where(id => id.Book_Owner == txtMemID.Text).FirstOrDefault();

                if (book != null)
                {
                    txtBookNo.Text = book.Book_No;
                }
                else
                {
                }
            }
        }

        private void LoadControlHeader()
        {
            DataRow[] membership = new DataRow[1];
            if (lookUpMemID.EditValue != null)
                membership = DBDataSet.Tables["MemberPersonal"].Select("MemberID = '" + lookUpMemID.EditValue.ToString().Replace("'", "''") + "'");
            else
                membership = null;
            // With no member selected, the header fields keep whatever they last showed.
            if (membership == null) return;
            txtBookOwner.Text = membership[0]["Name"].ToString().Trim();
            txtChineseName.Text = membership[0]["ChineseName"].ToString().Trim();
            txtBranchID.Text = membership[0]["Branch_ID"].ToString().Trim();
            txtGroupNo.Text = membership[0]["Group_No"].ToString().Trim();
        }

        bool LoadBatchNo()
        {
            // True only when a batch was found and copied into both batch controls.
            Boolean bTq = false;
            /* To use New Method */
            Month_ID = cmbMonth.SelectedItem.ToString().Trim();
            // Month_ID is converted by ref before the branch, but only the else branch uses it.
            Data_Property.Fetch_MonthID(ref Month_ID);

            // An empty batch number selects by today's month and year. Otherwise it selects by the
            // month chosen in cmbMonth and Year_ID.
            if (txtBatchNo.Text == "")
            {
                Batch batch = db.Batches.Where(id => id.Month == (System.Convert.ToInt16(DateTime.Today.Month)) &&
                                                  id.Year == (System.Convert.ToInt16(DateTime.Today.Year))).FirstOrDefault();
                if (batch != null)
                {
                    txtBatchNo.Text = batch.Batch_No.ToString();
                    lookUpBatchNo.Text = batch.Batch_No.ToString();

                    bTq = true;
                }
            }
            else
            {
                Batch batch = db.Batches.Where(id => id.Month == System.Convert.ToInt16(Month_ID) &&
                                                id.Year == System.Convert.ToInt16(Year_ID)).FirstOrDefault();
                if (batch != null)
                {
                    txtBatchNo.Text = batch.Batch_No.ToString();
                    lookUpBatchNo.Text = batch.Batch_No.ToString();

                    bTq = true;
                }
            }
            return (bTq);
        }

        private void LoadDonMas()
        {
            if (txtMemID.Text != "")
            {
                // Casting to Int32? matches the nullable Batch_No column so the comparison is
                // valid in the query.
                DonMa donma = db.DonMas.Where(id => id.Batch_No == (Int32?)System.Convert.ToInt32(txtBatchNo.Text) 
                                           && id.BookHolder_MemberID == txtMemID.Text).FirstOrDefault();
                if (donma == null)
                {
                    // With no donation master for this member and batch, the total shows "0.0" and
                    // the other fields are left alone.
                    this.txtCurBatchTtl.Text = "0.0"; 
                }
                else
                {
                    this.txtBookNo.Text = donma.Book_No.ToString().Trim();

                    DateTime bd = System.Convert.ToDateTime(donma.Batch_Date);
                    this.txtBatchDate.Text = bd.ToString("dd/MM/yyyy");
                    this.txtCurBatchTtl.Text = CalcDonMas_Amt().ToString("#,###.00");

                    DateTime lu = System.Convert.ToDateTime(donma.Last_Update);
                    txtLastModifyDate.Text = lu.ToString("dd/MM/yyyy");
                }
            }
        }

        /* To Set the Relations of Donation Master Tables and Donation Details Tables */
        private void SetTableRelations()
        {
            // The name check lets this run repeatedly, because adding a second relation named
            // "DonFund" would throw.
            if (!DBDataSetGrid.Relations.Contains("DonFund"))
            {
                DataColumn[] ParentFund = new DataColumn[1];
                ParentFund[0] = DBDataSetGrid.Tables["DonMasterDetails"].Columns["Donor_MemberID"];

                DataColumn[] ChildFund = new DataColumn[1];
                ChildFund[0] = DBDataSetGrid.Tables["DonMasterFund"].Columns["Donor_MemberID"];

                // Passing false creates no unique or foreign-key constraints, so Donor_MemberID
                // may repeat in the parent table and fund rows need no matching parent.
                DBDataSetGrid.Relations.Add("DonFund", ParentFund, ChildFund, false);
            }
        }
    }
}
