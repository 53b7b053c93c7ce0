namespace SolvoRio.DonationSys.WebManagement.DonationManagement
{
    partial class Attachment_popup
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
            this.txtBankintime = new DevExpress.XtraEditors.TextEdit();
            this.DEBankindate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.BrowseButton = new DevExpress.XtraEditors.SimpleButton();
            this.txtImagePath = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.txtDocNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.cmbType = new DevExpress.XtraEditors.LookUpEdit();
            this.lookBankID = new DevExpress.XtraEditors.LookUpEdit();
            this.txtAmount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txtMemID_Pop = new DevExpress.XtraEditors.TextEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SaveButPop = new DevExpress.XtraEditors.SimpleButton();
            this.CloseButPop = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtBankintime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEBankindate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEBankindate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImagePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookBankID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMemID_Pop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtBankintime
            // 
            this.txtBankintime.EditValue = "12:00 AM";
            this.txtBankintime.Location = new System.Drawing.Point(285, 56);
            this.txtBankintime.Name = "txtBankintime";
            this.txtBankintime.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtBankintime.Properties.Appearance.Options.UseBackColor = true;
            this.txtBankintime.Properties.DisplayFormat.FormatString = "hh:mm tt";
            this.txtBankintime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtBankintime.Properties.EditFormat.FormatString = "hh:mm tt";
            this.txtBankintime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtBankintime.Properties.Mask.EditMask = "hh:mm tt";
            this.txtBankintime.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this.txtBankintime.Properties.Mask.PlaceHolder = ' ';
            this.txtBankintime.Properties.MaxLength = 9;
            this.txtBankintime.Size = new System.Drawing.Size(112, 20);
            this.txtBankintime.TabIndex = 86;
            // 
            // DEBankindate
            // 
            this.DEBankindate.EditValue = new System.DateTime(2012, 10, 16, 0, 0, 0, 0);
            this.DEBankindate.Location = new System.Drawing.Point(95, 54);
            this.DEBankindate.Name = "DEBankindate";
            this.DEBankindate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DEBankindate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.DEBankindate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DEBankindate.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.DEBankindate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DEBankindate.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.DEBankindate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DEBankindate.Size = new System.Drawing.Size(101, 20);
            this.DEBankindate.TabIndex = 85;
            // 
            // labelControl25
            // 
            this.labelControl25.Location = new System.Drawing.Point(209, 59);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(69, 13);
            this.labelControl25.TabIndex = 84;
            this.labelControl25.Text = "Bank-In Time :";
            // 
            // labelControl26
            // 
            this.labelControl26.Location = new System.Drawing.Point(19, 56);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(70, 13);
            this.labelControl26.TabIndex = 83;
            this.labelControl26.Text = "Bank-In Date :";
            // 
            // BrowseButton
            // 
            this.BrowseButton.Location = new System.Drawing.Point(306, 144);
            this.BrowseButton.Name = "BrowseButton";
            this.BrowseButton.Size = new System.Drawing.Size(63, 23);
            this.BrowseButton.TabIndex = 81;
            this.BrowseButton.Text = "Browse";
            this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // txtImagePath
            // 
            this.txtImagePath.Location = new System.Drawing.Point(95, 141);
            this.txtImagePath.Name = "txtImagePath";
            this.txtImagePath.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtImagePath.Properties.Appearance.Options.UseBackColor = true;
            this.txtImagePath.Size = new System.Drawing.Size(205, 20);
            this.txtImagePath.TabIndex = 80;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(27, 143);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(63, 13);
            this.labelControl10.TabIndex = 79;
            this.labelControl10.Text = "Attachment :";
            // 
            // txtDocNo
            // 
            this.txtDocNo.Location = new System.Drawing.Point(95, 112);
            this.txtDocNo.Name = "txtDocNo";
            this.txtDocNo.Size = new System.Drawing.Size(201, 20);
            this.txtDocNo.TabIndex = 78;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(49, 114);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(41, 13);
            this.labelControl8.TabIndex = 77;
            this.labelControl8.Text = "Doc No :";
            // 
            // cmbType
            // 
            this.cmbType.Location = new System.Drawing.Point(95, 25);
            this.cmbType.Name = "cmbType";
            this.cmbType.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.cmbType.Properties.Appearance.Options.UseBackColor = true;
            this.cmbType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbType.Properties.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.Value;
            this.cmbType.Properties.NullText = "";
            this.cmbType.Size = new System.Drawing.Size(101, 20);
            this.cmbType.TabIndex = 75;
            // 
            // lookBankID
            // 
            this.lookBankID.Location = new System.Drawing.Point(258, 24);
            this.lookBankID.Name = "lookBankID";
            this.lookBankID.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.lookBankID.Properties.Appearance.Options.UseBackColor = true;
            this.lookBankID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookBankID.Properties.NullText = "";
            this.lookBankID.Size = new System.Drawing.Size(177, 20);
            this.lookBankID.TabIndex = 76;
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(95, 83);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtAmount.Properties.Appearance.Options.UseBackColor = true;
            this.txtAmount.Properties.DisplayFormat.FormatString = "###,###,##0.00;";
            this.txtAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAmount.Properties.EditFormat.FormatString = "###,###,##0.00;";
            this.txtAmount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAmount.Properties.Mask.EditMask = "###,###,##0.00;";
            this.txtAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtAmount.Properties.Mask.PlaceHolder = ' ';
            this.txtAmount.Size = new System.Drawing.Size(202, 20);
            this.txtAmount.TabIndex = 74;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(46, 85);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(44, 13);
            this.labelControl9.TabIndex = 73;
            this.labelControl9.Text = "Amount :";
            // 
            // txtMemID_Pop
            // 
            this.txtMemID_Pop.Location = new System.Drawing.Point(258, 24);
            this.txtMemID_Pop.Name = "txtMemID_Pop";
            this.txtMemID_Pop.Size = new System.Drawing.Size(147, 20);
            this.txtMemID_Pop.TabIndex = 70;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(58, 27);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(31, 13);
            this.labelControl17.TabIndex = 69;
            this.labelControl17.Text = "Type :";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(208, 26);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(44, 13);
            this.labelControl16.TabIndex = 68;
            this.labelControl16.Text = "Bank ID :";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(505, 132);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(15, 17);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 82;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // SaveButPop
            // 
            this.SaveButPop.Image = global::SolvoRio.DonationSys.WebManagement.Properties.Resources.disk_blue;
            this.SaveButPop.Location = new System.Drawing.Point(457, 19);
            this.SaveButPop.Name = "SaveButPop";
            this.SaveButPop.Size = new System.Drawing.Size(75, 36);
            this.SaveButPop.TabIndex = 71;
            this.SaveButPop.Text = "Save";
            this.SaveButPop.Click += new System.EventHandler(this.SaveButPop_Click);
            // 
            // CloseButPop
            // 
            this.CloseButPop.Image = global::SolvoRio.DonationSys.WebManagement.Properties.Resources.exit24x24x;
            this.CloseButPop.Location = new System.Drawing.Point(457, 61);
            this.CloseButPop.Name = "CloseButPop";
            this.CloseButPop.Size = new System.Drawing.Size(75, 36);
            this.CloseButPop.TabIndex = 72;
            this.CloseButPop.Text = "Close";
            this.CloseButPop.Click += new System.EventHandler(this.CloseButPop_Click);
            // 
            // Attachment_popup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.ClientSize = new System.Drawing.Size(553, 210);
            this.Controls.Add(this.txtBankintime);
            this.Controls.Add(this.DEBankindate);
            this.Controls.Add(this.labelControl25);
            this.Controls.Add(this.labelControl26);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.BrowseButton);
            this.Controls.Add(this.txtImagePath);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.txtDocNo);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lookBankID);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.SaveButPop);
            this.Controls.Add(this.CloseButPop);
            this.Controls.Add(this.txtMemID_Pop);
            this.Controls.Add(this.labelControl17);
            this.Controls.Add(this.labelControl16);
            this.Name = "Attachment_popup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Attachment";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Attachment_popup_FormClosing);
            this.Load += new System.EventHandler(this.Attachment_popup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtBankintime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEBankindate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEBankindate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImagePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookBankID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMemID_Pop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit txtBankintime;
        private DevExpress.XtraEditors.DateEdit DEBankindate;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.SimpleButton BrowseButton;
        private DevExpress.XtraEditors.TextEdit txtImagePath;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit txtDocNo;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LookUpEdit cmbType;
        private DevExpress.XtraEditors.LookUpEdit lookBankID;
        private DevExpress.XtraEditors.TextEdit txtAmount;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.SimpleButton SaveButPop;
        private DevExpress.XtraEditors.SimpleButton CloseButPop;
        private DevExpress.XtraEditors.TextEdit txtMemID_Pop;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl16;
    }
}
