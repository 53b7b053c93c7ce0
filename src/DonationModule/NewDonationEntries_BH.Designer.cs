using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace SolvoRio.DonationSys.DonationModule
{
    public partial class NewDonationEntries_BH : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.TextEdit txtGroupNo;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit txtBranchID;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtMemID;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtChineseName;
        private DevExpress.XtraEditors.TextEdit txtBookOwner;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtBatchNo;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraEditors.SimpleButton ExitButton;
        private DevExpress.XtraEditors.SimpleButton SaveButton;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.GroupControl groupControlListing;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.SimpleButton DeleteButtonListing;
        private DevExpress.XtraEditors.SimpleButton AddButtonListing;
        private DevExpress.XtraEditors.SimpleButton EditButtonListing;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraBars.PopupControlContainer popupContainer;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraGrid.GridControl gridListing;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.TextEdit txtMonth;
        private DevExpress.XtraEditors.TextEdit txtYear;
        private DevExpress.XtraEditors.LookUpEdit lookUpBranch;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraEditors.LookUpEdit lookUpBookNo;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SimpleButton btnLoadTemplate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl8;
        private DevExpress.XtraEditors.GroupControl groupControl7;
        private DevExpress.XtraGrid.GridControl gridListingAttach;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraEditors.SimpleButton DeleteAttachButton;
        private DevExpress.XtraEditors.SimpleButton AddAttachButton;
        private DevExpress.XtraEditors.SimpleButton EditAttachButton;

        private DevExpress.XtraEditors.TextEdit txtdiscpamt;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.TextEdit txtImagePath;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txtDocNo;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LookUpEdit cmbType;
        private DevExpress.XtraEditors.LookUpEdit lookBankID;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.SimpleButton BrowseButton;
        private DevExpress.XtraEditors.TextEdit txtAmountAttach;
        private DevExpress.XtraEditors.SimpleButton SaveAttachButton;
        private DevExpress.XtraEditors.SimpleButton CancelAttachButton;
        private DevExpress.XtraEditors.TextEdit txtBankintime;
        private DevExpress.XtraEditors.DateEdit DEBankindate;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraGrid.GridControl Fundgrid;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn Fund_Desc;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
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
        private DevExpress.XtraEditors.SimpleButton NewButPop;
        private DevExpress.XtraEditors.DateEdit txtDateCol_Pop;
        private DevExpress.XtraEditors.SimpleButton CloseButPop;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txtColAmt_Pop;
        private DevExpress.XtraEditors.TextEdit txtAmt_Pop;
        private DevExpress.XtraEditors.TextEdit txtFundCode_Pop;
        private DevExpress.XtraEditors.TextEdit txtName_Pop;
        private DevExpress.XtraEditors.TextEdit txtMemID_Pop;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn38;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;

        private string newBatch_No;

        private DonationEntries_PopUp popUpFund;
        private Attachment_PopUp popUpAttachment;
        public SolvoRio.SolvoLia.Donation_BaseClass.DonDiscrepancy_BaseClass.Entity_FieldName _infoDiscp = new SolvoRio.SolvoLia.Donation_BaseClass.DonDiscrepancy_BaseClass.Entity_FieldName();
        public SolvoRio.SolvoLia.Donation_BaseClass.DonFund_BaseClass.Entity_FieldName _infoDonFund = new SolvoRio.SolvoLia.Donation_BaseClass.DonFund_BaseClass.Entity_FieldName();
        public SolvoRio.SolvoLia.Donation_BaseClass.DonDtl_BaseClass.Entity_FieldName _infoDonDtl = new SolvoRio.SolvoLia.Donation_BaseClass.DonDtl_BaseClass.Entity_FieldName();
        public SolvoRio.SolvoLia.Donation_BaseClass.DonMFund_BaseClass.Entity_FieldName _infoDonMFund = new SolvoRio.SolvoLia.Donation_BaseClass.DonMFund_BaseClass.Entity_FieldName();
        public SolvoRio.SolvoLia.Donation_BaseClass.DonMas_BaseClass.Entity_FieldName _infoDonMas = new SolvoRio.SolvoLia.Donation_BaseClass.DonMas_BaseClass.Entity_FieldName();
        public SolvoRio.SolvoLia.Donation_BaseClass.BatchMas_BaseClass.Entity_FieldName _infoBatchMas = new SolvoRio.SolvoLia.Donation_BaseClass.BatchMas_BaseClass.Entity_FieldName();
        public SolvoRio.SolvoLia.Donation_BaseClass.Batch_BaseClass.Entity_FieldName _infoBatch = new SolvoRio.SolvoLia.Donation_BaseClass.Batch_BaseClass.Entity_FieldName();
        private SolvoRio.Library_Resources.Appl_TableKey Save_Key;
        private SolvoRio.Library_Resources.DBConnect_Value Trx_DBLayer = SolvoRio.Library_Resources.Appl_TableKey.Get_DBConnect_Global();
        private DevExpress.XtraEditors.GroupControl groupControl9;
        private DevExpress.XtraEditors.SimpleButton btnClearSel;
        private DevExpress.XtraEditors.SimpleButton btnSelAll;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckSelectChildGrid;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckSelect;

        private void InitializeComponent()
        {
            // Puts a control on its parent at x, y with width w (and a caption); a label goes left of an editor.
            T Put<T>(T c, Control parent, int x, int y, int w, string text = null) where T : Control
            {
                c.Location = new Point(x, y);
                c.Width = w;
                if (text != null) c.Text = text;
                parent.Controls.Add(c);
                return c;
            }
            void Field(LabelControl label, string caption, BaseEdit edit, Control parent, int x, int y, int w)
            {
                Put(label, parent, x, y + 3, 90, caption);
                Put(edit, parent, x + 95, y, w);
            }
            GridColumn Column(GridColumn col, GridView view, string field, string caption, int width, RepositoryItem edit = null)
            {
                col.FieldName = field;
                col.Caption = caption;
                col.Width = width;
                col.ColumnEdit = edit;
                col.OptionsColumn.AllowEdit = edit is RepositoryItemCheckEdit;
                col.Visible = true;
                view.Columns.Add(col);
                return col;
            }
            void Grid(GridControl grid, GridView view, Control parent, int height, params RepositoryItem[] items)
            {
                grid.MainView = view;
                grid.RepositoryItems.AddRange(items);
                view.OptionsView.ShowGroupPanel = false;
                Put(grid, parent, 5, 24, 850).Height = height;
            }

            // Header: the book holder and the batch
            this.groupControl1 = Put(new GroupControl(), this, 8, 8, 985, "Book Holder");
            this.groupControl1.Height = 115;
            Field(this.labelControl1 = new LabelControl(), "Member ID :", this.txtMemID = new TextEdit(), this.groupControl1, 10, 28, 120);
            Field(this.labelControl2 = new LabelControl(), "Name :", this.txtBookOwner = new TextEdit(), this.groupControl1, 240, 28, 250);
            Field(this.labelControl3 = new LabelControl(), "Chinese Name :", this.txtChineseName = new TextEdit(), this.groupControl1, 610, 28, 200);
            Field(this.labelControl10 = new LabelControl(), "Branch :", this.lookUpBranch = new LookUpEdit(), this.groupControl1, 10, 56, 120);
            Field(this.labelControl14 = new LabelControl(), "Group No :", this.txtGroupNo = new TextEdit(), this.groupControl1, 240, 56, 120);
            Field(this.labelControl11 = new LabelControl(), "Month :", this.txtMonth = new TextEdit(), this.groupControl1, 470, 56, 100);
            Field(this.labelControl12 = new LabelControl(), "Year :", this.txtYear = new TextEdit(), this.groupControl1, 680, 56, 60);
            Field(this.labelControl4 = new LabelControl(), "Batch No :", this.txtBatchNo = new TextEdit(), this.groupControl1, 10, 84, 120);
            Field(this.labelControl5 = new LabelControl(), "Book No :", this.lookUpBookNo = new LookUpEdit(), this.groupControl1, 240, 84, 120);
            this.btnLoadTemplate = Put(new SimpleButton(), this.groupControl1, 470, 82, 110, "Load Template");
            Field(this.labelControl20 = new LabelControl(), "Discrepancy :", this.txtdiscpamt = new TextEdit(), this.groupControl1, 610, 84, 120);
            this.txtBranchID = Put(new TextEdit(), this.groupControl1, 0, 0, 10);
            this.txtBranchID.Visible = false;
            this.txtdiscpamt.Properties.ReadOnly = true;
            this.lookUpBookNo.Properties.NullText = "";

            // The donors of the batch and their amounts, with the discrepancy in the Amount footer
            this.groupControlListing = Put(new GroupControl(), this, 8, 130, 985, "Donation Entries");
            this.groupControlListing.Height = 250;
            this.gridListing = new GridControl();
            this.gridView1 = new GridView();
            this.repositoryItemCheckSelect = new RepositoryItemCheckEdit();
            Grid(this.gridListing, this.gridView1, this.groupControlListing, 220, this.repositoryItemCheckSelect);
            this.gridColumn1 = Column(new GridColumn(), this.gridView1, "SELECT", "Select", 50, this.repositoryItemCheckSelect);
            this.gridColumn2 = Column(new GridColumn(), this.gridView1, "Book_No", "Book No", 70);
            this.gridColumn3 = Column(new GridColumn(), this.gridView1, "Page_No", "Page No", 60);
            this.gridColumn5 = Column(new GridColumn(), this.gridView1, "Column_No", "Column No", 70);
            this.gridColumn6 = Column(new GridColumn(), this.gridView1, "Donor_MemberID", "Member ID", 100);
            this.gridColumn7 = Column(new GridColumn(), this.gridView1, "Name", "Name", 160);
            this.gridColumn8 = Column(new GridColumn(), this.gridView1, "ChineseName", "Chinese Name", 110);
            this.gridColumn11 = Column(new GridColumn(), this.gridView1, "Amount", "Amount", 210);
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.FooterPanelHeight = 56;
            this.AddButtonListing = Put(new SimpleButton(), this.groupControlListing, 870, 24, 100, "Add");
            this.EditButtonListing = Put(new SimpleButton(), this.groupControlListing, 870, 56, 100, "Edit");
            this.DeleteButtonListing = Put(new SimpleButton(), this.groupControlListing, 870, 88, 100, "Delete");
            this.btnSelAll = Put(new SimpleButton(), this.groupControlListing, 870, 136, 100, "Select All");
            this.btnClearSel = Put(new SimpleButton(), this.groupControlListing, 870, 168, 100, "Clear All");

            // The batch's bank-in slips and cheques; View opens the stored file
            this.groupControl2 = Put(new GroupControl(), this, 8, 386, 985, "Bank-In Slips and Cheques");
            this.groupControl2.Height = 160;
            this.gridListingAttach = new GridControl();
            this.gridView3 = new GridView();
            this.repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            this.repositoryItemHyperLinkEdit1 = new RepositoryItemHyperLinkEdit();
            Grid(this.gridListingAttach, this.gridView3, this.groupControl2, 130, this.repositoryItemCheckEdit1, this.repositoryItemHyperLinkEdit1);
            this.gridColumn14 = Column(new GridColumn(), this.gridView3, "SELECT", "Select", 50, this.repositoryItemCheckEdit1);
            this.gridColumn15 = Column(new GridColumn(), this.gridView3, "Type", "Type", 80);
            this.gridColumn16 = Column(new GridColumn(), this.gridView3, "Bank_Name", "Bank", 150);
            this.gridColumn17 = Column(new GridColumn(), this.gridView3, "Doc_No", "Doc No", 120);
            this.gridColumn18 = Column(new GridColumn(), this.gridView3, "Amount", "Amount", 100);
            this.gridColumn19 = Column(new GridColumn(), this.gridView3, "BankIn_DateTime", "Bank-In Date/Time", 150);
            this.gridColumn20 = Column(new GridColumn(), this.gridView3, "FileAttach", "Attachment", 80, this.repositoryItemHyperLinkEdit1);
            this.gridColumn18.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn18.DisplayFormat.FormatString = "n2";
            this.AddAttachButton = Put(new SimpleButton(), this.groupControl2, 870, 24, 100, "Add");
            this.EditAttachButton = Put(new SimpleButton(), this.groupControl2, 870, 56, 100, "Edit");
            this.DeleteAttachButton = Put(new SimpleButton(), this.groupControl2, 870, 88, 100, "Delete");

            this.SaveButton = Put(new SimpleButton(), this, 790, 554, 95, "Save");
            this.ExitButton = Put(new SimpleButton(), this, 895, 554, 95, "Exit");
            this.SaveButton.Visible = false;

            // The inline donor and attachment popups: nothing ever shows them (the dialogs
            // DonationEntries_PopUp and Attachment_PopUp do that work), so they have no layout.
            this.popupContainer = Put(new DevExpress.XtraBars.PopupControlContainer(), this, 0, 0, 10);
            this.popupContainer.Visible = false;
            this.Fundgrid = new GridControl();
            this.gridView4 = new GridView();
            this.repositoryItemCheckEdit2 = new RepositoryItemCheckEdit();
            Grid(this.Fundgrid, this.gridView4, this.popupContainer, 100, this.repositoryItemCheckEdit2);
            this.gridColumn25 = Column(new GridColumn(), this.gridView4, "SELECT", "Select", 50, this.repositoryItemCheckEdit2);
            this.Fund_Desc = Column(new GridColumn(), this.gridView4, "Fund_Desc", "Fund Code", 250);
            this.gridColumn28 = Column(new GridColumn(), this.gridView4, "Amount", "Amount", 100);
            this.popupContainer.Controls.AddRange(new Control[] {
                this.lookMemID_Pop = new LookUpEdit(), this.txtMemID_Pop = new TextEdit(), this.txtName_Pop = new TextEdit(),
                this.txtCName_Pop = new TextEdit(), this.lookUpFundCode = new LookUpEdit(), this.txtFundCode_Pop = new TextEdit(),
                this.txtAmt_Pop = new TextEdit(), this.txtColAmt_Pop = new TextEdit(), this.txtDateCol_Pop = new DateEdit(),
                this.NewButPop = new SimpleButton(), this.SaveButPop = new SimpleButton(), this.DeleteButPop = new SimpleButton(),
                this.CloseButPop = new SimpleButton() });
            this.popupControlContainer1 = Put(new DevExpress.XtraBars.PopupControlContainer(), this, 0, 0, 10);
            this.popupControlContainer1.Visible = false;
            this.popupControlContainer1.Controls.AddRange(new Control[] {
                this.cmbType = new LookUpEdit(), this.lookBankID = new LookUpEdit(), this.txtDocNo = new TextEdit(),
                this.txtAmountAttach = new TextEdit(), this.DEBankindate = new DateEdit(), this.txtBankintime = new TextEdit(),
                this.txtImagePath = new TextEdit(), this.BrowseButton = new SimpleButton(), this.pictureBox1 = new PictureBox(),
                this.SaveAttachButton = new SimpleButton(), this.CancelAttachButton = new SimpleButton() });

            this.Load += new System.EventHandler(this.NewDonationEntries_BH_Load);
            this.Activated += new System.EventHandler(this.NewDonationEntries_BH_Activated);
            this.FormClosed += new FormClosedEventHandler(this.NewDonationEntries_BH_FormClosed);
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            this.btnLoadTemplate.Click += new System.EventHandler(this.btnLoadTemplate_Click);
            this.lookUpBookNo.EditValueChanged += new System.EventHandler(this.lookUpBookNo_EditValueChanged);
            this.txtBatchNo.TextChanged += new System.EventHandler(this.txtBatchNo_TextChanged);
            this.gridListing.Click += new System.EventHandler(this.gridListing_Click);
            this.gridView1.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView1_CustomColumnDisplayText);
            this.gridView1.CustomDrawFooterCell += new FooterCellCustomDrawEventHandler(this.gridView1_CustomDrawFooterCell);
            this.gridView1.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gridView1_CustomColumnSort);
            this.repositoryItemCheckSelect.Click += new System.EventHandler(this.repositoryItemCheckSelect_Click);
            this.repositoryItemCheckSelect.CheckedChanged += new System.EventHandler(this.repositoryItemCheckSelect_CheckedChanged);
            this.AddButtonListing.Click += new System.EventHandler(this.AddButtonListing_Click);
            this.EditButtonListing.Click += new System.EventHandler(this.EditButtonListing_Click);
            this.DeleteButtonListing.Click += new System.EventHandler(this.DeleteButtonListing_Click);
            this.btnSelAll.Click += new System.EventHandler(this.simpleButton1_Click);
            this.btnClearSel.Click += new System.EventHandler(this.simpleButton2_Click);
            this.repositoryItemCheckEdit1.EditValueChanged += new System.EventHandler(this.repositoryItemCheckEdit1_EditValueChanged);
            this.repositoryItemHyperLinkEdit1.Click += new System.EventHandler(this.repositoryItemHyperLink_Click);
            this.AddAttachButton.Click += new System.EventHandler(this.AddAttachButton_Click);
            this.EditAttachButton.Click += new System.EventHandler(this.EditAttachButton_Click);
            this.DeleteAttachButton.Click += new System.EventHandler(this.DeleteAttachButton_Click);
            this.lookMemID_Pop.EditValueChanged += new System.EventHandler(this.lookMemID_Pop_EditValueChanged);
            this.lookUpFundCode.EditValueChanged += new System.EventHandler(this.lookUpFundCode_EditValueChanged);
            this.repositoryItemCheckEdit2.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit2_CheckedChanged);
            this.NewButPop.Click += new System.EventHandler(this.NewButPop_Click);
            this.SaveButPop.Click += new System.EventHandler(this.SaveButPop_Click);
            this.DeleteButPop.Click += new System.EventHandler(this.DeleteButPop_Click);
            this.CloseButPop.Click += new System.EventHandler(this.CloseButPop_Click);
            this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            this.SaveAttachButton.Click += new System.EventHandler(this.SaveAttachButton_Click);
            this.CancelAttachButton.Click += new System.EventHandler(this.CancelAttachButton_Click);

            this.ClientSize = new Size(1000, 586);
            this.Name = "NewDonationEntries_BH";
            this.Text = "Donation Entries by Book Holder";
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
