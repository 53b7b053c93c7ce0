namespace SolvoRio.DonationSys.MasterModule
{
    partial class NewMemberRegister
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtJointMemID = new DevExpress.XtraEditors.TextEdit();
            this.lbljoinacc = new DevExpress.XtraEditors.LabelControl();
            this.lookUpMemID = new DevExpress.XtraEditors.LookUpEdit();
            this.txtVolunteerGroupNo = new DevExpress.XtraEditors.TextEdit();
            this.lblVGno = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.ExitButton = new DevExpress.XtraEditors.SimpleButton();
            this.DeleteButton = new DevExpress.XtraEditors.SimpleButton();
            this.SaveButton = new DevExpress.XtraEditors.SimpleButton();
            this.NewButton = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabCtrl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Individual = new DevExpress.XtraTab.XtraTabPage();
            this.chkTaxExpRequire = new DevExpress.XtraEditors.CheckEdit();
            this.txtPrintReceipt = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtImagePath = new DevExpress.XtraEditors.TextEdit();
            this.labelControl44 = new DevExpress.XtraEditors.LabelControl();
            this.BrowseButton = new DevExpress.XtraEditors.SimpleButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelControl48 = new DevExpress.XtraEditors.LabelControl();
            this.txtTeam = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl46 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
            this.chkBookHolder = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl34 = new DevExpress.XtraEditors.LabelControl();
            this.txtMaritalStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtEmail = new DevExpress.XtraEditors.TextEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.txtMobile = new DevExpress.XtraEditors.TextEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.txtOffice = new DevExpress.XtraEditors.TextEdit();
            this.txtFax = new DevExpress.XtraEditors.TextEdit();
            this.labelControl51 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.txtHomeTel = new DevExpress.XtraEditors.TextEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.txtPostCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.txtAddress3 = new DevExpress.XtraEditors.TextEdit();
            this.txtAddress2 = new DevExpress.XtraEditors.TextEdit();
            this.txtAddress1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.txtDOB = new DevExpress.XtraEditors.DateEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.rdoSex = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txtICNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.lookupCity = new DevExpress.XtraEditors.LookUpEdit();
            this.lookupCountry = new DevExpress.XtraEditors.LookUpEdit();
            this.lookupState = new DevExpress.XtraEditors.LookUpEdit();
            this.xtraTabPage_Company = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl7 = new DevExpress.XtraEditors.GroupControl();
            this.chkCO_TaxExpRequire = new DevExpress.XtraEditors.CheckEdit();
            this.txtCO_PrintReceipt = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl45 = new DevExpress.XtraEditors.LabelControl();
            this.txtCO_Email = new DevExpress.XtraEditors.TextEdit();
            this.labelControl36 = new DevExpress.XtraEditors.LabelControl();
            this.txtCO_Extension = new DevExpress.XtraEditors.TextEdit();
            this.labelControl37 = new DevExpress.XtraEditors.LabelControl();
            this.txtCO_Fax = new DevExpress.XtraEditors.TextEdit();
            this.labelControl38 = new DevExpress.XtraEditors.LabelControl();
            this.txtCO_Tel = new DevExpress.XtraEditors.TextEdit();
            this.labelControl39 = new DevExpress.XtraEditors.LabelControl();
            this.txtCO_PostCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl40 = new DevExpress.XtraEditors.LabelControl();
            this.lookupCO_Country = new DevExpress.XtraEditors.LookUpEdit();
            this.lookupCO_State = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl41 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl42 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl43 = new DevExpress.XtraEditors.LabelControl();
            this.lookupCO_City = new DevExpress.XtraEditors.LookUpEdit();
            this.txtCO_Add3 = new DevExpress.XtraEditors.TextEdit();
            this.txtCO_Add2 = new DevExpress.XtraEditors.TextEdit();
            this.txtCO_Add1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl35 = new DevExpress.XtraEditors.LabelControl();
            this.txtCO_ROC = new DevExpress.XtraEditors.TextEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.chkListWritten = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.chkListSpoken = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.txtQualification = new DevExpress.XtraEditors.TextEdit();
            this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
            this.txtNameSchool = new DevExpress.XtraEditors.TextEdit();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.txtHighestEducation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.txtOccupation = new DevExpress.XtraEditors.TextEdit();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.txtBloodGroup = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.txtReligion = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.txtRace = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.txtTW_SolvoLiaID = new DevExpress.XtraEditors.TextEdit();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.txtDhamaName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.RemoveButton = new DevExpress.XtraEditors.SimpleButton();
            this.AddButton = new DevExpress.XtraEditors.SimpleButton();
            this.gridAssociateMember = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.chkListCourse = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.chkReqInform = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl33 = new DevExpress.XtraEditors.LabelControl();
            this.txtBookColorCode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtMemberID = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cmbCategory = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtCreatedDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.rdoMemberType = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtChineseName = new DevExpress.XtraEditors.TextEdit();
            this.txtStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl47 = new DevExpress.XtraEditors.LabelControl();
            this.lookUpBranch = new DevExpress.XtraEditors.LookUpEdit();
            this.lblDonorType = new DevExpress.XtraEditors.LabelControl();
            this.rdoDonorType = new DevExpress.XtraEditors.RadioGroup();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtJointMemID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpMemID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVolunteerGroupNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabCtrl)).BeginInit();
            this.xtraTabCtrl.SuspendLayout();
            this.xtraTabPage_Individual.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkTaxExpRequire.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrintReceipt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImagePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTeam.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
            this.groupControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkBookHolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaritalStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOffice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHomeTel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDOB.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDOB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoSex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtICNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupState.Properties)).BeginInit();
            this.xtraTabPage_Company.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).BeginInit();
            this.groupControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCO_TaxExpRequire.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCO_PrintReceipt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCO_Email.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCO_Extension.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCO_Fax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCO_Tel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCO_PostCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCO_Country.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCO_State.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCO_City.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCO_Add3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCO_Add2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCO_Add1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCO_ROC.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkListWritten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkListSpoken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQualification.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNameSchool.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHighestEducation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOccupation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBloodGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReligion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRace.Properties)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTW_SolvoLiaID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDhamaName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAssociateMember)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkListCourse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReqInform.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBookColorCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMemberID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoMemberType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChineseName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpBranch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoDonorType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtJointMemID
            // 
            this.txtJointMemID.EnterMoveNextControl = true;
            this.txtJointMemID.Location = new System.Drawing.Point(123, 99);
            this.txtJointMemID.Name = "txtJointMemID";
            this.txtJointMemID.Properties.MaxLength = 35;
            this.txtJointMemID.Size = new System.Drawing.Size(216, 20);
            this.txtJointMemID.TabIndex = 41;
            this.txtJointMemID.Visible = false;
            // 
            // lbljoinacc
            // 
            this.lbljoinacc.Location = new System.Drawing.Point(49, 102);
            this.lbljoinacc.Name = "lbljoinacc";
            this.lbljoinacc.Size = new System.Drawing.Size(68, 13);
            this.lbljoinacc.TabIndex = 40;
            this.lbljoinacc.Text = "Join Account :";
            this.lbljoinacc.Visible = false;
            // 
            // lookUpMemID
            // 
            this.lookUpMemID.Location = new System.Drawing.Point(123, 99);
            this.lookUpMemID.Name = "lookUpMemID";
            this.lookUpMemID.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.lookUpMemID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpMemID.Properties.DropDownRows = 10;
            this.lookUpMemID.Properties.NullText = "";
            this.lookUpMemID.Size = new System.Drawing.Size(237, 20);
            this.lookUpMemID.TabIndex = 39;
            this.lookUpMemID.Visible = false;
            this.lookUpMemID.EditValueChanged += new System.EventHandler(this.lookUpMemID_EditValueChanged);
            this.lookUpMemID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lookUpMemID_KeyDown);
            // 
            // txtVolunteerGroupNo
            // 
            this.txtVolunteerGroupNo.EnterMoveNextControl = true;
            this.txtVolunteerGroupNo.Location = new System.Drawing.Point(123, 60);
            this.txtVolunteerGroupNo.Name = "txtVolunteerGroupNo";
            this.txtVolunteerGroupNo.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtVolunteerGroupNo.Properties.Appearance.Options.UseBackColor = true;
            this.txtVolunteerGroupNo.Properties.MaxLength = 15;
            this.txtVolunteerGroupNo.Size = new System.Drawing.Size(123, 20);
            this.txtVolunteerGroupNo.TabIndex = 43;
            this.txtVolunteerGroupNo.Visible = false;
            // 
            // lblVGno
            // 
            this.lblVGno.Location = new System.Drawing.Point(16, 63);
            this.lblVGno.Name = "lblVGno";
            this.lblVGno.Size = new System.Drawing.Size(101, 13);
            this.lblVGno.TabIndex = 42;
            this.lblVGno.Text = "Volunteer Group No :";
            this.lblVGno.Visible = false;
            // 
            // groupControl2
            // 
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl2.Controls.Add(this.ExitButton);
            this.groupControl2.Controls.Add(this.DeleteButton);
            this.groupControl2.Controls.Add(this.SaveButton);
            this.groupControl2.Controls.Add(this.NewButton);
            this.groupControl2.Location = new System.Drawing.Point(779, 12);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(90, 195);
            this.groupControl2.TabIndex = 2;
            // 
            // ExitButton
            // 
            this.ExitButton.Image = global::SolvoRio.DonationSys.MasterModule.Properties.Resources.exit24x24x;
            this.ExitButton.Location = new System.Drawing.Point(9, 146);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(75, 40);
            this.ExitButton.TabIndex = 27;
            this.ExitButton.Text = "Exit";
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // DeleteButton
            // 
            this.DeleteButton.Image = global::SolvoRio.DonationSys.MasterModule.Properties.Resources.document_delete;
            this.DeleteButton.Location = new System.Drawing.Point(10, 101);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(75, 40);
            this.DeleteButton.TabIndex = 23;
            this.DeleteButton.Text = "Delete";
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // SaveButton
            // 
            this.SaveButton.Image = global::SolvoRio.DonationSys.MasterModule.Properties.Resources.disk_blue;
            this.SaveButton.Location = new System.Drawing.Point(10, 57);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(75, 40);
            this.SaveButton.TabIndex = 25;
            this.SaveButton.Text = "Save";
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // NewButton
            // 
            this.NewButton.Image = global::SolvoRio.DonationSys.MasterModule.Properties.Resources.document_new;
            this.NewButton.Location = new System.Drawing.Point(10, 14);
            this.NewButton.Name = "NewButton";
            this.NewButton.Size = new System.Drawing.Size(75, 40);
            this.NewButton.TabIndex = 26;
            this.NewButton.Text = "New";
            this.NewButton.Click += new System.EventHandler(this.NewButton_Click);
            // 
            // xtraTabCtrl
            // 
            this.xtraTabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabCtrl.Location = new System.Drawing.Point(12, 204);
            this.xtraTabCtrl.Name = "xtraTabCtrl";
            this.xtraTabCtrl.SelectedTabPage = this.xtraTabPage_Individual;
            this.xtraTabCtrl.Size = new System.Drawing.Size(857, 459);
            this.xtraTabCtrl.TabIndex = 1;
            this.xtraTabCtrl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Individual,
            this.xtraTabPage_Company,
            this.xtraTabPage2,
            this.xtraTabPage3});
            // 
            // xtraTabPage_Individual
            // 
            this.xtraTabPage_Individual.Controls.Add(this.chkTaxExpRequire);
            this.xtraTabPage_Individual.Controls.Add(this.txtPrintReceipt);
            this.xtraTabPage_Individual.Controls.Add(this.txtImagePath);
            this.xtraTabPage_Individual.Controls.Add(this.labelControl44);
            this.xtraTabPage_Individual.Controls.Add(this.BrowseButton);
            this.xtraTabPage_Individual.Controls.Add(this.pictureBox1);
            this.xtraTabPage_Individual.Controls.Add(this.labelControl48);
            this.xtraTabPage_Individual.Controls.Add(this.txtTeam);
            this.xtraTabPage_Individual.Controls.Add(this.labelControl46);
            this.xtraTabPage_Individual.Controls.Add(this.groupControl6);
            this.xtraTabPage_Individual.Controls.Add(this.labelControl34);
            this.xtraTabPage_Individual.Controls.Add(this.txtMaritalStatus);
            this.xtraTabPage_Individual.Controls.Add(this.txtEmail);
            this.xtraTabPage_Individual.Controls.Add(this.labelControl19);
            this.xtraTabPage_Individual.Controls.Add(this.txtMobile);
            this.xtraTabPage_Individual.Controls.Add(this.labelControl18);
            this.xtraTabPage_Individual.Controls.Add(this.txtOffice);
            this.xtraTabPage_Individual.Controls.Add(this.txtFax);
            this.xtraTabPage_Individual.Controls.Add(this.labelControl51);
            this.xtraTabPage_Individual.Controls.Add(this.labelControl17);
            this.xtraTabPage_Individual.Controls.Add(this.txtHomeTel);
            this.xtraTabPage_Individual.Controls.Add(this.labelControl16);
            this.xtraTabPage_Individual.Controls.Add(this.txtPostCode);
            this.xtraTabPage_Individual.Controls.Add(this.labelControl15);
            this.xtraTabPage_Individual.Controls.Add(this.labelControl14);
            this.xtraTabPage_Individual.Controls.Add(this.labelControl13);
            this.xtraTabPage_Individual.Controls.Add(this.labelControl12);
            this.xtraTabPage_Individual.Controls.Add(this.txtAddress3);
            this.xtraTabPage_Individual.Controls.Add(this.txtAddress2);
            this.xtraTabPage_Individual.Controls.Add(this.txtAddress1);
            this.xtraTabPage_Individual.Controls.Add(this.labelControl11);
            this.xtraTabPage_Individual.Controls.Add(this.txtDOB);
            this.xtraTabPage_Individual.Controls.Add(this.labelControl10);
            this.xtraTabPage_Individual.Controls.Add(this.rdoSex);
            this.xtraTabPage_Individual.Controls.Add(this.labelControl9);
            this.xtraTabPage_Individual.Controls.Add(this.txtICNo);
            this.xtraTabPage_Individual.Controls.Add(this.labelControl8);
            this.xtraTabPage_Individual.Controls.Add(this.lookupCity);
            this.xtraTabPage_Individual.Controls.Add(this.lookupCountry);
            this.xtraTabPage_Individual.Controls.Add(this.lookupState);
            this.xtraTabPage_Individual.Name = "xtraTabPage_Individual";
            this.xtraTabPage_Individual.Size = new System.Drawing.Size(851, 433);
            this.xtraTabPage_Individual.Text = "Member Profile";
            // 
            // chkTaxExpRequire
            // 
            this.chkTaxExpRequire.Location = new System.Drawing.Point(490, 370);
            this.chkTaxExpRequire.Name = "chkTaxExpRequire";
            this.chkTaxExpRequire.Properties.Caption = "Year End Tax Exemption Required";
            this.chkTaxExpRequire.Size = new System.Drawing.Size(178, 19);
            this.chkTaxExpRequire.TabIndex = 36;
            this.chkTaxExpRequire.Visible = false;
            // 
            // txtPrintReceipt
            // 
            this.txtPrintReceipt.EditValue = "None";
            this.txtPrintReceipt.Location = new System.Drawing.Point(566, 353);
            this.txtPrintReceipt.Name = "txtPrintReceipt";
            this.txtPrintReceipt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtPrintReceipt.Properties.Items.AddRange(new object[] {
            "None",
            "Montly",
            "Yearly"});
            this.txtPrintReceipt.Size = new System.Drawing.Size(76, 20);
            this.txtPrintReceipt.TabIndex = 35;
            this.txtPrintReceipt.Visible = false;
            // 
            // txtImagePath
            // 
            this.txtImagePath.EnterMoveNextControl = true;
            this.txtImagePath.Location = new System.Drawing.Point(99, 253);
            this.txtImagePath.Name = "txtImagePath";
            this.txtImagePath.Size = new System.Drawing.Size(263, 20);
            this.txtImagePath.TabIndex = 22;
            this.txtImagePath.Visible = false;
            // 
            // labelControl44
            // 
            this.labelControl44.Location = new System.Drawing.Point(492, 356);
            this.labelControl44.Name = "labelControl44";
            this.labelControl44.Size = new System.Drawing.Size(68, 13);
            this.labelControl44.TabIndex = 34;
            this.labelControl44.Text = "Print Receipt :";
            this.labelControl44.Visible = false;
            // 
            // BrowseButton
            // 
            this.BrowseButton.Location = new System.Drawing.Point(368, 250);
            this.BrowseButton.Name = "BrowseButton";
            this.BrowseButton.Size = new System.Drawing.Size(63, 23);
            this.BrowseButton.TabIndex = 23;
            this.BrowseButton.Text = "Browse";
            this.BrowseButton.Visible = false;
            this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(476, 212);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(108, 114);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 39;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // labelControl48
            // 
            this.labelControl48.Location = new System.Drawing.Point(31, 260);
            this.labelControl48.Name = "labelControl48";
            this.labelControl48.Size = new System.Drawing.Size(62, 13);
            this.labelControl48.TabIndex = 38;
            this.labelControl48.Text = "Add Picture :";
            this.labelControl48.Visible = false;
            // 
            // txtTeam
            // 
            this.txtTeam.EditValue = "Volunteer";
            this.txtTeam.Location = new System.Drawing.Point(97, 354);
            this.txtTeam.Name = "txtTeam";
            this.txtTeam.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtTeam.Properties.Items.AddRange(new object[] {
            "Volunteer",
            "Collegiate Youth",
            "Honorary Director",
            "Medical",
            "Teacher"});
            this.txtTeam.Size = new System.Drawing.Size(172, 20);
            this.txtTeam.TabIndex = 24;
            this.txtTeam.Visible = false;
            // 
            // labelControl46
            // 
            this.labelControl46.Location = new System.Drawing.Point(58, 357);
            this.labelControl46.Name = "labelControl46";
            this.labelControl46.Size = new System.Drawing.Size(33, 13);
            this.labelControl46.TabIndex = 37;
            this.labelControl46.Text = "Team :";
            this.labelControl46.Visible = false;
            // 
            // groupControl6
            // 
            this.groupControl6.Controls.Add(this.txtJointMemID);
            this.groupControl6.Controls.Add(this.lbljoinacc);
            this.groupControl6.Controls.Add(this.txtVolunteerGroupNo);
            this.groupControl6.Controls.Add(this.chkBookHolder);
            this.groupControl6.Controls.Add(this.lookUpMemID);
            this.groupControl6.Controls.Add(this.lblVGno);
            this.groupControl6.Location = new System.Drawing.Point(481, 46);
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.Size = new System.Drawing.Size(365, 142);
            this.groupControl6.TabIndex = 36;
            this.groupControl6.Text = "Donation Setting";
            // 
            // chkBookHolder
            // 
            this.chkBookHolder.Location = new System.Drawing.Point(14, 29);
            this.chkBookHolder.Name = "chkBookHolder";
            this.chkBookHolder.Properties.Caption = "Donation Book Holder";
            this.chkBookHolder.Size = new System.Drawing.Size(178, 19);
            this.chkBookHolder.TabIndex = 33;
            this.chkBookHolder.EditValueChanged += new System.EventHandler(this.chkBookHolder_EditValueChanged);
            // 
            // labelControl34
            // 
            this.labelControl34.Location = new System.Drawing.Point(20, 386);
            this.labelControl34.Name = "labelControl34";
            this.labelControl34.Size = new System.Drawing.Size(73, 13);
            this.labelControl34.TabIndex = 35;
            this.labelControl34.Text = "Marital Status :";
            this.labelControl34.Visible = false;
            // 
            // txtMaritalStatus
            // 
            this.txtMaritalStatus.EditValue = "Single";
            this.txtMaritalStatus.Location = new System.Drawing.Point(99, 383);
            this.txtMaritalStatus.Name = "txtMaritalStatus";
            this.txtMaritalStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtMaritalStatus.Properties.Items.AddRange(new object[] {
            "Single",
            "Married"});
            this.txtMaritalStatus.Size = new System.Drawing.Size(148, 20);
            this.txtMaritalStatus.TabIndex = 10;
            this.txtMaritalStatus.Visible = false;
            // 
            // txtEmail
            // 
            this.txtEmail.EnterMoveNextControl = true;
            this.txtEmail.Location = new System.Drawing.Point(99, 224);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Properties.MaxLength = 50;
            this.txtEmail.Size = new System.Drawing.Size(332, 20);
            this.txtEmail.TabIndex = 21;
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(62, 231);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(31, 13);
            this.labelControl19.TabIndex = 31;
            this.labelControl19.Text = "Email :";
            // 
            // txtMobile
            // 
            this.txtMobile.EnterMoveNextControl = true;
            this.txtMobile.Location = new System.Drawing.Point(99, 198);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtMobile.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtMobile.Properties.Mask.EditMask = "############";
            this.txtMobile.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.txtMobile.Properties.Mask.PlaceHolder = ' ';
            this.txtMobile.Size = new System.Drawing.Size(108, 20);
            this.txtMobile.TabIndex = 20;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(56, 201);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(37, 13);
            this.labelControl18.TabIndex = 29;
            this.labelControl18.Text = "Mobile :";
            // 
            // txtOffice
            // 
            this.txtOffice.EnterMoveNextControl = true;
            this.txtOffice.Location = new System.Drawing.Point(323, 198);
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
            // txtFax
            // 
            this.txtFax.EnterMoveNextControl = true;
            this.txtFax.Location = new System.Drawing.Point(323, 172);
            this.txtFax.Name = "txtFax";
            this.txtFax.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtFax.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtFax.Properties.Mask.EditMask = "############";
            this.txtFax.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.txtFax.Properties.Mask.PlaceHolder = ' ';
            this.txtFax.Size = new System.Drawing.Size(108, 20);
            this.txtFax.TabIndex = 19;
            // 
            // labelControl51
            // 
            this.labelControl51.Location = new System.Drawing.Point(283, 201);
            this.labelControl51.Name = "labelControl51";
            this.labelControl51.Size = new System.Drawing.Size(36, 13);
            this.labelControl51.TabIndex = 27;
            this.labelControl51.Text = "Office :";
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(292, 175);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(25, 13);
            this.labelControl17.TabIndex = 27;
            this.labelControl17.Text = "Fax :";
            // 
            // txtHomeTel
            // 
            this.txtHomeTel.EnterMoveNextControl = true;
            this.txtHomeTel.Location = new System.Drawing.Point(99, 172);
            this.txtHomeTel.Name = "txtHomeTel";
            this.txtHomeTel.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtHomeTel.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtHomeTel.Properties.Mask.EditMask = "############";
            this.txtHomeTel.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.txtHomeTel.Properties.Mask.PlaceHolder = ' ';
            this.txtHomeTel.Size = new System.Drawing.Size(108, 20);
            this.txtHomeTel.TabIndex = 18;
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(42, 175);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(51, 13);
            this.labelControl16.TabIndex = 25;
            this.labelControl16.Text = "Home Tel :";
            // 
            // txtPostCode
            // 
            this.txtPostCode.EnterMoveNextControl = true;
            this.txtPostCode.Location = new System.Drawing.Point(99, 121);
            this.txtPostCode.Name = "txtPostCode";
            this.txtPostCode.Properties.Mask.EditMask = "\\d{1,7}";
            this.txtPostCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPostCode.Properties.MaxLength = 7;
            this.txtPostCode.Size = new System.Drawing.Size(76, 20);
            this.txtPostCode.TabIndex = 14;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(37, 124);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(56, 13);
            this.labelControl15.TabIndex = 23;
            this.labelControl15.Text = "Post Code :";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(60, 149);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(33, 13);
            this.labelControl14.TabIndex = 20;
            this.labelControl14.Text = "State :";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(255, 124);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(62, 13);
            this.labelControl13.TabIndex = 19;
            this.labelControl13.Text = "City / Town :";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(271, 149);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(46, 13);
            this.labelControl12.TabIndex = 18;
            this.labelControl12.Text = "Country :";
            // 
            // txtAddress3
            // 
            this.txtAddress3.EnterMoveNextControl = true;
            this.txtAddress3.Location = new System.Drawing.Point(99, 95);
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.Properties.MaxLength = 35;
            this.txtAddress3.Size = new System.Drawing.Size(332, 20);
            this.txtAddress3.TabIndex = 13;
            // 
            // txtAddress2
            // 
            this.txtAddress2.EnterMoveNextControl = true;
            this.txtAddress2.Location = new System.Drawing.Point(99, 71);
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Properties.MaxLength = 35;
            this.txtAddress2.Size = new System.Drawing.Size(332, 20);
            this.txtAddress2.TabIndex = 12;
            // 
            // txtAddress1
            // 
            this.txtAddress1.EnterMoveNextControl = true;
            this.txtAddress1.Location = new System.Drawing.Point(99, 47);
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Properties.MaxLength = 35;
            this.txtAddress1.Size = new System.Drawing.Size(332, 20);
            this.txtAddress1.TabIndex = 11;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(47, 50);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(46, 13);
            this.labelControl11.TabIndex = 13;
            this.labelControl11.Text = "Address :";
            // 
            // txtDOB
            // 
            this.txtDOB.EditValue = null;
            this.txtDOB.EnterMoveNextControl = true;
            this.txtDOB.Location = new System.Drawing.Point(99, 286);
            this.txtDOB.Name = "txtDOB";
            this.txtDOB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDOB.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.txtDOB.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtDOB.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.txtDOB.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtDOB.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.txtDOB.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtDOB.Size = new System.Drawing.Size(91, 20);
            this.txtDOB.TabIndex = 9;
            this.txtDOB.Visible = false;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(25, 289);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(68, 13);
            this.labelControl10.TabIndex = 11;
            this.labelControl10.Text = "Date of Birth :";
            this.labelControl10.Visible = false;
            // 
            // rdoSex
            // 
            this.rdoSex.Location = new System.Drawing.Point(97, 313);
            this.rdoSex.Name = "rdoSex";
            this.rdoSex.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Male"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Female")});
            this.rdoSex.Size = new System.Drawing.Size(128, 30);
            this.rdoSex.TabIndex = 21;
            this.rdoSex.Visible = false;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(66, 316);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(25, 13);
            this.labelControl9.TabIndex = 3;
            this.labelControl9.Text = "Sex :";
            this.labelControl9.Visible = false;
            // 
            // txtICNo
            // 
            this.txtICNo.EnterMoveNextControl = true;
            this.txtICNo.Location = new System.Drawing.Point(99, 17);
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
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(59, 20);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(34, 13);
            this.labelControl8.TabIndex = 0;
            this.labelControl8.Text = "IC No :";
            // 
            // lookupCity
            // 
            this.lookupCity.EnterMoveNextControl = true;
            this.lookupCity.Location = new System.Drawing.Point(323, 121);
            this.lookupCity.Name = "lookupCity";
            this.lookupCity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupCity.Properties.NullText = "";
            this.lookupCity.Size = new System.Drawing.Size(108, 20);
            this.lookupCity.TabIndex = 16;
            // 
            // lookupCountry
            // 
            this.lookupCountry.EnterMoveNextControl = true;
            this.lookupCountry.Location = new System.Drawing.Point(323, 146);
            this.lookupCountry.Name = "lookupCountry";
            this.lookupCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupCountry.Properties.NullText = "";
            this.lookupCountry.Size = new System.Drawing.Size(108, 20);
            this.lookupCountry.TabIndex = 17;
            this.lookupCountry.EditValueChanged += new System.EventHandler(this.lookupCountry_EditValueChanged);
            // 
            // lookupState
            // 
            this.lookupState.EnterMoveNextControl = true;
            this.lookupState.Location = new System.Drawing.Point(99, 146);
            this.lookupState.Name = "lookupState";
            this.lookupState.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupState.Properties.NullText = "";
            this.lookupState.Size = new System.Drawing.Size(108, 20);
            this.lookupState.TabIndex = 15;
            this.lookupState.EditValueChanged += new System.EventHandler(this.lookupState_EditValueChanged);
            // 
            // xtraTabPage_Company
            // 
            this.xtraTabPage_Company.Controls.Add(this.groupControl7);
            this.xtraTabPage_Company.Controls.Add(this.txtCO_Email);
            this.xtraTabPage_Company.Controls.Add(this.labelControl36);
            this.xtraTabPage_Company.Controls.Add(this.txtCO_Extension);
            this.xtraTabPage_Company.Controls.Add(this.labelControl37);
            this.xtraTabPage_Company.Controls.Add(this.txtCO_Fax);
            this.xtraTabPage_Company.Controls.Add(this.labelControl38);
            this.xtraTabPage_Company.Controls.Add(this.txtCO_Tel);
            this.xtraTabPage_Company.Controls.Add(this.labelControl39);
            this.xtraTabPage_Company.Controls.Add(this.txtCO_PostCode);
            this.xtraTabPage_Company.Controls.Add(this.labelControl40);
            this.xtraTabPage_Company.Controls.Add(this.lookupCO_Country);
            this.xtraTabPage_Company.Controls.Add(this.lookupCO_State);
            this.xtraTabPage_Company.Controls.Add(this.labelControl41);
            this.xtraTabPage_Company.Controls.Add(this.labelControl42);
            this.xtraTabPage_Company.Controls.Add(this.labelControl43);
            this.xtraTabPage_Company.Controls.Add(this.lookupCO_City);
            this.xtraTabPage_Company.Controls.Add(this.txtCO_Add3);
            this.xtraTabPage_Company.Controls.Add(this.txtCO_Add2);
            this.xtraTabPage_Company.Controls.Add(this.txtCO_Add1);
            this.xtraTabPage_Company.Controls.Add(this.labelControl35);
            this.xtraTabPage_Company.Controls.Add(this.txtCO_ROC);
            this.xtraTabPage_Company.Controls.Add(this.labelControl22);
            this.xtraTabPage_Company.Name = "xtraTabPage_Company";
            this.xtraTabPage_Company.Size = new System.Drawing.Size(755, 433);
            this.xtraTabPage_Company.Text = "Company Profile";
            // 
            // groupControl7
            // 
            this.groupControl7.Controls.Add(this.chkCO_TaxExpRequire);
            this.groupControl7.Controls.Add(this.txtCO_PrintReceipt);
            this.groupControl7.Controls.Add(this.labelControl45);
            this.groupControl7.Location = new System.Drawing.Point(522, 12);
            this.groupControl7.Name = "groupControl7";
            this.groupControl7.Size = new System.Drawing.Size(200, 106);
            this.groupControl7.TabIndex = 49;
            this.groupControl7.Text = "Donation Setting";
            this.groupControl7.Visible = false;
            // 
            // chkCO_TaxExpRequire
            // 
            this.chkCO_TaxExpRequire.Location = new System.Drawing.Point(14, 63);
            this.chkCO_TaxExpRequire.Name = "chkCO_TaxExpRequire";
            this.chkCO_TaxExpRequire.Properties.Caption = "Year End Tax Exemption Required";
            this.chkCO_TaxExpRequire.Size = new System.Drawing.Size(178, 19);
            this.chkCO_TaxExpRequire.TabIndex = 37;
            // 
            // txtCO_PrintReceipt
            // 
            this.txtCO_PrintReceipt.EditValue = "None";
            this.txtCO_PrintReceipt.Location = new System.Drawing.Point(90, 34);
            this.txtCO_PrintReceipt.Name = "txtCO_PrintReceipt";
            this.txtCO_PrintReceipt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtCO_PrintReceipt.Properties.Items.AddRange(new object[] {
            "None",
            "Montly",
            "Yearly"});
            this.txtCO_PrintReceipt.Size = new System.Drawing.Size(76, 20);
            this.txtCO_PrintReceipt.TabIndex = 35;
            // 
            // labelControl45
            // 
            this.labelControl45.Location = new System.Drawing.Point(16, 37);
            this.labelControl45.Name = "labelControl45";
            this.labelControl45.Size = new System.Drawing.Size(68, 13);
            this.labelControl45.TabIndex = 34;
            this.labelControl45.Text = "Print Receipt :";
            // 
            // txtCO_Email
            // 
            this.txtCO_Email.Location = new System.Drawing.Point(139, 227);
            this.txtCO_Email.Name = "txtCO_Email";
            this.txtCO_Email.Size = new System.Drawing.Size(332, 20);
            this.txtCO_Email.TabIndex = 33;
            // 
            // labelControl36
            // 
            this.labelControl36.Location = new System.Drawing.Point(102, 234);
            this.labelControl36.Name = "labelControl36";
            this.labelControl36.Size = new System.Drawing.Size(31, 13);
            this.labelControl36.TabIndex = 47;
            this.labelControl36.Text = "Email :";
            // 
            // txtCO_Extension
            // 
            this.txtCO_Extension.Location = new System.Drawing.Point(139, 201);
            this.txtCO_Extension.Name = "txtCO_Extension";
            this.txtCO_Extension.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCO_Extension.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCO_Extension.Properties.Mask.EditMask = "############";
            this.txtCO_Extension.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.txtCO_Extension.Properties.Mask.PlaceHolder = ' ';
            this.txtCO_Extension.Size = new System.Drawing.Size(108, 20);
            this.txtCO_Extension.TabIndex = 32;
            // 
            // labelControl37
            // 
            this.labelControl37.Location = new System.Drawing.Point(79, 204);
            this.labelControl37.Name = "labelControl37";
            this.labelControl37.Size = new System.Drawing.Size(54, 13);
            this.labelControl37.TabIndex = 45;
            this.labelControl37.Text = "Extension :";
            // 
            // txtCO_Fax
            // 
            this.txtCO_Fax.Location = new System.Drawing.Point(363, 175);
            this.txtCO_Fax.Name = "txtCO_Fax";
            this.txtCO_Fax.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCO_Fax.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCO_Fax.Properties.Mask.EditMask = "############";
            this.txtCO_Fax.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.txtCO_Fax.Properties.Mask.PlaceHolder = ' ';
            this.txtCO_Fax.Size = new System.Drawing.Size(108, 20);
            this.txtCO_Fax.TabIndex = 31;
            // 
            // labelControl38
            // 
            this.labelControl38.Location = new System.Drawing.Point(332, 178);
            this.labelControl38.Name = "labelControl38";
            this.labelControl38.Size = new System.Drawing.Size(25, 13);
            this.labelControl38.TabIndex = 43;
            this.labelControl38.Text = "Fax :";
            // 
            // txtCO_Tel
            // 
            this.txtCO_Tel.Location = new System.Drawing.Point(139, 175);
            this.txtCO_Tel.Name = "txtCO_Tel";
            this.txtCO_Tel.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCO_Tel.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCO_Tel.Properties.Mask.EditMask = "############";
            this.txtCO_Tel.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.txtCO_Tel.Properties.Mask.PlaceHolder = ' ';
            this.txtCO_Tel.Size = new System.Drawing.Size(108, 20);
            this.txtCO_Tel.TabIndex = 30;
            // 
            // labelControl39
            // 
            this.labelControl39.Location = new System.Drawing.Point(48, 178);
            this.labelControl39.Name = "labelControl39";
            this.labelControl39.Size = new System.Drawing.Size(85, 13);
            this.labelControl39.TabIndex = 41;
            this.labelControl39.Text = "Office Phone No :";
            // 
            // txtCO_PostCode
            // 
            this.txtCO_PostCode.Location = new System.Drawing.Point(139, 124);
            this.txtCO_PostCode.Name = "txtCO_PostCode";
            this.txtCO_PostCode.Size = new System.Drawing.Size(76, 20);
            this.txtCO_PostCode.TabIndex = 26;
            // 
            // labelControl40
            // 
            this.labelControl40.Location = new System.Drawing.Point(77, 127);
            this.labelControl40.Name = "labelControl40";
            this.labelControl40.Size = new System.Drawing.Size(56, 13);
            this.labelControl40.TabIndex = 39;
            this.labelControl40.Text = "Post Code :";
            // 
            // lookupCO_Country
            // 
            this.lookupCO_Country.Location = new System.Drawing.Point(363, 149);
            this.lookupCO_Country.Name = "lookupCO_Country";
            this.lookupCO_Country.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupCO_Country.Properties.NullText = "";
            this.lookupCO_Country.Size = new System.Drawing.Size(108, 20);
            this.lookupCO_Country.TabIndex = 29;
            // 
            // lookupCO_State
            // 
            this.lookupCO_State.Location = new System.Drawing.Point(139, 149);
            this.lookupCO_State.Name = "lookupCO_State";
            this.lookupCO_State.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupCO_State.Properties.NullText = "";
            this.lookupCO_State.Size = new System.Drawing.Size(108, 20);
            this.lookupCO_State.TabIndex = 28;
            this.lookupCO_State.EditValueChanged += new System.EventHandler(this.lookupCO_State_EditValueChanged);
            // 
            // labelControl41
            // 
            this.labelControl41.Location = new System.Drawing.Point(100, 152);
            this.labelControl41.Name = "labelControl41";
            this.labelControl41.Size = new System.Drawing.Size(33, 13);
            this.labelControl41.TabIndex = 36;
            this.labelControl41.Text = "State :";
            // 
            // labelControl42
            // 
            this.labelControl42.Location = new System.Drawing.Point(295, 127);
            this.labelControl42.Name = "labelControl42";
            this.labelControl42.Size = new System.Drawing.Size(62, 13);
            this.labelControl42.TabIndex = 35;
            this.labelControl42.Text = "City / Town :";
            // 
            // labelControl43
            // 
            this.labelControl43.Location = new System.Drawing.Point(311, 152);
            this.labelControl43.Name = "labelControl43";
            this.labelControl43.Size = new System.Drawing.Size(46, 13);
            this.labelControl43.TabIndex = 34;
            this.labelControl43.Text = "Country :";
            // 
            // lookupCO_City
            // 
            this.lookupCO_City.Location = new System.Drawing.Point(363, 124);
            this.lookupCO_City.Name = "lookupCO_City";
            this.lookupCO_City.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupCO_City.Properties.NullText = "";
            this.lookupCO_City.Size = new System.Drawing.Size(108, 20);
            this.lookupCO_City.TabIndex = 27;
            // 
            // txtCO_Add3
            // 
            this.txtCO_Add3.Location = new System.Drawing.Point(139, 98);
            this.txtCO_Add3.Name = "txtCO_Add3";
            this.txtCO_Add3.Size = new System.Drawing.Size(332, 20);
            this.txtCO_Add3.TabIndex = 25;
            // 
            // txtCO_Add2
            // 
            this.txtCO_Add2.Location = new System.Drawing.Point(139, 74);
            this.txtCO_Add2.Name = "txtCO_Add2";
            this.txtCO_Add2.Size = new System.Drawing.Size(332, 20);
            this.txtCO_Add2.TabIndex = 24;
            // 
            // txtCO_Add1
            // 
            this.txtCO_Add1.Location = new System.Drawing.Point(139, 50);
            this.txtCO_Add1.Name = "txtCO_Add1";
            this.txtCO_Add1.Size = new System.Drawing.Size(332, 20);
            this.txtCO_Add1.TabIndex = 23;
            // 
            // labelControl35
            // 
            this.labelControl35.Location = new System.Drawing.Point(39, 53);
            this.labelControl35.Name = "labelControl35";
            this.labelControl35.Size = new System.Drawing.Size(94, 13);
            this.labelControl35.TabIndex = 17;
            this.labelControl35.Text = "Company Address :";
            // 
            // txtCO_ROC
            // 
            this.txtCO_ROC.Location = new System.Drawing.Point(139, 24);
            this.txtCO_ROC.Name = "txtCO_ROC";
            this.txtCO_ROC.Size = new System.Drawing.Size(172, 20);
            this.txtCO_ROC.TabIndex = 22;
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(22, 27);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(111, 13);
            this.labelControl22.TabIndex = 3;
            this.labelControl22.Text = "Company Register No :";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.groupControl4);
            this.xtraTabPage2.Controls.Add(this.groupControl3);
            this.xtraTabPage2.Controls.Add(this.txtOccupation);
            this.xtraTabPage2.Controls.Add(this.labelControl24);
            this.xtraTabPage2.Controls.Add(this.txtBloodGroup);
            this.xtraTabPage2.Controls.Add(this.labelControl23);
            this.xtraTabPage2.Controls.Add(this.txtReligion);
            this.xtraTabPage2.Controls.Add(this.labelControl21);
            this.xtraTabPage2.Controls.Add(this.txtRace);
            this.xtraTabPage2.Controls.Add(this.labelControl20);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(755, 433);
            this.xtraTabPage2.Text = "Volunteer Detail";
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.labelControl27);
            this.groupControl4.Controls.Add(this.chkListWritten);
            this.groupControl4.Controls.Add(this.chkListSpoken);
            this.groupControl4.Controls.Add(this.labelControl28);
            this.groupControl4.Location = new System.Drawing.Point(35, 70);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(686, 128);
            this.groupControl4.TabIndex = 26;
            this.groupControl4.Text = "Extra Info";
            // 
            // labelControl27
            // 
            this.labelControl27.Location = new System.Drawing.Point(51, 25);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new System.Drawing.Size(92, 13);
            this.labelControl27.TabIndex = 19;
            this.labelControl27.Text = "Written Laguages :";
            // 
            // chkListWritten
            // 
            this.chkListWritten.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Mandarin"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "English"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Bahasa Melayu"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Tamil"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Others")});
            this.chkListWritten.Location = new System.Drawing.Point(149, 25);
            this.chkListWritten.Name = "chkListWritten";
            this.chkListWritten.Size = new System.Drawing.Size(148, 94);
            this.chkListWritten.TabIndex = 20;
            // 
            // chkListSpoken
            // 
            this.chkListSpoken.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Mandarin"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "English"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Bahasa Melayu"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Tamil"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Others")});
            this.chkListSpoken.Location = new System.Drawing.Point(396, 25);
            this.chkListSpoken.Name = "chkListSpoken";
            this.chkListSpoken.Size = new System.Drawing.Size(148, 94);
            this.chkListSpoken.TabIndex = 22;
            // 
            // labelControl28
            // 
            this.labelControl28.Location = new System.Drawing.Point(304, 25);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Size = new System.Drawing.Size(91, 13);
            this.labelControl28.TabIndex = 21;
            this.labelControl28.Text = "Spoken Laguages :";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.txtQualification);
            this.groupControl3.Controls.Add(this.labelControl31);
            this.groupControl3.Controls.Add(this.txtNameSchool);
            this.groupControl3.Controls.Add(this.labelControl30);
            this.groupControl3.Controls.Add(this.txtHighestEducation);
            this.groupControl3.Controls.Add(this.labelControl29);
            this.groupControl3.Location = new System.Drawing.Point(35, 204);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(686, 124);
            this.groupControl3.TabIndex = 25;
            this.groupControl3.Text = "Education Info";
            // 
            // txtQualification
            // 
            this.txtQualification.Location = new System.Drawing.Point(204, 87);
            this.txtQualification.Name = "txtQualification";
            this.txtQualification.Size = new System.Drawing.Size(288, 20);
            this.txtQualification.TabIndex = 28;
            // 
            // labelControl31
            // 
            this.labelControl31.Location = new System.Drawing.Point(132, 90);
            this.labelControl31.Name = "labelControl31";
            this.labelControl31.Size = new System.Drawing.Size(66, 13);
            this.labelControl31.TabIndex = 27;
            this.labelControl31.Text = "Qualification :";
            // 
            // txtNameSchool
            // 
            this.txtNameSchool.Location = new System.Drawing.Point(204, 61);
            this.txtNameSchool.Name = "txtNameSchool";
            this.txtNameSchool.Size = new System.Drawing.Size(288, 20);
            this.txtNameSchool.TabIndex = 26;
            // 
            // labelControl30
            // 
            this.labelControl30.Location = new System.Drawing.Point(117, 64);
            this.labelControl30.Name = "labelControl30";
            this.labelControl30.Size = new System.Drawing.Size(81, 13);
            this.labelControl30.TabIndex = 25;
            this.labelControl30.Text = "Name of School :";
            // 
            // txtHighestEducation
            // 
            this.txtHighestEducation.Location = new System.Drawing.Point(204, 31);
            this.txtHighestEducation.Name = "txtHighestEducation";
            this.txtHighestEducation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtHighestEducation.Size = new System.Drawing.Size(246, 20);
            this.txtHighestEducation.TabIndex = 24;
            // 
            // labelControl29
            // 
            this.labelControl29.Location = new System.Drawing.Point(105, 34);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new System.Drawing.Size(93, 13);
            this.labelControl29.TabIndex = 23;
            this.labelControl29.Text = "Highest Education :";
            // 
            // txtOccupation
            // 
            this.txtOccupation.Location = new System.Drawing.Point(96, 44);
            this.txtOccupation.Name = "txtOccupation";
            this.txtOccupation.Size = new System.Drawing.Size(288, 20);
            this.txtOccupation.TabIndex = 14;
            // 
            // labelControl24
            // 
            this.labelControl24.Location = new System.Drawing.Point(29, 47);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(61, 13);
            this.labelControl24.TabIndex = 12;
            this.labelControl24.Text = "Occupation :";
            // 
            // txtBloodGroup
            // 
            this.txtBloodGroup.Location = new System.Drawing.Point(585, 18);
            this.txtBloodGroup.Name = "txtBloodGroup";
            this.txtBloodGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtBloodGroup.Size = new System.Drawing.Size(65, 20);
            this.txtBloodGroup.TabIndex = 11;
            // 
            // labelControl23
            // 
            this.labelControl23.Location = new System.Drawing.Point(514, 21);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(65, 13);
            this.labelControl23.TabIndex = 10;
            this.labelControl23.Text = "Blood Group :";
            // 
            // txtReligion
            // 
            this.txtReligion.Location = new System.Drawing.Point(325, 18);
            this.txtReligion.Name = "txtReligion";
            this.txtReligion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtReligion.Size = new System.Drawing.Size(148, 20);
            this.txtReligion.TabIndex = 6;
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(275, 21);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(44, 13);
            this.labelControl21.TabIndex = 5;
            this.labelControl21.Text = "Religion :";
            // 
            // txtRace
            // 
            this.txtRace.Location = new System.Drawing.Point(96, 18);
            this.txtRace.Name = "txtRace";
            this.txtRace.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtRace.Size = new System.Drawing.Size(148, 20);
            this.txtRace.TabIndex = 4;
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(59, 21);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(31, 13);
            this.labelControl20.TabIndex = 1;
            this.labelControl20.Text = "Race :";
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.txtTW_SolvoLiaID);
            this.xtraTabPage3.Controls.Add(this.labelControl26);
            this.xtraTabPage3.Controls.Add(this.txtDhamaName);
            this.xtraTabPage3.Controls.Add(this.labelControl25);
            this.xtraTabPage3.Controls.Add(this.groupControl5);
            this.xtraTabPage3.Controls.Add(this.chkListCourse);
            this.xtraTabPage3.Controls.Add(this.chkReqInform);
            this.xtraTabPage3.Controls.Add(this.labelControl33);
            this.xtraTabPage3.Controls.Add(this.txtBookColorCode);
            this.xtraTabPage3.Controls.Add(this.labelControl32);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(755, 433);
            this.xtraTabPage3.Text = "Others Info";
            // 
            // txtTW_SolvoLiaID
            // 
            this.txtTW_SolvoLiaID.Location = new System.Drawing.Point(163, 63);
            this.txtTW_SolvoLiaID.Name = "txtTW_SolvoLiaID";
            this.txtTW_SolvoLiaID.Size = new System.Drawing.Size(172, 20);
            this.txtTW_SolvoLiaID.TabIndex = 12;
            // 
            // labelControl26
            // 
            this.labelControl26.Location = new System.Drawing.Point(46, 66);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(110, 13);
            this.labelControl26.TabIndex = 11;
            this.labelControl26.Text = "Taiwan SolvoLia ID No :";
            // 
            // txtDhamaName
            // 
            this.txtDhamaName.Location = new System.Drawing.Point(163, 37);
            this.txtDhamaName.Name = "txtDhamaName";
            this.txtDhamaName.Size = new System.Drawing.Size(172, 20);
            this.txtDhamaName.TabIndex = 10;
            // 
            // labelControl25
            // 
            this.labelControl25.Location = new System.Drawing.Point(87, 40);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(70, 13);
            this.labelControl25.TabIndex = 9;
            this.labelControl25.Text = "Dhama Name :";
            // 
            // groupControl5
            // 
            this.groupControl5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl5.Controls.Add(this.RemoveButton);
            this.groupControl5.Controls.Add(this.AddButton);
            this.groupControl5.Controls.Add(this.gridAssociateMember);
            this.groupControl5.Location = new System.Drawing.Point(19, 105);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(723, 292);
            this.groupControl5.TabIndex = 8;
            this.groupControl5.Text = "Associate Donor Member";
            // 
            // RemoveButton
            // 
            this.RemoveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RemoveButton.Location = new System.Drawing.Point(654, 62);
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.Size = new System.Drawing.Size(63, 29);
            this.RemoveButton.TabIndex = 10;
            this.RemoveButton.Text = "Remove";
            // 
            // AddButton
            // 
            this.AddButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AddButton.Location = new System.Drawing.Point(655, 27);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(63, 29);
            this.AddButton.TabIndex = 9;
            this.AddButton.Text = "Add";
            // 
            // gridAssociateMember
            // 
            this.gridAssociateMember.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridAssociateMember.Location = new System.Drawing.Point(5, 27);
            this.gridAssociateMember.MainView = this.gridView1;
            this.gridAssociateMember.Name = "gridAssociateMember";
            this.gridAssociateMember.Size = new System.Drawing.Size(643, 260);
            this.gridAssociateMember.TabIndex = 0;
            this.gridAssociateMember.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridAssociateMember;
            this.gridView1.Name = "gridView1";
            // 
            // chkListCourse
            // 
            this.chkListCourse.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Sign Language"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, "Others")});
            this.chkListCourse.Location = new System.Drawing.Point(613, 12);
            this.chkListCourse.Name = "chkListCourse";
            this.chkListCourse.Size = new System.Drawing.Size(120, 87);
            this.chkListCourse.TabIndex = 7;
            // 
            // chkReqInform
            // 
            this.chkReqInform.Location = new System.Drawing.Point(293, 9);
            this.chkReqInform.Name = "chkReqInform";
            this.chkReqInform.Properties.Caption = "Required Inform Collect Book";
            this.chkReqInform.Size = new System.Drawing.Size(187, 19);
            this.chkReqInform.TabIndex = 6;
            // 
            // labelControl33
            // 
            this.labelControl33.Location = new System.Drawing.Point(513, 12);
            this.labelControl33.Name = "labelControl33";
            this.labelControl33.Size = new System.Drawing.Size(94, 13);
            this.labelControl33.TabIndex = 5;
            this.labelControl33.Text = "Courses Attended :";
            // 
            // txtBookColorCode
            // 
            this.txtBookColorCode.Location = new System.Drawing.Point(163, 9);
            this.txtBookColorCode.Name = "txtBookColorCode";
            this.txtBookColorCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtBookColorCode.Size = new System.Drawing.Size(124, 20);
            this.txtBookColorCode.TabIndex = 4;
            // 
            // labelControl32
            // 
            this.labelControl32.Location = new System.Drawing.Point(25, 12);
            this.labelControl32.Name = "labelControl32";
            this.labelControl32.Size = new System.Drawing.Size(132, 13);
            this.labelControl32.TabIndex = 3;
            this.labelControl32.Text = "Donation Book Color Code :";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(35, 41);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(59, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Member ID :";
            // 
            // txtMemberID
            // 
            this.txtMemberID.Enabled = false;
            this.txtMemberID.Location = new System.Drawing.Point(102, 38);
            this.txtMemberID.Name = "txtMemberID";
            this.txtMemberID.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtMemberID.Properties.Appearance.Options.UseBackColor = true;
            this.txtMemberID.Properties.MaxLength = 10;
            this.txtMemberID.Properties.ReadOnly = true;
            this.txtMemberID.Size = new System.Drawing.Size(115, 20);
            this.txtMemberID.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(42, 119);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(52, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Category :";
            // 
            // cmbCategory
            // 
            this.cmbCategory.EditValue = "Donor";
            this.cmbCategory.EnterMoveNextControl = true;
            this.cmbCategory.Location = new System.Drawing.Point(102, 116);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.cmbCategory.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.cmbCategory.Properties.Appearance.Options.UseBackColor = true;
            this.cmbCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCategory.Properties.Items.AddRange(new object[] {
            "Donor",
            "Commissioner",
            "Commissioner (Wei Yuan)",
            "Commissioner (Ci Cheng)",
            "Trainee Commissioner",
            "Trainee Commissioner (Teacher)",
            "Probationary Commissioner(Wei Yuan)"});
            this.cmbCategory.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbCategory.Size = new System.Drawing.Size(163, 20);
            this.cmbCategory.TabIndex = 4;
            this.cmbCategory.SelectedIndexChanged += new System.EventHandler(this.cmbCategory_SelectedIndexChanged);
            this.cmbCategory.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.cmbCategory_EditValueChanging);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(497, 41);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(72, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Created Date :";
            // 
            // txtCreatedDate
            // 
            this.txtCreatedDate.EditValue = null;
            this.txtCreatedDate.Enabled = false;
            this.txtCreatedDate.EnterMoveNextControl = true;
            this.txtCreatedDate.Location = new System.Drawing.Point(575, 38);
            this.txtCreatedDate.Name = "txtCreatedDate";
            this.txtCreatedDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtCreatedDate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.txtCreatedDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtCreatedDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtCreatedDate.Size = new System.Drawing.Size(115, 20);
            this.txtCreatedDate.TabIndex = 5;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(531, 64);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(38, 13);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "Status :";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(497, 119);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(72, 13);
            this.labelControl5.TabIndex = 8;
            this.labelControl5.Text = "Member Type :";
            // 
            // rdoMemberType
            // 
            this.rdoMemberType.Location = new System.Drawing.Point(575, 116);
            this.rdoMemberType.Name = "rdoMemberType";
            this.rdoMemberType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Individual"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Company")});
            this.rdoMemberType.Size = new System.Drawing.Size(163, 30);
            this.rdoMemberType.TabIndex = 9;
            this.rdoMemberType.SelectedIndexChanged += new System.EventHandler(this.rdoMemberType_SelectedIndexChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(62, 64);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(34, 13);
            this.labelControl6.TabIndex = 10;
            this.labelControl6.Text = "Name :";
            // 
            // txtName
            // 
            this.txtName.EnterMoveNextControl = true;
            this.txtName.Location = new System.Drawing.Point(102, 64);
            this.txtName.Name = "txtName";
            this.txtName.Properties.MaxLength = 35;
            this.txtName.Size = new System.Drawing.Size(332, 20);
            this.txtName.TabIndex = 2;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(20, 93);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(75, 13);
            this.labelControl7.TabIndex = 12;
            this.labelControl7.Text = "Chinese Name :";
            // 
            // txtChineseName
            // 
            this.txtChineseName.EnterMoveNextControl = true;
            this.txtChineseName.Location = new System.Drawing.Point(102, 90);
            this.txtChineseName.Name = "txtChineseName";
            this.txtChineseName.Properties.MaxLength = 35;
            this.txtChineseName.Size = new System.Drawing.Size(200, 20);
            this.txtChineseName.TabIndex = 3;
            // 
            // txtStatus
            // 
            this.txtStatus.EditValue = "Active";
            this.txtStatus.EnterMoveNextControl = true;
            this.txtStatus.Location = new System.Drawing.Point(575, 64);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtStatus.Properties.Items.AddRange(new object[] {
            "Active",
            "Non-Active"});
            this.txtStatus.Size = new System.Drawing.Size(115, 20);
            this.txtStatus.TabIndex = 6;
            // 
            // labelControl47
            // 
            this.labelControl47.Location = new System.Drawing.Point(529, 93);
            this.labelControl47.Name = "labelControl47";
            this.labelControl47.Size = new System.Drawing.Size(40, 13);
            this.labelControl47.TabIndex = 38;
            this.labelControl47.Text = "Branch :";
            // 
            // lookUpBranch
            // 
            this.lookUpBranch.EnterMoveNextControl = true;
            this.lookUpBranch.Location = new System.Drawing.Point(575, 90);
            this.lookUpBranch.Name = "lookUpBranch";
            this.lookUpBranch.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.lookUpBranch.Properties.Appearance.Options.UseBackColor = true;
            this.lookUpBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpBranch.Properties.NullText = "";
            this.lookUpBranch.Size = new System.Drawing.Size(163, 20);
            this.lookUpBranch.TabIndex = 7;
            this.lookUpBranch.EditValueChanged += new System.EventHandler(this.lookUpBranch_EditValueChanged);
            // 
            // lblDonorType
            // 
            this.lblDonorType.Location = new System.Drawing.Point(31, 146);
            this.lblDonorType.Name = "lblDonorType";
            this.lblDonorType.Size = new System.Drawing.Size(63, 13);
            this.lblDonorType.TabIndex = 39;
            this.lblDonorType.Text = "Donor Type :";
            // 
            // rdoDonorType
            // 
            this.rdoDonorType.Location = new System.Drawing.Point(101, 140);
            this.rdoDonorType.Name = "rdoDonorType";
            this.rdoDonorType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Permanent"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Ad-Hoc")});
            this.rdoDonorType.Size = new System.Drawing.Size(163, 30);
            this.rdoDonorType.TabIndex = 40;
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.rdoDonorType);
            this.groupControl1.Controls.Add(this.lblDonorType);
            this.groupControl1.Controls.Add(this.lookUpBranch);
            this.groupControl1.Controls.Add(this.labelControl47);
            this.groupControl1.Controls.Add(this.txtStatus);
            this.groupControl1.Controls.Add(this.txtChineseName);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.txtName);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.rdoMemberType);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.txtCreatedDate);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.cmbCategory);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.txtMemberID);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(757, 186);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "General Info";
            // 
            // NewMemberRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(871, 666);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.xtraTabCtrl);
            this.Controls.Add(this.groupControl1);
            this.Name = "NewMemberRegister";
            this.Text = "New Member Register";
            this.Activated += new System.EventHandler(this.NewMemberRegister_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.NewMemberRegister_FormClosed);
            this.Load += new System.EventHandler(this.NewMemberRegister_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtJointMemID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpMemID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVolunteerGroupNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabCtrl)).EndInit();
            this.xtraTabCtrl.ResumeLayout(false);
            this.xtraTabPage_Individual.ResumeLayout(false);
            this.xtraTabPage_Individual.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkTaxExpRequire.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrintReceipt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImagePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTeam.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
            this.groupControl6.ResumeLayout(false);
            this.groupControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkBookHolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaritalStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOffice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHomeTel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDOB.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDOB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoSex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtICNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupState.Properties)).EndInit();
            this.xtraTabPage_Company.ResumeLayout(false);
            this.xtraTabPage_Company.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).EndInit();
            this.groupControl7.ResumeLayout(false);
            this.groupControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCO_TaxExpRequire.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCO_PrintReceipt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCO_Email.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCO_Extension.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCO_Fax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCO_Tel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCO_PostCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCO_Country.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCO_State.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupCO_City.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCO_Add3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCO_Add2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCO_Add1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCO_ROC.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkListWritten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkListSpoken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQualification.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNameSchool.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHighestEducation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOccupation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBloodGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReligion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRace.Properties)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTW_SolvoLiaID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDhamaName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAssociateMember)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkListCourse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReqInform.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBookColorCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMemberID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoMemberType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChineseName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpBranch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoDonorType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
