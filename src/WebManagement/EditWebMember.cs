/*
 * Shows one member's personal profile read-only and manages that member's web-user account. The
 * member is picked by mID, and all reads and writes go through the single data context db. On Load
 * the lookup lists are filled first, then UpdateControl copies the profile into the controls, and
 * Control_ReadOnly locks every profile field except the two name boxes. Register inserts a
 * Web_UserProfile row, writes the edited names back to the profile and queues an "UPDATE" upload
 * row. Delete removes the account and queues the same upload row. Change Password overwrites the
 * stored password. Register and Delete then call UpdateControl again to refresh the Web User
 * indicator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Configuration;
using System.IO;
using System.Data;
using SolvoRio.DonationSys.MemberManagement;

namespace SolvoRio.DonationSys.WebManagement
{
    /// <summary>
    /// Form bound to one member. Every query below filters on mID, so mID must be set before Load
    /// runs, which only the two-argument constructor does.
    /// </summary>
    public class EditWebMember : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Member key used by every query in the form. Empty after the parameterless constructor,
        /// in which case no profile matches and UpdateControl shows its load error.
        /// </summary>
        public string mID = "";
        /// <summary>
        /// Member type code, "I" or "C", set by getUserData from rdoMemberType.
        /// </summary>
        public string mType = "";
        /// <summary>
        /// Sex code, "M" or "F", set by getUserData.
        /// </summary>
        public string mSex = "";
        /// <summary>
        /// Holds two kinds of value. UpdateControl stores the display word "Active" or "Non-Active"
        /// here for txtStatus, while getUserData stores "Active" or "Inactive", which
        /// insert_WebUser writes to the new web-user row.
        /// </summary>
        public string mStatus = "";
        /// <summary>
        /// Also holds two kinds of value: UpdateControl stores "Married" or "Single" for display,
        /// and getUserData stores the code "S" or "M".
        /// </summary>
        public string maritalS = "";
        /// <summary>
        /// Web-user category: "Book Holder" when chkBookHolder is ticked, otherwise "Donor".
        /// </summary>
        public string mCat = "";
        /// <summary>
        /// Date of birth as last read by UpdateControl. It starts as today and is replaced on every
        /// load.
        /// </summary>
        DateTime DOB = DateTime.Today;

        /// <summary>
        /// Read once, when the class is first used. If the named connection string is absent, the
        /// indexer returns null and ToString throws, so the form cannot be created.
        /// </summary>
        private static string SolvoLiaDB = ConfigurationManager.ConnectionStrings["SolvoLia_DBConnectionString"].ToString();

        /// <summary>
        /// One data context for the form's whole life. Every SubmitChanges here sends all changes
        /// it is tracking, not just the ones made by the calling method.
        /// </summary>
        Member_DataClassesDataContext db = new Member_DataClassesDataContext(SolvoLiaDB);

        /// <summary>
        /// Leaves mID empty, so Load finds no profile and reports the load error.
        /// </summary>
        public EditWebMember()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Always sets lTrue to true before storing the member key. The flag is the only thing this
        /// constructor reports back to the caller.
        /// </summary>
        public EditWebMember(string memID, ref bool lTrue)
        {
            lTrue = true;
            mID = memID;
            InitializeComponent();
        }

        /// <summary>
        /// Lookup sources are bound before UpdateControl so that the city, state, country and
        /// branch text it assigns has lists to match against. LoadLookUpCity sees no state chosen
        /// yet and loads every city.
        /// </summary>
        private void EditWebMember_Load(object sender, EventArgs e)
        {
            LoadLookupTable();
            LoadLookUpCity();

            UpdateControl();
            Control_ReadOnly();
        }

        /// <summary>
        /// Decodes stored photo bytes into an Image. The MemoryStream is not disposed here because
        /// Image.FromStream needs the stream open for as long as the image is in use. Bytes that
        /// are not a valid image make FromStream throw ArgumentException.
        /// </summary>
        public System.Drawing.Image ByteArrayToImage(byte[] byteArrayIn)
        {
            MemoryStream ms = new MemoryStream(byteArrayIn);
            System.Drawing.Image returnImage = System.Drawing.Image.FromStream(ms);
            return returnImage;
        }

        /// <summary>
        /// Converts control state into the codes held in the member fields. A radio index outside
        /// 0–1, such as -1 when nothing is selected, leaves the earlier code unchanged.
        /// </summary>
        private void getUserData()
        {
            switch (rdoMemberType.SelectedIndex)
            {
                case 0: mType = "I"; break;
                case 1: mType = "C"; break;
            }
            switch (rdoSex.SelectedIndex)
            {
                case 0: mSex = "M"; break;
                case 1: mSex = "F"; break;
            }
            // Any text other than exactly "Single", including an empty box, maps to "M".
            if (txtMaritalStatus.Text == "Single") maritalS = "S";
            else maritalS = "M";
            if (txtStatus.Text == "Active") mStatus = "Active";
            else mStatus = "Inactive";
            // Example: with chkBookHolder ticked, mCat becomes "Book Holder", and insert_WebUser
            // stores that as UserCategory.
            if (chkBookHolder.Checked == false) mCat = "Donor";
            else mCat = "Book Holder";
            
        }

        /// <summary>
        /// Fills every control from the profile and photo rows for mID, then sets the Web User box.
        /// It returns false and shows an error when no profile row exists. The photo is only read
        /// when a profile exists.
        /// </summary>
        private bool UpdateControl()
        {
            bool lTrue = true;
            // Both queries are deferred. They run at FirstOrDefault, which takes the first row if
            // several share the member ID.
            var MemView = from person in db.Member_PersonalProfiles
                          where person.MemberID == mID
                          select person;

            var PhotoView = from person in db.MPhotos
                            where person.MemberID == mID
                            select person;


            Member_PersonalProfile info = MemView.FirstOrDefault();
            MPhoto Photo = PhotoView.FirstOrDefault();
            if (info != null)
            {
                // Convert.ToString turns a null column into an empty string, so null and any value
                // other than "M" both display as "Single".
                if (Convert.ToString(info.Marital_Status) == "M")
                    maritalS = "Married";
                else
                    maritalS = "Single";
                if (Convert.ToString(info.Status) == "Active")
                    mStatus = "Active";
                else
                    mStatus = "Non-Active";
                // A null or unexpected Sex value selects index 1, Female.
                if (info.Sex == "M")
                    rdoSex.SelectedIndex = 0;
                else
                    rdoSex.SelectedIndex = 1;
                // Maps the trimmed, case-sensitive category text to its position in cmbCategory's
                // item list. Null or unknown text falls to index 6, the last item. Example:
                // "Commissioner (Ci Cheng) " trims to a match and selects index 3.
                if (info.Category == null)
                    cmbCategory.SelectedIndex = 6;
                else if (info.Category.ToString().Trim() == "Donor")
                {
                    cmbCategory.SelectedIndex = 0;
                }
                else if (info.Category.ToString().Trim() == "Commissioner")
                    cmbCategory.SelectedIndex = 1;
                else if (info.Category.ToString().Trim() == "Commissioner (Wei Yuan)")
                    cmbCategory.SelectedIndex = 2;
                else if (info.Category.ToString().Trim() == "Commissioner (Ci Cheng)")
                    cmbCategory.SelectedIndex = 3;
                else if (info.Category.ToString().Trim() == "Trainee Commissioner")
                    cmbCategory.SelectedIndex = 4;
                else if (info.Category.ToString().Trim() == "Trainee Commissioner (Teacher)")
                    cmbCategory.SelectedIndex = 5;
                else
                    cmbCategory.SelectedIndex = 6; 
            }

            // Same test as above. This block fills the text controls, while the one above derived
            // the display words it uses.
            if (info != null)
            {
                // The member ID is locked here, and again by Control_ReadOnly, so the key shown
                // cannot be edited.
                txtMemberID.Properties.ReadOnly = true;
                txtMemberID.Text = mID.Trim();
                if (info.Name != null) txtName.Text = info.Name.Trim();
                if (info.ChineseName != null) txtChineseName.Text = info.ChineseName.Trim();
                txtStatus.Text = mStatus.Trim();
                if (info.IC_No != null) txtICNo.Text = info.IC_No.Trim();
                // Convert.ToDateTime of a null object gives DateTime.MinValue, so a missing DOB
                // shows as 01/01/0001.
                DOB = Convert.ToDateTime(info.DOB);
                txtDOB.Text = DOB.ToString("dd/MM/yyyy");
                txtMaritalStatus.Text = maritalS.Trim();
                if (info.Address1 != null) txtAddress1.Text = info.Address1.Trim();
                if (info.Address2 != null) txtAddress2.Text = info.Address2.Trim();
                if (info.Address3 != null) txtAddress3.Text = info.Address3.Trim();
                if (info.Post_Code != null) txtPostCode.Text = info.Post_Code.Trim();
                // The lookups receive display text, not EditValue. Setting lookupState this way
                // does not set the value LoadLookUpCity filters on.
                if (info.City != null) lookupCity.Text = info.City.Trim();
                if (info.State != null) lookupState.Text = info.State.Trim();
                if (info.Country != null) lookupCountry.Text = info.Country.Trim();
                if (info.Tel != null) txtHomeTel.Text = info.Tel.Trim();
                if (info.Fax != null) txtFax.Text = info.Fax.Trim();
                if (info.Tel_No_O != null) txtOffice.Text = info.Tel_No_O.Trim();
                if (info.Mobile != null) txtMobile.Text = info.Mobile.Trim();
                if (info.Email != null) txtEmail.Text = info.Email.Trim();
                if (info.Team != null) txtTeam.Text = info.Team.Trim();
                // Null flags leave the check boxes as the designer set them, unticked.
                if (info.Is_BookHolder != null) chkBookHolder.Checked = Convert.ToBoolean(info.Is_BookHolder);
                if (info.Is_RequireTaxExp != null) chkTaxExpRequire.Checked = Convert.ToBoolean(info.Is_RequireTaxExp);
                // Branch_ID is shown untrimmed, unlike the other text columns.
                if (info.Branch_ID != null) lookUpBranch.Text = info.Branch_ID;
                if (info.Team != null) txtTeam.Text = info.Team.Trim();
                // Photo
                if (Photo != null)
                    if (Photo.Photo != null)
                        this.pictureBox1.Image = ByteArrayToImage(Photo.Photo.ToArray());
                // A null Created_Date shows as 01/01/0001, by the same Convert rule as DOB.
                DateTime dts= Convert.ToDateTime(info.Created_Date);
                txtCreatedDate.Text = dts.ToString("dd/MM/yyyy");
                // Shows "YES" when a Web_UserProfile row exists for mID. This runs again after
                // register and delete, so the box tracks those actions.
                if (validate_webuser())
                    txtWebUserBool.Text = "YES";
                else
                    txtWebUserBool.Text = "NO";
            }
            else
            {
                // Reached only when no profile row exists for mID. The controls keep their
                // designer defaults.
                MessageBox.Show("Error load table, please try again later",
                                    "Load Table", MessageBoxButtons.OK, MessageBoxIcon.Error);
                lTrue = false;
            }

            return lTrue;
        }

        /// <summary>
        /// Locks every profile field except txtName and txtChineseName. Those two stay editable
        /// because update_MemberProfile writes them back when a member registers.
        /// </summary>
        private void Control_ReadOnly()
        {
            txtMemberID.Properties.ReadOnly = Convert.ToBoolean(true);
            txtCreatedDate.Properties.ReadOnly = Convert.ToBoolean(true);
            txtStatus.Properties.ReadOnly = Convert.ToBoolean(true);
            lookUpBranch.Properties.ReadOnly = Convert.ToBoolean(true);
            rdoMemberType.Properties.ReadOnly = Convert.ToBoolean(true);
            cmbCategory.Properties.ReadOnly = Convert.ToBoolean(true);
            txtWebUserBool.Properties.ReadOnly = Convert.ToBoolean(true);
            txtICNo.Properties.ReadOnly = Convert.ToBoolean(true);
            txtDOB.Properties.ReadOnly = Convert.ToBoolean(true);
            rdoSex.Properties.ReadOnly = Convert.ToBoolean(true);
            txtMaritalStatus.Properties.ReadOnly = Convert.ToBoolean(true);
            txtAddress1.Properties.ReadOnly = Convert.ToBoolean(true);
            txtAddress2.Properties.ReadOnly = Convert.ToBoolean(true);
            txtAddress3.Properties.ReadOnly = Convert.ToBoolean(true);
            txtTeam.Properties.ReadOnly = Convert.ToBoolean(true);
            chkBookHolder.Properties.ReadOnly = Convert.ToBoolean(true);
            chkTaxExpRequire.Properties.ReadOnly = Convert.ToBoolean(true);
            txtPostCode.Properties.ReadOnly = Convert.ToBoolean(true);
            lookupCity.Properties.ReadOnly = Convert.ToBoolean(true);
            lookupState.Properties.ReadOnly = Convert.ToBoolean(true);
            lookupCountry.Properties.ReadOnly = Convert.ToBoolean(true);
            txtHomeTel.Properties.ReadOnly = Convert.ToBoolean(true);
            txtFax.Properties.ReadOnly = Convert.ToBoolean(true);
            txtOffice.Properties.ReadOnly = Convert.ToBoolean(true);
            txtMobile.Properties.ReadOnly = Convert.ToBoolean(true);
            txtEmail.Properties.ReadOnly = Convert.ToBoolean(true);
        }

        /// <summary>
        /// Builds the country, state and branch lookup sources from the database. Each Count() runs
        /// its own query before the rows are fetched. When a query finds nothing, the empty
        /// DataTable created above is passed on instead.
        /// </summary>
        private void LoadLookupTable()
        {
            DataTable tblCountry = new DataTable();
            DataTable tblState = new DataTable();
            DataTable tblBranch = new DataTable();

            // Distinct over an anonymous type with one member removes duplicate countries. The
            // same applies to states below.
            var qry1 = (from t in db.CountryStates
                        select new { t.Country }).Distinct();
            if (qry1.Count() > 0)
                tblCountry = qry1.ToADOTable(rec => new object[] { qry1 }, "LokupCntry");

            var qry2 = (from t in db.CountryStates
                        select new { t.State }).Distinct();
            if (qry2.Count() > 0)
                tblState = qry2.ToADOTable(rec => new object[] { qry2 }, "LokupStt");

            // ReturnValue joins code and description for display. Example: Code "KL" with
            // Description "Main" gives "KL  -   Main".
            var qry4 = from t in db.Branches select new { t.Code, t.Description, ReturnValue = t.Code + "  -" + "   " + t.Description };
            if (qry4.Count() > 0)
                tblBranch = qry4.ToADOTable(rec => new object[] { qry4 }, "LokupBranch");

            // The tables are passed by ref to the SetLookupEditor helpers, which attach them to
            // the three lookup editors.
            SetLookupEditor.Country(lookupCountry, ref tblCountry);
            SetLookupEditor.State(lookupState, ref tblState);
            SetLookupEditor.LookBranchCode(lookUpBranch, ref tblBranch);

        }

        /// <summary>
        /// Rebuilds the city list. It filters by the chosen state when there is one, otherwise it
        /// lists every distinct city in CountryStates.
        /// </summary>
        private void LoadLookUpCity()
        {
            DataTable tblCity = new DataTable();

            // EditValue is null on first load, so the else branch loads all cities.
            if (lookupState.EditValue != null)
            {
                var qry1 = (from t in db.CountryStates
                            where t.State == lookupState.EditValue.ToString()
                            select new { t.City }).Distinct();

                if (qry1.Count() > 0)
                    tblCity = qry1.ToADOTable(rec => new object[] { qry1 }, "LokupCty");
            }
            else
            {
                var qry2 = (from t in db.CountryStates
                            select new { t.City }).Distinct();

                if (qry2.Count() > 0)
                    tblCity = qry2.ToADOTable(rec => new object[] { qry2 }, "LokupCty");
            }
            SetLookupEditor.City(lookupCity, ref tblCity);
        }

        /// <summary>
        /// Wired to lookupState in InitializeComponent, so picking a state narrows the city list to
        /// that state.
        /// </summary>
        private void lookupState_EditValueChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            LoadLookUpCity();
        }

        /// <summary>
        /// Registers the member as a web user. The checks run in order, and the first one that
        /// fails shows a message and stops. Only after all pass does it insert the account, then
        /// update the profile names, queue the upload row and refresh.
        /// </summary>
        private void btnActivate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (txtName.Text == "")
            {
                MessageBox.Show("Please key in name!","ERROR");
                txtName.Focus();
                return;
            }
            if (txtICNo.Text == "")
            {
                MessageBox.Show("Please key in IC No at Member Profile!", "ERROR");
                txtICNo.Focus();
                return;
            }
            // Only checks that both boxes are non-empty. The next check compares the raw,
            // untrimmed text of the two boxes.
            if (!validate_password())
            {
                MessageBox.Show("Please key in Password!", "ERROR");
                txtRegisterPassword.Focus();
                return;
            }
            if (txtRegisterPassword.Text != txtRegisterPassword2.Text)
            {
                MessageBox.Show("Different password detected!", "ERROR");
                txtRegisterPassword.Focus();
                return;
            }
            // Stops a second Web_UserProfile row from being inserted for the same member.
            if (validate_webuser())
            {
                MessageBox.Show("User is already registered!", "ERROR");
                return;
            }            

            // insert_WebUser shows its own error and returns false on failure, so nothing is
            // written to the profile in that case.
            if (insert_WebUser())
            {
                if (update_MemberProfile())
                {
                    // Queued only after both writes have succeeded. An exception from this call is
                    // not caught here.
                    addtoupload(mID, "UPDATE");
                    MessageBox.Show("User successfully registered!");
                    UpdateControl();
                }
                else
                {
                    MessageBox.Show("Error saving record!", "ERROR");
                }
            }
        }

        /// <summary>
        /// True only when both password boxes hold some text. Whitespace counts as text.
        /// </summary>
        private bool validate_password()
        {
            bool lTrue = true;
            if (txtRegisterPassword.Text == "") lTrue = false;
            if (txtRegisterPassword2.Text == "") lTrue = false;
            return lTrue;
        }

        /// <summary>
        /// True when a Web_UserProfile row exists for mID. SingleOrDefault throws
        /// InvalidOperationException if more than one row has this member ID.
        /// </summary>
        private bool validate_webuser()
        {
            bool lTrue = true;

            var WebUsrView = from person in db.Web_UserProfiles
                             where person.MemberID == mID
                             select person;

            Web_UserProfile info = WebUsrView.SingleOrDefault();

            if (info != null)
            {
                lTrue = true;
                return lTrue;
            }
            else
            {
                lTrue = false;
                return lTrue;
            }
        }

        /// <summary>
        /// Builds the new web-user row from the form. getUserData runs first so that mCat and
        /// mStatus match the controls. Any exception is shown in a message box and turned into a
        /// false result, including the one thrown when lookUpBranch has no EditValue.
        /// </summary>
        private bool insert_WebUser()
        {
            bool lTrue = true;
            try
            {
                getUserData();
                Web_UserProfile newUser = new Web_UserProfile
                {
                    MemberID = txtMemberID.Text.Trim(),
                    Branch_ID = lookUpBranch.EditValue.ToString().Trim(),
                    UserID = "",
                    UserName = txtName.Text.Trim(),
                    ChineseName = txtChineseName.Text.Trim(),
                    Password = txtRegisterPassword.Text.Trim(),
                    isBookHolder = chkBookHolder.Checked,
                    ExpiryDate = DateTime.Now,
                    NRIC = txtICNo.Text.Trim(),
                    isTerminated = Convert.ToBoolean("False"),
                    UserType = "",
                    UserCategory = mCat,
                    Status = mStatus,
                    CreatedDate = DateTime.Now
                };
                // The row is inserted through the generic Insert helper, not through db. Its
                // exceptions land in the catch below.
                SolvoLiaGeneric.Insert<Web_UserProfile>(newUser);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                lTrue = false;
            }

            return lTrue;
        }

        /// <summary>
        /// Deletes the Web_UserProfile row for mID and submits. It returns true only when
        /// SubmitChanges succeeds. btnDeactivate calls it only after validate_webuser has found a
        /// row.
        /// </summary>
        private bool delete_WebUser()
        {
            bool lTrue = false;
            getUserData();

            var delWebUser = from dwu in db.Web_UserProfiles
                             where dwu.MemberID == mID
                             select dwu;

            Web_UserProfile removeWebUser = delWebUser.SingleOrDefault();

            db.Web_UserProfiles.DeleteOnSubmit(removeWebUser);

            try
            {
                db.SubmitChanges();
                lTrue = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return lTrue;
        }

        /// <summary>
        /// Copies the edited names, untrimmed, onto every profile row with this member ID and
        /// submits. A failed submit shows the error and returns false.
        /// </summary>
        private bool update_MemberProfile()
        {
            bool lTrue = true;

            var updMPVew = from person in db.Member_PersonalProfiles
                           where person.MemberID == mID
                           select person;

            foreach (Member_PersonalProfile upd in updMPVew)
            {
                upd.Name = txtName.Text;
                upd.ChineseName = txtChineseName.Text;
            }

            try
            {
                db.SubmitChanges();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                lTrue = false;
            }
            return lTrue;
        }

        /// <summary>
        /// Overwrites the password on every Web_UserProfile row for mID. The new text is stored
        /// untrimmed, whereas insert_WebUser trims the password.
        /// </summary>
        private bool save_NewPassword()
        {
            bool lTrue = true;
            
            getUserData();

            var updWebUser = from person in db.Web_UserProfiles
                             where person.MemberID == mID
                             select person;
            foreach (Web_UserProfile upd in updWebUser)
            {
                upd.Password = txtNewPassword.Text;
            }

            try
            {
                db.SubmitChanges();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                lTrue = false;
            }

            return lTrue;
        }

        /// <summary>
        /// Deletes the member's web account after a Yes/No confirmation. A member without an
        /// account only gets a message. A successful delete queues an "UPDATE" upload row and
        /// refreshes the form.
        /// </summary>
        private void btnDeactivate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (MessageBox.Show("Are you sure want to delete record?", "Delete Record", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) { return; }

            if (!validate_webuser())
            {
                MessageBox.Show("Member has not been registered as web user!", "ERROR");
            }
            else if (delete_WebUser())
            {
                addtoupload(mID, "UPDATE");
                MessageBox.Show("Member has been deleted from Web User Profile!");
                UpdateControl();
            }
        }

        /// <summary>
        /// Adds one Upload_MemberProfile row, member ID plus operation word, and submits it at
        /// once. There is no catch, so a failure propagates to the calling button handler.
        /// </summary>
        private void addtoupload(string memberid, string operationmode)
        {
            Upload_MemberProfile newUpload = new Upload_MemberProfile()
            {
                MemberID = memberid,
                Operation = operationmode
            };

            db.Upload_MemberProfiles.InsertOnSubmit(newUpload);
            db.SubmitChanges();
        }

        /// <summary>
        /// Both new-password boxes must be non-empty and identical before the account is checked
        /// and the password saved.
        /// </summary>
        private void btnChangePassword_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (txtNewPassword.Text == "")
            {
                MessageBox.Show("Please key in new password to proceed!", "ERROR");
                txtNewPassword.Focus();
                return;
            }
            if (txtNewPassword2.Text == "")
            {
                MessageBox.Show("Please key in new password to proceed!", "ERROR");
                txtNewPassword2.Focus();
                return;
            }
            if (txtNewPassword2.Text != txtNewPassword.Text)
            {
                MessageBox.Show("Different new password detected!", "ERROR");
                txtNewPassword.Focus();
                return;
            }

            // A member without a web account gets a message and no write.
            if (!validate_webuser())
            {
                MessageBox.Show("Member has not been registered as web user!", "ERROR");
            }
            else if (save_NewPassword())
            {
                MessageBox.Show("Password successfully updated!");
            }
        }

        /// <summary>
        /// Closing raises FormClosed, which resets the ribbon.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Resets the parent's ribbon with an empty key and false when this form closes.
        /// </summary>
        private void EditWebMember_FormClosed(object sender, FormClosedEventArgs e)
        {
            SolvoRio.DonationSys.MemberManagement.LoadMainPageRibbon.LoadRibbon("", false, this.MdiParent);
        }

        /// <summary>
        /// Each time the form becomes active, the parent's ribbon is loaded with the
        /// "WEBMEMBERLIST" key.
        /// </summary>
        private void EditWebMember_Activated(object sender, EventArgs e)
        {
            SolvoRio.DonationSys.MemberManagement.LoadMainPageRibbon.LoadRibbon("WEBMEMBERLIST", true, this.MdiParent);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Container for designer-created components. It is disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer components only when disposing is true, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It also wires Load, Activated, FormClosed, the three button clicks,
        /// btnChangePassword and the state lookup's EditValueChanged. rdoMemberType, rdoSex, txtDOB
        /// and txtMaritalStatus are hidden, but getUserData still reads them.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.txtWebUserBool = new DevExpress.XtraEditors.TextEdit();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.txtRegisterPassword2 = new DevExpress.XtraEditors.TextEdit();
            this.txtRegisterPassword = new DevExpress.XtraEditors.TextEdit();
            this.lookUpBranch = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl47 = new DevExpress.XtraEditors.LabelControl();
            this.txtStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtChineseName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.rdoMemberType = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtCreatedDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cmbCategory = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtMemberID = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabCtrl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Individual = new DevExpress.XtraTab.XtraTabPage();
            this.chkTaxExpRequire = new DevExpress.XtraEditors.CheckEdit();
            this.txtPrintReceipt = new DevExpress.XtraEditors.ComboBoxEdit();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelControl44 = new DevExpress.XtraEditors.LabelControl();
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
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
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
            this.btnChangePassword = new DevExpress.XtraEditors.SimpleButton();
            this.txtNewPassword2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl35 = new DevExpress.XtraEditors.LabelControl();
            this.txtNewPassword = new DevExpress.XtraEditors.TextEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.btnExit = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeactivate = new DevExpress.XtraEditors.SimpleButton();
            this.btnActivate = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWebUserBool.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegisterPassword2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegisterPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpBranch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChineseName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoMemberType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMemberID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabCtrl)).BeginInit();
            this.xtraTabCtrl.SuspendLayout();
            this.xtraTabPage_Individual.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkTaxExpRequire.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrintReceipt.Properties)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtNewPassword2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.txtWebUserBool);
            this.groupControl1.Controls.Add(this.labelControl23);
            this.groupControl1.Controls.Add(this.labelControl21);
            this.groupControl1.Controls.Add(this.labelControl20);
            this.groupControl1.Controls.Add(this.txtRegisterPassword2);
            this.groupControl1.Controls.Add(this.txtRegisterPassword);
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
            this.groupControl1.Size = new System.Drawing.Size(754, 186);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "General Info";
            // 
            // txtWebUserBool
            // 
            this.txtWebUserBool.Location = new System.Drawing.Point(87, 103);
            this.txtWebUserBool.Name = "txtWebUserBool";
            this.txtWebUserBool.Properties.MaxLength = 35;
            this.txtWebUserBool.Size = new System.Drawing.Size(148, 20);
            this.txtWebUserBool.TabIndex = 44;
            // 
            // labelControl23
            // 
            this.labelControl23.Location = new System.Drawing.Point(30, 106);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(51, 13);
            this.labelControl23.TabIndex = 43;
            this.labelControl23.Text = "Web User:";
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(463, 132);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(91, 13);
            this.labelControl21.TabIndex = 42;
            this.labelControl21.Text = "Retype Password :";
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(501, 106);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(53, 13);
            this.labelControl20.TabIndex = 41;
            this.labelControl20.Text = "Password :";
            // 
            // txtRegisterPassword2
            // 
            this.txtRegisterPassword2.Location = new System.Drawing.Point(560, 129);
            this.txtRegisterPassword2.Name = "txtRegisterPassword2";
            this.txtRegisterPassword2.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtRegisterPassword2.Properties.Appearance.Options.UseBackColor = true;
            this.txtRegisterPassword2.Properties.MaxLength = 35;
            this.txtRegisterPassword2.Properties.PasswordChar = '*';
            this.txtRegisterPassword2.Size = new System.Drawing.Size(163, 20);
            this.txtRegisterPassword2.TabIndex = 40;
            // 
            // txtRegisterPassword
            // 
            this.txtRegisterPassword.Location = new System.Drawing.Point(560, 103);
            this.txtRegisterPassword.Name = "txtRegisterPassword";
            this.txtRegisterPassword.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtRegisterPassword.Properties.Appearance.Options.UseBackColor = true;
            this.txtRegisterPassword.Properties.MaxLength = 35;
            this.txtRegisterPassword.Properties.PasswordChar = '*';
            this.txtRegisterPassword.Size = new System.Drawing.Size(163, 20);
            this.txtRegisterPassword.TabIndex = 39;
            // 
            // lookUpBranch
            // 
            this.lookUpBranch.Location = new System.Drawing.Point(560, 77);
            this.lookUpBranch.Name = "lookUpBranch";
            this.lookUpBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpBranch.Properties.NullText = "";
            this.lookUpBranch.Size = new System.Drawing.Size(163, 20);
            this.lookUpBranch.TabIndex = 7;
            // 
            // labelControl47
            // 
            this.labelControl47.Location = new System.Drawing.Point(514, 80);
            this.labelControl47.Name = "labelControl47";
            this.labelControl47.Size = new System.Drawing.Size(40, 13);
            this.labelControl47.TabIndex = 38;
            this.labelControl47.Text = "Branch :";
            // 
            // txtStatus
            // 
            this.txtStatus.EditValue = "Active";
            this.txtStatus.Location = new System.Drawing.Point(560, 51);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtStatus.Properties.Items.AddRange(new object[] {
            "Active",
            "Non-Active"});
            this.txtStatus.Size = new System.Drawing.Size(115, 20);
            this.txtStatus.TabIndex = 6;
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
            this.txtName.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtName.Properties.Appearance.Options.UseBackColor = true;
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
            // rdoMemberType
            // 
            this.rdoMemberType.Location = new System.Drawing.Point(560, 155);
            this.rdoMemberType.Name = "rdoMemberType";
            this.rdoMemberType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Individual"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Company")});
            this.rdoMemberType.Size = new System.Drawing.Size(163, 30);
            this.rdoMemberType.TabIndex = 9;
            this.rdoMemberType.Visible = false;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(482, 168);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(72, 13);
            this.labelControl5.TabIndex = 8;
            this.labelControl5.Text = "Member Type :";
            this.labelControl5.Visible = false;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(516, 51);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(38, 13);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "Status :";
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
            this.txtCreatedDate.Size = new System.Drawing.Size(115, 20);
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
            // cmbCategory
            // 
            this.cmbCategory.EditValue = "Donor";
            this.cmbCategory.Location = new System.Drawing.Point(87, 129);
            this.cmbCategory.Name = "cmbCategory";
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
            this.cmbCategory.Size = new System.Drawing.Size(148, 20);
            this.cmbCategory.TabIndex = 4;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(27, 132);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(52, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Category :";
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
            // xtraTabCtrl
            // 
            this.xtraTabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabCtrl.Location = new System.Drawing.Point(12, 204);
            this.xtraTabCtrl.Name = "xtraTabCtrl";
            this.xtraTabCtrl.SelectedTabPage = this.xtraTabPage_Individual;
            this.xtraTabCtrl.Size = new System.Drawing.Size(770, 450);
            this.xtraTabCtrl.TabIndex = 2;
            this.xtraTabCtrl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Individual,
            this.xtraTabPage_Company});
            // 
            // xtraTabPage_Individual
            // 
            this.xtraTabPage_Individual.Controls.Add(this.chkTaxExpRequire);
            this.xtraTabPage_Individual.Controls.Add(this.txtPrintReceipt);
            this.xtraTabPage_Individual.Controls.Add(this.pictureBox1);
            this.xtraTabPage_Individual.Controls.Add(this.labelControl44);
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
            this.xtraTabPage_Individual.Controls.Add(this.labelControl24);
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
            this.xtraTabPage_Individual.Size = new System.Drawing.Size(764, 424);
            this.xtraTabPage_Individual.Text = "Member Profile";
            // 
            // chkTaxExpRequire
            // 
            this.chkTaxExpRequire.Location = new System.Drawing.Point(474, 333);
            this.chkTaxExpRequire.Name = "chkTaxExpRequire";
            this.chkTaxExpRequire.Properties.Caption = "Year End Tax Exemption Required";
            this.chkTaxExpRequire.Size = new System.Drawing.Size(178, 19);
            this.chkTaxExpRequire.TabIndex = 36;
            this.chkTaxExpRequire.Visible = false;
            // 
            // txtPrintReceipt
            // 
            this.txtPrintReceipt.EditValue = "None";
            this.txtPrintReceipt.Location = new System.Drawing.Point(550, 305);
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
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(476, 182);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(108, 114);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 39;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // labelControl44
            // 
            this.labelControl44.Location = new System.Drawing.Point(476, 308);
            this.labelControl44.Name = "labelControl44";
            this.labelControl44.Size = new System.Drawing.Size(68, 13);
            this.labelControl44.TabIndex = 34;
            this.labelControl44.Text = "Print Receipt :";
            this.labelControl44.Visible = false;
            // 
            // txtTeam
            // 
            this.txtTeam.EditValue = "Volunteer";
            this.txtTeam.Location = new System.Drawing.Point(524, 367);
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
            this.labelControl46.Location = new System.Drawing.Point(485, 370);
            this.labelControl46.Name = "labelControl46";
            this.labelControl46.Size = new System.Drawing.Size(33, 13);
            this.labelControl46.TabIndex = 37;
            this.labelControl46.Text = "Team :";
            this.labelControl46.Visible = false;
            // 
            // groupControl6
            // 
            this.groupControl6.Controls.Add(this.chkBookHolder);
            this.groupControl6.Location = new System.Drawing.Point(476, 43);
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.Size = new System.Drawing.Size(259, 56);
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
            // 
            // labelControl34
            // 
            this.labelControl34.Location = new System.Drawing.Point(29, 387);
            this.labelControl34.Name = "labelControl34";
            this.labelControl34.Size = new System.Drawing.Size(73, 13);
            this.labelControl34.TabIndex = 35;
            this.labelControl34.Text = "Marital Status :";
            this.labelControl34.Visible = false;
            // 
            // txtMaritalStatus
            // 
            this.txtMaritalStatus.EditValue = "Single";
            this.txtMaritalStatus.Location = new System.Drawing.Point(108, 384);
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
            this.txtEmail.Location = new System.Drawing.Point(99, 222);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Properties.MaxLength = 50;
            this.txtEmail.Size = new System.Drawing.Size(332, 20);
            this.txtEmail.TabIndex = 21;
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(62, 229);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(31, 13);
            this.labelControl19.TabIndex = 31;
            this.labelControl19.Text = "Email :";
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new System.Drawing.Point(99, 196);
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
            this.labelControl18.Location = new System.Drawing.Point(56, 199);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(37, 13);
            this.labelControl18.TabIndex = 29;
            this.labelControl18.Text = "Mobile :";
            // 
            // txtOffice
            // 
            this.txtOffice.Location = new System.Drawing.Point(323, 196);
            this.txtOffice.Name = "txtOffice";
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
            this.txtFax.Location = new System.Drawing.Point(323, 170);
            this.txtFax.Name = "txtFax";
            this.txtFax.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtFax.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtFax.Properties.Mask.EditMask = "############";
            this.txtFax.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.txtFax.Properties.Mask.PlaceHolder = ' ';
            this.txtFax.Size = new System.Drawing.Size(108, 20);
            this.txtFax.TabIndex = 19;
            // 
            // labelControl24
            // 
            this.labelControl24.Location = new System.Drawing.Point(281, 199);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(36, 13);
            this.labelControl24.TabIndex = 27;
            this.labelControl24.Text = "Office :";
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(292, 173);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(25, 13);
            this.labelControl17.TabIndex = 27;
            this.labelControl17.Text = "Fax :";
            // 
            // txtHomeTel
            // 
            this.txtHomeTel.Location = new System.Drawing.Point(99, 170);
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
            this.labelControl16.Location = new System.Drawing.Point(42, 173);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(51, 13);
            this.labelControl16.TabIndex = 25;
            this.labelControl16.Text = "Home Tel :";
            // 
            // txtPostCode
            // 
            this.txtPostCode.Location = new System.Drawing.Point(99, 119);
            this.txtPostCode.Name = "txtPostCode";
            this.txtPostCode.Properties.MaxLength = 7;
            this.txtPostCode.Size = new System.Drawing.Size(76, 20);
            this.txtPostCode.TabIndex = 14;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(37, 122);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(56, 13);
            this.labelControl15.TabIndex = 23;
            this.labelControl15.Text = "Post Code :";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(60, 147);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(33, 13);
            this.labelControl14.TabIndex = 20;
            this.labelControl14.Text = "State :";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(255, 122);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(62, 13);
            this.labelControl13.TabIndex = 19;
            this.labelControl13.Text = "City / Town :";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(271, 147);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(46, 13);
            this.labelControl12.TabIndex = 18;
            this.labelControl12.Text = "Country :";
            // 
            // txtAddress3
            // 
            this.txtAddress3.Location = new System.Drawing.Point(99, 93);
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.Properties.MaxLength = 35;
            this.txtAddress3.Size = new System.Drawing.Size(332, 20);
            this.txtAddress3.TabIndex = 13;
            // 
            // txtAddress2
            // 
            this.txtAddress2.Location = new System.Drawing.Point(99, 69);
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Properties.MaxLength = 35;
            this.txtAddress2.Size = new System.Drawing.Size(332, 20);
            this.txtAddress2.TabIndex = 12;
            // 
            // txtAddress1
            // 
            this.txtAddress1.Location = new System.Drawing.Point(99, 45);
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Properties.MaxLength = 35;
            this.txtAddress1.Size = new System.Drawing.Size(332, 20);
            this.txtAddress1.TabIndex = 11;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(47, 48);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(46, 13);
            this.labelControl11.TabIndex = 13;
            this.labelControl11.Text = "Address :";
            // 
            // txtDOB
            // 
            this.txtDOB.EditValue = null;
            this.txtDOB.Location = new System.Drawing.Point(108, 357);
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
            this.labelControl10.Location = new System.Drawing.Point(34, 360);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(68, 13);
            this.labelControl10.TabIndex = 11;
            this.labelControl10.Text = "Date of Birth :";
            this.labelControl10.Visible = false;
            // 
            // rdoSex
            // 
            this.rdoSex.Location = new System.Drawing.Point(323, 360);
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
            this.labelControl9.Location = new System.Drawing.Point(292, 363);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(25, 13);
            this.labelControl9.TabIndex = 3;
            this.labelControl9.Text = "Sex :";
            this.labelControl9.Visible = false;
            // 
            // txtICNo
            // 
            this.txtICNo.Location = new System.Drawing.Point(99, 17);
            this.txtICNo.Name = "txtICNo";
            this.txtICNo.Properties.DisplayFormat.FormatString = "######-##-####";
            this.txtICNo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtICNo.Properties.EditFormat.FormatString = "######-##-####";
            this.txtICNo.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtICNo.Properties.Mask.EditMask = "000000-00-0000";
            this.txtICNo.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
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
            this.lookupCity.Location = new System.Drawing.Point(323, 119);
            this.lookupCity.Name = "lookupCity";
            this.lookupCity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupCity.Properties.NullText = "";
            this.lookupCity.Size = new System.Drawing.Size(108, 20);
            this.lookupCity.TabIndex = 16;
            // 
            // lookupCountry
            // 
            this.lookupCountry.Location = new System.Drawing.Point(323, 144);
            this.lookupCountry.Name = "lookupCountry";
            this.lookupCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupCountry.Properties.NullText = "";
            this.lookupCountry.Size = new System.Drawing.Size(108, 20);
            this.lookupCountry.TabIndex = 17;
            // 
            // lookupState
            // 
            this.lookupState.Location = new System.Drawing.Point(99, 144);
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
            this.xtraTabPage_Company.Controls.Add(this.btnChangePassword);
            this.xtraTabPage_Company.Controls.Add(this.txtNewPassword2);
            this.xtraTabPage_Company.Controls.Add(this.labelControl35);
            this.xtraTabPage_Company.Controls.Add(this.txtNewPassword);
            this.xtraTabPage_Company.Controls.Add(this.labelControl22);
            this.xtraTabPage_Company.Name = "xtraTabPage_Company";
            this.xtraTabPage_Company.Size = new System.Drawing.Size(764, 424);
            this.xtraTabPage_Company.Text = "Change Password";
            // 
            // btnChangePassword
            // 
            this.btnChangePassword.Location = new System.Drawing.Point(139, 76);
            this.btnChangePassword.Name = "btnChangePassword";
            this.btnChangePassword.Size = new System.Drawing.Size(117, 23);
            this.btnChangePassword.TabIndex = 24;
            this.btnChangePassword.Text = "Change Password";
            this.btnChangePassword.Click += new System.EventHandler(this.btnChangePassword_Click);
            // 
            // txtNewPassword2
            // 
            this.txtNewPassword2.Location = new System.Drawing.Point(139, 50);
            this.txtNewPassword2.Name = "txtNewPassword2";
            this.txtNewPassword2.Properties.PasswordChar = '*';
            this.txtNewPassword2.Size = new System.Drawing.Size(172, 20);
            this.txtNewPassword2.TabIndex = 23;
            // 
            // labelControl35
            // 
            this.labelControl35.Location = new System.Drawing.Point(4, 53);
            this.labelControl35.Name = "labelControl35";
            this.labelControl35.Size = new System.Drawing.Size(114, 13);
            this.labelControl35.TabIndex = 17;
            this.labelControl35.Text = "Confirm New Password:";
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.Location = new System.Drawing.Point(139, 24);
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.Properties.PasswordChar = '*';
            this.txtNewPassword.Size = new System.Drawing.Size(172, 20);
            this.txtNewPassword.TabIndex = 22;
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(44, 27);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(74, 13);
            this.labelControl22.TabIndex = 3;
            this.labelControl22.Text = "New Password:";
            // 
            // groupControl2
            // 
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl2.Controls.Add(this.btnExit);
            this.groupControl2.Controls.Add(this.btnDeactivate);
            this.groupControl2.Controls.Add(this.btnActivate);
            this.groupControl2.Location = new System.Drawing.Point(802, 12);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(106, 310);
            this.groupControl2.TabIndex = 3;
            // 
            // btnExit
            // 
            this.btnExit.Image = global::SolvoRio.DonationSys.WebManagement.Properties.Resources.forbidden;
            this.btnExit.Location = new System.Drawing.Point(7, 118);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(94, 39);
            this.btnExit.TabIndex = 27;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnDeactivate
            // 
            this.btnDeactivate.Image = global::SolvoRio.DonationSys.WebManagement.Properties.Resources.Close_2_icon;
            this.btnDeactivate.Location = new System.Drawing.Point(7, 70);
            this.btnDeactivate.Name = "btnDeactivate";
            this.btnDeactivate.Size = new System.Drawing.Size(94, 40);
            this.btnDeactivate.TabIndex = 25;
            this.btnDeactivate.Text = "Delete";
            this.btnDeactivate.Click += new System.EventHandler(this.btnDeactivate_Click);
            // 
            // btnActivate
            // 
            this.btnActivate.Image = global::SolvoRio.DonationSys.WebManagement.Properties.Resources.Actions_dialog_ok_apply_icon;
            this.btnActivate.Location = new System.Drawing.Point(7, 25);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(94, 39);
            this.btnActivate.TabIndex = 26;
            this.btnActivate.Text = "Register";
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // EditWebMember
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(911, 627);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.xtraTabCtrl);
            this.Controls.Add(this.groupControl1);
            this.Name = "EditWebMember";
            this.Text = "Edit Web Member";
            this.Activated += new System.EventHandler(this.EditWebMember_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EditWebMember_FormClosed);
            this.Load += new System.EventHandler(this.EditWebMember_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWebUserBool.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegisterPassword2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegisterPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpBranch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChineseName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoMemberType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMemberID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabCtrl)).EndInit();
            this.xtraTabCtrl.ResumeLayout(false);
            this.xtraTabPage_Individual.ResumeLayout(false);
            this.xtraTabPage_Individual.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkTaxExpRequire.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrintReceipt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTeam.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
            this.groupControl6.ResumeLayout(false);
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
            ((System.ComponentModel.ISupportInitialize)(this.txtNewPassword2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Designer-created controls. Their names are the ones the event handlers and UpdateControl
        /// refer to.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LookUpEdit lookUpBranch;
        private DevExpress.XtraEditors.LabelControl labelControl47;
        private DevExpress.XtraEditors.ComboBoxEdit txtStatus;
        private DevExpress.XtraEditors.TextEdit txtChineseName;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.RadioGroup rdoMemberType;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.DateEdit txtCreatedDate;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit cmbCategory;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtMemberID;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraTab.XtraTabControl xtraTabCtrl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Individual;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.ComboBoxEdit txtTeam;
        private DevExpress.XtraEditors.LabelControl labelControl46;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraEditors.CheckEdit chkTaxExpRequire;
        private DevExpress.XtraEditors.ComboBoxEdit txtPrintReceipt;
        private DevExpress.XtraEditors.LabelControl labelControl44;
        private DevExpress.XtraEditors.CheckEdit chkBookHolder;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraEditors.ComboBoxEdit txtMaritalStatus;
        private DevExpress.XtraEditors.TextEdit txtEmail;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.TextEdit txtMobile;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.TextEdit txtFax;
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
        private DevExpress.XtraEditors.DateEdit txtDOB;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.RadioGroup rdoSex;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txtICNo;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LookUpEdit lookupCity;
        private DevExpress.XtraEditors.LookUpEdit lookupCountry;
        private DevExpress.XtraEditors.LookUpEdit lookupState;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Company;
        private DevExpress.XtraEditors.TextEdit txtNewPassword2;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.TextEdit txtNewPassword;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.SimpleButton btnExit;
        private DevExpress.XtraEditors.SimpleButton btnDeactivate;
        private DevExpress.XtraEditors.SimpleButton btnActivate;
        private DevExpress.XtraEditors.SimpleButton btnChangePassword;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        /// <summary>
        /// Retype box for registration. btnActivate requires its text to equal txtRegisterPassword
        /// exactly.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtRegisterPassword2;
        private DevExpress.XtraEditors.TextEdit txtRegisterPassword;
        /// <summary>
        /// Read-only indicator showing "YES" or "NO", as set by UpdateControl from
        /// validate_webuser.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtWebUserBool;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        /// <summary>
        /// Receives the profile's Tel_No_O value in UpdateControl.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtOffice;
        private DevExpress.XtraEditors.LabelControl labelControl24;
    }
}
