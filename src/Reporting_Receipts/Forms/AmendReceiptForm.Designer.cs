namespace SolvoRio.DonationSys.Reporting_Receipts.Forms {
    partial class AmendReceiptForm {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmendReceiptForm));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.txtYearID = new DevExpress.XtraEditors.TextEdit();
            this.txtMonthID = new DevExpress.XtraEditors.TextEdit();
            this.txtBatchNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.txtBook_HolderID = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.gridListing = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckSelect = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.txtChineseName = new DevExpress.XtraEditors.TextEdit();
            this.txtAmount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtIC = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.txtDonorMemID = new DevExpress.XtraEditors.TextEdit();
            this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
            this.ExitButton = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.txtReceiptNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.txtReasonAmendment = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.lookFundCode_Pop = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.SelectButPop = new DevExpress.XtraEditors.SimpleButton();
            this.CloseButPop = new DevExpress.XtraEditors.SimpleButton();
            this.txtAmount_Pop = new DevExpress.XtraEditors.TextEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.gridListing2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl7 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.txtNewChineseName = new DevExpress.XtraEditors.TextEdit();
            this.lookUpMemberID = new DevExpress.XtraEditors.LookUpEdit();
            this.txtNewAmount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtNewIC = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txtNewName = new DevExpress.XtraEditors.TextEdit();
            this.txtNewMemID = new DevExpress.XtraEditors.TextEdit();
            this.groupControl8 = new DevExpress.XtraEditors.GroupControl();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtYearID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonthID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBatchNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBook_HolderID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridListing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtChineseName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDonorMemID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
            this.groupControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiptNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReasonAmendment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookFundCode_Pop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount_Pop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridListing2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).BeginInit();
            this.groupControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewChineseName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpMemberID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewIC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewMemID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl8)).BeginInit();
            this.groupControl8.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.txtYearID);
            this.groupControl1.Controls.Add(this.txtMonthID);
            this.groupControl1.Controls.Add(this.txtBatchNo);
            this.groupControl1.Controls.Add(this.labelControl15);
            this.groupControl1.Controls.Add(this.txtBook_HolderID);
            this.groupControl1.Controls.Add(this.labelControl13);
            this.groupControl1.Controls.Add(this.groupControl3);
            this.groupControl1.Controls.Add(this.groupControl5);
            this.groupControl1.Controls.Add(this.groupControl6);
            this.groupControl1.Controls.Add(this.txtReceiptNo);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(3, 4);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(1131, 272);
            this.groupControl1.TabIndex = 5;
            this.groupControl1.Text = "Receipt Information";
            // 
            // txtYearID
            // 
            this.txtYearID.Enabled = false;
            this.txtYearID.Location = new System.Drawing.Point(322, 31);
            this.txtYearID.Name = "txtYearID";
            this.txtYearID.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.txtYearID.Properties.Appearance.Options.UseBackColor = true;
            this.txtYearID.Size = new System.Drawing.Size(62, 20);
            this.txtYearID.TabIndex = 25;
            this.txtYearID.Visible = false;
            // 
            // txtMonthID
            // 
            this.txtMonthID.Enabled = false;
            this.txtMonthID.Location = new System.Drawing.Point(254, 31);
            this.txtMonthID.Name = "txtMonthID";
            this.txtMonthID.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.txtMonthID.Properties.Appearance.Options.UseBackColor = true;
            this.txtMonthID.Size = new System.Drawing.Size(62, 20);
            this.txtMonthID.TabIndex = 24;
            this.txtMonthID.Visible = false;
            // 
            // txtBatchNo
            // 
            this.txtBatchNo.Enabled = false;
            this.txtBatchNo.Location = new System.Drawing.Point(322, 53);
            this.txtBatchNo.Name = "txtBatchNo";
            this.txtBatchNo.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.txtBatchNo.Properties.Appearance.Options.UseBackColor = true;
            this.txtBatchNo.Size = new System.Drawing.Size(97, 20);
            this.txtBatchNo.TabIndex = 22;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(266, 60);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(50, 13);
            this.labelControl15.TabIndex = 21;
            this.labelControl15.Text = "Batch No :";
            // 
            // txtBook_HolderID
            // 
            this.txtBook_HolderID.Enabled = false;
            this.txtBook_HolderID.Location = new System.Drawing.Point(97, 57);
            this.txtBook_HolderID.Name = "txtBook_HolderID";
            this.txtBook_HolderID.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.txtBook_HolderID.Properties.Appearance.Options.UseBackColor = true;
            this.txtBook_HolderID.Size = new System.Drawing.Size(140, 20);
            this.txtBook_HolderID.TabIndex = 20;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(16, 60);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(78, 13);
            this.labelControl13.TabIndex = 19;
            this.labelControl13.Text = "Book Holder ID :";
            // 
            // groupControl3
            // 
            this.groupControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl3.Controls.Add(this.gridListing);
            this.groupControl3.Location = new System.Drawing.Point(437, 28);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(554, 231);
            this.groupControl3.TabIndex = 6;
            this.groupControl3.Text = "Fund";
            // 
            // gridListing
            // 
            this.gridListing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridListing.Location = new System.Drawing.Point(2, 22);
            this.gridListing.MainView = this.gridView1;
            this.gridListing.Name = "gridListing";
            this.gridListing.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckSelect});
            this.gridListing.Size = new System.Drawing.Size(550, 207);
            this.gridListing.TabIndex = 0;
            this.gridListing.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4});
            this.gridView1.GridControl = this.gridListing;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Select";
            this.gridColumn1.ColumnEdit = this.repositoryItemCheckSelect;
            this.gridColumn1.FieldName = "SELECT";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.Width = 90;
            // 
            // repositoryItemCheckSelect
            // 
            this.repositoryItemCheckSelect.AutoHeight = false;
            this.repositoryItemCheckSelect.Name = "repositoryItemCheckSelect";
            this.repositoryItemCheckSelect.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Fund";
            this.gridColumn2.FieldName = "Fund_Desc";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 107;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Amount";
            this.gridColumn3.DisplayFormat.FormatString = "n2";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn3.FieldName = "Amount";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.SummaryItem.DisplayFormat = "Ttl Amount : {0:0.00}";
            this.gridColumn3.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn3.Width = 240;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Tax Exemption";
            this.gridColumn4.FieldName = "IS_TAXEXEMPTION";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 2;
            this.gridColumn4.Width = 304;
            // 
            // groupControl5
            // 
            this.groupControl5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl5.Controls.Add(this.labelControl11);
            this.groupControl5.Controls.Add(this.txtChineseName);
            this.groupControl5.Controls.Add(this.txtAmount);
            this.groupControl5.Controls.Add(this.labelControl3);
            this.groupControl5.Controls.Add(this.txtIC);
            this.groupControl5.Controls.Add(this.labelControl5);
            this.groupControl5.Controls.Add(this.labelControl10);
            this.groupControl5.Controls.Add(this.labelControl2);
            this.groupControl5.Controls.Add(this.txtName);
            this.groupControl5.Controls.Add(this.txtDonorMemID);
            this.groupControl5.Location = new System.Drawing.Point(5, 91);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(417, 176);
            this.groupControl5.TabIndex = 10;
            this.groupControl5.Text = "Original Donor Information";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(5, 86);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(75, 13);
            this.labelControl11.TabIndex = 26;
            this.labelControl11.Text = "Chinese Name :";
            // 
            // txtChineseName
            // 
            this.txtChineseName.Enabled = false;
            this.txtChineseName.Location = new System.Drawing.Point(86, 83);
            this.txtChineseName.Name = "txtChineseName";
            this.txtChineseName.Properties.ReadOnly = true;
            this.txtChineseName.Size = new System.Drawing.Size(245, 20);
            this.txtChineseName.TabIndex = 25;
            // 
            // txtAmount
            // 
            this.txtAmount.Enabled = false;
            this.txtAmount.Location = new System.Drawing.Point(86, 139);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Properties.DisplayFormat.FormatString = "###,###,##0.00;";
            this.txtAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAmount.Properties.ReadOnly = true;
            this.txtAmount.Size = new System.Drawing.Size(245, 20);
            this.txtAmount.TabIndex = 24;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(36, 142);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(44, 13);
            this.labelControl3.TabIndex = 22;
            this.labelControl3.Text = "Amount :";
            // 
            // txtIC
            // 
            this.txtIC.Enabled = false;
            this.txtIC.Location = new System.Drawing.Point(86, 110);
            this.txtIC.Name = "txtIC";
            this.txtIC.Properties.ReadOnly = true;
            this.txtIC.Size = new System.Drawing.Size(245, 20);
            this.txtIC.TabIndex = 21;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(62, 112);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(18, 13);
            this.labelControl5.TabIndex = 19;
            this.labelControl5.Text = "IC :";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(46, 62);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(34, 13);
            this.labelControl10.TabIndex = 13;
            this.labelControl10.Text = "Name :";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(21, 33);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(59, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Member ID :";
            // 
            // txtName
            // 
            this.txtName.Enabled = false;
            this.txtName.Location = new System.Drawing.Point(86, 59);
            this.txtName.Name = "txtName";
            this.txtName.Properties.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(245, 20);
            this.txtName.TabIndex = 3;
            // 
            // txtDonorMemID
            // 
            this.txtDonorMemID.Enabled = false;
            this.txtDonorMemID.Location = new System.Drawing.Point(86, 30);
            this.txtDonorMemID.Name = "txtDonorMemID";
            this.txtDonorMemID.Properties.ReadOnly = true;
            this.txtDonorMemID.Size = new System.Drawing.Size(245, 20);
            this.txtDonorMemID.TabIndex = 2;
            // 
            // groupControl6
            // 
            this.groupControl6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl6.Controls.Add(this.ExitButton);
            this.groupControl6.Controls.Add(this.simpleButton3);
            this.groupControl6.Location = new System.Drawing.Point(997, 25);
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.ShowCaption = false;
            this.groupControl6.Size = new System.Drawing.Size(124, 95);
            this.groupControl6.TabIndex = 18;
            // 
            // ExitButton
            // 
            this.ExitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ExitButton.Image = ((System.Drawing.Image)(resources.GetObject("ExitButton.Image")));
            this.ExitButton.Location = new System.Drawing.Point(5, 5);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(109, 35);
            this.ExitButton.TabIndex = 10;
            this.ExitButton.Text = "Exit";
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // simpleButton3
            // 
            this.simpleButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton3.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton3.Image")));
            this.simpleButton3.Location = new System.Drawing.Point(5, 46);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(109, 35);
            this.simpleButton3.TabIndex = 9;
            this.simpleButton3.Text = "Save";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // txtReceiptNo
            // 
            this.txtReceiptNo.Enabled = false;
            this.txtReceiptNo.Location = new System.Drawing.Point(97, 31);
            this.txtReceiptNo.Name = "txtReceiptNo";
            this.txtReceiptNo.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.txtReceiptNo.Properties.Appearance.Options.UseBackColor = true;
            this.txtReceiptNo.Size = new System.Drawing.Size(140, 20);
            this.txtReceiptNo.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(35, 34);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(59, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Receipt No :";
            // 
            // groupControl2
            // 
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl2.Controls.Add(this.txtReasonAmendment);
            this.groupControl2.Controls.Add(this.labelControl9);
            this.groupControl2.Controls.Add(this.groupControl4);
            this.groupControl2.Controls.Add(this.groupControl7);
            this.groupControl2.Controls.Add(this.groupControl8);
            this.groupControl2.Location = new System.Drawing.Point(3, 282);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(1131, 329);
            this.groupControl2.TabIndex = 19;
            this.groupControl2.Text = "Kindly enter the correct information here";
            // 
            // txtReasonAmendment
            // 
            this.txtReasonAmendment.Location = new System.Drawing.Point(11, 229);
            this.txtReasonAmendment.Name = "txtReasonAmendment";
            this.txtReasonAmendment.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtReasonAmendment.Properties.Appearance.Options.UseBackColor = true;
            this.txtReasonAmendment.Size = new System.Drawing.Size(408, 20);
            this.txtReasonAmendment.TabIndex = 25;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(11, 210);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(120, 13);
            this.labelControl9.TabIndex = 25;
            this.labelControl9.Text = "Reason for Amendment :";
            // 
            // groupControl4
            // 
            this.groupControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl4.Controls.Add(this.panelControl4);
            this.groupControl4.Controls.Add(this.gridListing2);
            this.groupControl4.Location = new System.Drawing.Point(437, 28);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(554, 296);
            this.groupControl4.TabIndex = 6;
            this.groupControl4.Text = "Fund";
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.lookFundCode_Pop);
            this.panelControl4.Controls.Add(this.labelControl14);
            this.panelControl4.Controls.Add(this.SelectButPop);
            this.panelControl4.Controls.Add(this.CloseButPop);
            this.panelControl4.Controls.Add(this.txtAmount_Pop);
            this.panelControl4.Controls.Add(this.labelControl17);
            this.panelControl4.Controls.Add(this.labelControl16);
            this.panelControl4.Location = new System.Drawing.Point(149, 12);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(318, 147);
            this.panelControl4.TabIndex = 1;
            this.panelControl4.Visible = false;
            // 
            // lookFundCode_Pop
            // 
            this.lookFundCode_Pop.Location = new System.Drawing.Point(90, 15);
            this.lookFundCode_Pop.Name = "lookFundCode_Pop";
            this.lookFundCode_Pop.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.lookFundCode_Pop.Properties.Appearance.Options.UseBackColor = true;
            this.lookFundCode_Pop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.lookFundCode_Pop.Properties.NullText = "";
            this.lookFundCode_Pop.Size = new System.Drawing.Size(199, 20);
            this.lookFundCode_Pop.TabIndex = 25;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(9, 70);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(0, 13);
            this.labelControl14.TabIndex = 23;
            // 
            // SelectButPop
            // 
            this.SelectButPop.Image = ((System.Drawing.Image)(resources.GetObject("SelectButPop.Image")));
            this.SelectButPop.Location = new System.Drawing.Point(52, 102);
            this.SelectButPop.Name = "SelectButPop";
            this.SelectButPop.Size = new System.Drawing.Size(75, 36);
            this.SelectButPop.TabIndex = 14;
            this.SelectButPop.Text = "Save";
            this.SelectButPop.Click += new System.EventHandler(this.SelectButPop_Click);
            // 
            // CloseButPop
            // 
            this.CloseButPop.Image = global::SolvoRio.DonationSys.Reporting_Receipts.Properties.Resources.exit24x24x;
            this.CloseButPop.Location = new System.Drawing.Point(133, 102);
            this.CloseButPop.Name = "CloseButPop";
            this.CloseButPop.Size = new System.Drawing.Size(75, 36);
            this.CloseButPop.TabIndex = 15;
            this.CloseButPop.Text = "Close";
            this.CloseButPop.Click += new System.EventHandler(this.CloseButPop_Click);
            // 
            // txtAmount_Pop
            // 
            this.txtAmount_Pop.Location = new System.Drawing.Point(90, 41);
            this.txtAmount_Pop.Name = "txtAmount_Pop";
            this.txtAmount_Pop.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtAmount_Pop.Properties.Appearance.Options.UseBackColor = true;
            this.txtAmount_Pop.Properties.DisplayFormat.FormatString = "###,###,##0.00;";
            this.txtAmount_Pop.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAmount_Pop.Properties.Mask.EditMask = "###,###,##0.00;";
            this.txtAmount_Pop.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtAmount_Pop.Properties.Mask.PlaceHolder = ' ';
            this.txtAmount_Pop.Properties.MaxLength = 9;
            this.txtAmount_Pop.Properties.NullText = "0.00";
            this.txtAmount_Pop.Size = new System.Drawing.Size(118, 20);
            this.txtAmount_Pop.TabIndex = 8;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(41, 44);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(44, 13);
            this.labelControl17.TabIndex = 1;
            this.labelControl17.Text = "Amount :";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(52, 18);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(31, 13);
            this.labelControl16.TabIndex = 0;
            this.labelControl16.Text = "Fund :";
            // 
            // gridListing2
            // 
            this.gridListing2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridListing2.Location = new System.Drawing.Point(2, 22);
            this.gridListing2.MainView = this.gridView2;
            this.gridListing2.Name = "gridListing2";
            this.gridListing2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gridListing2.Size = new System.Drawing.Size(550, 272);
            this.gridListing2.TabIndex = 0;
            this.gridListing2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8});
            this.gridView2.GridControl = this.gridListing2;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsView.ShowAutoFilterRow = true;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Select";
            this.gridColumn5.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridColumn5.FieldName = "SELECT";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 0;
            this.gridColumn5.Width = 61;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.repositoryItemCheckEdit1.EditValueChanged += new System.EventHandler(this.repositoryItemCheckEdit1_EditValueChanged);
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Fund";
            this.gridColumn6.FieldName = "Fund_Desc";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.AllowEdit = false;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 1;
            this.gridColumn6.Width = 141;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Amount";
            this.gridColumn7.DisplayFormat.FormatString = "n2";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn7.FieldName = "Amount";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.SummaryItem.DisplayFormat = "Ttl Amount : {0:0.00}";
            this.gridColumn7.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 2;
            this.gridColumn7.Width = 140;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Tax Exemption";
            this.gridColumn8.FieldName = "IS_TAXEXEMPTION";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 3;
            this.gridColumn8.Width = 309;
            // 
            // groupControl7
            // 
            this.groupControl7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl7.Controls.Add(this.labelControl12);
            this.groupControl7.Controls.Add(this.txtNewChineseName);
            this.groupControl7.Controls.Add(this.lookUpMemberID);
            this.groupControl7.Controls.Add(this.txtNewAmount);
            this.groupControl7.Controls.Add(this.labelControl4);
            this.groupControl7.Controls.Add(this.txtNewIC);
            this.groupControl7.Controls.Add(this.labelControl6);
            this.groupControl7.Controls.Add(this.labelControl7);
            this.groupControl7.Controls.Add(this.labelControl8);
            this.groupControl7.Controls.Add(this.txtNewName);
            this.groupControl7.Controls.Add(this.txtNewMemID);
            this.groupControl7.Location = new System.Drawing.Point(11, 30);
            this.groupControl7.Name = "groupControl7";
            this.groupControl7.Size = new System.Drawing.Size(417, 171);
            this.groupControl7.TabIndex = 10;
            this.groupControl7.Text = "Donor Information";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(5, 86);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(75, 13);
            this.labelControl12.TabIndex = 26;
            this.labelControl12.Text = "Chinese Name :";
            // 
            // txtNewChineseName
            // 
            this.txtNewChineseName.Enabled = false;
            this.txtNewChineseName.Location = new System.Drawing.Point(86, 83);
            this.txtNewChineseName.Name = "txtNewChineseName";
            this.txtNewChineseName.Size = new System.Drawing.Size(245, 20);
            this.txtNewChineseName.TabIndex = 25;
            // 
            // lookUpMemberID
            // 
            this.lookUpMemberID.Location = new System.Drawing.Point(86, 30);
            this.lookUpMemberID.Name = "lookUpMemberID";
            this.lookUpMemberID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.lookUpMemberID.Properties.NullText = "";
            this.lookUpMemberID.Size = new System.Drawing.Size(245, 20);
            this.lookUpMemberID.TabIndex = 24;
            this.lookUpMemberID.EditValueChanged += new System.EventHandler(this.lookUpMemberID_EditValueChanged);
            // 
            // txtNewAmount
            // 
            this.txtNewAmount.Enabled = false;
            this.txtNewAmount.Location = new System.Drawing.Point(86, 137);
            this.txtNewAmount.Name = "txtNewAmount";
            this.txtNewAmount.Properties.DisplayFormat.FormatString = "###,###,##0.00;";
            this.txtNewAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtNewAmount.Properties.ReadOnly = true;
            this.txtNewAmount.Size = new System.Drawing.Size(245, 20);
            this.txtNewAmount.TabIndex = 23;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(36, 140);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(44, 13);
            this.labelControl4.TabIndex = 22;
            this.labelControl4.Text = "Amount :";
            // 
            // txtNewIC
            // 
            this.txtNewIC.Enabled = false;
            this.txtNewIC.Location = new System.Drawing.Point(86, 108);
            this.txtNewIC.Name = "txtNewIC";
            this.txtNewIC.Size = new System.Drawing.Size(245, 20);
            this.txtNewIC.TabIndex = 21;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(62, 110);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(18, 13);
            this.labelControl6.TabIndex = 19;
            this.labelControl6.Text = "IC :";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(46, 62);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(34, 13);
            this.labelControl7.TabIndex = 13;
            this.labelControl7.Text = "Name :";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(21, 33);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(59, 13);
            this.labelControl8.TabIndex = 1;
            this.labelControl8.Text = "Member ID :";
            // 
            // txtNewName
            // 
            this.txtNewName.Enabled = false;
            this.txtNewName.Location = new System.Drawing.Point(86, 59);
            this.txtNewName.Name = "txtNewName";
            this.txtNewName.Size = new System.Drawing.Size(245, 20);
            this.txtNewName.TabIndex = 3;
            // 
            // txtNewMemID
            // 
            this.txtNewMemID.Enabled = false;
            this.txtNewMemID.Location = new System.Drawing.Point(86, 30);
            this.txtNewMemID.Name = "txtNewMemID";
            this.txtNewMemID.Properties.ReadOnly = true;
            this.txtNewMemID.Size = new System.Drawing.Size(245, 20);
            this.txtNewMemID.TabIndex = 2;
            // 
            // groupControl8
            // 
            this.groupControl8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl8.Controls.Add(this.btnEdit);
            this.groupControl8.Location = new System.Drawing.Point(997, 25);
            this.groupControl8.Name = "groupControl8";
            this.groupControl8.ShowCaption = false;
            this.groupControl8.Size = new System.Drawing.Size(124, 55);
            this.groupControl8.TabIndex = 18;
            this.groupControl8.Paint += new System.Windows.Forms.PaintEventHandler(this.groupControl8_Paint);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.Location = new System.Drawing.Point(10, 9);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(109, 35);
            this.btnEdit.TabIndex = 11;
            this.btnEdit.Text = "Edit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // AmendReceiptForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1146, 621);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Name = "AmendReceiptForm";
            this.Text = "Amend Receipt Form";
            this.Activated += new System.EventHandler(this.AmendReceiptForm_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AmendReceiptForm_FormClosed);
            this.Load += new System.EventHandler(this.AmendReceiptForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtYearID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonthID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBatchNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBook_HolderID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridListing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            this.groupControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtChineseName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDonorMemID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
            this.groupControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiptNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReasonAmendment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookFundCode_Pop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount_Pop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridListing2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).EndInit();
            this.groupControl7.ResumeLayout(false);
            this.groupControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewChineseName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpMemberID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewIC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewMemID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl8)).EndInit();
            this.groupControl8.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtReceiptNo;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.TextEdit txtDonorMemID;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraEditors.SimpleButton ExitButton;
        private DevExpress.XtraEditors.TextEdit txtIC;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraGrid.GridControl gridListing;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckSelect;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraGrid.GridControl gridListing2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraEditors.GroupControl groupControl7;
        private DevExpress.XtraEditors.TextEdit txtNewAmount;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtNewIC;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txtNewName;
        private DevExpress.XtraEditors.TextEdit txtNewMemID;
        private DevExpress.XtraEditors.GroupControl groupControl8;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.LookUpEdit lookUpMemberID;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txtReasonAmendment;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.LookUpEdit lookFundCode_Pop;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.SimpleButton SelectButPop;
        private DevExpress.XtraEditors.SimpleButton CloseButPop;
        private DevExpress.XtraEditors.TextEdit txtAmount_Pop;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit txtAmount;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit txtChineseName;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit txtNewChineseName;
        private DevExpress.XtraEditors.TextEdit txtBatchNo;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit txtBook_HolderID;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit txtYearID;
        private DevExpress.XtraEditors.TextEdit txtMonthID;
    }
}
