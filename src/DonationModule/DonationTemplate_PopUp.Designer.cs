namespace SolvoRio.DonationSys.DonationModule
{
    partial class DonationTemplate_PopUp
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Fundgrid = new DevExpress.XtraGrid.GridControl();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.Fund_Desc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn31 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn32 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn33 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn34 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn35 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn36 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn37 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lookupMemID = new DevExpress.XtraEditors.LookUpEdit();
            this.lookUpFundCode = new DevExpress.XtraEditors.LookUpEdit();
            this.txtCNamePop = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.btDelPop = new DevExpress.XtraEditors.SimpleButton();
            this.btSavePop = new DevExpress.XtraEditors.SimpleButton();
            this.btNewPop = new DevExpress.XtraEditors.SimpleButton();
            this.btClosePop = new DevExpress.XtraEditors.SimpleButton();
            this.txtColAmtPop = new DevExpress.XtraEditors.TextEdit();
            this.txtAmtPop = new DevExpress.XtraEditors.TextEdit();
            this.txtFundCode_Pop = new DevExpress.XtraEditors.TextEdit();
            this.txtNamePop = new DevExpress.XtraEditors.TextEdit();
            this.txtMemIDPop = new DevExpress.XtraEditors.TextEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.Fundgrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupMemID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpFundCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCNamePop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColAmtPop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmtPop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFundCode_Pop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNamePop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMemIDPop.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // Fundgrid
            // 
            this.Fundgrid.Location = new System.Drawing.Point(28, 141);
            this.Fundgrid.MainView = this.gridView4;
            this.Fundgrid.Name = "Fundgrid";
            this.Fundgrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit3,
            this.repositoryItemCheckEdit2});
            this.Fundgrid.Size = new System.Drawing.Size(554, 230);
            this.Fundgrid.TabIndex = 83;
            this.Fundgrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView4,
            this.gridView5});
            // 
            // gridView4
            // 
            this.gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn25,
            this.Fund_Desc,
            this.gridColumn26,
            this.gridColumn28});
            this.gridView4.GridControl = this.Fundgrid;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsView.ShowFooter = true;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn25
            // 
            this.gridColumn25.Caption = "Select";
            this.gridColumn25.ColumnEdit = this.repositoryItemCheckEdit2;
            this.gridColumn25.FieldName = "SELECT";
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.OptionsColumn.AllowMove = false;
            this.gridColumn25.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn25.Visible = true;
            this.gridColumn25.VisibleIndex = 0;
            this.gridColumn25.Width = 59;
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            this.repositoryItemCheckEdit2.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.repositoryItemCheckEdit2.EditValueChanged += new System.EventHandler(this.repositoryItemCheckEdit2_EditValueChanged);
            // 
            // Fund_Desc
            // 
            this.Fund_Desc.Caption = "Fund Code";
            this.Fund_Desc.FieldName = "Fund_Desc";
            this.Fund_Desc.Name = "Fund_Desc";
            this.Fund_Desc.OptionsColumn.AllowEdit = false;
            this.Fund_Desc.Visible = true;
            this.Fund_Desc.VisibleIndex = 1;
            this.Fund_Desc.Width = 314;
            // 
            // gridColumn26
            // 
            this.gridColumn26.Caption = "Fund_Code";
            this.gridColumn26.FieldName = "Fund_Code";
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.OptionsColumn.AllowEdit = false;
            this.gridColumn26.Width = 502;
            // 
            // gridColumn28
            // 
            this.gridColumn28.Caption = "Amount";
            this.gridColumn28.DisplayFormat.FormatString = "###,###,##0.00;";
            this.gridColumn28.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn28.FieldName = "Amount";
            this.gridColumn28.Name = "gridColumn28";
            this.gridColumn28.OptionsColumn.AllowEdit = false;
            this.gridColumn28.SummaryItem.DisplayFormat = "Total Amount : {0:###,###,##0.00;}";
            this.gridColumn28.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn28.Visible = true;
            this.gridColumn28.VisibleIndex = 2;
            this.gridColumn28.Width = 163;
            // 
            // repositoryItemCheckEdit3
            // 
            this.repositoryItemCheckEdit3.AutoHeight = false;
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            this.repositoryItemCheckEdit3.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // gridView5
            // 
            this.gridView5.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn29,
            this.gridColumn30,
            this.gridColumn31,
            this.gridColumn32,
            this.gridColumn33,
            this.gridColumn34,
            this.gridColumn35,
            this.gridColumn36,
            this.gridColumn37});
            this.gridView5.GridControl = this.Fundgrid;
            this.gridView5.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Amount", null, "")});
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsDetail.ShowDetailTabs = false;
            this.gridView5.OptionsView.ShowAutoFilterRow = true;
            this.gridView5.OptionsView.ShowFooter = true;
            this.gridView5.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn29
            // 
            this.gridColumn29.Caption = "Select";
            this.gridColumn29.ColumnEdit = this.repositoryItemCheckEdit3;
            this.gridColumn29.FieldName = "SELECT";
            this.gridColumn29.Name = "gridColumn29";
            this.gridColumn29.OptionsColumn.AllowMove = false;
            this.gridColumn29.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn29.Visible = true;
            this.gridColumn29.VisibleIndex = 0;
            this.gridColumn29.Width = 46;
            // 
            // gridColumn30
            // 
            this.gridColumn30.Caption = "Donor Member";
            this.gridColumn30.FieldName = "Name";
            this.gridColumn30.Name = "gridColumn30";
            this.gridColumn30.OptionsColumn.AllowEdit = false;
            this.gridColumn30.SummaryItem.DisplayFormat = "Ttl Records : {0}";
            this.gridColumn30.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gridColumn30.Visible = true;
            this.gridColumn30.VisibleIndex = 2;
            this.gridColumn30.Width = 185;
            // 
            // gridColumn31
            // 
            this.gridColumn31.Caption = "Donor Chinese Name";
            this.gridColumn31.FieldName = "ChineseName";
            this.gridColumn31.Name = "gridColumn31";
            this.gridColumn31.OptionsColumn.AllowEdit = false;
            this.gridColumn31.Visible = true;
            this.gridColumn31.VisibleIndex = 3;
            this.gridColumn31.Width = 208;
            // 
            // gridColumn32
            // 
            this.gridColumn32.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(1)), true);
            this.gridColumn32.Caption = "Total Collect Amount";
            this.gridColumn32.DisplayFormat.FormatString = "n2";
            this.gridColumn32.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn32.FieldName = "Amount";
            this.gridColumn32.Name = "gridColumn32";
            this.gridColumn32.OptionsColumn.AllowEdit = false;
            this.gridColumn32.SummaryItem.DisplayFormat = "Ttl Amount : {0:0.00}";
            this.gridColumn32.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn32.Visible = true;
            this.gridColumn32.VisibleIndex = 7;
            this.gridColumn32.Width = 116;
            // 
            // gridColumn33
            // 
            this.gridColumn33.Caption = "From Web";
            this.gridColumn33.FieldName = "FromWeb";
            this.gridColumn33.Name = "gridColumn33";
            // 
            // gridColumn34
            // 
            this.gridColumn34.Caption = "Book No";
            this.gridColumn34.FieldName = "Book_No";
            this.gridColumn34.Name = "gridColumn34";
            this.gridColumn34.OptionsColumn.AllowEdit = false;
            this.gridColumn34.Visible = true;
            this.gridColumn34.VisibleIndex = 4;
            // 
            // gridColumn35
            // 
            this.gridColumn35.Caption = "Page No";
            this.gridColumn35.FieldName = "Page_No";
            this.gridColumn35.Name = "gridColumn35";
            this.gridColumn35.OptionsColumn.AllowEdit = false;
            this.gridColumn35.Visible = true;
            this.gridColumn35.VisibleIndex = 5;
            // 
            // gridColumn36
            // 
            this.gridColumn36.Caption = "Column No";
            this.gridColumn36.FieldName = "Column_No";
            this.gridColumn36.Name = "gridColumn36";
            this.gridColumn36.OptionsColumn.AllowEdit = false;
            this.gridColumn36.Visible = true;
            this.gridColumn36.VisibleIndex = 6;
            // 
            // gridColumn37
            // 
            this.gridColumn37.Caption = "Donor Member ID";
            this.gridColumn37.FieldName = "Donor_MemberID";
            this.gridColumn37.Name = "gridColumn37";
            this.gridColumn37.Visible = true;
            this.gridColumn37.VisibleIndex = 1;
            // 
            // lookupMemID
            // 
            this.lookupMemID.Location = new System.Drawing.Point(88, 30);
            this.lookupMemID.Name = "lookupMemID";
            this.lookupMemID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupMemID.Properties.NullText = "";
            this.lookupMemID.Size = new System.Drawing.Size(253, 20);
            this.lookupMemID.TabIndex = 82;
            this.lookupMemID.EditValueChanged += new System.EventHandler(this.lookupMemID_EditValueChanged);
            this.lookupMemID.TextChanged += new System.EventHandler(this.lookupMemID_TextChanged);
            // 
            // lookUpFundCode
            // 
            this.lookUpFundCode.Location = new System.Drawing.Point(88, 82);
            this.lookUpFundCode.Name = "lookUpFundCode";
            this.lookUpFundCode.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.lookUpFundCode.Properties.Appearance.Options.UseBackColor = true;
            this.lookUpFundCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpFundCode.Properties.NullText = "";
            this.lookUpFundCode.Size = new System.Drawing.Size(253, 20);
            this.lookUpFundCode.TabIndex = 81;
            // 
            // txtCNamePop
            // 
            this.txtCNamePop.Location = new System.Drawing.Point(460, 56);
            this.txtCNamePop.Name = "txtCNamePop";
            this.txtCNamePop.Properties.ReadOnly = true;
            this.txtCNamePop.Size = new System.Drawing.Size(122, 20);
            this.txtCNamePop.TabIndex = 80;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(380, 59);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(75, 13);
            this.labelControl9.TabIndex = 79;
            this.labelControl9.Text = "Chinese Name :";
            // 
            // btDelPop
            // 
            this.btDelPop.Image = global::SolvoRio.DonationSys.DonationModule.Properties.Resources.document_delete;
            this.btDelPop.Location = new System.Drawing.Point(610, 134);
            this.btDelPop.Name = "btDelPop";
            this.btDelPop.Size = new System.Drawing.Size(75, 35);
            this.btDelPop.TabIndex = 78;
            this.btDelPop.Text = "Delete";
            this.btDelPop.Click += new System.EventHandler(this.btDelPop_Click);
            // 
            // btSavePop
            // 
            this.btSavePop.Image = global::SolvoRio.DonationSys.DonationModule.Properties.Resources.disk_blue;
            this.btSavePop.Location = new System.Drawing.Point(610, 15);
            this.btSavePop.Name = "btSavePop";
            this.btSavePop.Size = new System.Drawing.Size(75, 35);
            this.btSavePop.TabIndex = 75;
            this.btSavePop.Text = "Save";
            this.btSavePop.Click += new System.EventHandler(this.btSavePop_Click);
            // 
            // btNewPop
            // 
            this.btNewPop.Image = global::SolvoRio.DonationSys.DonationModule.Properties.Resources.document_new;
            this.btNewPop.Location = new System.Drawing.Point(610, 54);
            this.btNewPop.Name = "btNewPop";
            this.btNewPop.Size = new System.Drawing.Size(75, 35);
            this.btNewPop.TabIndex = 77;
            this.btNewPop.Text = "New";
            this.btNewPop.Click += new System.EventHandler(this.btNewPop_Click);
            // 
            // btClosePop
            // 
            this.btClosePop.Image = global::SolvoRio.DonationSys.DonationModule.Properties.Resources.exit24x24x;
            this.btClosePop.Location = new System.Drawing.Point(610, 216);
            this.btClosePop.Name = "btClosePop";
            this.btClosePop.Size = new System.Drawing.Size(75, 35);
            this.btClosePop.TabIndex = 76;
            this.btClosePop.Text = "Close";
            this.btClosePop.Click += new System.EventHandler(this.btClosePop_Click);
            // 
            // txtColAmtPop
            // 
            this.txtColAmtPop.Location = new System.Drawing.Point(467, 26);
            this.txtColAmtPop.Name = "txtColAmtPop";
            this.txtColAmtPop.Size = new System.Drawing.Size(115, 20);
            this.txtColAmtPop.TabIndex = 74;
            this.txtColAmtPop.Visible = false;
            // 
            // txtAmtPop
            // 
            this.txtAmtPop.Location = new System.Drawing.Point(88, 108);
            this.txtAmtPop.Name = "txtAmtPop";
            this.txtAmtPop.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtAmtPop.Properties.Appearance.Options.UseBackColor = true;
            this.txtAmtPop.Properties.DisplayFormat.FormatString = "###,###,##0.00;";
            this.txtAmtPop.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAmtPop.Properties.EditFormat.FormatString = "###,###,##0.00;";
            this.txtAmtPop.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAmtPop.Properties.Mask.EditMask = "###,###,##0.00;";
            this.txtAmtPop.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtAmtPop.Properties.Mask.PlaceHolder = ' ';
            this.txtAmtPop.Properties.MaxLength = 9;
            this.txtAmtPop.Properties.NullText = "0.00";
            this.txtAmtPop.Size = new System.Drawing.Size(100, 20);
            this.txtAmtPop.TabIndex = 73;
            // 
            // txtFundCode_Pop
            // 
            this.txtFundCode_Pop.Location = new System.Drawing.Point(88, 82);
            this.txtFundCode_Pop.Name = "txtFundCode_Pop";
            this.txtFundCode_Pop.Size = new System.Drawing.Size(238, 20);
            this.txtFundCode_Pop.TabIndex = 72;
            // 
            // txtNamePop
            // 
            this.txtNamePop.Location = new System.Drawing.Point(88, 56);
            this.txtNamePop.Name = "txtNamePop";
            this.txtNamePop.Properties.ReadOnly = true;
            this.txtNamePop.Size = new System.Drawing.Size(253, 20);
            this.txtNamePop.TabIndex = 71;
            // 
            // txtMemIDPop
            // 
            this.txtMemIDPop.Location = new System.Drawing.Point(88, 30);
            this.txtMemIDPop.Name = "txtMemIDPop";
            this.txtMemIDPop.Properties.ReadOnly = true;
            this.txtMemIDPop.Size = new System.Drawing.Size(100, 20);
            this.txtMemIDPop.TabIndex = 70;
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(358, 29);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(106, 13);
            this.labelControl22.TabIndex = 69;
            this.labelControl22.Text = "Total Collect Amount :";
            this.labelControl22.Visible = false;
            // 
            // labelControl19
            // 
            this.labelControl19.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl19.Location = new System.Drawing.Point(38, 111);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(44, 13);
            this.labelControl19.TabIndex = 68;
            this.labelControl19.Text = "Amount :";
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(26, 85);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(59, 13);
            this.labelControl21.TabIndex = 67;
            this.labelControl21.Text = "Fund Code :";
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(48, 59);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(34, 13);
            this.labelControl17.TabIndex = 66;
            this.labelControl17.Text = "Name :";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(23, 33);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(59, 13);
            this.labelControl16.TabIndex = 65;
            this.labelControl16.Text = "Member ID :";
            // 
            // btnEdit
            // 
            this.btnEdit.Image = global::SolvoRio.DonationSys.DonationModule.Properties.Resources.document_edit;
            this.btnEdit.Location = new System.Drawing.Point(610, 93);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 35);
            this.btnEdit.TabIndex = 84;
            this.btnEdit.Text = "Edit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Image = global::SolvoRio.DonationSys.DonationModule.Properties.Resources.forbidden;
            this.btnCancel.Location = new System.Drawing.Point(610, 175);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 35);
            this.btnCancel.TabIndex = 85;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DonationTemplate_PopUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.ClientSize = new System.Drawing.Size(702, 376);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.Fundgrid);
            this.Controls.Add(this.lookupMemID);
            this.Controls.Add(this.lookUpFundCode);
            this.Controls.Add(this.txtCNamePop);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.btDelPop);
            this.Controls.Add(this.btSavePop);
            this.Controls.Add(this.btNewPop);
            this.Controls.Add(this.btClosePop);
            this.Controls.Add(this.txtColAmtPop);
            this.Controls.Add(this.txtAmtPop);
            this.Controls.Add(this.txtFundCode_Pop);
            this.Controls.Add(this.txtNamePop);
            this.Controls.Add(this.txtMemIDPop);
            this.Controls.Add(this.labelControl22);
            this.Controls.Add(this.labelControl19);
            this.Controls.Add(this.labelControl21);
            this.Controls.Add(this.labelControl17);
            this.Controls.Add(this.labelControl16);
            this.Name = "DonationTemplate_PopUp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Donation Template";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DonationTemplate_PopUp_FormClosing);
            this.Load += new System.EventHandler(this.DonationTemplate_PopUp_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Fundgrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupMemID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpFundCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCNamePop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColAmtPop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmtPop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFundCode_Pop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNamePop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMemIDPop.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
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
        private DevExpress.XtraEditors.LookUpEdit lookupMemID;
        private DevExpress.XtraEditors.LookUpEdit lookUpFundCode;
        private DevExpress.XtraEditors.TextEdit txtCNamePop;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.SimpleButton btDelPop;
        private DevExpress.XtraEditors.SimpleButton btSavePop;
        private DevExpress.XtraEditors.SimpleButton btNewPop;
        private DevExpress.XtraEditors.SimpleButton btClosePop;
        private DevExpress.XtraEditors.TextEdit txtColAmtPop;
        private DevExpress.XtraEditors.TextEdit txtAmtPop;
        private DevExpress.XtraEditors.TextEdit txtFundCode_Pop;
        private DevExpress.XtraEditors.TextEdit txtNamePop;
        private DevExpress.XtraEditors.TextEdit txtMemIDPop;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

    }
}
