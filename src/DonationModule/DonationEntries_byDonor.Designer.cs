namespace SolvoRio.DonationSys.DonationModule
{
    partial class DonationEntries_byDonor
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lookUpMemID = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtChineseName = new DevExpress.XtraEditors.TextEdit();
            this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtBookHolderID = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.txtBookHolderName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.txtBookHolderCName = new DevExpress.XtraEditors.TextEdit();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lookUpBatchNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.txtBookNo = new DevExpress.XtraEditors.TextEdit();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtBatchDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtLastModifyDate = new DevExpress.XtraEditors.DateEdit();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.NewButton = new DevExpress.XtraEditors.SimpleButton();
            this.SaveButton = new DevExpress.XtraEditors.SimpleButton();
            this.ExitButton = new DevExpress.XtraEditors.SimpleButton();
            this.AddButtonListing = new DevExpress.XtraEditors.SimpleButton();
            this.EditButtonListing = new DevExpress.XtraEditors.SimpleButton();
            this.DeleteButtonListing = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlListing = new DevExpress.XtraEditors.GroupControl();
            this.gridListing = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SELECT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckSelect = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.FundCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FundDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.popupContainer = new DevExpress.XtraBars.PopupControlContainer();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.txtMemID_Pop = new DevExpress.XtraEditors.TextEdit();
            this.lookMemID_Pop = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.txtName_Pop = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txtCName_Pop = new DevExpress.XtraEditors.TextEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.lookUpFundCode = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.txtAmt_Pop = new DevExpress.XtraEditors.TextEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.txtColAmt_Pop = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txtDateCol_Pop = new DevExpress.XtraEditors.DateEdit();
            this.NewButPop = new DevExpress.XtraEditors.SimpleButton();
            this.SaveButPop = new DevExpress.XtraEditors.SimpleButton();
            this.DeleteButPop = new DevExpress.XtraEditors.SimpleButton();
            this.CloseButPop = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridListing)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1: the donor
            // 
            this.groupControl1.SetBounds(10, 10, 430, 110);
            this.groupControl1.Text = "Donor";
            this.labelControl1.Text = "Member ID :";
            this.labelControl1.Location = new System.Drawing.Point(10, 33);
            this.lookUpMemID.SetBounds(110, 30, 130, 20);
            this.lookUpMemID.Properties.PopupWidth = 320;
            this.lookUpMemID.EditValueChanged += new System.EventHandler(this.lookUpMemID_EditValueChanged);
            this.labelControl2.Text = "Name :";
            this.labelControl2.Location = new System.Drawing.Point(10, 58);
            this.txtName.SetBounds(110, 55, 300, 20);
            this.labelControl3.Text = "Chinese Name :";
            this.labelControl3.Location = new System.Drawing.Point(10, 83);
            this.txtChineseName.SetBounds(110, 80, 300, 20);
            this.groupControl1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.labelControl1, this.lookUpMemID, this.labelControl2, this.txtName, this.labelControl3, this.txtChineseName});
            // 
            // groupControl6: the book holder
            // 
            this.groupControl6.SetBounds(450, 10, 440, 110);
            this.groupControl6.Text = "Book Holder";
            this.labelControl4.Text = "Book Holder ID :";
            this.labelControl4.Location = new System.Drawing.Point(10, 33);
            this.txtBookHolderID.SetBounds(110, 30, 130, 20);
            this.txtBookHolderID.TextChanged += new System.EventHandler(this.txtBookHolderID_TextChanged);
            this.labelControl10.Text = "Name :";
            this.labelControl10.Location = new System.Drawing.Point(10, 58);
            this.txtBookHolderName.SetBounds(110, 55, 310, 20);
            this.labelControl11.Text = "Chinese Name :";
            this.labelControl11.Location = new System.Drawing.Point(10, 83);
            this.txtBookHolderCName.SetBounds(110, 80, 310, 20);
            this.groupControl6.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.labelControl4, this.txtBookHolderID, this.labelControl10, this.txtBookHolderName, this.labelControl11, this.txtBookHolderCName});
            // 
            // groupControl4: the batch; groupControl5: its dates
            // 
            this.groupControl4.SetBounds(10, 125, 430, 60);
            this.groupControl4.Text = "Batch";
            this.labelControl5.Text = "Batch No :";
            this.labelControl5.Location = new System.Drawing.Point(10, 33);
            this.lookUpBatchNo.SetBounds(110, 30, 100, 20);
            this.lookUpBatchNo.Properties.ReadOnly = true;
            this.labelControl12.Text = "Book No :";
            this.labelControl12.Location = new System.Drawing.Point(230, 33);
            this.txtBookNo.SetBounds(300, 30, 110, 20);
            this.txtBookNo.Properties.ReadOnly = true;
            this.groupControl4.Controls.AddRange(new System.Windows.Forms.Control[] { this.labelControl5, this.lookUpBatchNo, this.labelControl12, this.txtBookNo });
            this.groupControl5.SetBounds(450, 125, 440, 60);
            this.groupControl5.Text = "Dates";
            this.labelControl6.Text = "Batch Date :";
            this.labelControl6.Location = new System.Drawing.Point(10, 33);
            this.txtBatchDate.SetBounds(110, 30, 100, 20);
            this.txtBatchDate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.txtBatchDate.Properties.ReadOnly = true;
            this.labelControl7.Text = "Last Modified :";
            this.labelControl7.Location = new System.Drawing.Point(230, 33);
            this.txtLastModifyDate.SetBounds(320, 30, 100, 20);
            this.txtLastModifyDate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.groupControl5.Controls.AddRange(new System.Windows.Forms.Control[] { this.labelControl6, this.txtBatchDate, this.labelControl7, this.txtLastModifyDate });
            // 
            // groupControl3: the buttons
            // 
            this.groupControl3.SetBounds(10, 190, 880, 40);
            this.groupControl3.ShowCaption = false;
            System.Windows.Forms.Button[] buttons = { this.AddButtonListing, this.EditButtonListing, this.DeleteButtonListing, this.NewButton, this.SaveButton, this.ExitButton };
            string[] captions = { "Add", "Edit", "Delete", "New", "Submit", "Exit" };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].SetBounds(8 + i * 90 + (i >= 3 ? 330 : 0), 7, 80, 26);
                buttons[i].Text = captions[i];
            }
            this.AddButtonListing.Click += new System.EventHandler(this.AddButtonListing_Click);
            this.EditButtonListing.Click += new System.EventHandler(this.EditButtonListing_Click);
            this.DeleteButtonListing.Click += new System.EventHandler(this.DeleteButtonListing_Click);
            this.NewButton.Click += new System.EventHandler(this.NewButton_Click);
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            this.groupControl3.Controls.AddRange(buttons);
            // 
            // groupControlListing: the donor's fund lines of the batch, their total in the footer
            // 
            this.groupControlListing.SetBounds(10, 235, 520, 355);
            this.groupControlListing.Text = "Fund Lines";
            this.gridListing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridListing.MainView = this.gridView1;
            this.gridListing.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemCheckSelect });
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.SELECT, this.FundCode, this.FundDesc, this.Amount });
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView1_CustomColumnDisplayText);
            this.gridView1.CustomDrawFooterCell += new DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventHandler(this.gridView1_CustomDrawFooterCell);
            this.SELECT.Caption = "Select";
            this.SELECT.FieldName = "SELECT";
            this.SELECT.ColumnEdit = this.repositoryItemCheckSelect;
            this.SELECT.Width = 50;
            this.FundCode.Caption = "Fund Code";
            this.FundCode.FieldName = "Fund_Code";
            this.FundDesc.Caption = "Description";
            this.FundDesc.FieldName = "Fund_Desc";
            this.FundDesc.Width = 200;
            this.Amount.Caption = "Amount";
            this.Amount.FieldName = "Amount";
            this.Amount.Width = 120;
            this.Amount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.Amount.SummaryItem.DisplayFormat = "{0:0.00}";
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in this.gridView1.Columns) column.Visible = true;
            this.groupControlListing.Controls.Add(this.gridListing);
            // 
            // popupContainer: one fund line of the donor
            // 
            this.popupContainer.SetBounds(540, 235, 350, 300);
            this.popupContainer.Controls.Add(this.panelControl4);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            System.Windows.Forms.Control[] captionsPop = { this.labelControl16, this.labelControl17, this.labelControl9, this.labelControl21, this.labelControl19, this.labelControl22, this.labelControl8 };
            System.Windows.Forms.Control[] edits = { this.txtMemID_Pop, this.txtName_Pop, this.txtCName_Pop, this.lookUpFundCode, this.txtAmt_Pop, this.txtColAmt_Pop, this.txtDateCol_Pop };
            string[] texts = { "Member ID :", "Name :", "Chinese Name :", "Fund Code :", "Amount :", "Total Collect Amount :", "Date Collected :" };
            for (int i = 0; i < edits.Length; i++)
            {
                captionsPop[i].Text = texts[i];
                captionsPop[i].Location = new System.Drawing.Point(10, 13 + i * 26);
                edits[i].SetBounds(140, 10 + i * 26, i == 1 || i == 2 || i == 3 ? 195 : 100, 20);
            }
            this.lookMemID_Pop.Bounds = this.txtMemID_Pop.Bounds;
            this.lookMemID_Pop.Visible = false;
            this.lookMemID_Pop.EditValueChanged += new System.EventHandler(this.lookMemID_Pop_EditValueChanged);
            this.lookUpFundCode.EditValueChanged += new System.EventHandler(this.lookUpFundCode_EditValueChanged);
            this.txtAmt_Pop.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtAmt_Pop.Properties.Mask.EditMask = "0.00";
            this.txtAmt_Pop.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.txtAmt_Pop_CustomDisplayText);
            this.txtDateCol_Pop.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            System.Windows.Forms.Button[] buttonsPop = { this.NewButPop, this.SaveButPop, this.DeleteButPop, this.CloseButPop };
            string[] captionsButPop = { "New", "Save", "Delete", "Close" };
            for (int i = 0; i < buttonsPop.Length; i++)
            {
                buttonsPop[i].SetBounds(10 + i * 80, 200, 75, 26);
                buttonsPop[i].Text = captionsButPop[i];
            }
            this.NewButPop.Click += new System.EventHandler(this.NewButtonPop_Click);
            this.SaveButPop.Click += new System.EventHandler(this.SaveButtonPop_Click);
            this.DeleteButPop.Click += new System.EventHandler(this.DeleteButtonPop_Click);
            this.CloseButPop.Click += new System.EventHandler(this.CloseButtonPop_Click);
            this.panelControl4.Controls.AddRange(captionsPop);
            this.panelControl4.Controls.AddRange(edits);
            this.panelControl4.Controls.Add(this.lookMemID_Pop);
            this.panelControl4.Controls.AddRange(buttonsPop);
            // 
            // DonationEntries_byDonor
            // 
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.groupControl1, this.groupControl6, this.groupControl4, this.groupControl5, this.groupControl3, this.groupControlListing, this.popupContainer});
            this.popupContainer.BringToFront();
            this.Text = "Donation Entries by Donor";
            this.Load += new System.EventHandler(this.DonationEntries_Load);
            this.Activated += new System.EventHandler(this.DonationEntries_byDonor_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DonationEntries_byDonor_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.gridListing)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
