/*
 * Handles the member register form's UI events. These cover confirming and running a member
 * delete, picking a photo file, and showing or hiding fields for book holders and donors. They
 * also reload the state and city lookups and load a running number. A delete checks that the
 * member exists, then runs four delete steps in order and stops at the first failure. On success
 * it opens a delete-mode member listing as an MDI child and closes this form. CurRunNo is static,
 * so every instance of this form shares its value.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using SolvoRio.Library_Resources;
using DevExpress.XtraGrid;

namespace SolvoRio.DonationSys.MasterModule
{
    /// <summary>
    /// Summary description for NewMemberRegister.
    /// </summary>
    public partial class NewMemberRegister : System.Windows.Forms.Form
    {
        #region Variables & Constructor & Dispose

        /// <summary>
        /// Filled through a ref argument by Load_RunningNo in GenerateRunningNumber.
        /// </summary>
        private static string CurRunNo = "";

        #endregion
        
        private void DeleteButton_Click(object sender, System.EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("Are you sure want to delete record?",
                "Delete Record", System.Windows.Forms.MessageBoxButtons.YesNo,
                System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                return;

            // The wait cursor stays up while the lookup and delete helpers run.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;


            // The trimmed ID is stored in mID before getUserData and checkExist run.
            mID = txtMemberID.Text.Trim();

            getUserData(); // to get data

            // If checkExist fails, focus goes back to the member ID box and nothing is deleted.
            if (!checkExist())
            {
                txtMemberID.Focus();
                return;
            }

            // The order is personal record, web profile, group header, then photos; a failed step
            // shows an error and returns, so the later steps are skipped.
            if (!DeletePersonal())
            {
                System.Windows.Forms.MessageBox.Show("Error while delete!", "Error",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            if (!DeleteWebProfile())
            {
                System.Windows.Forms.MessageBox.Show("Error while delete!", "Error",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            if (!DeleteGroupHeader())
            {
                System.Windows.Forms.MessageBox.Show("Error while delete!", "Error",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            if (!DeletePhotoes())
            {
                System.Windows.Forms.MessageBox.Show("Error while delete!", "Error",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Member Succesfully Deleted!", "Delete Member",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                // DELETE mode gives the listing form the Name DeleteMemberList before it is opened
                // beside this form, which then closes.
                OpenMemberListingForm("DELETE");
                this.Close();

            }
        }

        private void ExitButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void BrowseButton_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();

            System.Windows.Forms.DialogResult dlgResult = dlg.ShowDialog();

            // On Cancel the picture and path stay unchanged; any other result loads the chosen
            // file into both the picture box and the path box.
            if (dlgResult == System.Windows.Forms.DialogResult.Cancel)
            {
            }
            else
            {
                pictureBox1.ImageLocation = dlg.FileName;
                txtImagePath.Text = dlg.FileName;
            }
        }

        private void lookUpMemID_EditValueChanged(object sender, System.EventArgs e)
        {
            // The joint member ID box mirrors the text shown in the member lookup.
            txtJointMemID.Text = lookUpMemID.Text.Trim();
        }

        private void lookUpMemID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                // Pressing Delete clears the chosen joint member from the lookup.
                lookUpMemID.EditValue = null;
            }
        }

        private void lookupCountry_EditValueChanged(object sender, System.EventArgs e)
        {
            // The state list depends on the chosen country, so it is reloaded on each change.
            LoadLookUpState();
        }

        private void lookupState_EditValueChanged(object sender, System.EventArgs e)
        {
            // The city list depends on the chosen state.
            LoadLookUpCity();
        }

        private void chkBookHolder_EditValueChanged(object sender, System.EventArgs e)
        {
            // The volunteer group number and joint account fields are shown only while the book
            // holder box is checked.
            if (chkBookHolder.Checked == false)
            {
                lblVGno.Visible = false; txtVolunteerGroupNo.Visible = false;
                lbljoinacc.Visible = false; txtJointMemID.Visible = false; lookUpMemID.Visible = false;
            }
            else
            {
                lblVGno.Visible = true; txtVolunteerGroupNo.Visible = true;
                lbljoinacc.Visible = true; txtJointMemID.Visible = true; lookUpMemID.Visible = true;
            }
        }

        #region GlobalMethod for Modification
        /// <summary>
        /// Returns false when the listing form reports no data through lvFlag1 or when an exception
        /// is caught, and true once the form is shown. EDIT gives the Name EditMemberList and any
        /// other mode gives DeleteMemberList. OpenSingleForm matches existing windows by that Name.
        /// </summary>
        public bool OpenMemberListingForm(string fMode)
        {
            bool lvFlag = false; bool lvFlag1 = false;

            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                DonationSys.MasterModule.MemberListingForm fEntity = new MemberListingForm(fMode, ref lvFlag1);

                if (fMode == "EDIT")
                {
                    fEntity.Name = "EditMemberList";
                }
                else
                {
                    fEntity.Name = "DeleteMemberList";
                }

                if (lvFlag1 == false) //Data not found, return false
                {
                    lvFlag = false;
                    return lvFlag;
                }

                System.Windows.Forms.Form formEntity = fEntity;
                OpenSingleForm(ref formEntity, this, true);
                lvFlag = true;

                return lvFlag;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Source + "\n" + err.Message + "OpenFeedbackForm",
                    "Open Feedback Form", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                lvFlag = false;
                return lvFlag;
            }
        }

        public void OpenSingleForm(ref Form childForm,
            Form parentForm, bool ClosePreviousForm)
        {
            try
            {
                // Walks the children of parentForm's MDI parent. With ClosePreviousForm true, each
                // same-named child is closed before the new one is shown. With false, the first
                // match is activated and childForm is set to null so the caller sees that no new
                // form opened. An exception, such as a parent with no MdiParent, is shown as a
                // message.
                foreach (Form sf in parentForm.MdiParent.MdiChildren)
                {
                    if (sf.Name == childForm.Name)
                    {
                        if (ClosePreviousForm)
                        {
                            sf.Close();
                        }
                        else
                        {
                            sf.Activate();
                            childForm = null;
                            return;
                        }
                    }
                }

                childForm.MdiParent = parentForm.MdiParent;
                childForm.Show();
            }
            catch (Exception e)
            {
                MessageBox.Show("Error:\n" + e.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        #endregion


        private void GetTableRecord_MemberHdr()
        {
        }

        private Appl_TableKey SetKey_MemberRecord()
        {
            // The key pairs the current branch with a fixed TableKey1 value.
            return new Appl_TableKey()
            {
                BranchID = GlobalParameter.BranchID,
                TableKey1 = "PA0000001"
            };
        }
        /// <summary>
        /// The CO state lookup reloads the same city list as the main state lookup.
        /// </summary>
        private void lookupCO_State_EditValueChanged(object sender, EventArgs e)
        {
            LoadLookUpCity();
        }


        private void cmbCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // mCat holds the category as a string and is replaced on every selection change.
            mCat = cmbCategory.EditValue.ToString();
        }

        private void lookUpBranch_EditValueChanged(object sender, EventArgs e)
        {
        }

        private bool GenerateRunningNumber()
        {

            // The running number is read for the chosen branch with record type MEM.
            myautono.Branch_ID = lookUpBranch.EditValue.ToString();
            myautono.Rec_Type = "MEM";

            string strErrorMsg = "";

            try
            {
                // Load_RunningNo writes CurRunNo and strErrorMsg through ref. A false result or an
                // exception shows a message and returns false.
                if (!autono_class.Load_RunningNo(myautono, DBConnect, ref CurRunNo, ref strErrorMsg))
                {
                    MessageBox.Show(strErrorMsg, "Error");
                    return false;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
                return false;
            }

            return true;

        }

        private void cmbCategory_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // This runs while the value is changing, so visibility follows the incoming value: the
            // donor type controls show only when it is exactly "Donor".
            if (Convert.ToString(e.NewValue) != "Donor")
            {
                lblDonorType.Visible = false;
                rdoDonorType.Visible = false;
            }
            else
            {
                lblDonorType.Visible = true;
                rdoDonorType.Visible = true;

            }
        }
    }
}
