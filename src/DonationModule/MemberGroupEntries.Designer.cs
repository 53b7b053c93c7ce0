namespace SolvoRio.DonationSys.DonationModule
{
    partial class MemberGroupEntries
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// The view: book holder header, donor grid with its buttons, and the donor popup shown in place.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl44 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl47 = new DevExpress.XtraEditors.LabelControl();
            this.lblCollRemark = new DevExpress.XtraEditors.LabelControl();
            this.lookUpMemberID = new DevExpress.XtraEditors.LookUpEdit();
            this.lookUpBranch = new DevExpress.XtraEditors.LookUpEdit();
            this.lookMemID_Pop = new DevExpress.XtraEditors.LookUpEdit();
            this.txtMemID = new DevExpress.XtraEditors.TextEdit();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.txtChineseName = new DevExpress.XtraEditors.TextEdit();
            this.txtGroupNo = new DevExpress.XtraEditors.TextEdit();
            this.txtMemID_Pop = new DevExpress.XtraEditors.TextEdit();
            this.txtName_Pop = new DevExpress.XtraEditors.TextEdit();
            this.txtCName_Pop = new DevExpress.XtraEditors.TextEdit();
            this.txtBookNo_Pop = new DevExpress.XtraEditors.TextEdit();
            this.txtPageNo_Pop = new DevExpress.XtraEditors.TextEdit();
            this.txtColumn_Pop = new DevExpress.XtraEditors.TextEdit();
            this.txtCollRemark = new DevExpress.XtraEditors.TextEdit();
            this.txtPrintReceipt = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chckCollector = new System.Windows.Forms.CheckBox();
            this.NewButton = new DevExpress.XtraEditors.SimpleButton();
            this.SaveButton = new DevExpress.XtraEditors.SimpleButton();
            this.DeleteButton = new DevExpress.XtraEditors.SimpleButton();
            this.ExitButton = new DevExpress.XtraEditors.SimpleButton();
            this.AddButGrid = new DevExpress.XtraEditors.SimpleButton();
            this.EditButGrid = new DevExpress.XtraEditors.SimpleButton();
            this.SaveButtonGrid = new DevExpress.XtraEditors.SimpleButton();
            this.DeleteButtonGrid = new DevExpress.XtraEditors.SimpleButton();
            this.CancelButtonGrid = new DevExpress.XtraEditors.SimpleButton();
            this.SelectButPop = new DevExpress.XtraEditors.SimpleButton();
            this.CloseButPop = new DevExpress.XtraEditors.SimpleButton();
            this.gridListing = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckSelect = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.popupContainer = new DevExpress.XtraBars.PopupControlContainer();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridListing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1: the book holder
            // 
            this.groupControl1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.labelControl1, this.lookUpMemberID, this.txtMemID, this.labelControl6, this.txtName, this.labelControl7,
            this.txtChineseName, this.labelControl47, this.lookUpBranch, this.labelControl2, this.txtGroupNo});
            this.groupControl1.Location = new System.Drawing.Point(8, 8);
            this.groupControl1.Size = new System.Drawing.Size(600, 112);
            this.groupControl1.Text = "Book Holder";
            this.labelControl1.Location = new System.Drawing.Point(12, 33);
            this.labelControl1.Text = "Book Holder :";
            this.lookUpMemberID.Location = new System.Drawing.Point(110, 30);
            this.lookUpMemberID.Name = "lookUpMemberID";
            this.lookUpMemberID.Size = new System.Drawing.Size(200, 20);
            this.lookUpMemberID.EditValueChanged += new System.EventHandler(this.lookUpButton_EditValueChanged);
            this.txtMemID.Location = new System.Drawing.Point(310, 30);
            this.txtMemID.Name = "txtMemID";
            this.txtMemID.Properties.ReadOnly = true;
            this.txtMemID.Size = new System.Drawing.Size(100, 20);
            this.labelControl6.Location = new System.Drawing.Point(12, 59);
            this.labelControl6.Text = "Name :";
            this.txtName.Location = new System.Drawing.Point(110, 56);
            this.txtName.Name = "txtName";
            this.txtName.Properties.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(250, 20);
            this.labelControl7.Location = new System.Drawing.Point(12, 85);
            this.labelControl7.Text = "Chinese Name :";
            this.txtChineseName.Location = new System.Drawing.Point(110, 82);
            this.txtChineseName.Name = "txtChineseName";
            this.txtChineseName.Properties.ReadOnly = true;
            this.txtChineseName.Size = new System.Drawing.Size(250, 20);
            this.labelControl47.Location = new System.Drawing.Point(370, 59);
            this.labelControl47.Text = "Branch :";
            this.lookUpBranch.Location = new System.Drawing.Point(440, 56);
            this.lookUpBranch.Name = "lookUpBranch";
            this.lookUpBranch.Size = new System.Drawing.Size(150, 20);
            this.labelControl2.Location = new System.Drawing.Point(370, 85);
            this.labelControl2.Text = "Group No :";
            this.txtGroupNo.Location = new System.Drawing.Point(440, 82);
            this.txtGroupNo.Name = "txtGroupNo";
            this.txtGroupNo.Size = new System.Drawing.Size(150, 20);
            // 
            // groupControl2: the group's buttons
            // 
            this.groupControl2.Controls.AddRange(new System.Windows.Forms.Control[] { this.NewButton, this.SaveButton, this.DeleteButton, this.ExitButton });
            this.groupControl2.Location = new System.Drawing.Point(616, 8);
            this.groupControl2.Size = new System.Drawing.Size(196, 112);
            this.groupControl2.Text = "Group";
            this.NewButton.Location = new System.Drawing.Point(8, 30);
            this.NewButton.Name = "NewButton";
            this.NewButton.Size = new System.Drawing.Size(85, 32);
            this.NewButton.Text = "New Donor";
            this.NewButton.Click += new System.EventHandler(this.NewButton_Click);
            this.SaveButton.Location = new System.Drawing.Point(101, 30);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(85, 32);
            this.SaveButton.Text = "Save";
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            this.DeleteButton.Location = new System.Drawing.Point(8, 70);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(85, 32);
            this.DeleteButton.Text = "Delete Group";
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            this.ExitButton.Location = new System.Drawing.Point(101, 70);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(85, 32);
            this.ExitButton.Text = "Exit";
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // groupControl3: the donors of the group
            // 
            this.groupControl3.Controls.Add(this.gridListing);
            this.groupControl3.Location = new System.Drawing.Point(8, 126);
            this.groupControl3.Size = new System.Drawing.Size(804, 400);
            this.groupControl3.Text = "Donors";
            this.gridListing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridListing.MainView = this.gridView1;
            this.gridListing.Name = "gridListing";
            this.gridListing.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemCheckSelect });
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1, this.gridColumn2, this.gridColumn3, this.gridColumn4, this.gridColumn5,
            this.gridColumn6, this.gridColumn7, this.gridColumn8, this.gridColumn9, this.gridColumn10});
            this.gridView1.GridControl = this.gridListing;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gridView1_CustomColumnSort);
            this.gridColumn1.Caption = "Select";
            this.gridColumn1.ColumnEdit = this.repositoryItemCheckSelect;
            this.gridColumn1.FieldName = "SELECT";
            this.gridColumn1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 50;
            this.repositoryItemCheckSelect.Name = "repositoryItemCheckSelect";
            this.repositoryItemCheckSelect.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.repositoryItemCheckSelect.Click += new System.EventHandler(this.repositoryItemCheckEdit1_Click);
            this.repositoryItemCheckSelect.EditValueChanged += new System.EventHandler(this.repositoryItemCheckEdit1_EditValueChanged);
            this.gridColumn2.Caption = "Member ID";
            this.gridColumn2.FieldName = "MemberID";
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn3.Caption = "Name";
            this.gridColumn3.FieldName = "Name";
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 150;
            this.gridColumn4.Caption = "Chinese Name";
            this.gridColumn4.FieldName = "ChineseName";
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 100;
            this.gridColumn5.Caption = "Book No";
            this.gridColumn5.FieldName = "Book_No";
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 60;
            this.gridColumn6.Caption = "Page No";
            this.gridColumn6.FieldName = "Page_No";
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 60;
            this.gridColumn7.Caption = "Column No";
            this.gridColumn7.FieldName = "Column_No";
            this.gridColumn7.VisibleIndex = 6;
            this.gridColumn7.Width = 65;
            this.gridColumn8.Caption = "Print Receipt";
            this.gridColumn8.FieldName = "Print_Receipt";
            this.gridColumn8.VisibleIndex = 7;
            this.gridColumn9.Caption = "Collector";
            this.gridColumn9.FieldName = "Collector";
            this.gridColumn9.VisibleIndex = 8;
            this.gridColumn9.Width = 60;
            this.gridColumn10.Caption = "Collector Remark";
            this.gridColumn10.FieldName = "Collector_Remark";
            this.gridColumn10.VisibleIndex = 9;
            this.gridColumn10.Width = 110;
            foreach (DevExpress.XtraGrid.Columns.GridColumn c in this.gridView1.Columns) c.OptionsColumn.AllowEdit = c == this.gridColumn1;
            // 
            // groupControl4: the donor list's buttons
            // 
            this.groupControl4.Controls.AddRange(new System.Windows.Forms.Control[] { this.AddButGrid, this.EditButGrid, this.SaveButtonGrid, this.DeleteButtonGrid, this.CancelButtonGrid });
            this.groupControl4.Location = new System.Drawing.Point(8, 532);
            this.groupControl4.ShowCaption = false;
            this.groupControl4.Size = new System.Drawing.Size(804, 48);
            this.AddButGrid.Location = new System.Drawing.Point(8, 8);
            this.AddButGrid.Name = "AddButGrid";
            this.AddButGrid.Size = new System.Drawing.Size(85, 32);
            this.AddButGrid.Text = "Add";
            this.AddButGrid.Click += new System.EventHandler(this.AddButGrid_Click);
            this.EditButGrid.Location = new System.Drawing.Point(101, 8);
            this.EditButGrid.Name = "EditButGrid";
            this.EditButGrid.Size = new System.Drawing.Size(85, 32);
            this.EditButGrid.Text = "Edit";
            this.EditButGrid.Click += new System.EventHandler(this.EditButGrid_Click);
            this.SaveButtonGrid.Location = new System.Drawing.Point(194, 8);
            this.SaveButtonGrid.Name = "SaveButtonGrid";
            this.SaveButtonGrid.Size = new System.Drawing.Size(85, 32);
            this.SaveButtonGrid.Text = "Save List";
            this.SaveButtonGrid.Click += new System.EventHandler(this.SaveButtonGrid_Click);
            this.DeleteButtonGrid.Location = new System.Drawing.Point(287, 8);
            this.DeleteButtonGrid.Name = "DeleteButtonGrid";
            this.DeleteButtonGrid.Size = new System.Drawing.Size(85, 32);
            this.DeleteButtonGrid.Text = "Delete";
            this.DeleteButtonGrid.Click += new System.EventHandler(this.DeleteButtonGrid_Click);
            this.CancelButtonGrid.Location = new System.Drawing.Point(380, 8);
            this.CancelButtonGrid.Name = "CancelButtonGrid";
            this.CancelButtonGrid.Size = new System.Drawing.Size(85, 32);
            this.CancelButtonGrid.Text = "Cancel";
            this.CancelButtonGrid.Click += new System.EventHandler(this.CancelButtonGrid_Click);
            // 
            // popupContainer: the donor's book, page, column and collector, shown over the grid
            // 
            this.popupContainer.Controls.Add(this.groupControl5);
            this.popupContainer.Location = new System.Drawing.Point(140, 170);
            this.popupContainer.Name = "popupContainer";
            this.popupContainer.Size = new System.Drawing.Size(520, 250);
            this.popupContainer.Visible = false;
            this.groupControl5.Controls.Add(this.panelControl4);
            this.groupControl5.Controls.Add(this.panelControl5);
            this.groupControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl5.Text = "Donor";
            this.panelControl4.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.labelControl16, this.lookMemID_Pop, this.txtMemID_Pop, this.labelControl17, this.txtName_Pop,
            this.labelControl9, this.txtCName_Pop, this.labelControl3, this.txtBookNo_Pop, this.labelControl4, this.txtPageNo_Pop,
            this.labelControl5, this.txtColumn_Pop, this.labelControl44, this.txtPrintReceipt, this.chckCollector,
            this.lblCollRemark, this.txtCollRemark});
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl16.Location = new System.Drawing.Point(10, 12);
            this.labelControl16.Text = "Member ID :";
            this.lookMemID_Pop.Location = new System.Drawing.Point(120, 9);
            this.lookMemID_Pop.Name = "lookMemID_Pop";
            this.lookMemID_Pop.Size = new System.Drawing.Size(200, 20);
            this.lookMemID_Pop.EditValueChanged += new System.EventHandler(this.lookMemID_Pop_EditValueChanged);
            this.txtMemID_Pop.Location = new System.Drawing.Point(330, 9);
            this.txtMemID_Pop.Name = "txtMemID_Pop";
            this.txtMemID_Pop.Properties.ReadOnly = true;
            this.txtMemID_Pop.Size = new System.Drawing.Size(100, 20);
            this.labelControl17.Location = new System.Drawing.Point(10, 38);
            this.labelControl17.Text = "Name :";
            this.txtName_Pop.Location = new System.Drawing.Point(120, 35);
            this.txtName_Pop.Name = "txtName_Pop";
            this.txtName_Pop.Properties.ReadOnly = true;
            this.txtName_Pop.Size = new System.Drawing.Size(300, 20);
            this.labelControl9.Location = new System.Drawing.Point(10, 64);
            this.labelControl9.Text = "Chinese Name :";
            this.txtCName_Pop.Location = new System.Drawing.Point(120, 61);
            this.txtCName_Pop.Name = "txtCName_Pop";
            this.txtCName_Pop.Properties.ReadOnly = true;
            this.txtCName_Pop.Size = new System.Drawing.Size(300, 20);
            this.labelControl3.Location = new System.Drawing.Point(10, 90);
            this.labelControl3.Text = "Book No :";
            this.txtBookNo_Pop.Location = new System.Drawing.Point(120, 87);
            this.txtBookNo_Pop.Name = "txtBookNo_Pop";
            this.txtBookNo_Pop.Size = new System.Drawing.Size(70, 20);
            this.labelControl4.Location = new System.Drawing.Point(205, 90);
            this.labelControl4.Text = "Page No :";
            this.txtPageNo_Pop.Location = new System.Drawing.Point(265, 87);
            this.txtPageNo_Pop.Name = "txtPageNo_Pop";
            this.txtPageNo_Pop.Size = new System.Drawing.Size(50, 20);
            this.labelControl5.Location = new System.Drawing.Point(330, 90);
            this.labelControl5.Text = "Column No :";
            this.txtColumn_Pop.Location = new System.Drawing.Point(405, 87);
            this.txtColumn_Pop.Name = "txtColumn_Pop";
            this.txtColumn_Pop.Size = new System.Drawing.Size(50, 20);
            this.labelControl44.Location = new System.Drawing.Point(10, 116);
            this.labelControl44.Text = "Print Receipt :";
            this.txtPrintReceipt.EditValue = "Monthly";
            this.txtPrintReceipt.Location = new System.Drawing.Point(120, 113);
            this.txtPrintReceipt.Name = "txtPrintReceipt";
            this.txtPrintReceipt.Properties.Items.AddRange(new object[] { "None", "Monthly", "Yearly" });
            this.txtPrintReceipt.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.txtPrintReceipt.Size = new System.Drawing.Size(100, 20);
            this.chckCollector.Location = new System.Drawing.Point(240, 112);
            this.chckCollector.Name = "chckCollector";
            this.chckCollector.Text = "Collector";
            this.chckCollector.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            this.lblCollRemark.Location = new System.Drawing.Point(10, 142);
            this.lblCollRemark.Text = "Collector Remark :";
            this.lblCollRemark.Visible = false;
            this.txtCollRemark.Location = new System.Drawing.Point(120, 139);
            this.txtCollRemark.Name = "txtCollRemark";
            this.txtCollRemark.Size = new System.Drawing.Size(300, 20);
            this.txtCollRemark.Visible = false;
            this.panelControl5.Controls.Add(this.SelectButPop);
            this.panelControl5.Controls.Add(this.CloseButPop);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl5.Size = new System.Drawing.Size(516, 44);
            this.panelControl5.Paint += new System.Windows.Forms.PaintEventHandler(this.panelControl5_Paint);
            this.SelectButPop.Location = new System.Drawing.Point(330, 6);
            this.SelectButPop.Name = "SelectButPop";
            this.SelectButPop.Size = new System.Drawing.Size(85, 32);
            this.SelectButPop.Text = "Save";
            this.SelectButPop.Click += new System.EventHandler(this.SelectButPop_Click);
            this.CloseButPop.Location = new System.Drawing.Point(423, 6);
            this.CloseButPop.Name = "CloseButPop";
            this.CloseButPop.Size = new System.Drawing.Size(85, 32);
            this.CloseButPop.Text = "Close";
            this.CloseButPop.Click += new System.EventHandler(this.CloseButPop_Click);
            // 
            // MemberGroupEntries
            // 
            this.ClientSize = new System.Drawing.Size(820, 588);
            this.Controls.Add(this.popupContainer);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl4);
            this.Name = "MemberGroupEntries";
            this.Text = "Member Group Entries";
            this.Activated += new System.EventHandler(this.MemberGroupEntries_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MemberGroupEntries_FormClosed);
            this.Load += new System.EventHandler(this.MemGroupEntries_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridListing)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
