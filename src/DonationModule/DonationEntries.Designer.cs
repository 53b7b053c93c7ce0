namespace SolvoRio.DonationSys.DonationModule
{
    partial class DonationEntries
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lookUpMemID = new DevExpress.XtraEditors.LookUpEdit();
            this.txtMemID = new DevExpress.XtraEditors.TextEdit();
            this.txtBookOwner = new DevExpress.XtraEditors.TextEdit();
            this.txtChineseName = new DevExpress.XtraEditors.TextEdit();
            this.txtBranchID = new DevExpress.XtraEditors.TextEdit();
            this.txtGroupNo = new DevExpress.XtraEditors.TextEdit();
            this.txtBookNo = new DevExpress.XtraEditors.TextEdit();
            this.cmbMonth = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbYear = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lookUpBatchNo = new DevExpress.XtraEditors.LookUpEdit();
            this.txtBatchNo = new DevExpress.XtraEditors.TextEdit();
            this.txtBatchDate = new DevExpress.XtraEditors.TextEdit();
            this.txtLastModifyDate = new DevExpress.XtraEditors.TextEdit();
            this.txtCurBatchTtl = new DevExpress.XtraEditors.TextEdit();
            this.AddButtonListing = new DevExpress.XtraEditors.SimpleButton();
            this.EditButtonListing = new DevExpress.XtraEditors.SimpleButton();
            this.DeleteButtonListing = new DevExpress.XtraEditors.SimpleButton();
            this.gridListing = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemCheckSelect = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckFund = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.popupContainer = new DevExpress.XtraBars.PopupControlContainer();
            this.lookMemID_Pop = new DevExpress.XtraEditors.LookUpEdit();
            this.txtMemID_Pop = new DevExpress.XtraEditors.TextEdit();
            this.txtName_Pop = new DevExpress.XtraEditors.TextEdit();
            this.txtCName_Pop = new DevExpress.XtraEditors.TextEdit();
            this.lookUpFundCode = new DevExpress.XtraEditors.LookUpEdit();
            this.txtFundCode_Pop = new DevExpress.XtraEditors.TextEdit();
            this.txtAmt_Pop = new DevExpress.XtraEditors.TextEdit();
            this.txtRemark_Pop = new DevExpress.XtraEditors.TextEdit();
            this.txtColAmt_Pop = new DevExpress.XtraEditors.TextEdit();
            this.txtDateCol_Pop = new DevExpress.XtraEditors.DateEdit();
            this.NewButPop = new DevExpress.XtraEditors.SimpleButton();
            this.SaveButPop = new DevExpress.XtraEditors.SimpleButton();
            this.DeleteButPop = new DevExpress.XtraEditors.SimpleButton();
            this.CloseButPop = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridListing)).BeginInit();
            this.SuspendLayout();
            System.Action<System.Windows.Forms.Control, string, int, int> caption = (parent, text, x, y) =>
                parent.Controls.Add(new DevExpress.XtraEditors.LabelControl { Text = text, Location = new System.Drawing.Point(x, y + 3) });
            System.Action<DevExpress.XtraGrid.Views.Grid.GridView, string, string, DevExpress.XtraEditors.Repository.RepositoryItem> column = (view, field, text, edit) =>
            {
                var c = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = field, Caption = text, ColumnEdit = edit, Width = edit != null ? 45 : 120, Visible = true };
                if (field == "Amount") { c.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric; c.DisplayFormat.FormatString = "#,##0.00"; }
                view.Columns.Add(c);
            };
            // 
            // header: book holder, month, year, batch
            // 
            caption(this, "Book Holder :", 10, 10);
            this.lookUpMemID.SetBounds(100, 10, 160, 20);
            this.lookUpMemID.Properties.PopupWidth = 320;
            this.lookUpMemID.EditValueChanged += new System.EventHandler(this.lookUpMemID_EditValueChanged);
            this.txtMemID.SetBounds(265, 10, 90, 20);
            caption(this, "Name :", 375, 10);
            this.txtBookOwner.SetBounds(460, 10, 200, 20);
            this.txtBookOwner.Properties.ReadOnly = true;
            caption(this, "Chinese Name :", 680, 10);
            this.txtChineseName.SetBounds(770, 10, 190, 20);
            this.txtChineseName.Properties.ReadOnly = true;
            caption(this, "Branch :", 10, 38);
            this.txtBranchID.SetBounds(100, 38, 90, 20);
            this.txtBranchID.Properties.ReadOnly = true;
            caption(this, "Group No :", 200, 38);
            this.txtGroupNo.SetBounds(265, 38, 90, 20);
            this.txtGroupNo.Properties.ReadOnly = true;
            caption(this, "Book No :", 375, 38);
            this.txtBookNo.SetBounds(460, 38, 120, 20);
            this.txtBookNo.Properties.ReadOnly = true;
            caption(this, "Month :", 10, 66);
            this.cmbMonth.SetBounds(100, 66, 120, 20);
            this.cmbMonth.Properties.Items.AddRange(new object[] {
            "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December"});
            this.cmbMonth.EditValue = "January";
            this.cmbMonth.SelectedIndexChanged += new System.EventHandler(this.cmbMonth_SelectedIndexChanged);
            caption(this, "Year :", 230, 66);
            this.cmbYear.SetBounds(265, 66, 90, 20);
            for (int year = 2010; year <= 2030; year++) this.cmbYear.Properties.Items.Add(year.ToString());
            this.cmbYear.SelectedIndexChanged += new System.EventHandler(this.cmbYear_SelectedIndexChanged);
            caption(this, "Batch No :", 375, 66);
            this.lookUpBatchNo.SetBounds(460, 66, 120, 20);
            this.lookUpBatchNo.EditValueChanged += new System.EventHandler(this.lookUpBatchNo_EditValueChanged);
            this.txtBatchNo.SetBounds(585, 66, 75, 20);
            this.txtBatchNo.Properties.ReadOnly = true;
            caption(this, "Batch Date :", 10, 94);
            this.txtBatchDate.SetBounds(100, 94, 90, 20);
            this.txtBatchDate.Properties.ReadOnly = true;
            caption(this, "Last Modified :", 200, 94);
            this.txtLastModifyDate.SetBounds(285, 94, 80, 20);
            this.txtLastModifyDate.Properties.ReadOnly = true;
            caption(this, "Current Batch Total :", 375, 94);
            this.txtCurBatchTtl.SetBounds(500, 94, 160, 20);
            this.txtCurBatchTtl.Properties.ReadOnly = true;
            this.AddButtonListing.SetBounds(10, 126, 80, 26);
            this.AddButtonListing.Text = "Add";
            this.AddButtonListing.Click += new System.EventHandler(this.AddButtonListing_Click);
            this.EditButtonListing.SetBounds(95, 126, 80, 26);
            this.EditButtonListing.Text = "Edit";
            this.EditButtonListing.Click += new System.EventHandler(this.EditButtonListing_Click);
            this.DeleteButtonListing.SetBounds(180, 126, 80, 26);
            this.DeleteButtonListing.Text = "Delete";
            this.DeleteButtonListing.Click += new System.EventHandler(this.DeleteButtonListing_Click);
            // 
            // gridListing: donors of the batch (DonMasterDetails), their fund lines below (relation "DonFund")
            // 
            this.gridListing.SetBounds(10, 160, 600, 460);
            this.gridListing.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            new DevExpress.XtraGrid.GridLevelNode { LevelTemplate = this.gridView2, RelationName = "DonFund" }});
            this.gridListing.MainView = this.gridView1;
            this.gridListing.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemCheckSelect, this.repositoryItemCheckFund });
            this.gridListing.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView2, this.gridView1 });
            this.repositoryItemCheckSelect.Click += new System.EventHandler(this.repositoryItemCheckSelect_Click);
            column(this.gridView1, "SELECT", "Select", this.repositoryItemCheckSelect);
            column(this.gridView1, "Donor_MemberID", "Donor Member ID", null);
            column(this.gridView1, "Name", "Donor Name", null);
            column(this.gridView1, "ChineseName", "Chinese Name", null);
            column(this.gridView1, "Amount", "Total Amount", null);
            column(this.gridView2, "SELECT", "Select", this.repositoryItemCheckFund);
            column(this.gridView2, "Fund_Code", "Fund Code", null);
            column(this.gridView2, "Fund_Desc", "Description", null);
            column(this.gridView2, "Amount", "Amount", null);
            column(this.gridView2, "Remark", "Remark", null);
            // 
            // popupContainer: one fund line of a donor
            // 
            this.popupContainer.SetBounds(620, 160, 350, 300);
            caption(this.popupContainer, "Donor :", 10, 10);
            this.lookMemID_Pop.SetBounds(110, 10, 120, 20);
            this.lookMemID_Pop.Properties.PopupWidth = 320;
            this.lookMemID_Pop.EditValueChanged += new System.EventHandler(this.lookMemID_Pop_EditValueChanged);
            this.txtMemID_Pop.Visible = false;
            caption(this.popupContainer, "Name :", 10, 36);
            this.txtName_Pop.SetBounds(110, 36, 225, 20);
            caption(this.popupContainer, "Chinese Name :", 10, 62);
            this.txtCName_Pop.SetBounds(110, 62, 225, 20);
            caption(this.popupContainer, "Fund Code :", 10, 88);
            this.lookUpFundCode.SetBounds(110, 88, 225, 20);
            this.lookUpFundCode.EditValueChanged += new System.EventHandler(this.lookUpFundCode_EditValueChanged);
            this.txtFundCode_Pop.Visible = false;
            caption(this.popupContainer, "Amount :", 10, 114);
            this.txtAmt_Pop.SetBounds(110, 114, 100, 20);
            this.txtAmt_Pop.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtAmt_Pop.Properties.Mask.EditMask = "0.00";
            caption(this.popupContainer, "Remark :", 10, 140);
            this.txtRemark_Pop.SetBounds(110, 140, 225, 20);
            caption(this.popupContainer, "Donor Total :", 10, 166);
            this.txtColAmt_Pop.SetBounds(110, 166, 100, 20);
            caption(this.popupContainer, "Date Collected :", 10, 192);
            this.txtDateCol_Pop.SetBounds(110, 192, 100, 20);
            this.txtDateCol_Pop.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.NewButPop.SetBounds(10, 230, 75, 26);
            this.NewButPop.Text = "New";
            this.NewButPop.Click += new System.EventHandler(this.NewButtonPop_Click);
            this.SaveButPop.SetBounds(90, 230, 75, 26);
            this.SaveButPop.Text = "Save";
            this.SaveButPop.Click += new System.EventHandler(this.SaveButtonPop_Click);
            this.DeleteButPop.SetBounds(170, 230, 75, 26);
            this.DeleteButPop.Text = "Delete";
            this.DeleteButPop.Click += new System.EventHandler(this.DeleteButtonPop_Click);
            this.CloseButPop.SetBounds(250, 230, 75, 26);
            this.CloseButPop.Text = "Close";
            this.CloseButPop.Click += new System.EventHandler(this.CloseButtonPop_Click);
            this.popupContainer.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lookMemID_Pop, this.txtMemID_Pop, this.txtName_Pop, this.txtCName_Pop, this.lookUpFundCode, this.txtFundCode_Pop,
            this.txtAmt_Pop, this.txtRemark_Pop, this.txtColAmt_Pop, this.txtDateCol_Pop, this.NewButPop, this.SaveButPop, this.DeleteButPop, this.CloseButPop});
            // 
            // DonationEntries
            // 
            this.ClientSize = new System.Drawing.Size(980, 630);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lookUpMemID, this.txtMemID, this.txtBookOwner, this.txtChineseName, this.txtBranchID, this.txtGroupNo, this.txtBookNo,
            this.cmbMonth, this.cmbYear, this.lookUpBatchNo, this.txtBatchNo, this.txtBatchDate, this.txtLastModifyDate, this.txtCurBatchTtl,
            this.AddButtonListing, this.EditButtonListing, this.DeleteButtonListing, this.gridListing, this.popupContainer});
            this.Text = "Donation Entries";
            this.Load += new System.EventHandler(this.DonationEntries_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridListing)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LookUpEdit lookUpMemID;
        private DevExpress.XtraEditors.TextEdit txtMemID;
        private DevExpress.XtraEditors.TextEdit txtBookOwner;
        private DevExpress.XtraEditors.TextEdit txtChineseName;
        private DevExpress.XtraEditors.TextEdit txtBranchID;
        private DevExpress.XtraEditors.TextEdit txtGroupNo;
        private DevExpress.XtraEditors.TextEdit txtBookNo;
        private DevExpress.XtraEditors.ComboBoxEdit cmbMonth;
        private DevExpress.XtraEditors.ComboBoxEdit cmbYear;
        private DevExpress.XtraEditors.LookUpEdit lookUpBatchNo;
        private DevExpress.XtraEditors.TextEdit txtBatchNo;
        private DevExpress.XtraEditors.TextEdit txtBatchDate;
        private DevExpress.XtraEditors.TextEdit txtLastModifyDate;
        private DevExpress.XtraEditors.TextEdit txtCurBatchTtl;
        private DevExpress.XtraEditors.SimpleButton AddButtonListing;
        private DevExpress.XtraEditors.SimpleButton EditButtonListing;
        private DevExpress.XtraEditors.SimpleButton DeleteButtonListing;
        private DevExpress.XtraGrid.GridControl gridListing;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckSelect;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckFund;
        private DevExpress.XtraBars.PopupControlContainer popupContainer;
        private DevExpress.XtraEditors.LookUpEdit lookMemID_Pop;
        private DevExpress.XtraEditors.TextEdit txtMemID_Pop;
        private DevExpress.XtraEditors.TextEdit txtName_Pop;
        private DevExpress.XtraEditors.TextEdit txtCName_Pop;
        private DevExpress.XtraEditors.LookUpEdit lookUpFundCode;
        private DevExpress.XtraEditors.TextEdit txtFundCode_Pop;
        private DevExpress.XtraEditors.TextEdit txtAmt_Pop;
        private DevExpress.XtraEditors.TextEdit txtRemark_Pop;
        private DevExpress.XtraEditors.TextEdit txtColAmt_Pop;
        private DevExpress.XtraEditors.DateEdit txtDateCol_Pop;
        private DevExpress.XtraEditors.SimpleButton NewButPop;
        private DevExpress.XtraEditors.SimpleButton SaveButPop;
        private DevExpress.XtraEditors.SimpleButton DeleteButPop;
        private DevExpress.XtraEditors.SimpleButton CloseButPop;
    }
}
