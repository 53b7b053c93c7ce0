namespace SolvoRio.DonationSys.DonationModule
{
    partial class Walkin_popUp
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lookDOnID_Pop = new DevExpress.XtraEditors.LookUpEdit();
            this.txtRemark_Pop = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lookUpBranch = new DevExpress.XtraEditors.LookUpEdit();
            this.txtBatchNo_Pop = new DevExpress.XtraEditors.TextEdit();
            this.lblbatch = new DevExpress.XtraEditors.LabelControl();
            this.lookBHID_Pop = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.Fundgrid = new DevExpress.XtraGrid.GridControl();
            this.donfundview = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.FundSELECT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.Fund_Desc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn67 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn68 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridView10 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn69 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn70 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn71 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn72 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn73 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn74 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn75 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn76 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn77 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lookUpFundCode = new DevExpress.XtraEditors.LookUpEdit();
            this.txtCName_Pop = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.DeleteButPop = new DevExpress.XtraEditors.SimpleButton();
            this.SaveButPop = new DevExpress.XtraEditors.SimpleButton();
            this.CloseButPop = new DevExpress.XtraEditors.SimpleButton();
            this.txtColAmt_Pop = new DevExpress.XtraEditors.TextEdit();
            this.txtAmt_Pop = new DevExpress.XtraEditors.TextEdit();
            this.txtName_Pop = new DevExpress.XtraEditors.TextEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.lookDOnID_Pop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark_Pop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpBranch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBatchNo_Pop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookBHID_Pop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Fundgrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.donfundview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpFundCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCName_Pop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColAmt_Pop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmt_Pop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName_Pop.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lookDOnID_Pop
            // 
            this.lookDOnID_Pop.Location = new System.Drawing.Point(110, 27);
            this.lookDOnID_Pop.Name = "lookDOnID_Pop";
            this.lookDOnID_Pop.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.lookDOnID_Pop.Properties.Appearance.Options.UseBackColor = true;
            this.lookDOnID_Pop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookDOnID_Pop.Properties.CaseSensitiveSearch = true;
            this.lookDOnID_Pop.Properties.NullText = "";
            this.lookDOnID_Pop.Properties.ValueMember = "{0}";
            this.lookDOnID_Pop.Size = new System.Drawing.Size(252, 20);
            this.lookDOnID_Pop.TabIndex = 79;
            this.lookDOnID_Pop.EditValueChanged += new System.EventHandler(this.lookDOnID_Pop_EditValueChanged);
            // 
            // txtRemark_Pop
            // 
            this.txtRemark_Pop.Location = new System.Drawing.Point(109, 113);
            this.txtRemark_Pop.Name = "txtRemark_Pop";
            this.txtRemark_Pop.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtRemark_Pop.Properties.Appearance.Options.UseBackColor = true;
            this.txtRemark_Pop.Properties.MaxLength = 123;
            this.txtRemark_Pop.Size = new System.Drawing.Size(253, 20);
            this.txtRemark_Pop.TabIndex = 78;
            // 
            // labelControl4
            // 
            this.labelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl4.Location = new System.Drawing.Point(58, 116);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(43, 13);
            this.labelControl4.TabIndex = 77;
            this.labelControl4.Text = "Remark :";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(429, 86);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(40, 13);
            this.labelControl3.TabIndex = 76;
            this.labelControl3.Text = "Branch :";
            // 
            // lookUpBranch
            // 
            this.lookUpBranch.Location = new System.Drawing.Point(475, 82);
            this.lookUpBranch.Name = "lookUpBranch";
            this.lookUpBranch.Properties.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.lookUpBranch.Properties.Appearance.Options.UseBackColor = true;
            this.lookUpBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpBranch.Properties.NullText = "";
            this.lookUpBranch.Size = new System.Drawing.Size(122, 20);
            this.lookUpBranch.TabIndex = 75;
            // 
            // txtBatchNo_Pop
            // 
            this.txtBatchNo_Pop.Location = new System.Drawing.Point(109, 139);
            this.txtBatchNo_Pop.Name = "txtBatchNo_Pop";
            this.txtBatchNo_Pop.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtBatchNo_Pop.Properties.Appearance.Options.UseBackColor = true;
            this.txtBatchNo_Pop.Size = new System.Drawing.Size(122, 20);
            this.txtBatchNo_Pop.TabIndex = 74;
            this.txtBatchNo_Pop.Visible = false;
            // 
            // lblbatch
            // 
            this.lblbatch.Location = new System.Drawing.Point(53, 141);
            this.lblbatch.Name = "lblbatch";
            this.lblbatch.Size = new System.Drawing.Size(50, 13);
            this.lblbatch.TabIndex = 73;
            this.lblbatch.Text = "Batch No :";
            this.lblbatch.Visible = false;
            // 
            // lookBHID_Pop
            // 
            this.lookBHID_Pop.Location = new System.Drawing.Point(476, 26);
            this.lookBHID_Pop.Name = "lookBHID_Pop";
            this.lookBHID_Pop.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.lookBHID_Pop.Properties.Appearance.Options.UseBackColor = true;
            this.lookBHID_Pop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookBHID_Pop.Properties.CaseSensitiveSearch = true;
            this.lookBHID_Pop.Properties.NullText = "";
            this.lookBHID_Pop.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.lookBHID_Pop.Size = new System.Drawing.Size(121, 20);
            this.lookBHID_Pop.TabIndex = 72;
            this.lookBHID_Pop.EditValueChanged += new System.EventHandler(this.lookBHID_Pop_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(396, 28);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(74, 13);
            this.labelControl1.TabIndex = 71;
            this.labelControl1.Text = "Bookholder ID :";
            // 
            // Fundgrid
            // 
            this.Fundgrid.Location = new System.Drawing.Point(13, 165);
            this.Fundgrid.MainView = this.donfundview;
            this.Fundgrid.Name = "Fundgrid";
            this.Fundgrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit4,
            this.repositoryItemCheckEdit3});
            this.Fundgrid.Size = new System.Drawing.Size(593, 244);
            this.Fundgrid.TabIndex = 70;
            this.Fundgrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.donfundview,
            this.gridView10});
            // 
            // donfundview
            // 
            this.donfundview.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.FundSELECT,
            this.Fund_Desc,
            this.gridColumn67,
            this.gridColumn68});
            this.donfundview.GridControl = this.Fundgrid;
            this.donfundview.Name = "donfundview";
            this.donfundview.OptionsView.ShowFooter = true;
            this.donfundview.OptionsView.ShowGroupPanel = false;
            // 
            // FundSELECT
            // 
            this.FundSELECT.Caption = "Select";
            this.FundSELECT.ColumnEdit = this.repositoryItemCheckEdit3;
            this.FundSELECT.FieldName = "SELECT";
            this.FundSELECT.Name = "FundSELECT";
            this.FundSELECT.OptionsColumn.AllowMove = false;
            this.FundSELECT.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.FundSELECT.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.FundSELECT.Visible = true;
            this.FundSELECT.VisibleIndex = 0;
            this.FundSELECT.Width = 63;
            // 
            // repositoryItemCheckEdit3
            // 
            this.repositoryItemCheckEdit3.AutoHeight = false;
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            this.repositoryItemCheckEdit3.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // Fund_Desc
            // 
            this.Fund_Desc.Caption = "Fund Code";
            this.Fund_Desc.FieldName = "Fund_Desc";
            this.Fund_Desc.Name = "Fund_Desc";
            this.Fund_Desc.OptionsColumn.AllowEdit = false;
            this.Fund_Desc.Visible = true;
            this.Fund_Desc.VisibleIndex = 1;
            this.Fund_Desc.Width = 305;
            // 
            // gridColumn67
            // 
            this.gridColumn67.Caption = "Fund_Code";
            this.gridColumn67.FieldName = "Fund_Code";
            this.gridColumn67.Name = "gridColumn67";
            this.gridColumn67.OptionsColumn.AllowEdit = false;
            this.gridColumn67.Width = 502;
            // 
            // gridColumn68
            // 
            this.gridColumn68.Caption = "Amount";
            this.gridColumn68.DisplayFormat.FormatString = "###,###,##0.00;";
            this.gridColumn68.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn68.FieldName = "Amount";
            this.gridColumn68.Name = "gridColumn68";
            this.gridColumn68.OptionsColumn.AllowEdit = false;
            this.gridColumn68.SummaryItem.DisplayFormat = "Total Amount : {0:###,###,##0.00;}";
            this.gridColumn68.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn68.Visible = true;
            this.gridColumn68.VisibleIndex = 2;
            this.gridColumn68.Width = 207;
            // 
            // repositoryItemCheckEdit4
            // 
            this.repositoryItemCheckEdit4.AutoHeight = false;
            this.repositoryItemCheckEdit4.Name = "repositoryItemCheckEdit4";
            this.repositoryItemCheckEdit4.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // gridView10
            // 
            this.gridView10.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn69,
            this.gridColumn70,
            this.gridColumn71,
            this.gridColumn72,
            this.gridColumn73,
            this.gridColumn74,
            this.gridColumn75,
            this.gridColumn76,
            this.gridColumn77});
            this.gridView10.GridControl = this.Fundgrid;
            this.gridView10.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Amount", null, "")});
            this.gridView10.Name = "gridView10";
            this.gridView10.OptionsDetail.ShowDetailTabs = false;
            this.gridView10.OptionsView.ShowAutoFilterRow = true;
            this.gridView10.OptionsView.ShowFooter = true;
            this.gridView10.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn69
            // 
            this.gridColumn69.Caption = "Select";
            this.gridColumn69.ColumnEdit = this.repositoryItemCheckEdit4;
            this.gridColumn69.FieldName = "SELECT";
            this.gridColumn69.Name = "gridColumn69";
            this.gridColumn69.OptionsColumn.AllowMove = false;
            this.gridColumn69.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn69.Visible = true;
            this.gridColumn69.VisibleIndex = 0;
            this.gridColumn69.Width = 46;
            // 
            // gridColumn70
            // 
            this.gridColumn70.Caption = "Donor Member";
            this.gridColumn70.FieldName = "Name";
            this.gridColumn70.Name = "gridColumn70";
            this.gridColumn70.OptionsColumn.AllowEdit = false;
            this.gridColumn70.SummaryItem.DisplayFormat = "Ttl Records : {0}";
            this.gridColumn70.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gridColumn70.Visible = true;
            this.gridColumn70.VisibleIndex = 2;
            this.gridColumn70.Width = 185;
            // 
            // gridColumn71
            // 
            this.gridColumn71.Caption = "Donor Chinese Name";
            this.gridColumn71.FieldName = "ChineseName";
            this.gridColumn71.Name = "gridColumn71";
            this.gridColumn71.OptionsColumn.AllowEdit = false;
            this.gridColumn71.Visible = true;
            this.gridColumn71.VisibleIndex = 3;
            this.gridColumn71.Width = 208;
            // 
            // gridColumn72
            // 
            this.gridColumn72.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(1)), true);
            this.gridColumn72.Caption = "Total Collect Amount";
            this.gridColumn72.DisplayFormat.FormatString = "###,###,##0.00;";
            this.gridColumn72.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn72.FieldName = "Amount";
            this.gridColumn72.Name = "gridColumn72";
            this.gridColumn72.OptionsColumn.AllowEdit = false;
            this.gridColumn72.SummaryItem.DisplayFormat = "Ttl Amount : {0:###,###,##0.00;}";
            this.gridColumn72.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn72.Visible = true;
            this.gridColumn72.VisibleIndex = 7;
            this.gridColumn72.Width = 116;
            // 
            // gridColumn73
            // 
            this.gridColumn73.Caption = "From Web";
            this.gridColumn73.FieldName = "FromWeb";
            this.gridColumn73.Name = "gridColumn73";
            // 
            // gridColumn74
            // 
            this.gridColumn74.Caption = "Book No";
            this.gridColumn74.FieldName = "Book_No";
            this.gridColumn74.Name = "gridColumn74";
            this.gridColumn74.OptionsColumn.AllowEdit = false;
            this.gridColumn74.Visible = true;
            this.gridColumn74.VisibleIndex = 4;
            // 
            // gridColumn75
            // 
            this.gridColumn75.Caption = "Page No";
            this.gridColumn75.FieldName = "Page_No";
            this.gridColumn75.Name = "gridColumn75";
            this.gridColumn75.OptionsColumn.AllowEdit = false;
            this.gridColumn75.Visible = true;
            this.gridColumn75.VisibleIndex = 5;
            // 
            // gridColumn76
            // 
            this.gridColumn76.Caption = "Column No";
            this.gridColumn76.FieldName = "Column_No";
            this.gridColumn76.Name = "gridColumn76";
            this.gridColumn76.OptionsColumn.AllowEdit = false;
            this.gridColumn76.Visible = true;
            this.gridColumn76.VisibleIndex = 6;
            // 
            // gridColumn77
            // 
            this.gridColumn77.Caption = "Donor Member ID";
            this.gridColumn77.FieldName = "Donor_MemberID";
            this.gridColumn77.Name = "gridColumn77";
            this.gridColumn77.Visible = true;
            this.gridColumn77.VisibleIndex = 1;
            // 
            // lookUpFundCode
            // 
            this.lookUpFundCode.Location = new System.Drawing.Point(109, 85);
            this.lookUpFundCode.Name = "lookUpFundCode";
            this.lookUpFundCode.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.lookUpFundCode.Properties.Appearance.Options.UseBackColor = true;
            this.lookUpFundCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpFundCode.Properties.NullText = "";
            this.lookUpFundCode.Size = new System.Drawing.Size(253, 20);
            this.lookUpFundCode.TabIndex = 69;
            this.lookUpFundCode.EditValueChanged += new System.EventHandler(this.lookUpFundCode_EditValueChanged);
            // 
            // txtCName_Pop
            // 
            this.txtCName_Pop.Location = new System.Drawing.Point(475, 55);
            this.txtCName_Pop.Name = "txtCName_Pop";
            this.txtCName_Pop.Properties.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.txtCName_Pop.Properties.Appearance.Options.UseBackColor = true;
            this.txtCName_Pop.Size = new System.Drawing.Size(122, 20);
            this.txtCName_Pop.TabIndex = 68;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(395, 58);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(75, 13);
            this.labelControl9.TabIndex = 67;
            this.labelControl9.Text = "Chinese Name :";
            // 
            // DeleteButPop
            // 
            this.DeleteButPop.Image = global::SolvoRio.DonationSys.DonationModule.Properties.Resources.document_delete;
            this.DeleteButPop.Location = new System.Drawing.Point(621, 70);
            this.DeleteButPop.Name = "DeleteButPop";
            this.DeleteButPop.Size = new System.Drawing.Size(75, 36);
            this.DeleteButPop.TabIndex = 66;
            this.DeleteButPop.Text = "Delete";
            this.DeleteButPop.Click += new System.EventHandler(this.DeleteButPop_Click);
            // 
            // SaveButPop
            // 
            this.SaveButPop.Image = global::SolvoRio.DonationSys.DonationModule.Properties.Resources.disk_blue;
            this.SaveButPop.Location = new System.Drawing.Point(621, 29);
            this.SaveButPop.Name = "SaveButPop";
            this.SaveButPop.Size = new System.Drawing.Size(75, 36);
            this.SaveButPop.TabIndex = 64;
            this.SaveButPop.Text = "Save";
            this.SaveButPop.Click += new System.EventHandler(this.SaveButPop_Click);
            // 
            // CloseButPop
            // 
            this.CloseButPop.Image = global::SolvoRio.DonationSys.DonationModule.Properties.Resources.exit24x24x;
            this.CloseButPop.Location = new System.Drawing.Point(621, 109);
            this.CloseButPop.Name = "CloseButPop";
            this.CloseButPop.Size = new System.Drawing.Size(75, 36);
            this.CloseButPop.TabIndex = 65;
            this.CloseButPop.Text = "Close";
            this.CloseButPop.Click += new System.EventHandler(this.CloseButPop_Click);
            // 
            // txtColAmt_Pop
            // 
            this.txtColAmt_Pop.Location = new System.Drawing.Point(475, 139);
            this.txtColAmt_Pop.Name = "txtColAmt_Pop";
            this.txtColAmt_Pop.Size = new System.Drawing.Size(115, 20);
            this.txtColAmt_Pop.TabIndex = 63;
            this.txtColAmt_Pop.Visible = false;
            // 
            // txtAmt_Pop
            // 
            this.txtAmt_Pop.Location = new System.Drawing.Point(475, 112);
            this.txtAmt_Pop.Name = "txtAmt_Pop";
            this.txtAmt_Pop.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtAmt_Pop.Properties.Appearance.Options.UseBackColor = true;
            this.txtAmt_Pop.Properties.DisplayFormat.FormatString = "###,###,##0.00;";
            this.txtAmt_Pop.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAmt_Pop.Properties.EditFormat.FormatString = "###,###,##0.00;";
            this.txtAmt_Pop.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAmt_Pop.Properties.Mask.EditMask = "###,###,##0.00;";
            this.txtAmt_Pop.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtAmt_Pop.Properties.Mask.PlaceHolder = ' ';
            this.txtAmt_Pop.Properties.Mask.ShowPlaceHolders = false;
            this.txtAmt_Pop.Properties.MaxLength = 9;
            this.txtAmt_Pop.Properties.NullText = "0.00";
            this.txtAmt_Pop.Size = new System.Drawing.Size(100, 20);
            this.txtAmt_Pop.TabIndex = 62;
            // 
            // txtName_Pop
            // 
            this.txtName_Pop.Location = new System.Drawing.Point(109, 56);
            this.txtName_Pop.Name = "txtName_Pop";
            this.txtName_Pop.Properties.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.txtName_Pop.Properties.Appearance.Options.UseBackColor = true;
            this.txtName_Pop.Size = new System.Drawing.Size(253, 20);
            this.txtName_Pop.TabIndex = 61;
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(366, 142);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(106, 13);
            this.labelControl22.TabIndex = 60;
            this.labelControl22.Text = "Total Collect Amount :";
            this.labelControl22.Visible = false;
            // 
            // labelControl19
            // 
            this.labelControl19.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl19.Location = new System.Drawing.Point(424, 116);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(44, 13);
            this.labelControl19.TabIndex = 59;
            this.labelControl19.Text = "Amount :";
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(43, 85);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(59, 13);
            this.labelControl21.TabIndex = 58;
            this.labelControl21.Text = "Fund Code :";
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(68, 57);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(34, 13);
            this.labelControl17.TabIndex = 57;
            this.labelControl17.Text = "Name :";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(53, 29);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(50, 13);
            this.labelControl16.TabIndex = 56;
            this.labelControl16.Text = "Donor ID :";
            // 
            // Walkin_popUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.ClientSize = new System.Drawing.Size(721, 430);
            this.Controls.Add(this.lookDOnID_Pop);
            this.Controls.Add(this.txtRemark_Pop);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.lookUpBranch);
            this.Controls.Add(this.txtBatchNo_Pop);
            this.Controls.Add(this.lblbatch);
            this.Controls.Add(this.lookBHID_Pop);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.Fundgrid);
            this.Controls.Add(this.lookUpFundCode);
            this.Controls.Add(this.txtCName_Pop);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.DeleteButPop);
            this.Controls.Add(this.SaveButPop);
            this.Controls.Add(this.CloseButPop);
            this.Controls.Add(this.txtColAmt_Pop);
            this.Controls.Add(this.txtAmt_Pop);
            this.Controls.Add(this.txtName_Pop);
            this.Controls.Add(this.labelControl22);
            this.Controls.Add(this.labelControl19);
            this.Controls.Add(this.labelControl21);
            this.Controls.Add(this.labelControl17);
            this.Controls.Add(this.labelControl16);
            this.Name = "Walkin_popUp";
            this.Text = "Walk In";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Walkin_popUp_FormClosing);
            this.Load += new System.EventHandler(this.Walkin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lookDOnID_Pop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark_Pop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpBranch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBatchNo_Pop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookBHID_Pop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Fundgrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.donfundview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpFundCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCName_Pop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColAmt_Pop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmt_Pop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName_Pop.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LookUpEdit lookDOnID_Pop;
        private DevExpress.XtraEditors.TextEdit txtRemark_Pop;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LookUpEdit lookUpBranch;
        private DevExpress.XtraEditors.TextEdit txtBatchNo_Pop;
        private DevExpress.XtraEditors.LabelControl lblbatch;
        private DevExpress.XtraEditors.LookUpEdit lookBHID_Pop;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.GridControl Fundgrid;
        private DevExpress.XtraGrid.Views.Grid.GridView donfundview;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn69;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn70;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn71;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn72;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn73;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn74;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn75;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn76;
        private DevExpress.XtraEditors.LookUpEdit lookUpFundCode;
        private DevExpress.XtraEditors.TextEdit txtCName_Pop;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.SimpleButton DeleteButPop;
        private DevExpress.XtraEditors.SimpleButton SaveButPop;
        private DevExpress.XtraEditors.SimpleButton CloseButPop;
        private DevExpress.XtraEditors.TextEdit txtColAmt_Pop;
        private DevExpress.XtraEditors.TextEdit txtAmt_Pop;
        private DevExpress.XtraEditors.TextEdit txtName_Pop;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn68;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn67;
        private DevExpress.XtraGrid.Columns.GridColumn Fund_Desc;
        private DevExpress.XtraGrid.Columns.GridColumn FundSELECT;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn77;
    }
}
