namespace SolvoRio.DonationSys.DonationModule
{
    partial class Walkin
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.gridListing = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDonor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChineseName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBookHolder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFundCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFundDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBranch = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBatchNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.NewButton = new DevExpress.XtraEditors.SimpleButton();
            this.EditButton = new DevExpress.XtraEditors.SimpleButton();
            this.DeleteButton = new DevExpress.XtraEditors.SimpleButton();
            this.CloseButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridListing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridListing
            // 
            this.gridListing.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridListing.Location = new System.Drawing.Point(12, 56);
            this.gridListing.MainView = this.gridView1;
            this.gridListing.Name = "gridListing";
            this.gridListing.Size = new System.Drawing.Size(916, 430);
            this.gridListing.TabIndex = 4;
            this.gridListing.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDonor,
            this.colName,
            this.colChineseName,
            this.colBookHolder,
            this.colFundCode,
            this.colFundDesc,
            this.colAmount,
            this.colRemark,
            this.colBranch,
            this.colBatchNo});
            this.gridView1.GridControl = this.gridListing;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colDonor
            // 
            this.colDonor.Caption = "Donor ID";
            this.colDonor.FieldName = "Donor_MemberID";
            this.colDonor.Name = "colDonor";
            this.colDonor.OptionsColumn.AllowEdit = false;
            this.colDonor.Visible = true;
            this.colDonor.VisibleIndex = 0;
            this.colDonor.Width = 80;
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 150;
            // 
            // colChineseName
            // 
            this.colChineseName.Caption = "Chinese Name";
            this.colChineseName.FieldName = "ChineseName";
            this.colChineseName.Name = "colChineseName";
            this.colChineseName.OptionsColumn.AllowEdit = false;
            this.colChineseName.Visible = true;
            this.colChineseName.VisibleIndex = 2;
            this.colChineseName.Width = 100;
            // 
            // colBookHolder
            // 
            this.colBookHolder.Caption = "Book Holder ID";
            this.colBookHolder.FieldName = "BookHolder_MemberID";
            this.colBookHolder.Name = "colBookHolder";
            this.colBookHolder.OptionsColumn.AllowEdit = false;
            this.colBookHolder.Visible = true;
            this.colBookHolder.VisibleIndex = 3;
            this.colBookHolder.Width = 90;
            // 
            // colFundCode
            // 
            this.colFundCode.Caption = "Fund Code";
            this.colFundCode.FieldName = "Fund_Code";
            this.colFundCode.Name = "colFundCode";
            this.colFundCode.OptionsColumn.AllowEdit = false;
            this.colFundCode.Visible = true;
            this.colFundCode.VisibleIndex = 4;
            this.colFundCode.Width = 70;
            // 
            // colFundDesc
            // 
            this.colFundDesc.Caption = "Fund Description";
            this.colFundDesc.FieldName = "Fund_Desc";
            this.colFundDesc.Name = "colFundDesc";
            this.colFundDesc.OptionsColumn.AllowEdit = false;
            this.colFundDesc.Visible = true;
            this.colFundDesc.VisibleIndex = 5;
            this.colFundDesc.Width = 140;
            // 
            // colAmount
            // 
            this.colAmount.Caption = "Amount";
            this.colAmount.DisplayFormat.FormatString = "###,###,##0.00;";
            this.colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmount.FieldName = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.OptionsColumn.AllowEdit = false;
            this.colAmount.SummaryItem.DisplayFormat = "Total : {0:###,###,##0.00;}";
            this.colAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 6;
            this.colAmount.Width = 90;
            // 
            // colRemark
            // 
            this.colRemark.Caption = "Remark";
            this.colRemark.FieldName = "Remark";
            this.colRemark.Name = "colRemark";
            this.colRemark.OptionsColumn.AllowEdit = false;
            this.colRemark.Visible = true;
            this.colRemark.VisibleIndex = 7;
            this.colRemark.Width = 120;
            // 
            // colBranch
            // 
            this.colBranch.Caption = "Branch";
            this.colBranch.FieldName = "Branch_ID";
            this.colBranch.Name = "colBranch";
            this.colBranch.OptionsColumn.AllowEdit = false;
            this.colBranch.Visible = true;
            this.colBranch.VisibleIndex = 8;
            this.colBranch.Width = 60;
            // 
            // colBatchNo
            // 
            this.colBatchNo.Caption = "Batch No";
            this.colBatchNo.FieldName = "Batch_No";
            this.colBatchNo.Name = "colBatchNo";
            this.colBatchNo.OptionsColumn.AllowEdit = false;
            this.colBatchNo.Visible = true;
            this.colBatchNo.VisibleIndex = 9;
            this.colBatchNo.Width = 70;
            // 
            // NewButton
            // 
            this.NewButton.Image = global::SolvoRio.DonationSys.DonationModule.Properties.Resources.document_new;
            this.NewButton.Location = new System.Drawing.Point(12, 12);
            this.NewButton.Name = "NewButton";
            this.NewButton.Size = new System.Drawing.Size(75, 36);
            this.NewButton.TabIndex = 0;
            this.NewButton.Text = "New";
            this.NewButton.Click += new System.EventHandler(this.NewButton_Click);
            // 
            // EditButton
            // 
            this.EditButton.Image = global::SolvoRio.DonationSys.DonationModule.Properties.Resources.document_edit;
            this.EditButton.Location = new System.Drawing.Point(93, 12);
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new System.Drawing.Size(75, 36);
            this.EditButton.TabIndex = 1;
            this.EditButton.Text = "Edit";
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // DeleteButton
            // 
            this.DeleteButton.Image = global::SolvoRio.DonationSys.DonationModule.Properties.Resources.document_delete;
            this.DeleteButton.Location = new System.Drawing.Point(174, 12);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(75, 36);
            this.DeleteButton.TabIndex = 2;
            this.DeleteButton.Text = "Delete";
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Image = global::SolvoRio.DonationSys.DonationModule.Properties.Resources.exit24x24x;
            this.CloseButton.Location = new System.Drawing.Point(255, 12);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 36);
            this.CloseButton.TabIndex = 3;
            this.CloseButton.Text = "Close";
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // Walkin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(940, 498);
            this.Controls.Add(this.gridListing);
            this.Controls.Add(this.NewButton);
            this.Controls.Add(this.EditButton);
            this.Controls.Add(this.DeleteButton);
            this.Controls.Add(this.CloseButton);
            this.Name = "Walkin";
            this.Text = "Walk-in Donations";
            this.Load += new System.EventHandler(this.Walkin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridListing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridListing;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colDonor;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colChineseName;
        private DevExpress.XtraGrid.Columns.GridColumn colBookHolder;
        private DevExpress.XtraGrid.Columns.GridColumn colFundCode;
        private DevExpress.XtraGrid.Columns.GridColumn colFundDesc;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colBranch;
        private DevExpress.XtraGrid.Columns.GridColumn colBatchNo;
        private DevExpress.XtraEditors.SimpleButton NewButton;
        private DevExpress.XtraEditors.SimpleButton EditButton;
        private DevExpress.XtraEditors.SimpleButton DeleteButton;
        private DevExpress.XtraEditors.SimpleButton CloseButton;
    }
}
