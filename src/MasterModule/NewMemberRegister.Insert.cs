/*
 * Registration and editing logic for the member form, covering both individual and company
 * members. Setup helpers wire the not-empty validator, the default individual tab, the shared
 * database objects and a read-only member ID. The check methods show a message box and return
 * false to stop a save. The insert and update methods write through SolvoLiaGeneric or the db
 * context, and also report failure with a message box and false. Shared form state (mID, mType,
 * DOB, BHGroupNo, Header_Key.EntryMode, Mode) ties the steps together: checkAutoRunningMember can
 * replace mID and txtMemberID, and InsertPersonal reads both.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

using System.Data.Linq;
using System.Linq;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using SolvoRio.Library_Resources;

using SolvoRio.DonationSys.MemberManagement;



namespace SolvoRio.DonationSys.MasterModule
{
    public partial class NewMemberRegister : Form
    {
        #region DXValidationProvider
        /// <summary>
        /// Registers txtMemberID as the only control that the DevExpress validation provider checks
        /// for emptiness.
        /// </summary>
        private void InputField_Validation()
        {
            InputField_Checking = new InputFields_NotEmpty(this);
            InputField_Checking.Dtvalidator = dxValidationProvider1;

            InputField_Checking.AddControl(txtMemberID);
        }

        #endregion

        #region Set_DefaultValue()
        /// <summary>
        /// Starts the form as an individual registration: index 0 of rdoMemberType shows the
        /// individual tab and hides the company tab.
        /// </summary>
        private void Set_DefaultValue()
        {
            rdoMemberType.SelectedIndex = 0;
            xtraTabPage_Individual.PageVisible = true;
            xtraTabPage_Company.PageVisible = false;

            xtraTabPage_Individual.Focus();
        }
        #endregion

        #region Init_BaseClass()
        /// <summary>
        /// Hands this form's dataset and connection to System_Connect, so code that reads those
        /// members uses the same connection as this form.
        /// </summary>
        private void Init_BaseClass()
        {
            System_Connect.DBDataset = DBDataset;
            System_Connect.DBConnect = SystemAccess;

        }
        #endregion

        #region DataControl()
        /// <summary>
        /// The member ID can't be typed, so it only changes through code such as
        /// checkAutoRunningMember, which writes a generated running number into it.
        /// </summary>
        private void DataControl()
        {
            txtMemberID.Properties.ReadOnly = true;
        }
        #endregion

        /// <summary>
        /// Index 0 is an individual and index 1 is a company; any other index leaves the controls
        /// as they are.
        /// </summary>
        private void rdoMemberType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (rdoMemberType.SelectedIndex)
            {
                case 0:
                    //individual is default
                    xtraTabPage_Individual.PageVisible = true;
                    xtraTabPage_Company.PageVisible = false;
                    xtraTabPage_Individual.Focus();
                    lookUpMemID.Enabled = true;
                    cmbCategory.Enabled = true;
                    cmbCategory.Properties.ReadOnly = false;
                    txtVolunteerGroupNo.Enabled = true;
                    break;
                case 1:
                    xtraTabPage_Individual.PageVisible = false;
                    xtraTabPage_Company.PageVisible = true;
                    xtraTabPage_Company.Focus();
                    // A company can't have a member lookup, a joint member or a volunteer group,
                    // so these are cleared as well as disabled. This keeps stale individual values
                    // from reaching the saved record.
                    lookUpMemID.Text = "";
                    lookUpMemID.EditValue = "";
                    txtJointMemID.Text = "";
                    // Company members are fixed to the "Donor" category, and the combo is locked
                    // so the user can't change it.
                    cmbCategory.EditValue = "Donor";
                    lookUpMemID.Enabled = false;
                    cmbCategory.Enabled = false;
                    cmbCategory.Properties.ReadOnly = true;
                    txtVolunteerGroupNo.Text = "";
                    txtVolunteerGroupNo.Enabled = false;
                    break;

            }
        }

        /// <summary>
        /// ret stays false through every early exit and only becomes true on the last line, so each
        /// failed rule returns false after showing its message.
        /// </summary>
        private bool checkMandatory()
        {
            bool ret = false;
            if (string.IsNullOrEmpty(lookUpBranch.Text))
            {
                MessageBox.Show("Branch is mandatory", "Branch", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                lookUpBranch.Focus();
                return ret;
            }

            // A volunteer group number is required only when the member is a book holder and mType
            // is "I". For any other mType an empty group passes.
            if (string.IsNullOrEmpty(txtVolunteerGroupNo.Text) && chkBookHolder.Checked)
            {
                if (mType == "I")
                {
                    MessageBox.Show("Volunteer group no is mandatory", "Volunteer Group", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return ret;
                }
            }
            return ret = true;
        }

        /// <summary>
        /// Only "NEW" mode does any checking here; in any other mode the method returns true
        /// without checking anything.
        /// </summary>
        private bool checkAutoRunningMember()
        {
            bool ret = false;
            // Matches the ID without regard to case, so "m001" counts as a clash with an existing
            // "M001".
            var idCheck = (from id in db.Member_PersonalProfiles
                           where id.MemberID.ToUpper() == mID.ToUpper()
                           select id).FirstOrDefault();

            if (Header_Key.EntryMode == "NEW")
            {
                if (idCheck != null)
                {

                    // On an ID clash a fresh running number replaces both the text box and mID,
                    // and the save goes on. If GenerateRunningNumber returns false, control falls
                    // through to the final return true without a new ID.
                    if (GenerateRunningNumber())
                    {
                        txtMemberID.Text = CurRunNo;
                        mID = txtMemberID.Text.ToString().Trim();
                        MessageBox.Show("Member ID already Exist. New Member ID already generate ", "SAVE", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        return true;
                    }
                }
                else
                {

                    // With no ID clash, the full duplicate check in checkExist still decides,
                    // which also catches an IC number that is already in use.
                    if (!checkExist())
                    {
                        txtMemberID.Focus();
                        return false;
                    }
                }
            }

            return ret = true;

        }

        /// <summary>
        /// Returns true only when the current mode allows the save given the ID and IC lookups, and
        /// shows a warning in every false case except the one described at the Mode "NEW" branch.
        /// </summary>
        private bool checkExist()
        {
            bool ret = false;
            var IdCheck = (from id in db.Member_PersonalProfiles
                           where
                            id.MemberID.ToUpper() == mID.ToUpper()
                            select id).FirstOrDefault();

            // Finds another member holding the same non-empty IC number. The member's own row is
            // excluded by ID, so an edit that keeps its IC doesn't clash with itself.
            var IcCheck = (from id in db.Member_PersonalProfiles
                           where
                           id.IC_No == txtICNo.Text.Trim() &&
                           id.IC_No != "" && id.IC_No != null &&
                           id.MemberID.ToUpper() != txtMemberID.Text.ToUpper().ToString().Trim()
                           select id).FirstOrDefault();


            // Header_Key.EntryMode "NEW" rejects an existing ID first, then an IC used by another
            // member; only when both lookups are empty does the save proceed.
            if (Header_Key.EntryMode == "NEW")
            {
                if (IdCheck != null)
                {
                    MessageBox.Show("Member ID already Exist. Please check with the Administrator",
                    "SAVE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (IcCheck != null)
                    MessageBox.Show("Member IC already Exist. Please check with the Administrator",
                    "SAVE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    ret = true;
            }
            else if (Header_Key.EntryMode == "NEW" || Mode == "NEW")
            {
                // This branch is reached only when Header_Key.EntryMode isn't "NEW", so in
                // practice Mode "NEW" decides it. Both the ID and the IC must be unused.
                if (IdCheck == null && IcCheck == null)
                    ret = true;
                else
                {
                    MessageBox.Show("Member ID not Exist. Please check with the Administrator",
                    "SAVE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ret = false;
                }
            }
            else if (Header_Key.EntryMode == "EDIT" || Mode == "EDIT")
            {
                // In edit mode, IdCheck is expected to exist. Example: editing M001 with IC
                // 800101, where only M001 holds that IC, gives IdCheck set and IcCheck null, so
                // the save passes.
                if (IdCheck == null && IcCheck == null)
                    MessageBox.Show("Member ID not Exist. Please check with the Administrator",
                    "SAVE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else if (IcCheck != null)
                {
                    MessageBox.Show("Member IC already Exist. Please check with the Administrator",
                    "SAVE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    ret = true;
                }
            }

            // If neither mode is "NEW" or "EDIT", ret stays false and no message is shown.
            return ret;
        }

        /// <summary>
        /// Adds an individual member row, then uploads the profile under mID. mID must equal
        /// txtMemberID, or the upload refers to a different ID than the one inserted.
        /// </summary>
        private bool InsertPersonal()
        {
            bool ret = true;
            string JM = RA_InputEditor.Get_LookupValue(txtJointMemID).ToUpper();
            // A true result from Validated_JointAcct means the chosen joint member is already
            // linked elsewhere, so the insert is refused before anything is written.
            if (Member_BaseClase.Validated_JointAcct(JM, txtMemberID.Text.ToString()))
            {
                MessageBox.Show("Member " + txtJointMemID.Text + " is already joined to other account!", "Error");
                ret = false;
                return ret;
            }
            else
            {
                // record DOB
                DateTime dTime;
                dTime = new DateTime();
                // An empty birth-date editor falls back to 1 January 1900 for both dTime and the
                // DOB field.
                if (txtDOB.EditValue == null)
                {
                    dTime = Convert.ToDateTime("1/1/1900");
                    DOB = Convert.ToDateTime("1/1/1900");
                }

                // When a date is entered, dTime stays at default(DateTime), which formats as
                // "01/01/0001". The editor value is stored whenever a date is entered.
                // Otherwise dTime (1/1/1900) is stored.
                string tDate1 = dTime.ToString("dd/MM/yyyy");
                string tDate2 = DOB.ToString("dd/MM/yyyy");
                // Example: with the editor empty, DOB becomes 1900-01-01; with 1980-03-05 entered,
                // DOB is 1980-03-05, read directly from the editor.
                if (txtDOB.EditValue != null)
                    DOB = Convert.ToDateTime(txtDOB.EditValue);
                else
                    DOB = dTime;

                // End record DOB
                try
                {
                    // Every text value is trimmed before storage. Print_Receipt starts as "None"
                    // and Is_NewUser as false. A null branch value would make ToString throw here,
                    // which the catch below reports.
                    Member_PersonalProfile data = new Member_PersonalProfile
                    {
                        MemberID = txtMemberID.Text.Trim(),
                        Name = txtName.Text.Trim(),
                        ChineseName = txtChineseName.Text.Trim(),
                        IC_No = txtICNo.Text.Trim(),
                        MemberType = mType,
                        DOB = DOB,
                        Sex = mSex,
                        Marital_Status = maritalS,
                        Status = mStatus,
                        Address1 = txtAddress1.Text.Trim(),
                        Address2 = txtAddress2.Text.Trim(),
                        Address3 = txtAddress3.Text.Trim(),
                        Post_Code = txtPostCode.Text.Trim(),
                        City = lookupCity.Text.Trim(),
                        State = lookupState.Text.Trim(),
                        Country = lookupCountry.Text.Trim(),
                        Tel = txtHomeTel.Text.Trim(),
                        Fax = txtFax.Text.Trim(),
                        Tel_No_O = txtOffice.Text.Trim(),
                        Mobile = txtMobile.Text.Trim(),
                        Email = txtEmail.Text.Trim(),
                        Team = txtTeam.Text.Trim(),
                        Is_BookHolder = chkBookHolder.Checked,
                        Is_RequireTaxExp = chkTaxExpRequire.Checked,
                        Print_Receipt = "None",
                        Category = mCat,
                        Branch_ID = lookUpBranch.EditValue.ToString().Trim(),
                        Created_Date = Convert.ToDateTime(txtCreatedDate.EditValue),
                        joint_acct = RA_InputEditor.Get_LookupValue(txtJointMemID).Trim().ToUpper(),
                        Volunteer_Group_No = RA_InputEditor.Get_StringValue(txtVolunteerGroupNo),
                       
                        Is_NewUser = false,

                        Group_No = BHGroupNo,
                        Donor_Type= mDonorType
                    };
                    SolvoLiaGeneric.Insert<Member_PersonalProfile>(data);

                    // The upload runs only after the insert call returns normally; a false result
                    // here returns false without showing any message.
                    if (!Member_BaseClase.Save_UploadMemberProfile(mID, "ADD"))
                    {
                        return ret = false;
                    }
                }
                catch (Exception Error)
                {
                    // Any exception from building the record, the insert or the upload is shown to
                    // the user and turned into a false result.
                    MessageBox.Show(Error.Message, "ERROR",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ret = false;
                }
                return ret;
            }

        }

        /// <summary>
        /// Sets up a new book holder with a group item and book number 1, under the same member ID
        /// and volunteer group number BHGroupNo.
        /// </summary>
        private bool InsertGroupItem()
        {
            bool ret = true;
            try
            {
                // The member is both donor and book holder of their own first entry, at book 1,
                // page 1, column 1, with monthly receipts.
                MemberGroupItm insertMGI = new MemberGroupItm
                {
                    Donor_MemberID = RA_InputEditor.Get_StringValue(txtMemberID),
                    BookHolder_MemberID = RA_InputEditor.Get_StringValue(txtMemberID),
                    Branch_ID = RA_InputEditor.Get_LookupValue(this.lookUpBranch),
                    Book_No = "1",
                    Page_No = "1",
                    Column_No = "1",
                    Active = "Yes",

                    Print_Receipt = "Monthly",
                    Volunteer_Group_No = BHGroupNo
                };
                SolvoLiaGeneric.Insert<MemberGroupItm>(insertMGI);

                // Book number 1 belongs to the same member, is active, and is dated today with the
                // time part removed.
                Book insertBook = new Book
                {
                    Branch_ID = RA_InputEditor.Get_LookupValue(this.lookUpBranch),
                    Book_No = "1",
                    Book_Owner = RA_InputEditor.Get_StringValue(txtMemberID),
                    Group_No = BHGroupNo,
                    Name = RA_InputEditor.Get_StringValue(txtName),
                    ChineseName = RA_InputEditor.Get_StringValue(txtChineseName),
                    Activated_Date = DateTime.Now.Date,
                    Book_Active = "Y"
                };
                // One catch covers both inserts, so a failure in either one returns false and the
                // caller can't tell which insert failed.
                SolvoLiaGeneric.Insert<Book>(insertBook);
            }
            catch (Exception Error)
            {
                MessageBox.Show(Error.Message, "ERROR",
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Stores the photo row even when no picture is loaded; in that case Photo is null.
        /// </summary>
        private bool InsertPhoto()
        {
            bool ret = true;
            Byte[] PhotoByte = null;
            Binary binPhoto = null;
            // The image is converted to bytes and wrapped in a LINQ Binary, the type the MPhoto
            // Photo property takes here.
            if (pictureBox1.Image != null)
            {
                PhotoByte = ImageToByteArray(pictureBox1.Image);
                binPhoto = new Binary(PhotoByte);
            }
            MPhoto data = new MPhoto
            {
                MemberID = txtMemberID.Text.Trim(),
                Photo = binPhoto

            };
            // There is no try block, so an exception from the insert goes to the caller. Otherwise
            // the result is always true.
            SolvoLiaGeneric.Insert<MPhoto>(data);
            return ret;
        }

        /// <summary>
        /// Adds a company member from the company tab's fields. Unlike the individual insert, most
        /// of these values are stored without trimming.
        /// </summary>
        private bool InsertCompany()
        {
            bool ret = true;
            try
            {
                // The company's registration number goes into IC_No, and the extension field goes
                // into Mobile. The type is fixed to "C", the category to "Donor", and the company
                // is never a book holder.
                Member_PersonalProfile insertMb = new Member_PersonalProfile
                {
                    MemberID = txtMemberID.Text.Trim(),
                    Name = txtName.Text.Trim(),
                    ChineseName = txtChineseName.Text.Trim(),
                    IC_No = txtCO_ROC.Text,
                    Post_Code = txtCO_PostCode.Text,
                    Address1 = txtCO_Add1.Text,
                    Address2 = txtCO_Add2.Text,
                    Address3 = txtCO_Add3.Text,
                    City = lookupCO_City.Text,
                    State = lookupCO_State.Text,
                    Country = lookupCO_Country.Text,
                    Tel_No_O = txtCO_Tel.Text,
                    Fax = txtCO_Fax.Text,
                    Mobile = txtCO_Extension.Text,
                    Email = txtCO_Email.Text,
                    Branch_ID = lookUpBranch.EditValue.ToString().Trim(),
                    Status = txtStatus.Text.ToString().Trim(),
                    MemberType = "C",
                    Is_BookHolder = false,
                    Created_Date = Convert.ToDateTime(txtCreatedDate.EditValue),
                    Category = "Donor"

                };
                SolvoLiaGeneric.Insert<Member_PersonalProfile>(insertMb);
            }
            catch (Exception Error)
            {
                MessageBox.Show(Error.Message, "ERROR",
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                ret = false;
            }
            return ret;
        }


        /// <summary>
        /// Applies the form's values to the stored row for mID and saves them in one SubmitChanges
        /// call. The same joint-account rule as the insert runs first.
        /// </summary>
        private bool UpdatePersonal()
        {
            bool ret = true;
            string JM = RA_InputEditor.Get_LookupValue(txtJointMemID).ToUpper();
            if (Member_BaseClase.Validated_JointAcct(JM, txtMemberID.Text.ToString().Trim()))
            {
                MessageBox.Show("Member " + txtJointMemID.Text + " is already joined to other account!", "Error");
                ret = false;
                return ret;
            }
            else
            {
                // Unlike the ID checks above, this compares mID as it is, without ToUpper. If no
                // row matches, the loop changes nothing and the method returns true.
                var updatePerson = from UP in db.Member_PersonalProfiles
                                   where UP.MemberID == mID
                                   select UP;

                foreach (Member_PersonalProfile upData in updatePerson)
                {
                    upData.IC_No = txtICNo.Text;
                    upData.Name = txtName.Text;
                    upData.ChineseName = txtChineseName.Text;

                    // record DOB
                    if (txtDOB.EditValue == null)
                    {
                        // Writes the fallback date into the editor itself, so the form now shows
                        // it and the lines below read it back.
                        txtDOB.EditValue = "1/1/1900";
                    }

                    string dt1 = txtDOB.EditValue.ToString();
                    DateTime now = DOB;
                    string tDate2 = now.ToString("dd/MM/yyyy");
                    // The stored DOB is kept only when the editor's text exactly equals DOB in
                    // dd/MM/yyyy form; otherwise the editor is parsed. Example: with DOB
                    // 1900-01-01 and the editor holding "1/1/1900", "01/01/1900" differs, so the
                    // editor is parsed, giving the same date.
                    if (tDate2 == dt1)
                        upData.DOB = DOB;
                    else
                        upData.DOB = Convert.ToDateTime(txtDOB.EditValue);
                    
                    

                    upData.MemberType = mType;
                    upData.Sex = mSex;
                    upData.Marital_Status = maritalS;
                    upData.Status = mStatus;
                    upData.Address1 = txtAddress1.Text;
                    upData.Address2 = txtAddress2.Text;
                    upData.Address3 = txtAddress3.Text;
                    upData.Post_Code = txtPostCode.Text;
                    upData.City = lookupCity.Text;
                    upData.State = lookupState.Text;
                    upData.Country = lookupCountry.Text;
                    upData.Tel = txtHomeTel.Text;
                    upData.Fax = txtFax.Text;
                    upData.Tel_No_O = txtOffice.Text;
                    upData.Mobile = txtMobile.Text;
                    upData.Email = txtEmail.Text;
                    upData.Team = txtTeam.Text;
                    upData.Is_BookHolder = chkBookHolder.Checked;
                    upData.Is_RequireTaxExp = chkTaxExpRequire.Checked;
                    upData.Print_Receipt = "None";
                    // Print_Receipt is reset to "None" on every update, whatever it held before.
                    upData.Branch_ID = lookUpBranch.EditValue.ToString().Trim();
                    upData.Category = mCat;
                    upData.joint_acct = RA_InputEditor.Get_LookupValue(txtJointMemID).Trim().ToUpper();
                    upData.Volunteer_Group_No = RA_InputEditor.Get_StringValue(txtVolunteerGroupNo);
                    upData.Group_No = BHGroupNo;
                    upData.Donor_Type = mDonorType;
                }

                try
                {
                    // All field changes are sent in this single call; a failure is shown to the
                    // user and returns false.
                    db.SubmitChanges();
                }
                catch (Exception Error)
                {
                    MessageBox.Show(Error.Message, "ERROR",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ret = false;
                }
                return ret;
            }
        }
    }
}
