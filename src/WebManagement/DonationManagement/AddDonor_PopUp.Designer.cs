namespace SolvoRio.DonationSys.WebManagement.DonationManagement
{
    partial class AddDonor_PopUp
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
            this.lookUpDonorMemID = new DevExpress.XtraEditors.LookUpEdit();
            this.txtPopAmt = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.txtPopChineseName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.btnSaveDonorPop = new DevExpress.XtraEditors.SimpleButton();
            this.btnCloseDonorPop = new DevExpress.XtraEditors.SimpleButton();
            this.txtPopColumnNo = new DevExpress.XtraEditors.TextEdit();
            this.txtPopPageNo = new DevExpress.XtraEditors.TextEdit();
            this.txtPopBookNo = new DevExpress.XtraEditors.TextEdit();
            this.txtPopName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpDonorMemID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPopAmt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPopChineseName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPopColumnNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPopPageNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPopBookNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPopName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lookUpDonorMemID
            // 
            this.lookUpDonorMemID.Location = new System.Drawing.Point(99, 23);
            this.lookUpDonorMemID.Name = "lookUpDonorMemID";
            this.lookUpDonorMemID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpDonorMemID.Properties.NullText = "";
            this.lookUpDonorMemID.Size = new System.Drawing.Size(129, 20);
            this.lookUpDonorMemID.TabIndex = 43;
            this.lookUpDonorMemID.EditValueChanged += new System.EventHandler(this.lookUpDonorMemID_EditValueChanged);
            // 
            // txtPopAmt
            // 
            this.txtPopAmt.Location = new System.Drawing.Point(98, 179);
            this.txtPopAmt.Name = "txtPopAmt";
            this.txtPopAmt.Properties.Mask.EditMask = "###0.00";
            this.txtPopAmt.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPopAmt.Properties.Mask.PlaceHolder = ' ';
            this.txtPopAmt.Size = new System.Drawing.Size(130, 20);
            this.txtPopAmt.TabIndex = 42;
            this.txtPopAmt.Visible = false;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(48, 182);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(44, 13);
            this.labelControl15.TabIndex = 41;
            this.labelControl15.Text = "Amount :";
            this.labelControl15.Visible = false;
            // 
            // txtPopChineseName
            // 
            this.txtPopChineseName.Location = new System.Drawing.Point(99, 75);
            this.txtPopChineseName.Name = "txtPopChineseName";
            this.txtPopChineseName.Properties.ReadOnly = true;
            this.txtPopChineseName.Size = new System.Drawing.Size(130, 20);
            this.txtPopChineseName.TabIndex = 40;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(17, 78);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(75, 13);
            this.labelControl11.TabIndex = 39;
            this.labelControl11.Text = "Chinese Name :";
            // 
            // btnSaveDonorPop
            // 
            this.btnSaveDonorPop.Image = global::SolvoRio.DonationSys.WebManagement.Properties.Resources.disk_blue;
            this.btnSaveDonorPop.Location = new System.Drawing.Point(235, 21);
            this.btnSaveDonorPop.Name = "btnSaveDonorPop";
            this.btnSaveDonorPop.Size = new System.Drawing.Size(75, 36);
            this.btnSaveDonorPop.TabIndex = 37;
            this.btnSaveDonorPop.Text = "Save";
            this.btnSaveDonorPop.Click += new System.EventHandler(this.btnSaveDonorPop_Click);
            // 
            // btnCloseDonorPop
            // 
            this.btnCloseDonorPop.Image = global::SolvoRio.DonationSys.WebManagement.Properties.Resources.forbidden;
            this.btnCloseDonorPop.Location = new System.Drawing.Point(235, 60);
            this.btnCloseDonorPop.Name = "btnCloseDonorPop";
            this.btnCloseDonorPop.Size = new System.Drawing.Size(75, 36);
            this.btnCloseDonorPop.TabIndex = 38;
            this.btnCloseDonorPop.Text = "Close";
            this.btnCloseDonorPop.Click += new System.EventHandler(this.btnCloseDonorPop_Click);
            // 
            // txtPopColumnNo
            // 
            this.txtPopColumnNo.Location = new System.Drawing.Point(98, 153);
            this.txtPopColumnNo.Name = "txtPopColumnNo";
            this.txtPopColumnNo.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(245, 245, 247);
            this.txtPopColumnNo.Properties.Appearance.Options.UseBackColor = true;
            this.txtPopColumnNo.Properties.ReadOnly = true;
            this.txtPopColumnNo.Size = new System.Drawing.Size(130, 20);
            this.txtPopColumnNo.TabIndex = 36;
            // 
            // txtPopPageNo
            // 
            this.txtPopPageNo.Location = new System.Drawing.Point(98, 127);
            this.txtPopPageNo.Name = "txtPopPageNo";
            this.txtPopPageNo.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(245, 245, 247);
            this.txtPopPageNo.Properties.Appearance.Options.UseBackColor = true;
            this.txtPopPageNo.Properties.ReadOnly = true;
            this.txtPopPageNo.Size = new System.Drawing.Size(130, 20);
            this.txtPopPageNo.TabIndex = 33;
            // 
            // txtPopBookNo
            // 
            this.txtPopBookNo.Location = new System.Drawing.Point(98, 101);
            this.txtPopBookNo.Name = "txtPopBookNo";
            this.txtPopBookNo.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(245, 245, 247);
            this.txtPopBookNo.Properties.Appearance.Options.UseBackColor = true;
            this.txtPopBookNo.Properties.ReadOnly = true;
            this.txtPopBookNo.Size = new System.Drawing.Size(130, 20);
            this.txtPopBookNo.TabIndex = 34;
            // 
            // txtPopName
            // 
            this.txtPopName.Location = new System.Drawing.Point(99, 49);
            this.txtPopName.Name = "txtPopName";
            this.txtPopName.Properties.ReadOnly = true;
            this.txtPopName.Size = new System.Drawing.Size(130, 20);
            this.txtPopName.TabIndex = 35;
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(34, 156);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(58, 13);
            this.labelControl21.TabIndex = 29;
            this.labelControl21.Text = "Column No :";
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(45, 130);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(47, 13);
            this.labelControl20.TabIndex = 28;
            this.labelControl20.Text = "Page No :";
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(46, 104);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(46, 13);
            this.labelControl19.TabIndex = 30;
            this.labelControl19.Text = "Book No :";
            // 
            // labelControl23
            // 
            this.labelControl23.Location = new System.Drawing.Point(33, 26);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(59, 13);
            this.labelControl23.TabIndex = 32;
            this.labelControl23.Text = "Member ID :";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(58, 52);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(34, 13);
            this.labelControl12.TabIndex = 31;
            this.labelControl12.Text = "Name :";
            // 
            // AddDonor_PopUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.ClientSize = new System.Drawing.Size(328, 227);
            this.Controls.Add(this.lookUpDonorMemID);
            this.Controls.Add(this.txtPopAmt);
            this.Controls.Add(this.labelControl15);
            this.Controls.Add(this.txtPopChineseName);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.btnSaveDonorPop);
            this.Controls.Add(this.btnCloseDonorPop);
            this.Controls.Add(this.txtPopColumnNo);
            this.Controls.Add(this.txtPopPageNo);
            this.Controls.Add(this.txtPopBookNo);
            this.Controls.Add(this.txtPopName);
            this.Controls.Add(this.labelControl21);
            this.Controls.Add(this.labelControl20);
            this.Controls.Add(this.labelControl19);
            this.Controls.Add(this.labelControl23);
            this.Controls.Add(this.labelControl12);
            this.Name = "AddDonor_PopUp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Donor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddDonor_PopUp_FormClosing);
            this.Load += new System.EventHandler(this.AddDonor_PopUp_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lookUpDonorMemID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPopAmt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPopChineseName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPopColumnNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPopPageNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPopBookNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPopName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LookUpEdit lookUpDonorMemID;
        private DevExpress.XtraEditors.TextEdit txtPopAmt;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit txtPopChineseName;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.SimpleButton btnSaveDonorPop;
        private DevExpress.XtraEditors.SimpleButton btnCloseDonorPop;
        private DevExpress.XtraEditors.TextEdit txtPopColumnNo;
        private DevExpress.XtraEditors.TextEdit txtPopPageNo;
        private DevExpress.XtraEditors.TextEdit txtPopBookNo;
        private DevExpress.XtraEditors.TextEdit txtPopName;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.LabelControl labelControl12;
    }
}
