namespace SolvoRio.DonationSys.WebManagement.AmendRequest
{
    partial class AmendRequest_Form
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
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.txtAmendRemark = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.rdoDonorType = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txtRemark = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtPrintReceipt = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl44 = new DevExpress.XtraEditors.LabelControl();
            this.groupcontrol_CollectorSetting = new DevExpress.XtraEditors.GroupControl();
            this.txtCollectorRemark = new DevExpress.XtraEditors.TextEdit();
            this.chkCollector = new DevExpress.XtraEditors.CheckEdit();
            this.lblCollectorRemark = new DevExpress.XtraEditors.LabelControl();
            this.txtEmail = new DevExpress.XtraEditors.TextEdit();
            this.lookUpBranch = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl47 = new DevExpress.XtraEditors.LabelControl();
            this.txtOffice = new DevExpress.XtraEditors.TextEdit();
            this.txtMobile = new DevExpress.XtraEditors.TextEdit();
            this.labelControl51 = new DevExpress.XtraEditors.LabelControl();
            this.txtFax = new DevExpress.XtraEditors.TextEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.txtChineseName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtCreatedDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtMemberID = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txtICNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.txtAddress1 = new DevExpress.XtraEditors.TextEdit();
            this.txtAddress2 = new DevExpress.XtraEditors.TextEdit();
            this.txtAddress3 = new DevExpress.XtraEditors.TextEdit();
            this.txtHomeTel = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.txtPostCode = new DevExpress.XtraEditors.TextEdit();
            this.lookupCountry = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.lookupState = new DevExpress.XtraEditors.LookUpEdit();
            this.lookupCity = new DevExpress.XtraEditors.LookUpEdit();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.ExitButton = new DevExpress.XtraEditors.SimpleButton();
            this.btnReject = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmendRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoDonorType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrintReceipt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupcontrol_CollectorSetting)).BeginInit();
            this.groupcontrol_CollectorSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCollectorRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCollector.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpBranch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOffice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChineseName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMemberID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtICNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHomeTel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.txtAmendRemark);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.rdoDonorType);
            this.groupControl1.Controls.Add(this.labelControl9);
            this.groupControl1.Controls.Add(this.txtRemark);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.txtPrintReceipt);
            this.groupControl1.Controls.Add(this.labelControl44);
            this.groupControl1.Controls.Add(this.groupcontrol_CollectorSetting);
            this.groupControl1.Controls.Add(this.txtEmail);
            this.groupControl1.Controls.Add(this.lookUpBranch);
            this.groupControl1.Controls.Add(this.labelControl19);
            this.groupControl1.Controls.Add(this.labelControl47);
            this.groupControl1.Controls.Add(this.txtOffice);
            this.groupControl1.Controls.Add(this.txtMobile);
            this.groupControl1.Controls.Add(this.labelControl51);
            this.groupControl1.Controls.Add(this.txtFax);
            this.groupControl1.Controls.Add(this.labelControl18);
            this.groupControl1.Controls.Add(this.labelControl17);
            this.groupControl1.Controls.Add(this.txtChineseName);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.txtName);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.txtCreatedDate);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.txtMemberID);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.labelControl8);
            this.groupControl1.Controls.Add(this.txtICNo);
            this.groupControl1.Controls.Add(this.labelControl11);
            this.groupControl1.Controls.Add(this.txtAddress1);
            this.groupControl1.Controls.Add(this.txtAddress2);
            this.groupControl1.Controls.Add(this.txtAddress3);
            this.groupControl1.Controls.Add(this.txtHomeTel);
            this.groupControl1.Controls.Add(this.labelControl15);
            this.groupControl1.Controls.Add(this.labelControl16);
            this.groupControl1.Controls.Add(this.txtPostCode);
            this.groupControl1.Controls.Add(this.lookupCountry);
            this.groupControl1.Controls.Add(this.labelControl12);
            this.groupControl1.Controls.Add(this.labelControl14);
            this.groupControl1.Controls.Add(this.labelControl13);
            this.groupControl1.Controls.Add(this.lookupState);
            this.groupControl1.Controls.Add(this.lookupCity);
            this.groupControl1.Location = new System.Drawing.Point(2, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(766, 652);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "General Info";
            // 
            // txtAmendRemark
            // 
            this.txtAmendRemark.Location = new System.Drawing.Point(88, 388);
            this.txtAmendRemark.Name = "txtAmendRemark";
            this.txtAmendRemark.Properties.MaxLength = 50;
            this.txtAmendRemark.Size = new System.Drawing.Size(332, 20);
            this.txtAmendRemark.TabIndex = 47;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(2, 391);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(79, 13);
            this.labelControl4.TabIndex = 46;
            this.labelControl4.Text = "Amend Remark :";
            // 
            // rdoDonorType
            // 
            this.rdoDonorType.Location = new System.Drawing.Point(560, 77);
            this.rdoDonorType.Name = "rdoDonorType";
            this.rdoDonorType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Permanent"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Ad-Hoc")});
            this.rdoDonorType.Size = new System.Drawing.Size(163, 30);
            this.rdoDonorType.TabIndex = 45;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(491, 84);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(63, 13);
            this.labelControl9.TabIndex = 44;
            this.labelControl9.Text = "Donor Type :";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(88, 360);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Properties.MaxLength = 50;
            this.txtRemark.Size = new System.Drawing.Size(332, 20);
            this.txtRemark.TabIndex = 43;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(38, 363);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(43, 13);
            this.labelControl2.TabIndex = 42;
            this.labelControl2.Text = "Remark :";
            // 
            // txtPrintReceipt
            // 
            this.txtPrintReceipt.EditValue = "None";
            this.txtPrintReceipt.Location = new System.Drawing.Point(560, 113);
            this.txtPrintReceipt.Name = "txtPrintReceipt";
            this.txtPrintReceipt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtPrintReceipt.Properties.Items.AddRange(new object[] {
            "None",
            "Monthly",
            "Yearly"});
            this.txtPrintReceipt.Size = new System.Drawing.Size(163, 20);
            this.txtPrintReceipt.TabIndex = 41;
            // 
            // labelControl44
            // 
            this.labelControl44.Location = new System.Drawing.Point(486, 116);
            this.labelControl44.Name = "labelControl44";
            this.labelControl44.Size = new System.Drawing.Size(68, 13);
            this.labelControl44.TabIndex = 40;
            this.labelControl44.Text = "Print Receipt :";
            // 
            // groupcontrol_CollectorSetting
            // 
            this.groupcontrol_CollectorSetting.Controls.Add(this.txtCollectorRemark);
            this.groupcontrol_CollectorSetting.Controls.Add(this.chkCollector);
            this.groupcontrol_CollectorSetting.Controls.Add(this.lblCollectorRemark);
            this.groupcontrol_CollectorSetting.Location = new System.Drawing.Point(464, 139);
            this.groupcontrol_CollectorSetting.Name = "groupcontrol_CollectorSetting";
            this.groupcontrol_CollectorSetting.Size = new System.Drawing.Size(259, 102);
            this.groupcontrol_CollectorSetting.TabIndex = 39;
            this.groupcontrol_CollectorSetting.Text = "Collector Setting";
            // 
            // txtCollectorRemark
            // 
            this.txtCollectorRemark.Location = new System.Drawing.Point(110, 60);
            this.txtCollectorRemark.Name = "txtCollectorRemark";
            this.txtCollectorRemark.Properties.MaxLength = 15;
            this.txtCollectorRemark.Size = new System.Drawing.Size(123, 20);
            this.txtCollectorRemark.TabIndex = 43;
            // 
            // chkCollector
            // 
            this.chkCollector.Location = new System.Drawing.Point(14, 29);
            this.chkCollector.Name = "chkCollector";
            this.chkCollector.Properties.Caption = "Collector";
            this.chkCollector.Size = new System.Drawing.Size(178, 19);
            this.chkCollector.TabIndex = 33;
            // 
            // lblCollectorRemark
            // 
            this.lblCollectorRemark.Location = new System.Drawing.Point(16, 63);
            this.lblCollectorRemark.Name = "lblCollectorRemark";
            this.lblCollectorRemark.Size = new System.Drawing.Size(88, 13);
            this.lblCollectorRemark.TabIndex = 42;
            this.lblCollectorRemark.Text = "Collector Remark :";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(87, 330);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Properties.MaxLength = 50;
            this.txtEmail.Size = new System.Drawing.Size(332, 20);
            this.txtEmail.TabIndex = 21;
            // 
            // lookUpBranch
            // 
            this.lookUpBranch.Location = new System.Drawing.Point(560, 51);
            this.lookUpBranch.Name = "lookUpBranch";
            this.lookUpBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpBranch.Properties.NullText = "";
            this.lookUpBranch.Size = new System.Drawing.Size(163, 20);
            this.lookUpBranch.TabIndex = 7;
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(49, 333);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(31, 13);
            this.labelControl19.TabIndex = 31;
            this.labelControl19.Text = "Email :";
            // 
            // labelControl47
            // 
            this.labelControl47.Location = new System.Drawing.Point(514, 54);
            this.labelControl47.Name = "labelControl47";
            this.labelControl47.Size = new System.Drawing.Size(40, 13);
            this.labelControl47.TabIndex = 38;
            this.labelControl47.Text = "Branch :";
            // 
            // txtOffice
            // 
            this.txtOffice.Location = new System.Drawing.Point(312, 300);
            this.txtOffice.Name = "txtOffice";
            this.txtOffice.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.txtOffice.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtOffice.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtOffice.Properties.Mask.EditMask = "############";
            this.txtOffice.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.txtOffice.Properties.Mask.PlaceHolder = ' ';
            this.txtOffice.Size = new System.Drawing.Size(108, 20);
            this.txtOffice.TabIndex = 19;
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new System.Drawing.Point(86, 300);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtMobile.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtMobile.Properties.Mask.EditMask = "############";
            this.txtMobile.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.txtMobile.Properties.Mask.PlaceHolder = ' ';
            this.txtMobile.Size = new System.Drawing.Size(108, 20);
            this.txtMobile.TabIndex = 20;
            // 
            // labelControl51
            // 
            this.labelControl51.Location = new System.Drawing.Point(269, 303);
            this.labelControl51.Name = "labelControl51";
            this.labelControl51.Size = new System.Drawing.Size(36, 13);
            this.labelControl51.TabIndex = 27;
            this.labelControl51.Text = "Office :";
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(312, 270);
            this.txtFax.Name = "txtFax";
            this.txtFax.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtFax.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtFax.Properties.Mask.EditMask = "############";
            this.txtFax.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.txtFax.Properties.Mask.PlaceHolder = ' ';
            this.txtFax.Size = new System.Drawing.Size(108, 20);
            this.txtFax.TabIndex = 19;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(43, 303);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(37, 13);
            this.labelControl18.TabIndex = 29;
            this.labelControl18.Text = "Mobile :";
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(280, 273);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(25, 13);
            this.labelControl17.TabIndex = 27;
            this.labelControl17.Text = "Fax :";
            // 
            // txtChineseName
            // 
            this.txtChineseName.Location = new System.Drawing.Point(87, 77);
            this.txtChineseName.Name = "txtChineseName";
            this.txtChineseName.Properties.MaxLength = 35;
            this.txtChineseName.Size = new System.Drawing.Size(200, 20);
            this.txtChineseName.TabIndex = 3;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(5, 80);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(75, 13);
            this.labelControl7.TabIndex = 12;
            this.labelControl7.Text = "Chinese Name :";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(87, 51);
            this.txtName.Name = "txtName";
            this.txtName.Properties.MaxLength = 35;
            this.txtName.Size = new System.Drawing.Size(332, 20);
            this.txtName.TabIndex = 2;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(47, 51);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(34, 13);
            this.labelControl6.TabIndex = 10;
            this.labelControl6.Text = "Name :";
            // 
            // txtCreatedDate
            // 
            this.txtCreatedDate.EditValue = null;
            this.txtCreatedDate.Enabled = false;
            this.txtCreatedDate.Location = new System.Drawing.Point(560, 25);
            this.txtCreatedDate.Name = "txtCreatedDate";
            this.txtCreatedDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtCreatedDate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.txtCreatedDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtCreatedDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtCreatedDate.Size = new System.Drawing.Size(163, 20);
            this.txtCreatedDate.TabIndex = 5;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(482, 28);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(72, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Created Date :";
            // 
            // txtMemberID
            // 
            this.txtMemberID.Location = new System.Drawing.Point(87, 25);
            this.txtMemberID.Name = "txtMemberID";
            this.txtMemberID.Properties.MaxLength = 10;
            this.txtMemberID.Size = new System.Drawing.Size(115, 20);
            this.txtMemberID.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 28);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(59, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Member ID :";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(48, 110);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(34, 13);
            this.labelControl8.TabIndex = 0;
            this.labelControl8.Text = "IC No :";
            // 
            // txtICNo
            // 
            this.txtICNo.Location = new System.Drawing.Point(88, 107);
            this.txtICNo.Name = "txtICNo";
            this.txtICNo.Properties.DisplayFormat.FormatString = "##############";
            this.txtICNo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtICNo.Properties.EditFormat.FormatString = "##############";
            this.txtICNo.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtICNo.Properties.Mask.EditMask = "##############";
            this.txtICNo.Properties.MaxLength = 14;
            this.txtICNo.Size = new System.Drawing.Size(172, 20);
            this.txtICNo.TabIndex = 8;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(36, 139);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(46, 13);
            this.labelControl11.TabIndex = 13;
            this.labelControl11.Text = "Address :";
            // 
            // txtAddress1
            // 
            this.txtAddress1.Location = new System.Drawing.Point(88, 136);
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Properties.MaxLength = 35;
            this.txtAddress1.Size = new System.Drawing.Size(332, 20);
            this.txtAddress1.TabIndex = 11;
            // 
            // txtAddress2
            // 
            this.txtAddress2.Location = new System.Drawing.Point(87, 162);
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Properties.MaxLength = 35;
            this.txtAddress2.Size = new System.Drawing.Size(332, 20);
            this.txtAddress2.TabIndex = 12;
            // 
            // txtAddress3
            // 
            this.txtAddress3.Location = new System.Drawing.Point(87, 188);
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.Properties.MaxLength = 35;
            this.txtAddress3.Size = new System.Drawing.Size(332, 20);
            this.txtAddress3.TabIndex = 13;
            // 
            // txtHomeTel
            // 
            this.txtHomeTel.Location = new System.Drawing.Point(86, 270);
            this.txtHomeTel.Name = "txtHomeTel";
            this.txtHomeTel.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtHomeTel.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtHomeTel.Properties.Mask.EditMask = "############";
            this.txtHomeTel.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.txtHomeTel.Properties.Mask.PlaceHolder = ' ';
            this.txtHomeTel.Size = new System.Drawing.Size(108, 20);
            this.txtHomeTel.TabIndex = 18;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(25, 218);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(56, 13);
            this.labelControl15.TabIndex = 23;
            this.labelControl15.Text = "Post Code :";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(29, 273);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(51, 13);
            this.labelControl16.TabIndex = 25;
            this.labelControl16.Text = "Home Tel :";
            // 
            // txtPostCode
            // 
            this.txtPostCode.Location = new System.Drawing.Point(88, 215);
            this.txtPostCode.Name = "txtPostCode";
            this.txtPostCode.Properties.Mask.EditMask = "\\d{1,7}";
            this.txtPostCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPostCode.Properties.MaxLength = 7;
            this.txtPostCode.Size = new System.Drawing.Size(76, 20);
            this.txtPostCode.TabIndex = 14;
            // 
            // lookupCountry
            // 
            this.lookupCountry.Location = new System.Drawing.Point(312, 241);
            this.lookupCountry.Name = "lookupCountry";
            this.lookupCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupCountry.Properties.NullText = "";
            this.lookupCountry.Size = new System.Drawing.Size(108, 20);
            this.lookupCountry.TabIndex = 17;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(259, 244);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(46, 13);
            this.labelControl12.TabIndex = 18;
            this.labelControl12.Text = "Country :";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(46, 244);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(33, 13);
            this.labelControl14.TabIndex = 20;
            this.labelControl14.Text = "State :";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(243, 218);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(62, 13);
            this.labelControl13.TabIndex = 19;
            this.labelControl13.Text = "City / Town :";
            // 
            // lookupState
            // 
            this.lookupState.Location = new System.Drawing.Point(87, 241);
            this.lookupState.Name = "lookupState";
            this.lookupState.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupState.Properties.NullText = "";
            this.lookupState.Size = new System.Drawing.Size(108, 20);
            this.lookupState.TabIndex = 15;
            // 
            // lookupCity
            // 
            this.lookupCity.Location = new System.Drawing.Point(311, 215);
            this.lookupCity.Name = "lookupCity";
            this.lookupCity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupCity.Properties.NullText = "";
            this.lookupCity.Size = new System.Drawing.Size(108, 20);
            this.lookupCity.TabIndex = 16;
            // 
            // groupControl2
            // 
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl2.Controls.Add(this.btnReject);
            this.groupControl2.Controls.Add(this.btnConfirm);
            this.groupControl2.Controls.Add(this.ExitButton);
            this.groupControl2.Location = new System.Drawing.Point(774, 12);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(90, 168);
            this.groupControl2.TabIndex = 3;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Image = global::SolvoRio.DonationSys.WebManagement.Properties.Resources.Actions_dialog_ok_apply_icon;
            this.btnConfirm.Location = new System.Drawing.Point(5, 25);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 40);
            this.btnConfirm.TabIndex = 28;
            this.btnConfirm.Text = "Confirm";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // ExitButton
            // 
            this.ExitButton.Image = global::SolvoRio.DonationSys.WebManagement.Properties.Resources.exit24x24x;
            this.ExitButton.Location = new System.Drawing.Point(5, 117);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(75, 40);
            this.ExitButton.TabIndex = 27;
            this.ExitButton.Text = "Exit";
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // btnReject
            // 
            this.btnReject.Image = global::SolvoRio.DonationSys.WebManagement.Properties.Resources.Close_2_icon;
            this.btnReject.Location = new System.Drawing.Point(5, 71);
            this.btnReject.Name = "btnReject";
            this.btnReject.Size = new System.Drawing.Size(75, 40);
            this.btnReject.TabIndex = 29;
            this.btnReject.Text = "Reject";
            this.btnReject.Click += new System.EventHandler(this.btnReject_Click);
            // 
            // AmendRequest_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(871, 666);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Name = "AmendRequest_Form";
            this.Text = "Amend Request Form";
            this.Activated += new System.EventHandler(this.AmendRequest_Form_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AmendRequest_Form_FormClosed);
            this.Load += new System.EventHandler(this.AmendRequest_Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmendRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoDonorType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrintReceipt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupcontrol_CollectorSetting)).EndInit();
            this.groupcontrol_CollectorSetting.ResumeLayout(false);
            this.groupcontrol_CollectorSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCollectorRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCollector.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpBranch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOffice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChineseName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMemberID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtICNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHomeTel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LookUpEdit lookUpBranch;
        private DevExpress.XtraEditors.LabelControl labelControl47;
        private DevExpress.XtraEditors.TextEdit txtChineseName;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.DateEdit txtCreatedDate;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtMemberID;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtEmail;
        private DevExpress.XtraEditors.LabelControl labelControl19;        
        private DevExpress.XtraEditors.TextEdit txtMobile;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.TextEdit txtOffice;
        private DevExpress.XtraEditors.TextEdit txtFax;
        private DevExpress.XtraEditors.LabelControl labelControl51;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.TextEdit txtHomeTel;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit txtPostCode;
        private DevExpress.XtraEditors.LabelControl labelControl15;      
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit txtAddress3;
        private DevExpress.XtraEditors.TextEdit txtAddress2;
        private DevExpress.XtraEditors.TextEdit txtAddress1;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit txtICNo;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LookUpEdit lookupCity;
        private DevExpress.XtraEditors.LookUpEdit lookupCountry;
        private DevExpress.XtraEditors.LookUpEdit lookupState;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.SimpleButton ExitButton;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        private DevExpress.XtraEditors.GroupControl groupcontrol_CollectorSetting;
        private DevExpress.XtraEditors.TextEdit txtCollectorRemark;
        private DevExpress.XtraEditors.CheckEdit chkCollector;
        private DevExpress.XtraEditors.LabelControl lblCollectorRemark;
        private DevExpress.XtraEditors.ComboBoxEdit txtPrintReceipt;
        private DevExpress.XtraEditors.LabelControl labelControl44;
        private DevExpress.XtraEditors.TextEdit txtRemark;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.RadioGroup rdoDonorType;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txtAmendRemark;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SimpleButton btnReject;
    }
}
