/*
 * Sets up a form for a member's group entries. On load it fills the lookups and disables the grid
 * and its Add, Edit, Save, Delete and Cancel buttons. When a member ID was given to the
 * constructor, it fixes the member lookup to that ID. Fields hold two DataSets, one data context
 * shared by the form's queries, and strings for book, page, column and collector remark values.
 * get_VolunteerGroupNo reads a member's Group_No through that shared context.
 */
#region Using Directives

using System;
using System.Data;
using System.Windows.Forms;
using System.Security.Cryptography;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using SolvoRio.Library.DBLayer;
using SolvoRio.DonationSys.MemberManagement;

using SolvoRio.DonationSys.DonationModule;
using SolvoRio.DonationSys.DBSystem_ApplClass;
using SolvoRio.DonationSys.RefTable_ApplClass;

using SolvoRio.SolvoLia.Donation_BaseClass;
using SolvoRio.SolvoLia.ApplClass;
using System.Linq;
using System.Data.Linq;
using System.Linq.Expressions;

#endregion Using Directives

namespace SolvoRio.DonationSys.DonationModule {
    /// <summary>
    /// Summary description for MemGroupEntries.
    /// </summary>
    public partial class MemberGroupEntries : System.Windows.Forms.Form {
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.SimpleButton ExitButton;
        private DevExpress.XtraEditors.SimpleButton SaveButton;
        private DevExpress.XtraEditors.TextEdit txtMemID;
        private DevExpress.XtraEditors.LookUpEdit lookUpMemberID;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txtChineseName;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraGrid.GridControl gridListing;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.SimpleButton CancelButtonGrid;
        private DevExpress.XtraEditors.SimpleButton SaveButtonGrid;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.SimpleButton DeleteButtonGrid;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckSelect;
        private DevExpress.XtraEditors.SimpleButton DeleteButton;
        private DevExpress.XtraEditors.TextEdit txtGroupNo;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit;
        private DevExpress.XtraEditors.SimpleButton AddButGrid;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.LookUpEdit lookMemID_Pop;
        private DevExpress.XtraEditors.TextEdit txtCName_Pop;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.SimpleButton SelectButPop;
        private DevExpress.XtraEditors.SimpleButton CloseButPop;
        private DevExpress.XtraEditors.TextEdit txtName_Pop;
        private DevExpress.XtraEditors.TextEdit txtMemID_Pop;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraBars.PopupControlContainer popupContainer;
        private DevExpress.XtraEditors.LookUpEdit lookUpBranch;
        private DevExpress.XtraEditors.LabelControl labelControl47;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.TextEdit txtColumn_Pop;
        private DevExpress.XtraEditors.TextEdit txtPageNo_Pop;
        private DevExpress.XtraEditors.TextEdit txtBookNo_Pop;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.SimpleButton EditButGrid;
        private DevExpress.XtraEditors.ComboBoxEdit txtPrintReceipt;
        private DevExpress.XtraEditors.LabelControl labelControl44;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.LabelControl lblCollRemark;
        private DevExpress.XtraEditors.TextEdit txtCollRemark;
        private System.Windows.Forms.CheckBox chckCollector;
        private DevExpress.XtraEditors.SimpleButton NewButton;

        //DataAccess
        private System.Data.DataSet DBDataSet = new System.Data.DataSet();
        private System.Data.DataSet DBDataSetGrid = new System.Data.DataSet();
        private System.Data.DataTable dTable = new System.Data.DataTable();
        private int total = 0;
        /// <summary>
        /// These four strings start as empty strings rather than null, so a read before any
        /// assignment yields "".
        /// </summary>
        private string donor_book_no = "";
        private string donor_page_no = "";
        private string donor_column = "";
        private string collector_remark = "";
        private int i = 0;
        /// <summary>
        /// Public array of length one, so only index 0 is valid.
        /// </summary>
        public int[] mP = new int[1];
        /// <summary>
        /// Fixed at 100 slots, each null until assigned; index 100 or above throws
        /// IndexOutOfRangeException.
        /// </summary>
        private string[] sCount = new string[100];


        /// <summary>
        /// One data context is held for the form's lifetime and shared by its queries. It is built
        /// from SolvoLiaDB, which must already be set before the form is constructed.
        /// </summary>
        private Member_DataClassesDataContext db = new Member_DataClassesDataContext(SolvoLiaDB);
        private string gMode = "";
        private bool changemade = false;
        private string VGNo = "";
        /// <summary>
        /// Starts as an empty string and is set only by the one-argument constructor. The Load
        /// handler compares it with "", so a null passed to that constructor would not take the
        /// early return and would be assigned to the lookup.
        /// </summary>
        private string BHID = "";
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private bool collector;

        public MemberGroupEntries(string ID) {
            // Only the Load handler reads BHID, and it runs after construction, so the value is
            // ready when the lookup is preset.
            BHID = ID;
            InitializeComponent();
        }

        /// <summary>
        /// This overload leaves BHID as an empty string, so the Load handler leaves lookUpMemberID
        /// empty and editable, and the book holder is picked in the form.
        /// </summary>
        public MemberGroupEntries() {
            InitializeComponent();
        }

        private void MemGroupEntries_Load(object sender, EventArgs e) {
            // Both lookup sources are filled before any EditValue is assigned below, so a preset
            // member is set on an editor that already has its data loaded.
            LoadLookupTable();
            LoadLookupMemID_Pop();

            // These controls are disabled before the BHID check, so they start disabled whether or
            // not a member was preset.
            gridListing.Enabled = false;
            AddButGrid.Enabled = false;
            EditButGrid.Enabled = false;
            SaveButtonGrid.Enabled = false;
            DeleteButtonGrid.Enabled = false;
            CancelButtonGrid.Enabled = false;

            // A member given to the constructor is fixed. Making the editor read-only keeps the
            // user from switching to another member on this form.
            if (BHID == "") return;
            lookUpMemberID.EditValue = BHID;
            lookUpMemberID.Properties.ReadOnly = true;
        }

        #region get_VolunteerGroupNo
        /// <summary>
        /// 取得組級
        /// </summary>
        /// <param name="BH_MemID"></param>
        /// <returns>VolunteerGroupNo</returns>
        private string get_VolunteerGroupNo(string BH_MemID) {
            string strs;
            Member_PersonalProfile mpvRecord;

            try {
                strs = "";

                // The query runs through the shared data context. FirstOrDefault yields null when
                // no row matches, and if several rows share the MemberID only one is used.
                mpvRecord = db.Member_PersonalProfiles.Where(Member => Member.MemberID == BH_MemID).FirstOrDefault();

                // A null record leaves strs as the "" set above, so both branches end up returning
                // strs.
                if (mpvRecord != null)
                    strs = mpvRecord.Group_No;
                else
                    return strs;

                return strs;
            } catch {
                // A bare throw rethrows with the original stack trace, so query and connection
                // errors reach the caller unchanged.
                throw;
            }
        }
        #endregion get_VolunteerGroupNo
    }
}
