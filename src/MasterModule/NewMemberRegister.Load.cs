/*
 * Defines the member registration form, opened in one of three entry modes: new, edit or delete.
 * Each constructor reports success through its ref flag and records the entry mode. The Load
 * handler first runs initialisation and fills the lookups. It then picks button states and window
 * title from EntryMode. Any mode other than EDIT or DELETE is treated as a new entry.
 * LoadLookupMemID queries active member profiles through the LINQ data context and binds them to
 * the member ID lookup, with a blank row appended.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlTypes;
using System.Data.SqlClient;

using System.Xml.Serialization;


using SolvoRio.Library.DBLayer;
using SolvoRio.Library_Resources;
using SolvoRio.DonationSys.MemberManagement;
using SolvoRio.DonationSys.DBSystem_ApplClass;
using SolvoRio.DonationSys.SolvoLia_ClassLib;
using SolvoRio.DonationSys.Master_ApplClass;

namespace SolvoRio.DonationSys.MasterModule
{
    public partial class NewMemberRegister : Form
    {
        private DBMethods SystemAccess          = new DBMethods();
        /// <summary>
        /// Both this and SystemAccess are separate DBMethods instances; only SystemAccess is passed
        /// to DonationDB_Tables in the constructors.
        /// </summary>
        private DBMethods DBTable_Access        = new DBMethods();
        private DataSet DBDataset               = new DataSet();
        private DataSet Table_DBDataset         = new DataSet();
        private string EntryMode                = "";
        private string Mode                     = "EDIT";
        /// <summary>
        /// The LINQ context and the raw SqlConnection are built from the same connection string
        /// when the form object is created.
        /// </summary>
        private Member_DataClassesDataContext db = new Member_DataClassesDataContext(System_DBConnect.SolvoLiaDB);
        private AutoRunNo_Class autono_class    = new AutoRunNo_Class();
        private SqlConnection DBConnect         = new SqlConnection(System_DBConnect.SolvoLiaDB);
        private Member_ApplClass Member_BaseClase = new Member_ApplClass();

        /// <summary>
        /// mID is filled by the constructor that takes a member ID; the other public fields start
        /// empty.
        /// </summary>
        public string mID        = "";
        public string mType      = "";
        public string mSex       = "";
        public string mStatus    = "";
        public string maritalS   = "";
        public string mCat       = "";
        public string mDonorType = "";
        /// <summary>
        /// DOB defaults to today's date when the form object is constructed.
        /// </summary>
        private DateTime DOB     = DateTime.Today;
        private string VGNo      = "";
        private string BHGroupNo = "";

        public NewMemberRegister(ref bool lTrue)
        {
            // The ref flag receives the table-setup result, and InitializeComponent runs only when
            // it is true, so the caller must check lTrue before showing the form.
            lTrue = System_DBConnect.DonationDB_Tables(ref SystemAccess);
            if (lTrue)
            {
                InitializeComponent();
                lTrue = true;
            }
        }

        /// <summary>
        /// Unlike the other constructors, this one sets lTrue to true without calling
        /// DonationDB_Tables. It stores eMode as given, so Load matches it only if it is already
        /// the exact text EDIT or DELETE.
        /// </summary>
        public NewMemberRegister(string eMode, string memID, ref bool lTrue)
        {
            lTrue     = true;
            EntryMode = eMode;
            mID       = memID;
            InitializeComponent();
        }

        public NewMemberRegister(Appl_TableKey ppHeaderKey, ref bool lTrue)
        {
            lTrue = System_DBConnect.DonationDB_Tables(ref SystemAccess);
            if (lTrue)
            {
                InitializeComponent();
                lTrue       = true;
                pHeader_Key = ppHeaderKey;
                // Upper-casing and trimming means a key mode such as " edit" becomes EDIT and
                // matches the checks in Load.
                EntryMode   = pHeader_Key.EntryMode.ToUpper().Trim();
            }
        }

        private void NewMemberRegister_Load(object sender, EventArgs e)
        {
            // Setup and lookup loading run before the entry-mode branch, so the lookups are filled
            // before any mode-specific control handling.
            Init_BaseClass();

            InputField_Validation();

            LoadLookupMemID();

            LoadLookupTable();

            LoadLookUpCity();

            //check first - individual / Company
            xtraTabPage_Individual.PageVisible = true;
            xtraTabPage_Company.PageVisible    = false;
            // The form always opens on the individual tab, with the first member-type option
            // selected.
            rdoMemberType.SelectedIndex        = 0;

            xtraTabPage_Individual.Focus();

            //'Check the Form Entry Mode'[NEW|EDIT|<>]
            if (EntryMode == "EDIT")
            {
                this.Text = "Edit Member Register";
                Header_Key.EntryMode      = "EDIT";
                NewButton.Enabled       = false;
                SaveButton.Enabled      = true;
                DeleteButton.Enabled    = false;
                // In edit mode the New and Delete buttons and the member ID box are disabled, so
                // the record being edited keeps its ID.
                txtMemberID.Enabled     = false;
                UpdateControl();                
                DataControl();
            }
            else
            {
                // The parameterless-key constructor leaves EntryMode empty, so that path reaches
                // the new-entry branch below.
                if (EntryMode == "DELETE")
                {
                    this.Text = "Delete Member Register";
                    DisabledControl();
                    UpdateControl();                     
                }
                else
                {
                    this.Text = "New Member Register";
                    Set_DefaultValue();
                    NewButton.Enabled     = true;
                    SaveButton.Enabled    = true;
                    DeleteButton.Enabled  = false;
                    Header_Key.EntryMode    = "NEW";
                    // Clearing the date of birth leaves it blank instead of showing a default
                    // date.
                    txtDOB.EditValue        = null;
                }
            }

            // The created date is set to the current time in every mode, after the branch.
            txtCreatedDate.EditValue = DateTime.Now;

            // These two tab pages are hidden whatever the entry mode.
            xtraTabPage2.PageVisible = false;
            xtraTabPage3.PageVisible = false;

        }

        private void NewMemberRegister_Activated(object sender, EventArgs e)
        {

        }

        private void NewMemberRegister_FormClosed(object sender, FormClosedEventArgs e)
        {
            
        }

        private void LoadLookupMemID()
        {
            // If neither query returns rows, dt keeps this single empty MemberID column and ends
            // up holding only the blank row.
            DataTable dt            = new DataTable { Columns = { "MemberID" } };

            if (EntryMode == "EDIT")
            {
                // Edit mode also excludes the member whose ID is in txtMemberID, read at the
                // moment the lookup loads. Both branches drop inactive rows, member type C and the
                // Donor category.
                var q1 = (from t in db.Member_PersonalProfiles
                          where t.Status == "Active" && 
                                t.MemberType != "C" && 
                                t.MemberID != txtMemberID.Text.ToString().Trim() && 
                                t.Category != "Donor"
                          select new
                          {
                              t.MemberID,
                              t.Name,
                              Chinese_Name = t.ChineseName,
                              ReturnValue = t.MemberID + " - " + t.Name + " " + t.ChineseName
                          }).Distinct();

                // Count() sends a separate query to the database before the conversion enumerates
                // q1 again.
                if (q1.Count() > 0)
                {
                    dt = ConvertDataTable.ToADOTable(q1, rec => new object[] { q1 }, "MemID");
                }
            }
            else
            {
                var q1 = (from t in db.Member_PersonalProfiles
                          where t.Status == "Active" &&
                                t.MemberType != "C" &&
                                t.Category != "Donor"
                          select new
                          {
                              t.MemberID,
                              t.Name,
                              Chinese_Name = t.ChineseName,
                              ReturnValue = t.MemberID + " - " + t.Name + " " + t.ChineseName
                          }).Distinct();

                if (q1.Count() > 0)
                {
                    dt = ConvertDataTable.ToADOTable(q1, rec => new object[] { q1 }, "MemID");
                }
            }

            // A blank row is always appended so the lookup can be left empty.
            dt.Rows.Add(new object[] { "" });

            // Clearing the data source and columns first means the lookup is rebuilt from dt
            // alone.
            lookUpMemID.Properties.DataSource = null;
            lookUpMemID.Properties.Columns.Clear();

            SetLookupEditor.MemberID_WithName(lookUpMemID, ref dt);
            // Auto-search uses the lookup column at index 1, as set up by SetLookupEditor.
            lookUpMemID.Properties.AutoSearchColumnIndex = 1;
        }
    }
}
