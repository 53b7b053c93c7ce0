/*
 * Loads a member record into a DevExpress form for a given book-holder ID. When the form loads, it
 * fills the branch lookup, copies the member's details into the text boxes, and fills the member
 * lookup with the donors linked to that book holder. All queries go through one shared LINQ data
 * context, and each result is turned into a DataTable before it is bound to a lookup editor.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SolvoRio.DonationSys.MemberManagement;
using System.Data.SqlClient;

namespace SolvoRio.DonationSys.DonationModule {
    public partial class EditSaveTemplateForm:DevExpress.XtraEditors.XtraForm {
        DataSet ds = new DataSet();
        SqlDataAdapter ad = new SqlDataAdapter();
        DataSet DBDataSet = new DataSet();

        /// <summary>
        /// Shared by every loader below, so all queries use one connection context.
        /// </summary>
        Member_DataClassesDataContext db = new Member_DataClassesDataContext(SolvoLiaDB);
        private int[] mP = new int[1];
        private System.ComponentModel.IContainer components = null;

        public EditSaveTemplateForm() {
            InitializeComponent();
        }

        /// <summary>
        /// The ID is stored before the controls are built because the Load handler filters its
        /// queries by it.
        /// </summary>
        public EditSaveTemplateForm(String ID) {
            bhID=ID;
            InitializeComponent();
        }

        private void EditSaveTemplateForm_Load(object sender,EventArgs e) {
            // The branch lookup is filled first so that the branch code update_control assigns to
            // its EditValue matches a loaded row.
            LoadLookupTable();
            update_control();
            Loadgrid2();
            loadMemberID();
            loadFund();
        }

        private void LoadLookupTable() {
            DataTable dt = new DataTable();

            // ReturnValue joins code and description with a spaced dash; for example, code "KL"
            // with description "Central" gives "KL  -   Central".
            var query = from t in db.Branches
                        select new {
                            t.Code,                           
                            t.Description,
                            ReturnValue=t.Code+"  -"+"   "+t.Description
                        };

            // With no branches, dt stays an empty table and is still passed to the lookup.
            if(query.Count() > 0) dt = ConvertDataTable.ToADOTable(query,r => { return new object[] { r.Code,r.Description,r.ReturnValue }; },"LokupBranch");
            SetLookupEditor.LookBranchCode(lookUpBranch,ref dt);
        }

        private void update_control() {
            DataTable dt = new DataTable();

            var query = from row in db.Member_PersonalProfiles
                        where row.MemberID == bhID
                        select new {
                            row.MemberID,
                            row.IC_No,
                            row.Name,
                            row.Branch_ID,
                            row.ChineseName
                        };

            if(query.Count() > 0) dt = ConvertDataTable.ToADOTable(query,r => { return new object[] { r.MemberID,r.IC_No,r.Name,r.Branch_ID,r.ChineseName }; },"Member");
            // If no member matches the ID, the controls keep their designer values.
            if(dt.Rows.Count == 0) return;

            txtMemID.Text=dt.Rows[0]["MemberID"].ToString();
            txtBookOwner.Text=dt.Rows[0]["Name"].ToString();
            txtChineseName.Text=dt.Rows[0]["ChineseName"].ToString();

            if (dt.Rows[0]["Branch_ID"] != null) {
                txtBranchID.Text = dt.Rows[0]["Branch_ID"].ToString();
                lookUpBranch.EditValue = dt.Rows[0]["Branch_ID"].ToString();
            }
        }

        private void loadMemberID() {
            DataTable dt = new DataTable();

            // Lists donors whose group item names this member as book holder, keeping only
            // Donor_Type null, empty or "P". ToList runs the query once, so Count and the
            // conversion do not query again.
            var query = (from row in db.Member_PersonalProfiles
                         join grp in db.MemberGroupItms on row.MemberID equals grp.Donor_MemberID
                         where grp.BookHolder_MemberID == bhID 
                         where row.Donor_Type==null || row.Donor_Type=="P" || row.Donor_Type==""
                        select new {
                            MemberID=row.MemberID,
                            IC_No=row.IC_No,
                            Name=row.Name,
                            Chinese_Name=row.ChineseName
                        }).ToList();

            if(query.Count() > 0) dt = ConvertDataTable.ToADOTable(query,r => { return new object[] { r.MemberID,r.IC_No,r.Name,r.Chinese_Name }; },"MemberID");
            SetLookupEditor.MemberID(lookupMemID,ref dt);
        }
    }
}
