namespace SolvoRio.DonationSys.DonationModule
{
    partial class Attachment_PopUp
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
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.txtDocNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.cmbType = new DevExpress.XtraEditors.LookUpEdit();
            this.lookBankID = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.txtAmountAttach = new DevExpress.XtraEditors.TextEdit();
            this.txtImagePath = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.BrowseButton = new DevExpress.XtraEditors.SimpleButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SaveAttachButton = new DevExpress.XtraEditors.SimpleButton();
            this.CancelAttachButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtBankintime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEBankindate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEBankindate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookBankID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmountAttach.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImagePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtBankintime
            // 
            this.txtBankintime.EditValue = "12:00 AM";
            this.txtBankintime.Location = new System.Drawing.Point(302, 62);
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
            this.txtBankintime.TabIndex = 4;
            // 
            // DEBankindate
            // 
            this.DEBankindate.EditValue = new System.DateTime(2012, 10, 16, 0, 0, 0, 0);
            this.DEBankindate.Location = new System.Drawing.Point(95, 62);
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
            this.DEBankindate.Size = new System.Drawing.Size(116, 20);
            this.DEBankindate.TabIndex = 3;
            // 
            // labelControl24
            // 
            this.labelControl24.Location = new System.Drawing.Point(226, 65);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(69, 13);
            this.labelControl24.TabIndex = 73;
            this.labelControl24.Text = "Bank-In Time :";
            // 
            // labelControl23
            // 
            this.labelControl23.Location = new System.Drawing.Point(13, 65);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(70, 13);
            this.labelControl23.TabIndex = 72;
            this.labelControl23.Text = "Bank-In Date :";
            // 
            // txtDocNo
            // 
            this.txtDocNo.Location = new System.Drawing.Point(95, 130);
            this.txtDocNo.Name = "txtDocNo";
            this.txtDocNo.Properties.MaxLength = 35;
            this.txtDocNo.Size = new System.Drawing.Size(216, 20);
            this.txtDocNo.TabIndex = 6;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(42, 133);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(41, 13);
            this.labelControl7.TabIndex = 70;
            this.labelControl7.Text = "Doc No :";
            // 
            // cmbType
            // 
            this.cmbType.Location = new System.Drawing.Point(95, 28);
            this.cmbType.Name = "cmbType";
            this.cmbType.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.cmbType.Properties.Appearance.Options.UseBackColor = true;
            this.cmbType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbType.Properties.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.Value;
            this.cmbType.Properties.NullText = "";
            this.cmbType.Size = new System.Drawing.Size(116, 20);
            this.cmbType.TabIndex = 1;
            // 
            // lookBankID
            // 
            this.lookBankID.Location = new System.Drawing.Point(276, 27);
            this.lookBankID.Name = "lookBankID";
            this.lookBankID.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.lookBankID.Properties.Appearance.Options.UseBackColor = true;
            this.lookBankID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookBankID.Properties.NullText = "";
            this.lookBankID.Size = new System.Drawing.Size(138, 20);
            this.lookBankID.TabIndex = 2;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(39, 99);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(44, 13);
            this.labelControl13.TabIndex = 66;
            this.labelControl13.Text = "Amount :";
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(52, 31);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(31, 13);
            this.labelControl15.TabIndex = 65;
            this.labelControl15.Text = "Type :";
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(226, 31);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(44, 13);
            this.labelControl18.TabIndex = 64;
            this.labelControl18.Text = "Bank ID :";
            // 
            // txtAmountAttach
            // 
            this.txtAmountAttach.Location = new System.Drawing.Point(95, 96);
            this.txtAmountAttach.Name = "txtAmountAttach";
            this.txtAmountAttach.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtAmountAttach.Properties.Appearance.Options.UseBackColor = true;
            this.txtAmountAttach.Properties.DisplayFormat.FormatString = "###,###,##0.00;";
            this.txtAmountAttach.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAmountAttach.Properties.EditFormat.FormatString = "###,###,##0.00;";
            this.txtAmountAttach.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAmountAttach.Properties.Mask.EditMask = "###,###,##0.00;";
            this.txtAmountAttach.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtAmountAttach.Properties.Mask.PlaceHolder = ' ';
            this.txtAmountAttach.Properties.MaxLength = 9;
            this.txtAmountAttach.Properties.NullText = "0.00";
            this.txtAmountAttach.Size = new System.Drawing.Size(216, 20);
            this.txtAmountAttach.TabIndex = 5;
            // 
            // txtImagePath
            // 
            this.txtImagePath.Location = new System.Drawing.Point(95, 164);
            this.txtImagePath.Name = "txtImagePath";
            this.txtImagePath.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtImagePath.Properties.Appearance.Options.UseBackColor = true;
            this.txtImagePath.Size = new System.Drawing.Size(216, 20);
            this.txtImagePath.TabIndex = 7;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(20, 167);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(63, 13);
            this.labelControl6.TabIndex = 76;
            this.labelControl6.Text = "Attachment :";
            // 
            // BrowseButton
            // 
            this.BrowseButton.Location = new System.Drawing.Point(317, 166);
            this.BrowseButton.Name = "BrowseButton";
            this.BrowseButton.Size = new System.Drawing.Size(63, 23);
            this.BrowseButton.TabIndex = 8;
            this.BrowseButton.Text = "Browse";
            this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(486, 147);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(21, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 79;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // SaveAttachButton
            // 
            this.SaveAttachButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveAttachButton.Image = global::SolvoRio.DonationSys.DonationModule.Properties.Resources.disk_blue;
            this.SaveAttachButton.Location = new System.Drawing.Point(481, 30);
            this.SaveAttachButton.Name = "SaveAttachButton";
            this.SaveAttachButton.Size = new System.Drawing.Size(67, 35);
            this.SaveAttachButton.TabIndex = 9;
            this.SaveAttachButton.Text = "Save";
            this.SaveAttachButton.Click += new System.EventHandler(this.SaveAttachButton_Click);
            // 
            // CancelAttachButton
            // 
            this.CancelAttachButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelAttachButton.Image = global::SolvoRio.DonationSys.DonationModule.Properties.Resources.exit24x24x;
            this.CancelAttachButton.Location = new System.Drawing.Point(481, 71);
            this.CancelAttachButton.Name = "CancelAttachButton";
            this.CancelAttachButton.Size = new System.Drawing.Size(67, 30);
            this.CancelAttachButton.TabIndex = 10;
            this.CancelAttachButton.Text = "Close";
            this.CancelAttachButton.Click += new System.EventHandler(this.CancelAttachButton_Click);
            // 
            // Attachment_PopUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.ClientSize = new System.Drawing.Size(575, 222);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.SaveAttachButton);
            this.Controls.Add(this.CancelAttachButton);
            this.Controls.Add(this.txtImagePath);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.BrowseButton);
            this.Controls.Add(this.txtBankintime);
            this.Controls.Add(this.DEBankindate);
            this.Controls.Add(this.labelControl24);
            this.Controls.Add(this.labelControl23);
            this.Controls.Add(this.txtDocNo);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lookBankID);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.labelControl15);
            this.Controls.Add(this.labelControl18);
            this.Controls.Add(this.txtAmountAttach);
            this.Name = "Attachment_PopUp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Attachment";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Attachment_PopUp_FormClosing);
            this.Load += new System.EventHandler(this.Attachment_PopUp_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtBankintime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEBankindate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEBankindate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookBankID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmountAttach.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImagePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit txtBankintime;
        private DevExpress.XtraEditors.DateEdit DEBankindate;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.TextEdit txtDocNo;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LookUpEdit cmbType;
        private DevExpress.XtraEditors.LookUpEdit lookBankID;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.TextEdit txtAmountAttach;
        private DevExpress.XtraEditors.TextEdit txtImagePath;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SimpleButton BrowseButton;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.SimpleButton SaveAttachButton;
        private DevExpress.XtraEditors.SimpleButton CancelAttachButton;
    }
}
