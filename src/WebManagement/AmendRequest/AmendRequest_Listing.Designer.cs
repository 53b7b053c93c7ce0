namespace SolvoRio.DonationSys.WebManagement.AmendRequest
{
    partial class AmendRequest_Listing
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
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.gridListing = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCreatedDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDonor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBookHolder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChineseName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmendRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.btnOpen = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridListing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.gridListing);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(870, 500);
            this.groupControl1.Text = "Amend Request Listing";
            // 
            // gridListing
            // 
            this.gridListing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridListing.MainView = this.gridView1;
            this.gridListing.Name = "gridListing";
            this.gridListing.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCreatedDate,
            this.colDonor,
            this.colBookHolder,
            this.colName,
            this.colChineseName,
            this.colAmendRemark});
            this.gridView1.GridControl = this.gridListing;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowFooter = true;
            // 
            // colCreatedDate
            // 
            this.colCreatedDate.Caption = "Created Date";
            this.colCreatedDate.FieldName = "Created_Date";
            this.colCreatedDate.Name = "colCreatedDate";
            this.colCreatedDate.OptionsColumn.AllowEdit = false;
            this.colCreatedDate.SummaryItem.DisplayFormat = "Ttl Records : {0}";
            this.colCreatedDate.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.colCreatedDate.Visible = true;
            this.colCreatedDate.VisibleIndex = 0;
            this.colCreatedDate.Width = 120;
            // 
            // colDonor
            // 
            this.colDonor.Caption = "Member ID";
            this.colDonor.FieldName = "Donor_MemberID";
            this.colDonor.Name = "colDonor";
            this.colDonor.OptionsColumn.AllowEdit = false;
            this.colDonor.Visible = true;
            this.colDonor.VisibleIndex = 1;
            // 
            // colBookHolder
            // 
            this.colBookHolder.Caption = "Book Holder ID";
            this.colBookHolder.FieldName = "BookHolder_MemberID";
            this.colBookHolder.Name = "colBookHolder";
            this.colBookHolder.OptionsColumn.AllowEdit = false;
            this.colBookHolder.Visible = true;
            this.colBookHolder.VisibleIndex = 2;
            this.colBookHolder.Width = 90;
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 3;
            this.colName.Width = 160;
            // 
            // colChineseName
            // 
            this.colChineseName.Caption = "Chinese Name";
            this.colChineseName.FieldName = "ChineseName";
            this.colChineseName.Name = "colChineseName";
            this.colChineseName.OptionsColumn.AllowEdit = false;
            this.colChineseName.Visible = true;
            this.colChineseName.VisibleIndex = 4;
            this.colChineseName.Width = 100;
            // 
            // colAmendRemark
            // 
            this.colAmendRemark.Caption = "Amend Remark";
            this.colAmendRemark.FieldName = "Amendment_Remark";
            this.colAmendRemark.Name = "colAmendRemark";
            this.colAmendRemark.OptionsColumn.AllowEdit = false;
            this.colAmendRemark.Visible = true;
            this.colAmendRemark.VisibleIndex = 5;
            this.colAmendRemark.Width = 250;
            // 
            // groupControl2
            // 
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl2.Controls.Add(this.btnOpen);
            this.groupControl2.Location = new System.Drawing.Point(879, 3);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(97, 75);
            // 
            // btnOpen
            // 
            this.btnOpen.Image = global::SolvoRio.DonationSys.WebManagement.Properties.Resources.document_edit;
            this.btnOpen.Location = new System.Drawing.Point(5, 26);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(87, 40);
            this.btnOpen.Text = "Open";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // AmendRequest_Listing
            // 
            this.ClientSize = new System.Drawing.Size(980, 506);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Name = "AmendRequest_Listing";
            this.Text = "Amend Request Listing";
            this.Load += new System.EventHandler(this.AmendRequest_Listing_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridListing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.SimpleButton btnOpen;
        private DevExpress.XtraGrid.GridControl gridListing;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colCreatedDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDonor;
        private DevExpress.XtraGrid.Columns.GridColumn colBookHolder;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colChineseName;
        private DevExpress.XtraGrid.Columns.GridColumn colAmendRemark;
    }
}
