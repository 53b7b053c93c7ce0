/*
 * Loads one member's record into the form, locks or unlocks its inputs, and saves new or edited
 * individual and company members together with their photo, book-holder group header and web
 * profile. UpdateControl reads Member_PersonalProfiles and MPhotos for the member ID in mID and
 * fills either the individual fields or the CO_ company fields, depending on MemberType.
 * InitHandle locks or unlocks the inputs, with the joint-member lookup and category following the
 * member-type radio. NewButton_Click resets the form for entry. SaveButton_Click collects the
 * input, checks it, assigns a running number to new members and calls the insert or update helpers
 * in order, stopping at the first one that returns false.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SolvoRio.DonationSys.Master_ApplClass;
using SolvoRio.Library_Resources;
using System.IO;


namespace SolvoRio.DonationSys.MasterModule
{
    /// <summary>
    /// Maintenance of Member Information, with Sign Up available too
    /// </summary>
    public partial class NewMemberRegister : System.Windows.Forms.Form
    {
        /// <summary>
        /// Passing true makes the member inputs editable and enabled; false makes them read-only
        /// and disabled. AllowDrop is toggled on the lookup and date editors alongside Enabled.
        /// </summary>
        private void InitHandle(bool lTrue)
        {
            txtName.Properties.ReadOnly = !lTrue;
            txtICNo.Properties.ReadOnly = !lTrue;
            txtStatus.Properties.ReadOnly = !lTrue;
            txtDOB.Properties.ReadOnly = !lTrue;
            txtMaritalStatus.Properties.ReadOnly = !lTrue;
            txtAddress1.Properties.ReadOnly = !lTrue;
            txtAddress2.Properties.ReadOnly = !lTrue;
            txtAddress3.Properties.ReadOnly = !lTrue;
            txtPostCode.Properties.ReadOnly = !lTrue;
            lookupCity.Properties.ReadOnly = !lTrue;
            lookupState.Properties.ReadOnly = !lTrue;
            lookupCountry.Properties.ReadOnly = !lTrue;
            lookUpMemID.Properties.ReadOnly = !lTrue;
            txtHomeTel.Properties.ReadOnly = !lTrue;
            txtFax.Properties.ReadOnly = !lTrue;
            txtOffice.Properties.ReadOnly = !lTrue;
            txtMobile.Properties.ReadOnly = !lTrue;
            txtEmail.Properties.ReadOnly = !lTrue;
            txtTeam.Properties.ReadOnly = !lTrue;
            txtChineseName.Properties.ReadOnly = !lTrue;
            txtImagePath.Properties.ReadOnly = !lTrue;
            lookUpBranch.Properties.ReadOnly = !lTrue;
            txtMaritalStatus.Properties.ReadOnly = !lTrue;
            rdoMemberType.Properties.ReadOnly = !lTrue;

            // The company contact fields follow the same rule as the individual fields, so both
            // sets are locked or unlocked together whatever the member type.
            txtCO_ROC.Properties.ReadOnly = !lTrue;
            txtCO_Add1.Properties.ReadOnly = !lTrue;
            txtCO_Add2.Properties.ReadOnly = !lTrue;
            txtCO_Add3.Properties.ReadOnly = !lTrue;
            txtCO_Email.Properties.ReadOnly = !lTrue;
            txtCO_Extension.Properties.ReadOnly = !lTrue;
            txtCO_Fax.Properties.ReadOnly = !lTrue;
            txtCO_PostCode.Properties.ReadOnly = !lTrue;
            txtCO_Tel.Properties.ReadOnly = !lTrue;
            lookupCO_City.Properties.ReadOnly = !lTrue;
            lookupCO_State.Properties.ReadOnly = !lTrue;
            lookupCO_Country.Properties.ReadOnly = !lTrue;


            // Enabled is set separately from ReadOnly. txtMemberID, txtJointMemID,
            // txtVolunteerGroupNo, rdoSex, chkBookHolder and BrowseButton get only Enabled, not
            // ReadOnly, in this method.
            rdoMemberType.Enabled = lTrue;
            txtMemberID.Enabled = lTrue;
            txtName.Enabled = lTrue;
            txtStatus.Enabled = lTrue;
            txtChineseName.Enabled = lTrue;
            lookUpBranch.Enabled = lTrue;
            lookUpBranch.AllowDrop = lTrue;
            lookUpMemID.Enabled = lTrue;
            lookUpMemID.AllowDrop = lTrue;
            txtJointMemID.Enabled = lTrue;
            txtVolunteerGroupNo.Enabled = lTrue;
            txtICNo.Enabled = lTrue;
            txtDOB.Enabled = lTrue;
            txtDOB.AllowDrop = lTrue;
            rdoSex.Enabled = lTrue;
            txtTeam.Enabled = lTrue;
            txtTeam.AllowDrop = lTrue;
            txtMaritalStatus.Enabled = lTrue;
            txtMaritalStatus.AllowDrop = lTrue;
            txtAddress1.Enabled = lTrue;
            txtAddress2.Enabled = lTrue;
            txtAddress3.Enabled = lTrue;
            chkBookHolder.Enabled = lTrue;
            txtPostCode.Enabled = lTrue;
            lookupState.Enabled = lTrue;
            lookupState.AllowDrop = lTrue;
            lookupCity.Enabled = lTrue;
            lookupCity.AllowDrop = lTrue;
            lookupCountry.AllowDrop = lTrue;
            lookupCountry.Enabled = lTrue;
            txtHomeTel.Enabled = lTrue;
            txtFax.Enabled = lTrue;
            txtMobile.Enabled = lTrue;
            txtOffice.Enabled = lTrue;
            txtEmail.Enabled = lTrue;
            txtImagePath.Enabled = lTrue;
            BrowseButton.Enabled = lTrue;

            txtCO_ROC.Enabled = lTrue;
            txtCO_Add1.Enabled = lTrue;
            txtCO_Add2.Enabled = lTrue;
            txtCO_Add3.Enabled = lTrue;
            txtCO_Email.Enabled = lTrue;
            txtCO_Extension.Enabled = lTrue;
            txtCO_Fax.Enabled = lTrue;
            txtCO_PostCode.Enabled = lTrue;
            txtCO_Tel.Enabled = lTrue;
            lookupCO_City.Enabled = lTrue;
            lookupCO_City.AllowDrop = lTrue;
            lookupCO_State.Enabled = lTrue;
            lookupCO_State.AllowDrop = lTrue;
            lookupCO_Country.AllowDrop = lTrue;
            lookupCO_Country.Enabled = lTrue;




            // This switch runs last, so it overrides the lookUpMemID setting made above. With
            // index 0 the joint-member lookup and category follow lTrue like the other fields.
            // With index 1 (company) they take the opposite value, so while the form is unlocked a
            // company cannot pick a joint member or category. Any other index leaves lookUpMemID
            // as set above and cmbCategory untouched.
            switch (rdoMemberType.SelectedIndex)
            {
                case 0:
                    lookUpMemID.Enabled = lTrue;


                    cmbCategory.Enabled = lTrue;
                    cmbCategory.Properties.ReadOnly = !lTrue;

                    break;
                case 1:  //Company
                    lookUpMemID.Enabled = !lTrue;


                    cmbCategory.Enabled = !lTrue;
                    cmbCategory.Properties.ReadOnly = lTrue;
                    break;
            }
        }

        /// <summary>
        /// Fills the form from the Member_PersonalProfiles row whose MemberID equals mID. It
        /// returns true when a row was found, and false after showing an error when none was. The
        /// row's MemberType decides whether the individual fields or the company fields are filled.
        /// </summary>
        private bool UpdateControl()
        {
            bool lDataLoaded = true;

            var result = from id in db.Member_PersonalProfiles
                         where id.MemberID == mID
                         select id;

            var userresult = result.FirstOrDefault();
            if (userresult == null)
            {
                MessageBox.Show("Error load table, please try again later", "Load Table", MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                return false;
            }
            // A missing MemberType is treated as an individual. The value is written onto the
            // loaded row object before the comparison below, because that comparison calls Trim,
            // which would throw on null.
            if (userresult.MemberType == null)
            {
                userresult.MemberType = "I";
            }
            if (userresult.MemberType.Trim() == "I")
            {
                // The photo row is looked up only for individuals, so company members never get an
                // image here.
                var PhotoResult = db.MPhotos.FirstOrDefault(id => id.MemberID == mID);

                // Only the exact code "M" means married; anything else, null included, shows as
                // Single, and the comparison does not throw on null.
                if (Convert.ToString(userresult.Marital_Status) == "M")
                    maritalS = "Married";
                else
                    maritalS = "Single";

                // Status is mapped to one of two display strings: exactly "Active" stays Active,
                // and anything else becomes Non-Active. For example, " Active" with a leading
                // space is shown as Non-Active because it is not trimmed.
                if (Convert.ToString(userresult.Status) == "Active")
                    mStatus = "Active";
                else
                    mStatus = "Non-Active";

                // Radio indexes: Sex "M" selects index 0, and any other value, including null,
                // selects index 1. Donor_Type "P" likewise selects index 0, and everything else
                // selects index 1.
                if (userresult.Sex == "M")
                    rdoSex.SelectedIndex = 0;
                else
                    rdoSex.SelectedIndex = 1;

                if (userresult.Donor_Type == "P")
                    rdoDonorType.SelectedIndex = 0;
                else
                    rdoDonorType.SelectedIndex = 1;


                // Category strings must match the combo items exactly after trimming. Anything
                // unmatched maps to index 6, the last item. A null Category also maps to index 6.
                if (userresult.Category == null)
                    cmbCategory.SelectedIndex = 6;
                else if (userresult.Category.ToString().Trim() == "Donor")
                {
                    cmbCategory.SelectedIndex = 0;
                }
                else if (userresult.Category.ToString().Trim() == "Commissioner")
                    cmbCategory.SelectedIndex = 1;
                else if (userresult.Category.ToString().Trim() == "Commissioner (Wei Yuan)")
                    cmbCategory.SelectedIndex = 2;
                else if (userresult.Category.ToString().Trim() == "Commissioner (Ci Cheng)")
                    cmbCategory.SelectedIndex = 3;
                else if (userresult.Category.ToString().Trim() == "Trainee Commissioner")
                    cmbCategory.SelectedIndex = 4;
                else if (userresult.Category.ToString().Trim() == "Trainee Commissioner (Teacher)")
                    cmbCategory.SelectedIndex = 5;
                else
                    cmbCategory.SelectedIndex = 6;

                if (userresult != null)
                {
                    // The member ID is the key of the loaded row, so it is shown but locked
                    // against edits.
                    txtMemberID.Properties.ReadOnly = true;

                    txtMemberID.Text = mID.Trim();

                    if (userresult.Name != null)
                        txtName.Text = userresult.Name.Trim();
                    if (userresult.ChineseName != null)
                        txtChineseName.Text = userresult.ChineseName.Trim();

                    txtStatus.Text = mStatus.Trim();

                    if (userresult.IC_No != null)
                        txtICNo.Text = userresult.IC_No.Trim();

                    // The stored DOB is converted and shown in day/month/year form. A date that
                    // formats as 01/01/1900 is treated as no date, and the editor is cleared.
                    DOB = Convert.ToDateTime(userresult.DOB);
                    txtDOB.Text = DOB.ToString("dd/MM/yyyy");

                    if (txtDOB.Text == "01/01/1900")
                    {
                        txtDOB.EditValue = null;
                    }

                    txtMaritalStatus.Text = maritalS.Trim();

                    if (userresult.Address1 != null)
                        txtAddress1.Text = userresult.Address1.Trim();
                    if (userresult.Address2 != null)
                        txtAddress2.Text = userresult.Address2.Trim();
                    if (userresult.Address3 != null)
                        txtAddress3.Text = userresult.Address3.Trim();
                    if (userresult.Post_Code != null)
                        txtPostCode.Text = userresult.Post_Code.Trim();

                    if (userresult.City != null)
                        lookupCity.Text = userresult.City.Trim();
                    if (userresult.State != null)
                        lookupState.Text = userresult.State.Trim();
                    if (userresult.Country != null)
                        lookupCountry.Text = userresult.Country.Trim();

                    if (userresult.Tel != null)
                        txtHomeTel.Text = userresult.Tel.Trim();
                    if (userresult.Fax != null)
                        txtFax.Text = userresult.Fax.Trim();
                    if (userresult.Tel_No_O != null)
                        txtOffice.Text = userresult.Tel_No_O.Trim();
                    if (userresult.Mobile != null)
                        txtMobile.Text = userresult.Mobile.Trim();
                    if (userresult.Email != null)
                        txtEmail.Text = userresult.Email.Trim();
                    if (userresult.Team != null)
                        txtTeam.Text = userresult.Team.Trim();

                    // Each flag is applied only when present; a null leaves that check box in
                    // whatever state it already had.
                    if (userresult.Is_BookHolder != null)
                        chkBookHolder.Checked = Convert.ToBoolean(userresult.Is_BookHolder);
                    if (userresult.Is_RequireTaxExp != null)
                        chkTaxExpRequire.Checked = Convert.ToBoolean(userresult.Is_RequireTaxExp);

                    // Branch and joint account IDs are set without trimming, unlike the text
                    // fields above.
                    if (userresult.Branch_ID != null)
                        lookUpBranch.Text = userresult.Branch_ID;

                    if (userresult.joint_acct != null)
                        lookUpMemID.Text = userresult.joint_acct;

                    if (userresult.Volunteer_Group_No != null)
                    {
                        // The formatted volunteer group number is also kept in VGNo, a field
                        // outside this method, so the loaded value stays available after the user
                        // edits the text box.
                        txtVolunteerGroupNo.Text = RA_DBColumn<string>.FormatValue(userresult.Volunteer_Group_No, "");
                        VGNo = txtVolunteerGroupNo.Text;
                    }

                    if (userresult.Team != null)
                        txtTeam.Text = userresult.Team.Trim();


                    // Stored photo bytes are turned into an image through ByteArrayToImage. A row
                    // with no bytes leaves pictureBox1 unchanged.
                    if (PhotoResult != null)
                        if (PhotoResult.Photo != null)
                            pictureBox1.Image = ByteArrayToImage(PhotoResult.Photo.ToArray());

                    // Created date is display-only text in the same dd/MM/yyyy format as the DOB.
                    DateTime CreatedDate = Convert.ToDateTime(userresult.Created_Date);
                    txtCreatedDate.Text = CreatedDate.ToString("dd/MM/yyyy");




                }
                else
                {
                    MessageBox.Show("Error load table, please try again later", "Load Table", MessageBoxButtons.OK,
                           MessageBoxIcon.Error);
                    lDataLoaded = false;
                }

                return lDataLoaded;
            }
            else
            {
                // Company branch: selecting index 1 on the member-type radio marks the record as a
                // company. Company data shares the personal columns: IC_No holds the registration
                // number, Tel_No_O the company phone and Mobile the extension.
                rdoMemberType.SelectedIndex = 1;

                if (userresult != null)
                {
                    txtMemberID.Properties.ReadOnly = true;

                    txtMemberID.Text = mID.Trim();

                    if (userresult.Name != null)
                        txtName.Text = userresult.Name.Trim();
                    if (userresult.ChineseName != null)
                        txtChineseName.Text = userresult.ChineseName.Trim();


                    if (userresult.IC_No != null)
                        txtCO_ROC.Text = userresult.IC_No.Trim();


                    if (userresult.Address1 != null)
                        txtCO_Add1.Text = userresult.Address1.Trim();
                    if (userresult.Address2 != null)
                        txtCO_Add2.Text = userresult.Address2.Trim();
                    if (userresult.Address3 != null)
                        txtCO_Add3.Text = userresult.Address3.Trim();
                    if (userresult.Post_Code != null)
                        txtCO_PostCode.Text = userresult.Post_Code.Trim();

                    // Company location lookups are set through EditValue, while the individual
                    // branch sets the Text of lookupCity, lookupState and lookupCountry.
                    if (userresult.City != null)
                        lookupCO_City.EditValue = userresult.City.Trim();
                    if (userresult.State != null)
                        lookupCO_State.EditValue = userresult.State.Trim();
                    if (userresult.Country != null)
                        lookupCO_Country.EditValue = userresult.Country.Trim();

                    if (userresult.Tel_No_O != null)
                        txtCO_Tel.Text = userresult.Tel_No_O.Trim();
                    if (userresult.Fax != null)
                        txtCO_Fax.Text = userresult.Fax.Trim();
                    if (userresult.Mobile != null)
                        txtCO_Extension.Text = userresult.Mobile.Trim();
                    if (userresult.Email != null)
                        txtCO_Email.Text = userresult.Email.Trim();

                    if (userresult.Branch_ID != null)
                        lookUpBranch.Text = userresult.Branch_ID;

                    // Company status is shown as stored, without the Active/Non-Active mapping
                    // used for individuals.
                    if (userresult.Status != null)
                        txtStatus.Text = userresult.Status;
                }
                else
                {
                    MessageBox.Show("Error load table, please try again later", "Load Table", MessageBoxButtons.OK,
                           MessageBoxIcon.Error);
                    lDataLoaded = false;
                }

                return lDataLoaded;

            }


        }

        /// <summary>
        /// Method to convert a byte array (pulled from a database) into an image
        /// </summary>
        /// <param name="byteArrayIn"></param>
        public System.Drawing.Image ByteArrayToImage(byte[] byteArrayIn)
        {
            // Image.FromStream expects its stream to stay open for the image's lifetime, so the
            // stream is left open for the returned image.
            var MS = new MemoryStream(byteArrayIn);
            // FromStream throws ArgumentException when the bytes are not a readable image format.
            // Nothing catches it here, so it propagates to the caller.
            System.Drawing.Image image = System.Drawing.Image.FromStream(MS);
            return image;
        }


        /// <summary>
        /// Method to convert a an image into an byte array
        /// </summary>
        /// <param name="imageIn"></param>
        private byte[] ImageToByteArray(System.Drawing.Image imageIn)
        {
            // Every image is re-encoded as GIF whatever its source format. ToArray copies the
            // buffer, so the returned bytes stay valid after the using block disposes the stream.
            using (var MS = new MemoryStream())
            {
                imageIn.Save(MS, System.Drawing.Imaging.ImageFormat.Gif);
                return MS.ToArray();
            }
        }








        /// <summary>
        /// Puts the form into entry mode for a new member. Mode becomes "NEW", which
        /// SaveButton_Click checks to choose inserts; the inputs are reset and unlocked, and the
        /// joint-member lookup list is loaded.
        /// </summary>
        private void NewButton_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Mode = "NEW";
            InitControl();
            InitHandle(true);
            LoadLookupMemID();
            SaveButton.Enabled = true;
            // Member ID is disabled after InitHandle(true) has just enabled it, because a new
            // member's ID comes from GenerateRunningNumber during save.
            txtMemberID.Enabled = false;
        }


        /// <summary>
        /// Validates and writes the member. Each helper it calls returns a bool, and a false return
        /// ends the method at once, so later steps are skipped and no success message appears.
        /// </summary>
        private void SaveButton_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            getUserData();
            // A member who is not a book holder has no volunteer group, so the group number is
            // cleared. A book holder's group number is its own member ID.
            if (!chkBookHolder.Checked)
            {
                txtVolunteerGroupNo.Text = "";
                BHGroupNo = "";
            }
            else
                BHGroupNo = txtMemberID.Get_StringValue();

            // When checkMandatory fails, the empty branch means nothing is saved and the form
            // stays as it is.
            if (!checkMandatory())
            {
            }
            else
            {
                // New entries are recognised by either Header_Key.EntryMode or the local Mode set
                // by NewButton_Click. If GenerateRunningNumber returns false, the ID already in
                // the text box is kept.
                if (Header_Key.EntryMode == "NEW" || Mode == "NEW")
                {
                    if (GenerateRunningNumber())
                    {
                        txtMemberID.Text = CurRunNo;
                    }
                }
                // mID is refreshed from the text box here, so the checks and writes that follow
                // use the final ID, including a newly generated one.
                mID = txtMemberID.Text.Trim();

                if (!checkAutoRunningMember())
                {
                    return;
                }


                if (Header_Key.EntryMode == "NEW" || Mode == "NEW")
                {
                    if (mType == "I")
                    {
                        // GetExtension keeps the dot and the original case, so only lower-case
                        // .jpeg, .jpg and .png are accepted; for example, photo.JPG is rejected
                        // with the error message. An empty path skips the photo entirely.
                        var Picpath = System.IO.Path.GetExtension(txtImagePath.Text.ToString());
                        if (txtImagePath.Text != "")
                        {
                            if (Picpath == ".jpeg" || Picpath == ".jpg" || Picpath == ".png")
                            {
                                // For a new individual the photo is inserted before the personal
                                // profile, and the group header is then created only for book
                                // holders.
                                if (!InsertPhoto())
                                {
                                    return;
                                }
                            }
                            else
                            {
                                MessageBox.Show("Please upload a valid picture!", "Error");
                                return;
                            }
                        }
                        if (!InsertPersonal())
                        {
                            return;
                        }
                        if (chkBookHolder.Checked)
                        {
                            if (!InsertGroupHeader())
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Companies are inserted without a photo or a group header.
                        if (!InsertCompany())
                        {
                            return;
                        }

                    }
                }
                else if (Header_Key.EntryMode == "EDIT")
                {
                    // Editing an individual updates the profile first, then either updates or
                    // deletes the group header to match the book-holder check box.
                    if (mType == "I")
                    {
                        if (!UpdatePersonal())
                        {
                            return;
                        }
                        if (chkBookHolder.Checked)
                        {
                            if (!UpdateGroupHeader())
                            {
                                return;
                            }
                        }
                        else
                        {
                            if (!DeleteGroupHeader())
                            {
                                return;
                            }
                        }

                        // An existing MPhotos row decides between update and insert. The photo is
                        // only touched when a path is entered, so leaving the path blank keeps the
                        // stored image.
                        var PhotoResult = db.MPhotos.FirstOrDefault(id => id.MemberID == txtMemberID.Text.Trim().ToString());

                        if (txtImagePath.Text != "")
                        {
                            var Picpath = System.IO.Path.GetExtension(txtImagePath.Text.ToString());
                            if (Picpath == ".jpeg" || Picpath == ".jpg" || Picpath == ".png")
                            {
                                if (PhotoResult == null)
                                {
                                    if (!InsertPhoto())
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    if (!UpdatePhoto())
                                    {
                                        return;
                                    }
                                }

                            }
                            else
                            {
                                MessageBox.Show("Please upload a valid picture!", "Error");
                                return;
                            }
                        }
                        // The web profile is updated only when a Web_UserProfiles row already
                        // exists for this member; none is created here.
                        var acc = from id in db.Web_UserProfiles
                                  where id.MemberID == txtMemberID.Text.Trim().ToString()
                                  select id;
                        var accresult = acc.FirstOrDefault();
                        if (accresult != null)
                        {
                            if (!UpdateWebPersonal())
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        if (!UpdateCompany())
                        {
                            return;
                        }
                        // A company keeps no group header, so any existing one is deleted after
                        // the company update.
                        if (!DeleteGroupHeader())
                        {
                            return;
                        }
                    }
                    // After an edit, the member listing is reopened in EDIT mode and this form is
                    // closed before the success message below is shown.
                    OpenMemberListingForm("EDIT");
                    Close();
                }

                // The inputs are then locked and Save is disabled, so another save needs the form
                // unlocked again, as NewButton_Click does.
                MessageBox.Show("Data Succesfully Save!", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                InitHandle(false);
                SaveButton.Enabled = false;
            }
        }
    }
}
