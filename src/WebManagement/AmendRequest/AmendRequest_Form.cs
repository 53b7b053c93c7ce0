/*
 * Shows one pending amendment request from the web side as a read-only form, and lets the operator
 * either apply it or throw it away. On load, the lookup editors are filled from CountryStates and
 * Branches. UpdateControl then copies the Web_Amend_Requests row into the editors, after checking
 * that the donor exists in Member_PersonalProfiles. Confirm copies the request into
 * Member_PersonalProfile, Web_UserProfile and MemberGroupItm. It then queues UPDATE rows in the
 * upload tables, deletes the request and reopens the listing. Reject only deletes the request.
 * Every database step uses the one data context field, except the upload inserts.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SolvoRio.DonationSys.MemberManagement;
using SolvoRio.Library_Resources;
using System.Configuration;

namespace SolvoRio.DonationSys.WebManagement.AmendRequest
{
    public partial class AmendRequest_Form : Form
    {
        /// <summary>
        /// The connection string is read once for the type from the application configuration. If
        /// the named entry is absent, the indexer returns null and ToString throws when the type is
        /// first used.
        /// </summary>
        private static string SolvoLiaDB = ConfigurationManager.ConnectionStrings["SolvoLia_DBConnectionString"].ToString();
        /// <summary>
        /// One data context per form instance, shared by every method below. It tracks every entity
        /// it loads, so each SubmitChanges call writes all changes pending on it, not just those
        /// made by the calling method.
        /// </summary>
        private Member_DataClassesDataContext db = new Member_DataClassesDataContext(SolvoLiaDB);
        //Variable
        public int recID = 0;
        /// <summary>
        /// These strings and DOB are filled in by UpdateControl from the member profile; none of
        /// them is shown in any editor.
        /// </summary>
        public string mType = "",  mSex = "", mStatus = "", maritalS = "", mCat = "";
        DateTime DOB = System.DateTime.Today;
        //End Variable

        public AmendRequest_Form()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Before building the controls, this sets ltrue to true through the ref parameter and
        /// stores the request ID that UpdateControl and the Confirm/Reject handlers look up.
        /// </summary>
        public AmendRequest_Form(int recordID, ref bool ltrue)
        {
            ltrue = true;
            this.recID = recordID;
            InitializeComponent();

        }

        /// <summary>
        /// Fills the country, state and branch editors from queries on the shared context. Each
        /// table stays an empty DataTable when its query returns no rows.
        /// </summary>
        private void LoadLookupTable()
        {
            DataTable dataTableCountry = new DataTable();
            DataTable dataTableStates = new DataTable();
            DataTable dataTableBranch = new DataTable();

            // Distinct over the anonymous projection gives one row per country name. Count() sends
            // a separate query before the table is built.
            var cnty = db.CountryStates.Select(t => new { Country = t.Country }).Distinct();
            if (cnty.Count() > 0)
                dataTableCountry = cnty.ToADOTable("LokupCntry");

            var Sttes = db.CountryStates.Select(t => new { State = t.State }).Distinct();
            if (Sttes.Count() > 0)
                dataTableStates = Sttes.ToADOTable("LokupStt");

            // ReturnValue joins code and description with two spaces, a dash and three spaces. For
            // example, Code "B01" and Description "Main" give "B01  -   Main".
            var Brnch = db.Branches.Select(t => new { Code = t.Code, Description = t.Description, ReturnValue = t.Code + "  -" + "   " + t.Description });
            if (Brnch.Count() > 0)
                dataTableBranch = Brnch.ToADOTable("LokupBranch");

            
            SolvoRio.DonationSys.MemberManagement.SetLookupEditor.Country(lookupCountry, ref dataTableCountry);
            SolvoRio.DonationSys.MemberManagement.SetLookupEditor.State(lookupState, ref dataTableStates);
            SolvoRio.DonationSys.MemberManagement.SetLookupEditor.LookBranchCode(lookUpBranch, ref dataTableBranch);
        }

        /// <summary>
        /// Lists cities for the selected state when a state is chosen, otherwise every distinct
        /// city.
        /// </summary>
        private void LoadLookUpCity()
        {
            DataTable dataTableCities = new DataTable();

            if (lookupState.EditValue != null)
            {
                // The state value is turned into a string and compared inside the query, so the
                // comparison runs in the database.
                var cty = db.CountryStates.Where(t => t.State == lookupState.EditValue.ToString())
                    .Select(t => new { City = t.City }).Distinct();
                if (cty.Count() > 0)
                    dataTableCities = cty.ToADOTable("LokupCty");
            }
            else
            {
                var cty = db.CountryStates.Select(t => new { City = t.City }).Distinct();
                if (cty.Count() > 0)
                    dataTableCities = cty.ToADOTable("LokupCty");
            }

            SolvoRio.DonationSys.MemberManagement.SetLookupEditor.City(lookupCity, ref dataTableCities);
        }

        /// <summary>
        /// When a city is chosen, the states are narrowed to those of the country currently in
        /// lookupCountry. With no city chosen, every distinct state is listed.
        /// </summary>
        private void LoadLookUpState()
        {
            DataTable dataTableStates = new DataTable();

            if (lookupCity.EditValue != null)
            {
                var Sttes = db.CountryStates.Where(t => t.Country == RA_InputEditor.Get_StringValue(lookupCountry))
                    .Select(t => new { State = t.State }).Distinct();
                if (Sttes.Count() > 0)
                    dataTableStates = Sttes.ToADOTable("LokupState");
            }
            else
            {
                var Sttes = db.CountryStates.Select(t => new { State = t.State }).Distinct();
                if (Sttes.Count() > 0)
                    dataTableStates = Sttes.ToADOTable("LokupState");
            }

            SolvoRio.DonationSys.MemberManagement.SetLookupEditor.State(lookupState, ref dataTableStates);
        }

        /// <summary>
        /// Lookups are filled before UpdateControl sets the editor texts. All editors are disabled,
        /// so the form only displays the request and the buttons are the only way to act on it.
        /// </summary>
        private void AmendRequest_Form_Load(object sender, EventArgs e)
        {
            bool ltrue = false;

            LoadLookupTable();
            LoadLookUpCity();
            control_readonly(false);
            ltrue = UpdateControl();
            if(!ltrue)
            {
                MessageBox.Show("Error reading records from Web_Amend_Request table!", "Error");
            }
        }

        /// <summary>
        /// Passing false disables every editable control, and for lookups also turns off
        /// drag-and-drop. txtCreatedDate is not touched here because the designer creates it
        /// disabled.
        /// </summary>
        private void control_readonly(bool ltrue)
        {
            txtMemberID.Enabled = ltrue;
            txtName.Enabled = ltrue;
            txtChineseName.Enabled = ltrue;
            lookUpBranch.Enabled = ltrue;
            lookUpBranch.AllowDrop = ltrue;
            txtICNo.Enabled = ltrue;            
            txtAddress1.Enabled = ltrue;
            txtAddress2.Enabled = ltrue;
            txtAddress3.Enabled = ltrue;
            txtPostCode.Enabled = ltrue;
            lookupState.Enabled = ltrue;
            lookupState.AllowDrop = ltrue;            
            lookupCity.Enabled = ltrue;
            lookupCity.AllowDrop = ltrue;
            lookupCountry.AllowDrop = ltrue;
            lookupCountry.Enabled = ltrue;           
            txtHomeTel.Enabled = ltrue;
            txtFax.Enabled = ltrue;
            txtMobile.Enabled = ltrue;
            txtOffice.Enabled = ltrue;
            txtEmail.Enabled = ltrue;
            txtRemark.Enabled = ltrue;
            txtPrintReceipt.Enabled = ltrue;
            rdoDonorType.Enabled = ltrue;
            chkCollector.Enabled = ltrue;
            txtCollectorRemark.Enabled = ltrue;
            txtAmendRemark.Enabled = ltrue;
        }

        /// <summary>
        /// Returns false when no request has ID recID, for example the default recID of 0, or when
        /// its Donor_MemberID has no profile row. In either case no editor is filled.
        /// </summary>
        private bool UpdateControl()
        {
            bool ltrue = true;
            Member_PersonalProfile MP;
            DateTime date;
            var getAmend = db.Web_Amend_Requests.Where(id => id.ID == recID).FirstOrDefault();
            if (getAmend != null)
            {
                var getMem = db.Member_PersonalProfiles.Where(id=>id.MemberID == getAmend.Donor_MemberID).FirstOrDefault();
                if (getMem != null)
                {
                    MP = getMem;
                    // Only "M" maps to Married. Any other value, null included, becomes Single.
                    // Status maps the same way: only "Active" stays Active.
                    if (Convert.ToString(MP.Marital_Status) == "M")
                        maritalS = "Married";
                    else
                        maritalS = "Single";

                    if (Convert.ToString(MP.Status) == "Active")
                        mStatus = "Active";
                    else
                        mStatus = "Non-Active";

                    // The member ID comes from the profile row, not the request. Every other field
                    // shown comes from the request.
                    txtMemberID.Properties.ReadOnly = true;
                    txtMemberID.Text = MP.MemberID.Trim();
                    if (getAmend.Name != null)
                        txtName.Text = getAmend.Name.Trim();
                    if (getAmend.ChineseName != null)
                        txtChineseName.Text = getAmend.ChineseName.Trim();
                    if (getAmend.IC_No != null)
                        txtICNo.Text = getAmend.IC_No.Trim();
                    // DOB is read from the profile, not from the request.
                    DOB = Convert.ToDateTime(MP.DOB);
                    if (getAmend.Address1 != null)
                        txtAddress1.Text = getAmend.Address1.Trim();
                    if (getAmend.Address2 != null)
                        txtAddress2.Text = getAmend.Address2.Trim();
                    if (getAmend.Address3 != null)
                        txtAddress3.Text = getAmend.Address3.Trim();
                    if (getAmend.Post_Code != null)
                        txtPostCode.Text = getAmend.Post_Code.Trim();
                    if (getAmend.City != null)
                        lookupCity.Text = getAmend.City.Trim();
                    if (getAmend.State != null)
                        lookupState.Text = getAmend.State.Trim();
                    if (getAmend.Country != null)
                        lookupCountry.Text = getAmend.Country.Trim();
                    if (getAmend.Tel != null)
                        txtHomeTel.Text = getAmend.Tel.Trim();
                    if (getAmend.Fax != null)
                        txtFax.Text = getAmend.Fax.Trim();
                    if(getAmend.Tel_No_O !=null)
                        txtOffice.Text = getAmend.Tel_No_O.Trim();
                    if (getAmend.Mobile != null)
                        txtMobile.Text = getAmend.Mobile.Trim();
                    if (getAmend.Email != null)
                        txtEmail.Text = getAmend.Email.Trim();

                    // Branch_ID is copied without trimming, unlike the other text fields.
                    if (getAmend.Branch_ID != null)
                        lookUpBranch.Text = getAmend.Branch_ID;

                    // The conversion runs before the null check. Its result is only used when
                    // Created_Date has a value, and today's date is shown otherwise.
                    date = Convert.ToDateTime(getAmend.Created_Date);
                    if (getAmend.Created_Date != null)
                        txtCreatedDate.Text = date.ToString("dd/MM/yyyy");
                    else
                        txtCreatedDate.Text = System.DateTime.Now.ToString("dd/MM/yyyy");

                    if (getAmend.Remark != null)
                        txtRemark.Text = getAmend.Remark;

                    if (getAmend.Collector_Remark != null)
                        txtCollectorRemark.Text = getAmend.Collector_Remark;
                    if (getAmend.Collector == true)
                    {
                        chkCollector.Checked = true;
                    }
                    else
                    {
                        chkCollector.Checked = false;
                    }

                    // Only "A" selects index 1 (Ad-Hoc). Any other code, null included, selects
                    // index 0 (Permanent).
                    if (getAmend.Donor_Type == "A")
                        rdoDonorType.SelectedIndex = 1;
                    else
                        rdoDonorType.SelectedIndex = 0;
                    // Only "Yearly" is kept as it is. "None", "Monthly", null or any other value
                    // all show as "Monthly".
                    if (getAmend.Print_Receipt == "Yearly")
                        txtPrintReceipt.EditValue = "Yearly";
                    else
                        txtPrintReceipt.EditValue = "Monthly";

                    if (getAmend.Amendment_Remark != null)
                        txtAmendRemark.Text = getAmend.Amendment_Remark;
                }
                else
                {
                    ltrue = false;
                }
            }
            else
            {
                ltrue = false;
            }

            return ltrue;
        }

        private void AmendRequest_Form_Activated(object sender, EventArgs e)
        {
            // Loads the main window's ribbon for this screen each time the form gets focus.
            // FormClosed passes an empty key and false.
            SolvoRio.DonationSys.MemberManagement.LoadMainPageRibbon.LoadRibbon("AMENDREQUEST", true, MdiParent);
        }

        private void AmendRequest_Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            SolvoRio.DonationSys.MemberManagement.LoadMainPageRibbon.LoadRibbon("", false, MdiParent);
        }

        /// <summary>
        /// The steps run in a fixed order: profile, group item, upload queue rows, then the request
        /// deletion. Each one commits on its own, so a step that fails leaves the earlier ones in
        /// the database. The request is deleted only after all four writes succeed.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (UpdateMember_Profile(recID))
            {
                if (UpdateGroupItm(recID))
                {
                    if (Insert_UploadMemberProfile(recID))
                    {
                        if (Insert_UploadMemberGroupItm(recID))
                        {
                            MessageBox.Show("Record Updated successfully!");
                            // The request row is deleted only after the update is reported. If the
                            // deletion fails, the form stays open with the request still listed.
                            if (DeleteAmendRequest(recID))
                            {
                                OpenAmendRequestListingForm();
                                this.Close();
                            }
                            else
                            {
                                MessageBox.Show("Error deleting record in Amend Request!", "Error");
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Error updating Group Info!", "Error");
                }
            }
            else
            {
                MessageBox.Show("Error updating Member Profile!", "Error");
            }
        }
        
        /// <summary>
        /// Deletes the request without changing any member data, then reopens the listing and
        /// closes this form.
        /// </summary>
        private void btnReject_Click(object sender, EventArgs e)
        {
            if (DeleteAmendRequest(recID))
            {
                MessageBox.Show("Data succesfully deleted!");
                OpenAmendRequestListingForm();
                this.Close();
            }
            else
            {
                MessageBox.Show("Error deleting Amend Request!", "Error");
            }            
        }

        private void ExitButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }        

        #region Open Form
        /// <summary>
        /// Passes true for ClosePreviousForm, so any open listing with the same Name is closed and
        /// a new instance is shown. Returns false only when an exception reaches the catch.
        /// </summary>
        public bool OpenAmendRequestListingForm()
        {
            bool blnVal = false;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                AmendRequest_Listing objForm = new AmendRequest_Listing();
                Form Form = (Form)objForm;
                OpenSingleForm(ref Form, this, true);
                blnVal = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Source + "\n" + ex.Message + "OpenAmendRequestListing", "Open Amend Request Listing", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnVal = false;
            }
            return blnVal;
        }

        /// <summary>
        /// The form must be an MDI child. If parentForm.MdiParent is null, the loop throws and the
        /// catch shows the error instead of opening the child.
        /// </summary>
        public void OpenSingleForm(ref Form childForm, Form parentForm, bool ClosePreviousForm)
        {
            try
            {
                foreach (Form tempForm in parentForm.MdiParent.MdiChildren)
                {
                    // Open children are matched by Name, not by type or instance.
                    if (tempForm.Name == childForm.Name)
                    {
                        if (ClosePreviousForm)
                        {
                            tempForm.Close();
                        }
                        else
                        {
                            tempForm.Activate();
                            // The ref parameter is cleared so the caller can tell that an existing
                            // form was activated instead of childForm being shown.
                            childForm = null;
                            return;
                        }
                    }
                }
                childForm.MdiParent = parentForm.MdiParent;
                childForm.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error:\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Adds one Upload_MemberProfile row with Operation "UPDATE" for each request matching
        /// recID. The row carries only the donor's member ID. A failed insert shows the error and
        /// makes the method return false, and the loop keeps going.
        /// </summary>
        private bool Insert_UploadMemberProfile(int recID)
        {
            bool blnVal = true;
            var member_edit = db.Web_Amend_Requests.Where(AR => AR.ID == recID);

            if (member_edit != null)
            {
                foreach (var amend in member_edit)
                {
                    var entry = new Upload_MemberProfile()
                    {
                        MemberID = amend.Donor_MemberID,
                        Operation = "UPDATE"
                    };

                    try
                    {
                        // Goes through SolvoLiaGeneric, not this form's data context, so the row is
                        // written apart from the pending changes on db.
                        SolvoLiaGeneric.Insert(entry);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        blnVal = false;
                    }
                }
            }
            else
            {
                blnVal = false;
            }

            return blnVal;
        }
        /// <summary>
        /// Same pattern as the profile queue entry, but it records both the book-holder and donor
        /// IDs so the group item can be identified by the pair.
        /// </summary>
        private bool Insert_UploadMemberGroupItm(int recID)
        {
            bool blnVal = true;
            var member_edit = db.Web_Amend_Requests.Where(AR => AR.ID == recID);

            if (member_edit != null)
            {
                foreach (var amend in member_edit)
                {
                    var entry = new Upload_MemberGroupItm()
                    {
                        BookHolder_MemberID = amend.BookHolder_MemberID,
                        Donor_MemberID = amend.Donor_MemberID,
                        Operation = "UPDATE"
                    };

                    try
                    {
                        SolvoLiaGeneric.Insert(entry);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        blnVal = false;
                    }
                }
            }
            else
            {
                blnVal = false;
            }

            return blnVal;
        }
        
        /// <summary>
        /// Copies the request's personal fields onto every profile row with the donor's member ID.
        /// Values are assigned as they are, so a null field in the request becomes null in the
        /// profile.
        /// </summary>
        private bool UpdateMember_Profile(int recID)
        {
            bool blnVal = true;
            var member_edit = db.Web_Amend_Requests.Where(AR => AR.ID == recID);

            if (member_edit != null)
            {
                foreach (var request in member_edit)
                { 
                    //Update in Member_PersonalProfile
                    var member_edit1 = db.Member_PersonalProfiles.Where(MP => MP.MemberID == request.Donor_MemberID);

                    if (member_edit1 != null)
                    {
                        foreach (var mem in member_edit1)
                        {
                            mem.Name = request.Name;
                            mem.Branch_ID = request.Branch_ID;
                            mem.ChineseName = request.ChineseName;
                            mem.IC_No = request.IC_No;                            
                            mem.Address1 = request.Address1;
                            mem.Address2 = request.Address2;
                            mem.Address3 = request.Address3;
                            mem.Post_Code = request.Post_Code;                            
                            mem.City = request.City;
                            mem.State = request.State;
                            mem.Country = request.Country;
                            mem.Tel = request.Tel;
                            mem.Fax = request.Fax;
                            mem.Tel_No_O = request.Tel_No_O;
                            mem.Mobile = request.Mobile;
                            mem.Email = request.Email;
                            mem.Remark = request.Remark;
                            mem.Donor_Type = request.Donor_Type;
                        }

                        //Update in Web_UserProfile
                        var web_user = db.Web_UserProfiles.Where(WP => WP.MemberID == request.Donor_MemberID);
                        if (web_user != null)
                        {
                            foreach (var userprofile in web_user)
                            {
                                userprofile.UserName = request.Name;
                                userprofile.Branch_ID = request.Branch_ID;                                
                                userprofile.ChineseName = request.ChineseName;
                                userprofile.NRIC = request.IC_No;                                
                            }
                        }

                        try
                        {
                            // A single SubmitChanges writes the profile and web user changes
                            // together. It also writes anything else still pending on the shared
                            // context.
                            db.SubmitChanges();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            blnVal = false;
                        }
                    }
                    else
                    {
                        blnVal = false;
                    }
                }
            }
            else
            {
                blnVal = false;
            }

            return blnVal;
        }
        
        /// <summary>
        /// Updates only the receipt and collector settings, on group items whose book-holder and
        /// donor IDs both match the request.
        /// </summary>
        private bool UpdateGroupItm(int recID)
        {
            bool blnVal = true;
            var member_edit = db.Web_Amend_Requests.Where(AR => AR.ID == recID);

            if (member_edit != null)
            {
                foreach (var request in member_edit)
                {
                    //Update in MemberGroupItm
                    var member_edit2 = db.MemberGroupItms.Where(MP => MP.BookHolder_MemberID == request.BookHolder_MemberID
                        && MP.Donor_MemberID == request.Donor_MemberID);

                    if (member_edit2 != null)
                    {
                        foreach (var mem in member_edit2)
                        {
                            mem.Print_Receipt = request.Print_Receipt;
                            mem.Collector = request.Collector;
                            mem.Collector_Remark = request.Collector_Remark;
                        }

                        try
                        {
                            db.SubmitChanges();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            blnVal = false;
                        }
                    }
                    else
                    {
                        blnVal = false;
                    }
                }
            }
            else
            {
                blnVal = false;
            }

            return blnVal;
        }

        /// <summary>
        /// Returns false when no row has ID recID or when the delete or commit throws. The
        /// exception is swallowed here, so the message comes from the caller.
        /// </summary>
        private bool DeleteAmendRequest(int recID)
        {
            bool blnVal = true;
            try
            {
                var amend_request = db.Web_Amend_Requests.Where(request => request.ID == recID).FirstOrDefault();
                if (amend_request != null)
                {
                    db.Web_Amend_Requests.DeleteOnSubmit(amend_request);
                    db.SubmitChanges();
                }
                else
                {
                    blnVal = false;
                }
            }
            catch (Exception)
            {
                blnVal = false;
            }

            return blnVal;
        }
    }
}
