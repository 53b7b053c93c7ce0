namespace SolvoRio.DonationSys.MasterModule
{
    partial class MemberListingForm
    {
        private DevExpress.XtraGrid.GridControl gridListing;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton OpenButton;
        private DevExpress.XtraEditors.SimpleButton ExitButton;

        private void InitializeComponent()
        {
            this.gridListing = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.OpenButton = new DevExpress.XtraEditors.SimpleButton();
            this.ExitButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridListing)).BeginInit();
            this.SuspendLayout();
            // 
            // gridListing
            // 
            this.gridListing.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gridListing.Location = new System.Drawing.Point(12, 12);
            this.gridListing.MainView = this.gridView1;
            this.gridListing.Name = "gridListing";
            this.gridListing.Size = new System.Drawing.Size(676, 400);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            Column("MemberID", "Member ID", 0, 100),
            Column("Name", "Name", 1, 200),
            Column("ChineseName", "Chinese Name", 2, 120),
            Column("IC_No", "IC No", 3, 120),
            Column("Branch_ID", "Branch", 4, 60)});
            this.gridView1.GridControl = this.gridListing;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // OpenButton
            // 
            this.OpenButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.OpenButton.Location = new System.Drawing.Point(532, 422);
            this.OpenButton.Name = "OpenButton";
            this.OpenButton.Size = new System.Drawing.Size(75, 30);
            this.OpenButton.Click += new System.EventHandler(this.OpenButton_Click);
            // 
            // ExitButton
            // 
            this.ExitButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ExitButton.Location = new System.Drawing.Point(613, 422);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(75, 30);
            this.ExitButton.Text = "Exit";
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // MemberListingForm
            // 
            this.ClientSize = new System.Drawing.Size(700, 464);
            this.Controls.Add(this.gridListing);
            this.Controls.Add(this.OpenButton);
            this.Controls.Add(this.ExitButton);
            ((System.ComponentModel.ISupportInitialize)(this.gridListing)).EndInit();
            this.ResumeLayout(false);
        }

        private static DevExpress.XtraGrid.Columns.GridColumn Column(string field, string caption, int index, int width)
        {
            return new DevExpress.XtraGrid.Columns.GridColumn { FieldName = field, Caption = caption, VisibleIndex = index, Width = width, OptionsColumn = { AllowEdit = false } };
        }
    }
}
