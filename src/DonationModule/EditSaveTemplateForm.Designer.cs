namespace SolvoRio.DonationSys.DonationModule
{
    partial class EditSaveTemplateForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// The view: book holder header, the template's donors (Level1) and fund lines (Level2) with
        /// their buttons, and the older inline template editor (popupContainerControl1, kept hidden).
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtMemID = new DevExpress.XtraEditors.TextEdit();
            this.txtBookOwner = new DevExpress.XtraEditors.TextEdit();
            this.txtChineseName = new DevExpress.XtraEditors.TextEdit();
            this.txtBranchID = new DevExpress.XtraEditors.TextEdit();
            this.lookUpBranch = new DevExpress.XtraEditors.LookUpEdit();
            this.gridListing = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridFund = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.btAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btDel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSelAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnClearSel = new DevExpress.XtraEditors.SimpleButton();
            this.popupContainerControl1 = new DevExpress.XtraBars.PopupControlContainer();
            this.lookupMemID = new DevExpress.XtraEditors.LookUpEdit();
            this.txtMemIDPop = new DevExpress.XtraEditors.TextEdit();
            this.txtNamePop = new DevExpress.XtraEditors.TextEdit();
            this.txtCNamePop = new DevExpress.XtraEditors.TextEdit();
            this.lookUpFundCode = new DevExpress.XtraEditors.LookUpEdit();
            this.txtAmtPop = new DevExpress.XtraEditors.TextEdit();
            this.Fundgrid = new DevExpress.XtraGrid.GridControl();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.btNewPop = new DevExpress.XtraEditors.SimpleButton();
            this.btSavePop = new DevExpress.XtraEditors.SimpleButton();
            this.btDelPop = new DevExpress.XtraEditors.SimpleButton();
            this.CloseButPop = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridListing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridFund)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Fundgrid)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1: the book holder
            // 
            this.groupControl1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.labelControl1, this.txtMemID, this.labelControl2, this.txtBookOwner, this.labelControl3, this.txtChineseName,
            this.labelControl4, this.lookUpBranch, this.txtBranchID});
            this.groupControl1.Location = new System.Drawing.Point(8, 8);
            this.groupControl1.Size = new System.Drawing.Size(784, 86);
            this.groupControl1.Text = "Book Holder";
            this.labelControl1.Location = new System.Drawing.Point(12, 33);
            this.labelControl1.Text = "Member ID :";
            this.txtMemID.Location = new System.Drawing.Point(100, 30);
            this.txtMemID.Name = "txtMemID";
            this.txtMemID.Properties.ReadOnly = true;
            this.txtMemID.Size = new System.Drawing.Size(120, 20);
            this.labelControl2.Location = new System.Drawing.Point(240, 33);
            this.labelControl2.Text = "Name :";
            this.txtBookOwner.Location = new System.Drawing.Point(335, 30);
            this.txtBookOwner.Name = "txtBookOwner";
            this.txtBookOwner.Properties.ReadOnly = true;
            this.txtBookOwner.Size = new System.Drawing.Size(250, 20);
            this.labelControl3.Location = new System.Drawing.Point(240, 59);
            this.labelControl3.Text = "Chinese Name :";
            this.txtChineseName.Location = new System.Drawing.Point(335, 56);
            this.txtChineseName.Name = "txtChineseName";
            this.txtChineseName.Properties.ReadOnly = true;
            this.txtChineseName.Size = new System.Drawing.Size(250, 20);
            this.labelControl4.Location = new System.Drawing.Point(12, 59);
            this.labelControl4.Text = "Branch :";
            this.lookUpBranch.Location = new System.Drawing.Point(100, 56);
            this.lookUpBranch.Name = "lookUpBranch";
            this.lookUpBranch.Properties.ReadOnly = true;
            this.lookUpBranch.Size = new System.Drawing.Size(130, 20);
            this.txtBranchID.Name = "txtBranchID";
            this.txtBranchID.Visible = false;
            // 
            // groupControl2: the template's donors and their totals
            // 
            this.groupControl2.Controls.Add(this.gridListing);
            this.groupControl2.Location = new System.Drawing.Point(8, 100);
            this.groupControl2.Size = new System.Drawing.Size(784, 210);
            this.groupControl2.Text = "Donors";
            this.gridListing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridListing.MainView = this.gridView1;
            this.gridListing.Name = "gridListing";
            this.gridListing.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemCheckEdit1 });
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn1, this.gridColumn2, this.gridColumn3, this.gridColumn4, this.gridColumn5 });
            this.gridView1.GridControl = this.gridListing;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView1_CustomUnboundColumnData);
            this.gridView1.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gridView1_CustomColumnSort);
            this.gridColumn1.Caption = "Select";
            this.gridColumn1.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridColumn1.FieldName = "SELECT";
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 50;
            this.repositoryItemCheckEdit1.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.gridColumn2.Caption = "Donor Member ID";
            this.gridColumn2.FieldName = "Donor_MemberID";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 120;
            this.gridColumn3.Caption = "Name";
            this.gridColumn3.FieldName = "Name";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 250;
            this.gridColumn4.Caption = "Chinese Name";
            this.gridColumn4.FieldName = "ChineseName";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 150;
            this.gridColumn5.Caption = "Total Amount";
            this.gridColumn5.FieldName = "Amount";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 110;
            // 
            // groupControl3: the template's fund lines
            // 
            this.groupControl3.Controls.Add(this.gridFund);
            this.groupControl3.Location = new System.Drawing.Point(8, 316);
            this.groupControl3.Size = new System.Drawing.Size(784, 210);
            this.groupControl3.Text = "Fund Lines";
            this.gridFund.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFund.MainView = this.gridView2;
            this.gridFund.Name = "gridFund";
            this.gridFund.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemCheckEdit3 });
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn6, this.gridColumn7, this.gridColumn8, this.gridColumn9, this.gridColumn10, this.gridColumn11 });
            this.gridView2.GridControl = this.gridFund;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridColumn6.Caption = "Select";
            this.gridColumn6.ColumnEdit = this.repositoryItemCheckEdit3;
            this.gridColumn6.FieldName = "SELECT";
            this.gridColumn6.VisibleIndex = 0;
            this.gridColumn6.Width = 50;
            this.repositoryItemCheckEdit3.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.gridColumn7.Caption = "Donor Member ID";
            this.gridColumn7.FieldName = "Donor_MemberID";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.VisibleIndex = 1;
            this.gridColumn7.Width = 120;
            this.gridColumn8.Caption = "Name";
            this.gridColumn8.FieldName = "Name";
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.VisibleIndex = 2;
            this.gridColumn8.Width = 200;
            this.gridColumn9.Caption = "Fund Code";
            this.gridColumn9.FieldName = "Fund_Code";
            this.gridColumn9.OptionsColumn.AllowEdit = false;
            this.gridColumn9.VisibleIndex = 3;
            this.gridColumn10.Caption = "Fund";
            this.gridColumn10.FieldName = "Fund_Desc";
            this.gridColumn10.OptionsColumn.AllowEdit = false;
            this.gridColumn10.VisibleIndex = 4;
            this.gridColumn10.Width = 200;
            this.gridColumn11.Caption = "Amount";
            this.gridColumn11.DisplayFormat.FormatString = "n2";
            this.gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn11.FieldName = "Amount";
            this.gridColumn11.OptionsColumn.AllowEdit = false;
            this.gridColumn11.VisibleIndex = 5;
            this.gridColumn11.Width = 100;
            // 
            // buttons
            // 
            this.btAdd.Location = new System.Drawing.Point(8, 534);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(85, 32);
            this.btAdd.Text = "Add";
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            this.btEdit.Location = new System.Drawing.Point(101, 534);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(85, 32);
            this.btEdit.Text = "Edit";
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            this.btDel.Location = new System.Drawing.Point(194, 534);
            this.btDel.Name = "btDel";
            this.btDel.Size = new System.Drawing.Size(85, 32);
            this.btDel.Text = "Delete";
            this.btDel.Click += new System.EventHandler(this.btDel_Click);
            this.btnSelAll.Location = new System.Drawing.Point(614, 534);
            this.btnSelAll.Name = "btnSelAll";
            this.btnSelAll.Size = new System.Drawing.Size(85, 32);
            this.btnSelAll.Text = "Select All";
            this.btnSelAll.Click += new System.EventHandler(this.btnSelAll_Click);
            this.btnClearSel.Location = new System.Drawing.Point(707, 534);
            this.btnClearSel.Name = "btnClearSel";
            this.btnClearSel.Size = new System.Drawing.Size(85, 32);
            this.btnClearSel.Text = "Clear";
            this.btnClearSel.Click += new System.EventHandler(this.btnClearSel_Click);
            // 
            // popupContainerControl1: the inline template editor, never shown
            // 
            this.popupContainerControl1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lookupMemID, this.txtMemIDPop, this.txtNamePop, this.txtCNamePop, this.lookUpFundCode, this.txtAmtPop,
            this.Fundgrid, this.btNewPop, this.btSavePop, this.btDelPop, this.CloseButPop});
            this.popupContainerControl1.Location = new System.Drawing.Point(100, 150);
            this.popupContainerControl1.Size = new System.Drawing.Size(600, 300);
            this.popupContainerControl1.Visible = false;
            this.popupContainerControl1.Paint += new System.Windows.Forms.PaintEventHandler(this.popupContainerControl1_Paint);
            this.lookupMemID.Location = new System.Drawing.Point(10, 10);
            this.lookupMemID.Name = "lookupMemID";
            this.lookupMemID.Size = new System.Drawing.Size(200, 20);
            this.lookupMemID.EditValueChanged += new System.EventHandler(this.lookupMemID_EditValueChanged);
            this.lookupMemID.TextChanged += new System.EventHandler(this.lookUpEdit1_TextChanged);
            this.txtMemIDPop.Location = new System.Drawing.Point(220, 10);
            this.txtMemIDPop.Name = "txtMemIDPop";
            this.txtMemIDPop.EditValueChanged += new System.EventHandler(this.txtMemIDPop_EditValueChanged);
            this.txtNamePop.Location = new System.Drawing.Point(10, 36);
            this.txtNamePop.Name = "txtNamePop";
            this.txtNamePop.Size = new System.Drawing.Size(200, 20);
            this.txtCNamePop.Location = new System.Drawing.Point(220, 36);
            this.txtCNamePop.Name = "txtCNamePop";
            this.lookUpFundCode.Location = new System.Drawing.Point(10, 62);
            this.lookUpFundCode.Name = "lookUpFundCode";
            this.lookUpFundCode.Size = new System.Drawing.Size(200, 20);
            this.txtAmtPop.Location = new System.Drawing.Point(220, 62);
            this.txtAmtPop.Name = "txtAmtPop";
            this.txtAmtPop.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.Fundgrid.Location = new System.Drawing.Point(10, 90);
            this.Fundgrid.MainView = this.gridView4;
            this.Fundgrid.Name = "Fundgrid";
            this.Fundgrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemCheckEdit2 });
            this.Fundgrid.Size = new System.Drawing.Size(480, 200);
            this.gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn25, this.gridColumn26, this.gridColumn28 });
            this.gridView4.GridControl = this.Fundgrid;
            this.gridView4.Name = "gridView4";
            this.gridColumn25.Caption = "Select";
            this.gridColumn25.ColumnEdit = this.repositoryItemCheckEdit2;
            this.gridColumn25.FieldName = "SELECT";
            this.gridColumn25.VisibleIndex = 0;
            this.repositoryItemCheckEdit2.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit2_CheckedChanged);
            this.gridColumn26.Caption = "Fund Code";
            this.gridColumn26.FieldName = "Fund_Desc";
            this.gridColumn26.OptionsColumn.AllowEdit = false;
            this.gridColumn26.VisibleIndex = 1;
            this.gridColumn28.Caption = "Amount";
            this.gridColumn28.FieldName = "Amount";
            this.gridColumn28.OptionsColumn.AllowEdit = false;
            this.gridColumn28.VisibleIndex = 2;
            this.btNewPop.Location = new System.Drawing.Point(505, 10);
            this.btNewPop.Text = "New";
            this.btNewPop.Click += new System.EventHandler(this.btNewPop_Click);
            this.btSavePop.Location = new System.Drawing.Point(505, 40);
            this.btSavePop.Text = "Save";
            this.btSavePop.Click += new System.EventHandler(this.btSavePop_Click);
            this.btDelPop.Location = new System.Drawing.Point(505, 70);
            this.btDelPop.Text = "Delete";
            this.btDelPop.Click += new System.EventHandler(this.btDelPop_Click);
            this.CloseButPop.Location = new System.Drawing.Point(505, 100);
            this.CloseButPop.Text = "Close";
            this.CloseButPop.Click += new System.EventHandler(this.CloseButPop_Click);
            // 
            // EditSaveTemplateForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 574);
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl3);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.btAdd, this.btEdit, this.btDel, this.btnSelAll, this.btnClearSel });
            this.Name = "EditSaveTemplateForm";
            this.Text = "Donation Templates";
            this.Activated += new System.EventHandler(this.EditSaveTemplateForm_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EditSaveTemplateForm_Closed);
            this.Load += new System.EventHandler(this.EditSaveTemplateForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Fundgrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridFund)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridListing)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtMemID;
        private DevExpress.XtraEditors.TextEdit txtBookOwner;
        private DevExpress.XtraEditors.TextEdit txtChineseName;
        private DevExpress.XtraEditors.TextEdit txtBranchID;
        private DevExpress.XtraEditors.LookUpEdit lookUpBranch;
        private DevExpress.XtraGrid.GridControl gridListing;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.GridControl gridFund;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.SimpleButton btAdd;
        private DevExpress.XtraEditors.SimpleButton btEdit;
        private DevExpress.XtraEditors.SimpleButton btDel;
        private DevExpress.XtraEditors.SimpleButton btnSelAll;
        private DevExpress.XtraEditors.SimpleButton btnClearSel;
        private DevExpress.XtraBars.PopupControlContainer popupContainerControl1;
        private DevExpress.XtraEditors.LookUpEdit lookupMemID;
        private DevExpress.XtraEditors.TextEdit txtMemIDPop;
        private DevExpress.XtraEditors.TextEdit txtNamePop;
        private DevExpress.XtraEditors.TextEdit txtCNamePop;
        private DevExpress.XtraEditors.LookUpEdit lookUpFundCode;
        private DevExpress.XtraEditors.TextEdit txtAmtPop;
        private DevExpress.XtraGrid.GridControl Fundgrid;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.SimpleButton btNewPop;
        private DevExpress.XtraEditors.SimpleButton btSavePop;
        private DevExpress.XtraEditors.SimpleButton btDelPop;
        private DevExpress.XtraEditors.SimpleButton CloseButPop;
    }
}
