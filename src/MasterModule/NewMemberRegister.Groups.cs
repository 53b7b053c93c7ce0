/*
 * Keeps a book holder's group records in step with the member form and moves form control values
 * to and from the form's member fields. The header rows and item rows are matched by the member ID
 * typed in txtMemberID. UpdateGroupHeader either inserts a header or rewrites the existing
 * headers. It then inserts or updates the holder's own item row and saves everything with one
 * SubmitChanges. DeleteGroupHeader removes the header and then all of its items. getUserData turns
 * control selections into short codes, InitControl resets the form to its defaults, and
 * DisabledControl locks the form so that only deletion remains possible.
 */
#region Using Directives
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using SolvoRio.Library_Resources;
using SolvoRio.DonationSys.DBSystem_ApplClass;
using SolvoRio.DonationSys.MemberManagement;
using SolvoRio.DonationSys.SolvoLia_ClassLib;
using DevExpress.XtraEditors.Repository;
#endregion

namespace SolvoRio.DonationSys.MasterModule
{
    public partial class NewMemberRegister : Form
    {
        /// <summary>
        /// Returns false only when InsertGroupItem reports failure or when an exception is raised
        /// inside the try block. Header edits and item changes are saved together by the
        /// SubmitChanges call near the end.
        /// </summary>
        private bool UpdateGroupHeader()
        {
            bool x = true; 
               
            var M1 = from id in db.MemberGroupHdrs
                     where (id.BookHolder_MemberID == txtMemberID.Text.ToString())
                     select id;
            var M1_a = M1.FirstOrDefault();
            // With no header for this member, InsertGroupHeader is called instead, and x stays
            // true on this path whatever that call does.
            if (M1_a == null)
                InsertGroupHeader();
            else
            {
                // Every header row with this book holder ID is rewritten, not only the first one
                // that was found above.
                var M1_b = db.MemberGroupHdrs.Where(MG => MG.BookHolder_MemberID == txtMemberID.Text.ToString());
                foreach (MemberGroupHdr MGI in M1_b)
                {
                    MGI.BookHolder_MemberID = txtMemberID.Text.Trim();
                    // Both timestamps get the current time on each update.
                    MGI.Created_Date = DateTime.Now;
                    MGI.LastUpdate_Date = DateTime.Now;
                    MGI.Active = "Yes";
                    MGI.Group_No = BHGroupNo;
                    MGI.Branch_ID = lookUpBranch.EditValue.ToString().Trim();
                }

                try
                {
                    // Finds the book holder's own item row, which is the row whose donor ID equals
                    // both the typed member ID and its own book holder ID. Both sides are trimmed,
                    // so IDs stored with padding still match.
                    var Chk2 = from Field in db.MemberGroupItms
                               where ((Field.Donor_MemberID.Trim() == RA_InputEditor.Get_StringValue(txtMemberID).Trim()) &&
                                       (Field.BookHolder_MemberID.Trim() == Field.Donor_MemberID.Trim()))
                               select Field;
                    var CF2 = Chk2.FirstOrDefault();
                    // A missing own-row is inserted, and a failed insert makes the method return
                    // false. An existing row leads to UpdateGroupItm, which sets the group number
                    // on every item under this holder.
                    if (CF2 == null)
                    {
                        if (!InsertGroupItem()) x = false;
                    }
                    else
                         UpdateGroupItm();
                    // This save persists the header changes made in the loop above, together with
                    // anything the insert or update calls left pending on the same context.
                    db.SubmitChanges();
                
                }
                catch (Exception Ex)
                {
                    // Errors are reported to the user and turned into a false result instead of
                    // being rethrown.
                    MessageBox.Show(Ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    x = false;
                }


            }
            return x;
        }

        /// <summary>
        /// Deletes the first header row that matches the typed member ID and then every item row
        /// under that book holder.
        /// </summary>
        private bool DeleteGroupHeader()
        {
            bool x = true;
            var M1 = from id in db.MemberGroupHdrs
                     where (id.BookHolder_MemberID == txtMemberID.Text.ToString())
                     select id;

            var M1_a = M1.FirstOrDefault();

            try
            {               
                if (M1_a != null )
                {
                     SolvoLiaGeneric.Delete (M1_a);                
                }
                // Items are removed even when no header row was found. DeleteGroupItm catches and
                // reports its own errors, so x turns false only for exceptions thrown directly in
                // this block.
                DeleteGroupItm();                
            }

            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "ERROR");
                x = false;
            }
            return x;
        }

        /// <summary>
        /// Copies BHGroupNo into Volunteer_Group_No on every item row for this book holder and
        /// saves the change at once.
        /// </summary>
        private bool UpdateGroupItm()
        {
            bool x = true;

            // Matches BookHolder_MemberID against the untrimmed text, unlike the trimmed
            // comparison used for the own-row lookup in UpdateGroupHeader.
            var M2 = from Items in db.MemberGroupItms
                     where (Items.BookHolder_MemberID == txtMemberID.Text.ToString())
                     select Items;
            foreach (MemberGroupItm MI in M2)
            {
                MI.Volunteer_Group_No = BHGroupNo;
            }


            try
            {
                db.SubmitChanges();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "ERROR");
                x = false;
            }
            return x;
        }

        /// <summary>
        /// Removes all item rows for this book holder. DeleteOnSubmit only queues each row, and
        /// nothing leaves the database until SubmitChanges runs.
        /// </summary>
        private bool DeleteGroupItm()
        {
            bool x = true;
            var M2 = from Items in db.MemberGroupItms
                     where (Items.BookHolder_MemberID == txtMemberID.Text.ToString())
                     select Items;
            foreach (MemberGroupItm MI in M2)
            {
                db.MemberGroupItms.DeleteOnSubmit(MI);
            }
            try
            {
                db.SubmitChanges();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "ERROR");
                x = false;
            }
            return x;


        }

        /// <summary>
        /// Fills the form's code fields from the current control state.
        /// </summary>
        private void getUserData()
        {
            // Only indexes 0 and 1 are mapped. Any other index, such as -1 when nothing is
            // selected, leaves the previous mType in place, and the same holds for mSex and
            // mDonorType.
            switch (rdoMemberType.SelectedIndex)
            {
                case 0:
                    mType = "I";
                    break;
                case 1:
                    mType = "C";
                    break;
            }

            switch (rdoSex.SelectedIndex)
            {
                case 0:
                    mSex = "M";
                    break;
                case 1:
                    mSex = "F";
                    break;
            }

            // A donor type applies only to the Donor category and is cleared to an empty string
            // for every other category.
            if (cmbCategory.EditValue.ToString() == "Donor")
            {
                switch (rdoDonorType.SelectedIndex)
                {
                    case 0:
                        mDonorType = "P";
                        break;
                    case 1:
                        mDonorType = "A";
                        break;
                }
            }
            else
            {
                mDonorType = "";
            }

            // Any text other than exactly "Single" maps to "M". Likewise, any status other than
            // exactly "Active" becomes "Inactive".
            if (txtMaritalStatus.Text == "Single")
                maritalS = "S";
            else
                maritalS = "M";

            if (txtStatus.Text == "Active")
                mStatus = "Active";
            else
                mStatus = "Inactive";

            // The Donor test uses the trimmed display text, while the other tests compare
            // EditValue exactly. Any value that matches none of them falls through to the
            // probationary category.
            if (cmbCategory.Text.ToString().Trim() == "Donor")
                mCat = "Donor";
            else if (cmbCategory.EditValue.ToString() == "Commissioner")
                mCat = "Commissioner";
            else if (cmbCategory.EditValue.ToString() == "Commissioner (Wei Yuan)")
                mCat = "Commissioner (Wei Yuan)";
            else if (cmbCategory.EditValue.ToString() == "Commissioner (Ci Cheng)")
                mCat = "Commissioner (Ci Cheng)";
            else if (cmbCategory.EditValue.ToString() == "Trainee Commissioner")
                mCat = "Trainee Commissioner";
            else if (cmbCategory.EditValue.ToString() == "Trainee Commissioner (Teacher)")
                mCat = "Trainee Commissioner (Teacher)";
            else
                mCat = "Probationary Commissioner(Wei Yuan)";
        }

        /// <summary>
        /// Resets every input to its default value. For example, after this call getUserData yields
        /// maritalS "S", mStatus "Active" and mCat "Donor", because those defaults hit the mapped
        /// branches.
        /// </summary>
        private void InitControl()
        {
            txtMemberID.Text = "";
            txtName.Text = "";
            txtICNo.Text = "";
            txtStatus.Text = "Active";
            txtDOB.EditValue = null;
            txtMaritalStatus.Text = "Single";
            txtAddress1.Text = "";
            txtAddress2.Text = "";
            txtAddress3.Text = "";
            txtPostCode.Text = "";
            lookupCity.EditValue = null; ;
            lookupState.EditValue = null;
            lookupCountry.EditValue = null;
            txtHomeTel.Text = "";
            txtFax.Text = "";
            txtOffice.Text = "";
            txtMobile.Text = "";
            txtEmail.Text = "";
            txtTeam.Text = "Volunteer";
            cmbCategory.EditValue = "Donor";
            chkBookHolder.Checked = false;
            chkTaxExpRequire.Checked = false;
            txtChineseName.Text = "";
            txtImagePath.Text = "";
            lookUpBranch.EditValue = null;
            pictureBox1.Image = null;
            txtVolunteerGroupNo.Text = null;
            txtCO_Add1.Text = "";
            txtCO_Add2.Text = "";
            txtCO_Add3.Text = "";
            txtCO_Email.Text = "";
            txtCO_Extension.Text = "";
            txtCO_Fax.Text = "";
            txtCO_PostCode.Text = "";
            txtCO_ROC.Text = "";
            txtCO_Tel.Text = "";
            lookupCO_City.EditValue = null;
            lookupCO_State.EditValue = null;
            lookupCO_Country.EditValue = null;
            txtJointMemID.Text = "";
            lookUpMemID.EditValue = null;
        }

        /// <summary>
        /// Puts the form into a delete-only state: EntryMode is set to "DELETE", New and Save are
        /// turned off, Delete is turned on, and every data-entry control is locked.
        /// </summary>
        private void DisabledControl()
        {
            Header_Key.EntryMode = "DELETE";

            NewButton.Enabled = false;
            SaveButton.Enabled = false;
            DeleteButton.Enabled = true;
            txtMemberID.Enabled = false;
            txtName.Enabled = false;
            txtStatus.Enabled = false;
            txtChineseName.Enabled = false;
            lookUpBranch.Enabled = false;
            // Drag-and-drop is also switched off on lookups and pickers, so their values cannot be
            // changed by dropping data onto them.
            lookUpBranch.AllowDrop = false;
            lookUpMemID.Enabled = false;
            lookUpMemID.AllowDrop = false;
            txtJointMemID.Enabled = false;
            txtVolunteerGroupNo.Enabled = false;
            txtICNo.Enabled = false;
            txtDOB.Enabled = false;
            txtDOB.AllowDrop = false;
            rdoSex.Enabled = false;
            txtTeam.Enabled = false;
            txtTeam.AllowDrop = false;
            txtMaritalStatus.Enabled = false;
            txtMaritalStatus.AllowDrop = false;
            txtAddress1.Enabled = false;
            txtAddress2.Enabled = false;
            txtAddress3.Enabled = false;
            chkBookHolder.Enabled = false;
            txtPostCode.Enabled = false;
            lookupState.Enabled = false;
            lookupState.AllowDrop = false;
            lookupCity.Enabled = false;
            lookupCity.AllowDrop = false;
            lookupCountry.AllowDrop = false;
            lookupCountry.Enabled = false;
            txtHomeTel.Enabled = false;
            txtFax.Enabled = false;
            txtMobile.Enabled = false;
            txtOffice.Enabled = false;
            txtEmail.Enabled = false;
            txtImagePath.Enabled = false;
            BrowseButton.Enabled = false;
            txtCO_Add1.Enabled = false;
            txtCO_Add2.Enabled = false;
            txtCO_Add3.Enabled = false;
            txtCO_Email.Enabled = false;
            txtCO_Extension.Enabled = false;
            txtCO_Fax.Enabled = false;
            txtCO_PostCode.Enabled = false;
            txtCO_ROC.Enabled = false;
            txtCO_Tel.Enabled = false;
            lookupCO_City.Enabled = false;
            lookupCO_City.AllowDrop = false;
            lookupCO_State.Enabled = false;
            lookupCO_State.AllowDrop = false;
            lookupCO_Country.Enabled = false;
            lookupCO_Country.AllowDrop = false;
            rdoMemberType.Enabled = false;
            cmbCategory.Enabled = false;
            cmbCategory.AllowDrop = false;
            rdoDonorType.Enabled = false;
        }

        
    }
}
