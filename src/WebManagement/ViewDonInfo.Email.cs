/*
 * Handles the attachment, email and notification actions of the donation info form, and opens
 * three modal pop-ups that share this form's DataSet and db. Sending mail first validates the
 * recipient, subject and message fields. It then sends through the SMTP settings held on
 * SolvoLiaGeneric and writes a Web_Notify row. Only when both succeed does it re-enable the
 * controls, open the donation listing form and close. The skip button writes the notification
 * without sending mail, and each pop-up, when closed with lClose set, hands back db and triggers a
 * full reload of the form's sections.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using SolvoRio.DonationSys.MemberManagement;
using SolvoRio.DonationSys.WebManagement.DonationManagement;
using SolvoRio.Library_Resources;

namespace SolvoRio.DonationSys.WebManagement
{
    public partial class ViewDonInfo : System.Windows.Forms.Form
    {
 #region EVENT_HANDLERS_FUNCTIONS

        private void Btndeleteattach_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Concatenating the bool true gives the filter "SELECT = 'True'", which picks the
            // attachment rows whose SELECT column is ticked.
            DataRow[] result = DBDataSet.Tables["Web_DocAttachments"].Select("SELECT = '" + true + "'");

            // With no ticked rows nothing is deleted and only the message is shown.
            if (result.Length < 1)
            {
                System.Windows.Forms.MessageBox.Show("Please select a record to update!", "Error");
            }
            else
            {
                // Answering No returns before any row is touched, so a multi-row selection is
                // deleted entirely or not at all at this prompt.
                if (System.Windows.Forms.MessageBox.Show("Are you sure want to delete" + " an attachment?", "Delete Record", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                else
                {
                    foreach (DataRow row in result)
                    {
                        // The three key values are copied from the DataRow. Batch_No is kept as
                        // text and converted back to int inside the query below.
                        var filter = new ct();
                        filter.bookowner = row["Book_Owner"].ToString();
                        filter.batchno = row["Batch_No"].ToString();
                        filter.ID = Convert.ToInt32(row["ID"]);

                        // The entity is matched on all three of Book_Owner, Batch_No and ID
                        // together.
                        Web_DocAttachment result_wb = db.Web_DocAttachments.Where(att => att.Book_Owner == filter.bookowner && att.Batch_No == Convert.ToInt32(filter.batchno) && att.ID == filter.ID).FirstOrDefault();

                        // The row is queued on this form's context and also passed to
                        // SolvoLiaGeneric.Delete, so both paths receive the same entity.
                        db.Web_DocAttachments.DeleteOnSubmit(result_wb);
                        SolvoLiaGeneric.Delete<Web_DocAttachment>(result_wb);

                        // The listing is reloaded once per deleted row because this call sits
                        // inside the loop.
                        LoadListing();
                    }
                    System.Windows.Forms.MessageBox.Show("Attachment" + " delete successully!");
                    // After every selected row has been processed, the attachment grid is
                    // refreshed and the discrepancy is recomputed from the new data.
                    LoadAttachments();

                    CalculateCurrentDiscrepancy();
                }
            }
        }

        private bool IsValidEmail(string email)
        {
            try
            {
                var addr = new System.Net.Mail.MailAddress(email);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void btnsendmail_Click(object sender, EventArgs e)
        {
            if (Convert.ToString(txtemailto.EditValue) == ""){
             System.Windows.Forms.MessageBox.Show("Please key-in Recipient email address!");  
           }
            else if (!txtemailto.EditValue.ToString().Replace(" ", string.Empty).Replace(",", ";").Split(';').All(IsValidEmail))
            {
                System.Windows.Forms.MessageBox.Show("Please enter a valid email address!");  
            }
            else if (Convert.ToString(txtsubject.EditValue) == "")
           {
             System.Windows.Forms.MessageBox.Show("Please enter any subject!");  
            }
           else if (Convert.ToString(txtmsg.EditValue) == "")
            {
             System.Windows.Forms.MessageBox.Show("Message cannot be empty !");  
           }
            else
            {
                #region  send email procedure

                //get smpl server, email, password
                if (((System.Windows.Forms.Control)this.txtemailto).Text.ToString().Contains(';'))
                {
                    // This branch is taken only when the raw Text contains ';'. A comma-only list
                    // goes to the single-send branch, where MailAddressCollection.Add parses the
                    // comma-separated addresses itself.
                    string[] seperatelist = ((System.Windows.Forms.Control)this.txtemailto).Text.ToString().Replace(" ", string.Empty).Replace(",", ";").Split(';');
                    // Each recipient gets its own message and SmtpClient. An SmtpException returns
                    // at once, so recipients earlier in the list have already been sent mail,
                    // later ones are skipped, and no Web_Notify row is written.
                    foreach (object o in seperatelist)
                    {
                        try
                        {

                            NameValueCollection appSettings = ConfigurationManager.AppSettings;
                            string smtp = SolvoLiaGeneric.SolvoliaSMTP;
                            string smtpuser = SolvoLiaGeneric.SolvoliaEmailUser;
                            string smtppass = SolvoLiaGeneric.SolvoliaEmailPass;
                            string emailfrom = SolvoLiaGeneric.SolvoliaEmail;
                            int port = SolvoLiaGeneric.Tzuchiport;

                            var mail = new MailMessage();
                            var SmtpServer = new SmtpClient(smtp);
                            mail.From = new MailAddress(emailfrom);
                            mail.To.Add(o.ToString());
                            mail.Subject = txtsubject.EditValue.ToString();
                            mail.Body = txtmsg.EditValue.ToString();
                            SmtpServer.Port = port;
                            SmtpServer.Credentials = new System.Net.NetworkCredential(smtpuser, smtppass);
                            // Every send uses SSL with the port, credentials and sender address
                            // taken from SolvoLiaGeneric.
                            SmtpServer.EnableSsl = true;
                            SmtpServer.Send(mail);
                          }
                         catch (SmtpException ex)
                        {
                           System.Windows.Forms.MessageBox.Show("Fail to send message : " + ex.ToString());
                            return;
                        }
                    }
                }
                else
                {
                    try
                    {
                        NameValueCollection appSettings = ConfigurationManager.AppSettings;
                        string smtp = SolvoLiaGeneric.SolvoliaSMTP;
                        string smtpuser = SolvoLiaGeneric.SolvoliaEmailUser;
                        string smtppass = SolvoLiaGeneric.SolvoliaEmailPass;
                        string emailfrom = SolvoLiaGeneric.SolvoliaEmail;
                        int port = SolvoLiaGeneric.Tzuchiport;

                        var mail = new MailMessage();
                        var SmtpServer = new SmtpClient(smtp);
                        mail.From = new MailAddress(emailfrom);
                        // The whole field value is added as-is, so one address or a
                        // comma-separated list both end up in the To collection.
                        mail.To.Add(txtemailto.EditValue.ToString());
                        mail.Subject = txtsubject.EditValue.ToString();
                        mail.Body = txtmsg.EditValue.ToString();
                        SmtpServer.Port = port;
                        SmtpServer.Credentials = new System.Net.NetworkCredential(smtpuser , smtppass);
                        SmtpServer.EnableSsl = true;
                        SmtpServer.Send(mail);
                    }



                    catch (SmtpException ex)
                    {
                        // The full exception text is shown, and returning here keeps the form open
                        // without a notification record.
                        System.Windows.Forms.MessageBox.Show("Fail to send message : " + ex.ToString());
                        return;
                    }
                }
                //end get stmp server
                #endregion
                //insert to web_notify table
                if (!InsertWebNotify()) { return; }
                // Reached only when sending raised no SmtpException and InsertWebNotify returned
                // true. If the insert fails, the form stays open in its current state.
                System.Windows.Forms.MessageBox.Show(this, "Mail Succesfully Send !", "Notification Send", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Passing true sets Enabled on the form panels and on the MDI parent, undoing any
                // earlier call with false.
                disableothercontrol(true);
                OpenDonationInfoListForm();
                Close();
            } 
        }

        /// <summary>
        /// Records the notification exactly as the send path does but sends no mail. A failed
        /// insert likewise leaves the form open.
        /// </summary>
        private void btnskipsend_Click(object sender, EventArgs e)
        {
            if (!InsertWebNotify()) { return; }
            disableothercontrol(true);
            OpenDonationInfoListForm();
            Close();
        }

        /// <summary>
        /// Applies one flag to five controls and to the main form through
        /// LoadMainPageRibbon.EnableMainForm, so true enables all of them and false disables all of
        /// them.
        /// </summary>
        private void disableothercontrol(bool ltrue)
        {
            bhinfocontrol.Enabled = ltrue;
            btncontrol.Enabled = ltrue;
            btncontrol2.Enabled = ltrue;
            groupControlListing.Enabled = ltrue;
            attachmentcontrol.Enabled = ltrue;
            LoadMainPageRibbon.EnableMainForm(ltrue, MdiParent);
        }

        /// <summary>
        /// While the email panel is visible, leaving the form re-activates it, keeping focus on the
        /// pending email step.
        /// </summary>
        private void ViewDonInfo_Leave(object sender, EventArgs e)
        {
            if (emailpanel.Visible == true)
            {
                System.Windows.Forms.Form form = sender as System.Windows.Forms.Form;
                form.Activate();
            }
        }

        /// <summary>
        /// Returns false after showing the error message when any step throws. The caller treats
        /// false as a reason to stop before closing.
        /// </summary>
        private bool InsertWebNotify()
        {
            bool lResult = true;
            string lnotifysubject = txtsubject.Text;
            int countword = lnotifysubject.Length;
            // The subject is cut to its first 35 characters. For example, a 50-character subject
            // keeps characters 0 to 34.
            if (lnotifysubject.Length > 35)
            { lnotifysubject = lnotifysubject.Substring(0, 35); }

            try
            {
                // The profile is matched on the trimmed bookholder ID from txtBH_ID. If none
                // matches, result is null, reading Branch_ID throws, and the catch turns that into
                // false.
                Member_PersonalProfile result = db.Member_PersonalProfiles.Where(a => a.MemberID == ((System.Windows.Forms.Control)this.txtBH_ID).Text.ToString().Trim()).FirstOrDefault();

                var lNotify = new Web_Notify()
                {
                    Branch_ID = result.Branch_ID,
                    BookHolder_MemberID = txtBH_ID.Text.Trim(),
                    Notify_Message = txtmsg.Text,
                    Created_Date = DateTime.Now,
                    Download_Status = "N",
                    Notify_Subject = lnotifysubject
                };
                // The new row starts with Download_Status "N" and the current local time as
                // Created_Date.
                SolvoLiaGeneric.Insert<Web_Notify>(lNotify);
          
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR");
                lResult = false;
            }
            return lResult;
        }

        private void gridListingAttach_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Hands the form's identifiers, DataSet and db to popUpDialog and shows it modally. When
        /// it closes with lClose true, this form takes back DonorType and db and then reloads every
        /// section. InitControl and the lookups run before the header, listing and attachments, and
        /// the discrepancy is recalculated last.
        /// </summary>
        private void OpenPopUp()
        {
            popUpDialog.DonorType= DonorType;
            popUpDialog.BH_ID = BH_ID;
            popUpDialog.Name = txtBH_Name.Get_StringValue().Trim();
            popUpDialog.Book_No = txtBookNo.Get_StringValue().Trim();
            popUpDialog.Year_ID = Year_ID;
            popUpDialog.Batch_No = Batch_No;
            popUpDialog.Month_ID = Month_ID;
            popUpDialog.DBDataSet = DBDataSet;
            popUpDialog.db = db;
            popUpDialog.ShowDialog(this);

			if(popUpDialog.lClose == true)
			{
                DonorType = popUpDialog.DonorType;
                db = popUpDialog.db;
                InitControl();
                LoadLookupFundCode();
                LoadBankType();
                LoadLookupBankCode();
                LoadHeader();
                LoadListing();
                LoadAttachments();
                UploadFieldsToCOntrol();
				control_btnPanel();
                LoadLookupDonorID_Pop();

                CalculateCurrentDiscrepancy();
			}
        }
        /// <summary>
        /// Same hand-off and reload pattern as OpenPopUp, but uses the PopUpDialog field, whose
        /// name differs only in case, and exchanges FundType instead of DonorType.
        /// </summary>
        private void OpenPopUpAddFund()
        {
            PopUpDialog.FundType = FundType;
            PopUpDialog.BH_ID = BH_ID;
            PopUpDialog.Name = txtBH_Name.Get_StringValue().Trim();
            PopUpDialog.Batch_No = Batch_No;
            PopUpDialog.Month_ID = Month_ID;
            PopUpDialog.Year_ID = Year_ID;
            PopUpDialog.Book_No = txtBookNo.Get_StringValue().Trim();
            PopUpDialog.DBDataSet = DBDataSet;
            PopUpDialog.db = db;
            PopUpDialog.ShowDialog(this);

            if (PopUpDialog.lClose == true)
            {
                FundType = PopUpDialog.FundType;
                db = PopUpDialog.db;
                InitControl();
                LoadLookupFundCode();
                LoadBankType();
                LoadLookupBankCode();
                LoadHeader();
                LoadListing();
                LoadAttachments();
                UploadFieldsToCOntrol();
                control_btnPanel();
                LoadLookupDonorID_Pop();

                CalculateCurrentDiscrepancy();
            }
        }
        /// <summary>
        /// Drives the popupDialog field, whose name differs only in case from the other two. It
        /// also passes bankidfirstValue and the current discrepancy amount text. On close it calls
        /// loaddiscrepancyamt before the usual reload sequence, which again ends with
        /// CalculateCurrentDiscrepancy.
        /// </summary>
        private void openPopUp()
        {
            popupDialog.AttachType = AttachType;
            popupDialog.BH_ID = BH_ID;
            popupDialog.Name = txtBH_Name.Get_StringValue().Trim();
            popupDialog.Month_ID = Month_ID;
            popupDialog.Year_ID = Year_ID;
            popupDialog.Batch_No = Batch_No;
            popupDialog.DBDataSet = DBDataSet;
            popupDialog.db = db;
            popupDialog.bankidfirstValue = bankidfirstValue;
            popupDialog.discpamt = txtdiscpamt.Get_StringValue().Trim();
            popupDialog.ShowDialog(this);

            if (popupDialog.lClose == true)
            {
                db = popupDialog.db;
                loaddiscrepancyamt();
                InitControl();
                LoadLookupFundCode();
                LoadBankType();
                LoadLookupBankCode();
                LoadHeader();
                LoadListing();
                LoadAttachments();
                UploadFieldsToCOntrol();
                control_btnPanel();
                LoadLookupDonorID_Pop();

                CalculateCurrentDiscrepancy();
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer components container only on an explicit dispose, then lets the
        /// base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
