namespace SolvoRio.DonationSys.MasterModule
{
    partial class Country_StateSetting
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

        private void InitializeComponent()
        {
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.gridListing = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckSelect = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.ExitButton = new DevExpress.XtraEditors.SimpleButton();
            this.CancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.SaveButton = new DevExpress.XtraEditors.SimpleButton();
            this.DeleteButton = new DevExpress.XtraEditors.SimpleButton();
            this.EditButton = new DevExpress.XtraEditors.SimpleButton();
            this.NewButton = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.txtCity = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.ButAddState = new DevExpress.XtraEditors.SimpleButton();
            this.ButAddCountry = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lookupCountry = new DevExpress.XtraEditors.LookUpEdit();
            this.lookupState = new DevExpress.XtraEditors.LookUpEdit();
            this.txtCountry = new DevExpress.XtraEditors.TextEdit();
            this.txtState = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridListing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtState.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl3
            // 
            this.groupControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl3.Controls.Add(this.gridListing);
            this.groupControl3.Location = new System.Drawing.Point(12, 121);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(749, 305);
            this.groupControl3.TabIndex = 8;
            this.groupControl3.Text = "Listing";
            // 
            // gridListing
            // 
            this.gridListing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridListing.Location = new System.Drawing.Point(2, 22);
            this.gridListing.MainView = this.gridView1;
            this.gridListing.Name = "gridListing";
            this.gridListing.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckSelect});
            this.gridListing.Size = new System.Drawing.Size(745, 281);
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
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Select";
            this.gridColumn1.ColumnEdit = this.repositoryItemCheckSelect;
            this.gridColumn1.FieldName = "SELECT";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowMove = false;
            this.gridColumn1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 50;
            // 
            // repositoryItemCheckSelect
            // 
            this.repositoryItemCheckSelect.AutoHeight = false;
            this.repositoryItemCheckSelect.Name = "repositoryItemCheckSelect";
            this.repositoryItemCheckSelect.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.repositoryItemCheckSelect.EditValueChanged += new System.EventHandler(this.repositoryItemCheckSelect_EditValueChanged);
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Country";
            this.gridColumn2.FieldName = "Country";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.SummaryItem.DisplayFormat = "Ttl Records : {0}";
            this.gridColumn2.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 244;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "State";
            this.gridColumn3.FieldName = "State";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 242;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "City";
            this.gridColumn4.FieldName = "City";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 189;
            // 
            // groupControl2
            // 
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl2.Controls.Add(this.ExitButton);
            this.groupControl2.Controls.Add(this.CancelButton);
            this.groupControl2.Controls.Add(this.SaveButton);
            this.groupControl2.Controls.Add(this.DeleteButton);
            this.groupControl2.Controls.Add(this.EditButton);
            this.groupControl2.Controls.Add(this.NewButton);
            this.groupControl2.Location = new System.Drawing.Point(767, 12);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(90, 300);
            this.groupControl2.TabIndex = 7;
            // 
            // ExitButton
            // 
            this.ExitButton.Image = global::SolvoRio.DonationSys.MasterModule.Properties.Resources.exit24x24x;
            this.ExitButton.Location = new System.Drawing.Point(8, 238);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(75, 40);
            this.ExitButton.TabIndex = 4;
            this.ExitButton.Text = "Exit";
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Enabled = false;
            this.CancelButton.Image = global::SolvoRio.DonationSys.MasterModule.Properties.Resources.forbidden;
            this.CancelButton.Location = new System.Drawing.Point(8, 195);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 40);
            this.CancelButton.TabIndex = 3;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // SaveButton
            // 
            this.SaveButton.Enabled = false;
            this.SaveButton.Image = global::SolvoRio.DonationSys.MasterModule.Properties.Resources.disk_blue;
            this.SaveButton.Location = new System.Drawing.Point(8, 152);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(75, 40);
            this.SaveButton.TabIndex = 2;
            this.SaveButton.Text = "Save";
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // DeleteButton
            // 
            this.DeleteButton.Image = global::SolvoRio.DonationSys.MasterModule.Properties.Resources.document_delete;
            this.DeleteButton.Location = new System.Drawing.Point(8, 109);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(75, 40);
            this.DeleteButton.TabIndex = 2;
            this.DeleteButton.Text = "Delete";
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // EditButton
            // 
            this.EditButton.Image = global::SolvoRio.DonationSys.MasterModule.Properties.Resources.document_edit;
            this.EditButton.Location = new System.Drawing.Point(7, 67);
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new System.Drawing.Size(75, 40);
            this.EditButton.TabIndex = 1;
            this.EditButton.Text = "Edit";
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // NewButton
            // 
            this.NewButton.Image = global::SolvoRio.DonationSys.MasterModule.Properties.Resources.document_new;
            this.NewButton.Location = new System.Drawing.Point(7, 25);
            this.NewButton.Name = "NewButton";
            this.NewButton.Size = new System.Drawing.Size(75, 40);
            this.NewButton.TabIndex = 0;
            this.NewButton.Text = "New";
            this.NewButton.Click += new System.EventHandler(this.NewButton_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.txtCity);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.ButAddState);
            this.groupControl1.Controls.Add(this.ButAddCountry);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.lookupCountry);
            this.groupControl1.Controls.Add(this.lookupState);
            this.groupControl1.Controls.Add(this.txtCountry);
            this.groupControl1.Controls.Add(this.txtState);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(749, 103);
            this.groupControl1.TabIndex = 6;
            // 
            // txtCity
            // 
            this.txtCity.Enabled = false;
            this.txtCity.Location = new System.Drawing.Point(440, 64);
            this.txtCity.Name = "txtCity";
            this.txtCity.Properties.MaxLength = 15;
            this.txtCity.Size = new System.Drawing.Size(243, 20);
            this.txtCity.TabIndex = 11;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(405, 67);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(29, 13);
            this.labelControl3.TabIndex = 10;
            this.labelControl3.Text = "City : ";
            // 
            // ButAddState
            // 
            this.ButAddState.Image = global::SolvoRio.DonationSys.MasterModule.Properties.Resources.add__1_;
            this.ButAddState.Location = new System.Drawing.Point(307, 62);
            this.ButAddState.Name = "ButAddState";
            this.ButAddState.Size = new System.Drawing.Size(23, 23);
            this.ButAddState.TabIndex = 9;
            this.ButAddState.Visible = false;
            this.ButAddState.Click += new System.EventHandler(this.ButAddState_Click);
            // 
            // ButAddCountry
            // 
            this.ButAddCountry.Image = global::SolvoRio.DonationSys.MasterModule.Properties.Resources.add__1_;
            this.ButAddCountry.Location = new System.Drawing.Point(307, 31);
            this.ButAddCountry.Name = "ButAddCountry";
            this.ButAddCountry.Size = new System.Drawing.Size(23, 23);
            this.ButAddCountry.TabIndex = 7;
            this.ButAddCountry.Visible = false;
            this.ButAddCountry.Click += new System.EventHandler(this.ButAddCountry_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(65, 67);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(33, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "State :";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(52, 35);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(46, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Country :";
            // 
            // lookupCountry
            // 
            this.lookupCountry.Enabled = false;
            this.lookupCountry.Location = new System.Drawing.Point(104, 34);
            this.lookupCountry.Name = "lookupCountry";
            this.lookupCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupCountry.Properties.NullText = "";
            this.lookupCountry.Properties.PopupSizeable = false;
            this.lookupCountry.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.lookupCountry.Size = new System.Drawing.Size(200, 20);
            this.lookupCountry.TabIndex = 6;
            this.lookupCountry.EditValueChanged += new System.EventHandler(this.lookupCountry_EditValueChanged);
            // 
            // lookupState
            // 
            this.lookupState.Enabled = false;
            this.lookupState.Location = new System.Drawing.Point(104, 65);
            this.lookupState.Name = "lookupState";
            this.lookupState.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupState.Properties.NullText = "";
            this.lookupState.Properties.PopupSizeable = false;
            this.lookupState.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.lookupState.Size = new System.Drawing.Size(200, 20);
            this.lookupState.TabIndex = 8;
            this.lookupState.EditValueChanged += new System.EventHandler(this.lookupState_EditValueChanged);
            // 
            // txtCountry
            // 
            this.txtCountry.Location = new System.Drawing.Point(111, 34);
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Size = new System.Drawing.Size(182, 20);
            this.txtCountry.TabIndex = 12;
            // 
            // txtState
            // 
            this.txtState.Location = new System.Drawing.Point(104, 65);
            this.txtState.Name = "txtState";
            this.txtState.Size = new System.Drawing.Size(182, 20);
            this.txtState.TabIndex = 13;
            // 
            // Country_StateSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(865, 438);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Name = "Country_StateSetting";
            this.Text = "Country, State & City Entries ";
            this.Activated += new System.EventHandler(this.Country_StateSetting_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Country_StateSetting_FormClosed);
            this.Load += new System.EventHandler(this.Country_StateSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridListing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtState.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraGrid.GridControl gridListing;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckSelect;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.SimpleButton ExitButton;
        private DevExpress.XtraEditors.SimpleButton CancelButton;
        private DevExpress.XtraEditors.SimpleButton DeleteButton;
        private DevExpress.XtraEditors.SimpleButton EditButton;
        private DevExpress.XtraEditors.SimpleButton NewButton;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton ButAddCountry;
        private DevExpress.XtraEditors.TextEdit txtCity;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton ButAddState;
        private DevExpress.XtraEditors.SimpleButton SaveButton;
        private DevExpress.XtraEditors.LookUpEdit lookupCountry;
        private DevExpress.XtraEditors.LookUpEdit lookupState;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.TextEdit txtState;
        private DevExpress.XtraEditors.TextEdit txtCountry;
    }
}
