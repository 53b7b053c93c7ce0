using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using SolvoRio.DonationSys.MemberManagement;
using SolvoRio.DonationSys.WebManagement.DonationManagement;

namespace SolvoRio.DonationSys.WebManagement
{
    public partial class ViewDonInfo : Form
    {
        /// <summary>
        /// Holds the header table after LoadHeader; SetTableRelations expects the Web_DonDtls and
        /// Web_DonFunds tables to be in this same set.
        /// </summary>
        DataSet DBDataSet = new DataSet();
        DataSet DBDataSetGrid = new DataSet();
        /// <summary>
        /// LoadHeader declares a local table with this same name, so filling the header does not
        /// change this field.
        /// </summary>
        public DataTable dTable = new DataTable("Web_DonMas");
        string[] dRow = new string[3];

        /// <summary>
        /// The batch key filled by the four-argument constructor; Month_ID and Batch_No are turned
        /// into numbers inside LoadHeader's query, so they must hold numeric text, or the
        /// conversion fails and that method's catch shows the error.
        /// </summary>
        string BH_ID = "";
        string Month_ID = "";
        string Year_ID = "";
        /// <summary>
        /// Compared with "VIEW" in LoadHeader to choose whether the status filter applies.
        /// </summary>
        string mode = "";
        string Batch_No = "";
        Int32[] mP = new Int32[1];
        Int32[] mQ = new Int32[1];
        Int32[] mR = new Int32[1];
        Int32 gR = -1;


        decimal RemainingDiscrepancyAmount = 0;
        decimal TotalFundAmount = 0;
        decimal totalAttachAmount = 0;

        string bankidfirstValue = "";

        string AttachType = "";
        string FundType = "";
        string DonorType = "";
        string batchStatus = "";
        private AddDonor_PopUp popUpDialog;
        private Attachment_popup popupDialog; // for attachment popup

        /// <summary>
        /// Created by the field initializer, so the data context exists before either constructor
        /// body runs and is the one LoadHeader queries.
        /// </summary>
        Member_DataClassesDataContext db = new Member_DataClassesDataContext(SolvoLiaDB);
        private AddFund_PopUp PopUpDialog;

        public ViewDonInfo()
        {
            InitializeComponent();
        }
        /// <summary>
        /// dRow must have at least four entries: [0] book holder member ID, [1] month, [2] year,
        /// [3] batch number; for example {"M1","3","Y","2"} makes LoadHeader look for month 3 and
        /// batch 2. lTrue is always set to true, and the keys are stored before InitializeComponent
        /// runs.
        /// </summary>
        public ViewDonInfo(string[] dRow, ref bool lTrue, string eMode)
        {
            lTrue = true;

            BH_ID = dRow[0];
            Month_ID = dRow[1];
            Year_ID = dRow[2];
            Batch_No = dRow[3];
            mode = eMode;

            InitializeComponent();
        }

        /// <summary>
        /// The header is loaded before the listing and attachments because LoadHeader resets
        /// DBDataSet, which drops any tables or relations placed in it earlier.
        /// </summary>
        private void ViewDonInfo_Load(object sender, EventArgs e)
        {
            InitControl();
            LoadBankType();
            LoadLookupBankCode();
             
            LoadHeader();
            LoadListing();
            LoadAttachments();

            UploadFieldsToCOntrol();
            control_btnPanel();
            CalculateCurrentDiscrepancy();

            emailpanel.Draggable(true);
        }

        /// <summary>
        /// Links donor detail rows to their fund rows by Donor_MemberID; both tables must already
        /// be in DBDataSet, otherwise the table lookup yields null and reading Columns throws.
        /// </summary>
        void SetTableRelations()
        {
            // The name check makes repeated calls harmless, since adding a second relation with
            // the same name would throw.
            if (!DBDataSet.Relations.Contains("DONOR_FUND"))
            {
                DataColumn[] parent1 = new DataColumn[1];
                parent1[0] = DBDataSet.Tables["Web_DonDtls"].Columns["Donor_MemberID"];
                DataColumn[] child1 = new DataColumn[1];
                child1[0] = DBDataSet.Tables["Web_DonFunds"].Columns["Donor_MemberID"];
                // Passing false creates no unique or foreign key constraints, so fund rows whose
                // member ID has no matching detail row are still allowed.
                DBDataSet.Relations.Add("DONOR_FUND", parent1, child1, false);
            }
        }

        void LoadHeader()
        {
            // Left empty and unnamed when no row matches, so after this method DBDataSet then
            // holds a table that cannot be found by the name Web_DonMas.
            DataTable dTable = new DataTable();
            try
            {
                // VIEW mode matches the batch by its four keys alone, whatever its status.
                if (mode == "VIEW")
                {
                    var query = from DM in db.Web_DonMas
                                where (DM.BookHolder_MemberID == BH_ID)
                                && (DM.Month_ID == Convert.ToInt16(Month_ID))
                                && (DM.Year_ID == Year_ID)
                                && (DM.Batch_No == Convert.ToInt32(Batch_No))
                                select DM;
                    // ToADOTable builds a table named Web_DonMas whose fourteen columns follow the
                    // order of this projection, from BookHolder_MemberID to BankIn_Time.
                    if (query.Count() > 0)
                        dTable = SolvoRio.DonationSys.MemberManagement.ConvertDataTable.ToADOTable(query, (DM) => { return new object[] { DM.BookHolder_MemberID, DM.Month_ID, DM.Year_ID, DM.Batch_No, DM.CreatedBy, DM.CreatedDate, DM.ApprovedBy, DM.ApprovedDate, DM.Status, DM.SubmittedDate, DM.Book_No, DM.Amount, DM.BankIn_Date, DM.BankIn_Time }; }, "Web_DonMas");
                }
                else
                {
                    var query = from DM in db.Web_DonMas
                                where (DM.Status == "I" || DM.Status == "S")
                                && (DM.BookHolder_MemberID == BH_ID)
                                && (DM.Month_ID == Convert.ToInt16(Month_ID))
                                && (DM.Year_ID == Year_ID)
                                && (DM.Batch_No == Convert.ToInt32(Batch_No))
                                select DM;
                    if (query.Count() > 0)
                        dTable = SolvoRio.DonationSys.MemberManagement.ConvertDataTable.ToADOTable(query, (DM) => { return new object[] { DM.BookHolder_MemberID, DM.Month_ID, DM.Year_ID, DM.Batch_No, DM.CreatedBy, DM.CreatedDate, DM.ApprovedBy, DM.ApprovedDate, DM.Status, DM.SubmittedDate, DM.Book_No, DM.Amount, DM.BankIn_Date, DM.BankIn_Time }; }, "Web_DonMas");
                }

                // Reset removes all tables and relations, so DONOR_FUND must be added again by
                // SetTableRelations once the detail and fund tables are back.
                DBDataSet.Reset();
                DBDataSet.Tables.Add(dTable);
            }
            catch (Exception ex)
            {
                // If the query or conversion fails before Reset, DBDataSet keeps whatever it held
                // before this call.
                MessageBox.Show("Error:" + ex.Message + "!", "Load Grid", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs after the try block, so it is reached even when loading the header failed and
            // the message box was shown.
            DataControl();

        }

        /// <summary>
        /// Container for the designer-created components; the control fields below are created and
        /// laid out by InitializeComponent.
        /// </summary>
        private IContainer components = null;
        private GroupControl bhinfocontrol;
        private TextEdit txtBookNo;
        private LabelControl labelControl7;
        private LabelControl labelControl5;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private TextEdit txtBH_ID;
        private SimpleButton ButReject;
        private TextEdit txtTotalCollected;
        private LabelControl labelControl13;
        private TextEdit txtBH_CName;
        private LabelControl labelControl3;
        private TextEdit txtBH_Name;
        private SimpleButton ButConfirm;
        private DateEdit txtLastModifyDate;
        private GroupControl btncontrol;
        private GroupControl groupControlListing;
        private GridControl gridListing;
        private GridView gridView1;
        private GridColumn gridColumn1;
        private RepositoryItemCheckEdit repositoryItemCheckSelect;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn9;
        private GridColumn gridColumn10;
        private GridColumn gridColumn6;
        private DateEdit txtDonationDate;
        private LabelControl labelControl4;
        private GroupControl attachmentcontrol;
        private GridControl gridListingAttach;
        private GridView gridView2;
        private GridColumn gridColumn5;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn gridColumn11;
        private GridColumn gridColumn12;
        private GridColumn gridColumn13;
        private RepositoryItemHyperLinkEdit repositoryItemHyperLink;
        private DateEdit txtSubDate;
        private LabelControl labelControl6;
        private SimpleButton ButExit;
        private GridView gridView3;
        private GridColumn gridColumn14;
        private GridColumn gridColumn15;
        private GridColumn gridColumn16;
        private TextEdit txtStatus;
        private LabelControl lblStatus;
        private GridColumn gridColumn17;
        private GridColumn gridColumn18;
        private GridColumn gridColumn19;
        private GridColumn gridColumn20;
        private GridColumn gridColumn21;
        private GridColumn gridColumn22;
        private SimpleButton btnProgress;
        private PanelControl panelControl4;
        private LookUpEdit lookBankID;
        private TextEdit txtAmount;
        private LabelControl labelControl9;
        private SimpleButton SaveButPop;
        private SimpleButton CloseButPop;
        private TextEdit txtMemID_Pop;
        private LabelControl labelControl17;
        private LabelControl labelControl16;
        private TextEdit txtDocNo;
        private LabelControl labelControl8;
        private LabelControl labelControl10;
        private TextEdit txtImagePath;
        private SimpleButton BrowseButton;
        private GroupControl groupControl3;
        private SimpleButton btnAddAttach;
        private PictureBox pictureBox1;
        private GroupControl btncontrol2;
        private SimpleButton btnAddDonFund;
        private PanelControl panelControl1;
        private LookUpEdit lookupFund_Pop;
        private TextEdit txtAmt_PopDonFund;
        private LabelControl labelControl14;
        private SimpleButton btnSave_DonFund;
        private SimpleButton btnClose_DonFund;
        private TextEdit textEdit4;
        private LabelControl labelControl18;
        private SimpleButton btnAddDonar;
        private PanelControl panelControl2;
        private TextEdit txtPopAmt;
        private LabelControl labelControl15;
        private TextEdit txtPopChineseName;
        private LabelControl labelControl11;
        private SimpleButton btnSaveDonorPop;
        private SimpleButton btnCloseDonorPop;
        private TextEdit txtPopName;
        private LabelControl labelControl12;
        private GridColumn gridColumn23;
        private GridColumn gridColumn24;
        private GridColumn gridColumn25;
        private TextEdit txtPopColumnNo;
        private TextEdit txtPopPageNo;
        private TextEdit txtPopBookNo;
        private LabelControl labelControl21;
        private LabelControl labelControl20;
        private LabelControl labelControl19;
        private RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private LookUpEdit cmbType;
        private TextEdit txtdiscpamt;
        private LabelControl labelControl22;
        private SimpleButton btndiscp;
        private PanelControl paneldiscp;
        private GroupBox Discrepancy;
        private LabelControl labelControl28;
        private TextEdit txtdiscpamtpop;
        private TextEdit txtbhiddiscppop;
        private LabelControl labelControl24;
        private SimpleButton btndiscpsave;
        private SimpleButton btndiscpclose;
        private Label lblstatusdiscp;
        private SimpleButton btnEditAttach;
        private SimpleButton btnEditDonar;
        private SimpleButton btnEditDonFund;
        private LabelControl labelControl23;
        private LookUpEdit lookUpDonorMemID;
        private TextEdit txtBankintime;
        private DateEdit DEBankindate;
        private LabelControl labelControl25;
        private LabelControl labelControl26;
        private SimpleButton btnDelete;
        private SimpleButton Btndeleteattach;
        /// <summary>
        /// Made draggable at the end of the Load handler, after all data has been loaded.
        /// </summary>
        private PanelControl emailpanel;
        private LabelControl labelControl30;
        private MemoEdit txtmsg;
        private TextEdit txtsubject;
        private LabelControl labelControl29;
        private LabelControl labelControl27;
        private TextEdit txtemailto;
        private SimpleButton btnskipsend;
        private SimpleButton btnsendmail;
        private GridColumn gridColumn26;
        private GridColumn gridColumn27;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtraTabPage1;
        private XtraTabPage xtraTabPage2;
    }
}
