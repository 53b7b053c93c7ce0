/*
 * Handles the confirm, progress, reject and attachment actions of the donation review form, and
 * fills the donor lookup popup. Confirm checks the book, transfers data into the working table,
 * writes back any discrepancy amount, updates Web_DonMas and logs status "A". With a discrepancy
 * it then shows an email panel; otherwise it closes. Progress marks each listed web donation "I"
 * and logs "I", and reject logs "R". The attachment handlers pass the AttachType flag from the
 * edit button to the popup save, and every handler here uses the shared db context, BH_ID and
 * Batch_No.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SolvoRio.DonationSys.WebManagement.DonationManagement;
using SolvoRio.DonationSys.MemberManagement;

namespace SolvoRio.DonationSys.WebManagement
{
    public partial class ViewDonInfo : Form
    {
        /// <summary>
        /// Fills the donor lookup with members grouped under the current book holder (BH_ID) whose
        /// book number matches txtBookNo. Both sides are trimmed before the book numbers are
        /// compared. The six fields, in order, are MemberID, Name, Chinese_Name, Book_No, Page_No
        /// and Column_No, and the positional writes in the row builder follow that order.
        /// </summary>
        private void LoadLookupDonorID_Pop()
        {
            System.Data.DataTable Result;
            System.Data.DataRow NewRow;
            
            Result = new System.Data.DataTable();
            var Result1 = from t in db.MemberGroupItms join m in db.Member_PersonalProfiles on t.Donor_MemberID equals m.MemberID
                          where t.BookHolder_MemberID == BH_ID && t.Book_No.Trim() == txtBookNo.Text.Trim()
                          select new
                          {
                              MemberID = t.Donor_MemberID,
                              m.Name,
                              Chinese_Name = m.ChineseName,
                              t.Book_No,
                              t.Page_No,
                              t.Column_No
                          };

            // Distinct compares all six projected values, so two rows collapse into one only when
            // every field is the same.
            var Result2 = Result1.Distinct();

            if (Result2.Count() > 0)
                Result = ConvertDataTable.ToADOTable(Result2, field =>
                {
                    DataRow row = Result.NewRow();
                    row[0] = field.MemberID;
                    row[1] = field.Name;
                    row[2] = field.Chinese_Name;
                    row[3] = field.Book_No;
                    row[4] = field.Page_No;
                    row[5] = field.Column_No;

                    return row;
                }, "MemID_Pop");
            else
            {
                // When no donors match, a table is built by hand with the same name and six
                // columns and one blank row, so the lookup editor still gets a table of the
                // expected shape.
                Result.TableName = "MemID_Pop";
                Result.Columns.Add("MemberID");
                Result.Columns.Add("Name");
                Result.Columns.Add("Chinese_Name");                
                Result.Columns.Add("Book_No");
                Result.Columns.Add("Page_No");
                Result.Columns.Add("Column_No");

                NewRow = Result.NewRow();
                NewRow["MemberID"] = "";
                NewRow["Name"] = "";
                NewRow["Chinese_Name"] = "";
                NewRow["Book_No"] = "";
                NewRow["Page_No"] = "";
                NewRow["Column_No"] = "";
                Result.Rows.Add(NewRow);
            };

            // Result is passed by ref, so SetLookupEditor may replace the table reference.
            // Auto-search is then fixed to the first column, MemberID.
            SetLookupEditor.LookMemberID(lookUpDonorMemID, ref Result);
            lookUpDonorMemID.Properties.AutoSearchColumnIndex = 0;
        }

        /// <summary>
        /// Both branches run the same steps in order: validate the book, transfer into the working
        /// table, update Web_DonMas, then log status "A" for this book holder and batch. The
        /// discrepancy branch first asks for confirmation and saves the amount to DonDiscrepancies
        /// before the Web_DonMas update.
        /// </summary>
        private void ButConfirm_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            //check if got discrepancy
            if (Convert.ToDecimal(txtdiscpamt.Text) != 0)
            {
                // Answering No returns at once, and nothing is changed.
                if (MessageBox.Show("There is discrepancy amount from previous batch , do you want to continue ?", "Discrepancy Exist", MessageBoxButtons.YesNo)
                    == DialogResult.Yes)
                {
                    try
                    {
                        //validate donors for book.
                        if (!ValidateBookNo())
                        {
                            MessageBox.Show("Donors does not belong to a valid book!", "CONFIRM");
                            return;
                        }
                        // If TransferIntoWinTable returns false, the confirm stops before any
                        // write made in this method.
                        if (!TransferIntoWinTable()) return;

                        var drResults = from a in db.DonDiscrepancies
                                        where a.BookHolder_MemberID.ToString().Trim() == BH_ID
                                        select a;

                        //update discrep amount
                        foreach (DonDiscrepancy a in drResults)
                        {
                            a.Amount = Convert.ToDecimal(txtdiscpamt.Text);
                            // Only the first record returned is changed, because the loop breaks
                            // after one pass. A record whose status is N keeps N; any other status
                            // becomes U.
                            if (a.Download_Status != "N")
                            {
                                a.Download_Status = "U"; //DONDis records, if status preset has been N(new), should still be N
                            }
                            else
                            {
                                a.Download_Status = "N";
                            }
                            break;
                        }

                        // The discrepancy change is submitted on its own before
                        // UpdateWebDonMasTable, so it stays saved even if a later step throws.
                        db.SubmitChanges();                        
                        //do all the update into Web_DonMas table.
                        UpdateWebDonMasTable();

                        //after confirm, update the UploadWebDonMa table status as 'A'
                        updateuploaddonmas(BH_ID, Convert.ToInt32(Batch_No), "A");

                        //send email if there is discrep amount
                        if (txtdiscpamt.EditValue.ToString() != "0.00")
                        {
                            // The other controls are disabled and the email panel is prefilled,
                            // and the form stays open instead of closing.
                            disableothercontrol(false);
                            setemailpanel();
                        }
                        else
                        {
                            //close tab page
                            this.OpenDonationInfoListForm();
                            this.Close();
                        }
                    }
                    catch (Exception w)
                    {
                        // Any exception from the steps above is shown in full. Changes already
                        // submitted are not rolled back here.
                        MessageBox.Show(w.ToString(), "Error Transfer!");
                    }

                }
                else
                {
                    return;
                }
            }
            else
            {
                // With a zero discrepancy, the same validate, transfer, update and log steps run
                // without any prompt, and then the list form is opened and this form is closed.
                try
                {
                    //validate donors for book.
                    if (!ValidateBookNo())
                    {
                        MessageBox.Show("Donors does not belong to a valid book!", "CONFIRM");
                        return;
                    }
                    if (!TransferIntoWinTable()) return;
                    //do all the update into Web_DonMas table.
                    UpdateWebDonMasTable();
                    //after confirm, update the UploadWebDonMa table status as 'A'
                    updateuploaddonmas(BH_ID, Convert.ToInt32(Batch_No), "A");
                    this.OpenDonationInfoListForm();
                    this.Close();
                }
                catch (Exception w)
                {
                    MessageBox.Show(w.ToString(), "Error Transfer!");
                }
            }
        }

        /// <summary>
        /// Following on table 'upload_wedonMa' need to update the status O -> I / A -> R etc
        /// </summary>
        private void btnProgress_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            System.Data.DataRow[] dr;

            // Every row in the local Web_DonMas table, not just selected ones, has the database
            // record with the same ID set to status I. Each ID is parsed from the trimmed text of
            // the row.
            dr = DBDataSet.Tables["Web_DonMas"].Select();
            for (int i = 0; i < dr.Length; i++ )
            {
                var drResults =
                  from B in db.Web_DonMas
                  where B.ID == Convert.ToInt32(dr[i]["ID"].ToString().Trim())
                  select B;

                foreach (var uploaditem in drResults)
                {
                    uploaditem.Status = "I";
                }
            }
            try
            {
                // All status changes are submitted together. The "I" log entry is added only if
                // that submit succeeds.
                db.SubmitChanges();
                //update upload_WebDonMas status
                updateuploaddonmas(BH_ID, Convert.ToInt32(Batch_No), "I");
                MessageBox.Show("Updated successfull!");
                this.OpenDonationInfoListForm();
                this.Close();
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ButExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }      

        private void btnEditAttach_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // The filter matches rows whose SELECT column equals the string form of true, "True".
            // When no row matches, the edit stops with a message.
            System.Data.DataRow[] dr = DBDataSet.Tables["Web_DocAttachments"].Select("SELECT = '" + true + "'");

            if (dr.Length < 1)
            {
                MessageBox.Show("Please select a record to update!", "Error");
                return;
            }
            
            // AttachType tells SaveButPop_Click whether to update the selected row or insert a new
            // attachment.
            AttachType = "Edit";

            popupDialog = new Attachment_popup();
            openPopUp();
        }

        private void CloseButPop_Click(object sender, EventArgs e)
        {
            // Convert.ToBoolean("False") yields false, so the popup panel is hidden without
            // saving.
            this.panelControl4.Visible = Convert.ToBoolean("False");
        }

        private void SaveButPop_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            //validation
            if (!checkAttachmentMandatory()) return;

            //edit
            if (AttachType == "Edit")
            {
                // Only the first selected row is updated, even when several are ticked.
                System.Data.DataRow[] dr = DBDataSet.Tables["Web_DocAttachments"].Select("SELECT = '" + true + "'");
                if (!update_attachment(dr[0]))
                {
                    System.Windows.Forms.MessageBox.Show("Error uploading document, please try again later!", "Error");
                    return;
                }

                System.Windows.Forms.MessageBox.Show("File saved successully!");
                // Setting DataSource to an empty string and then back to the table makes the grid
                // bind again from the start.
                gridListingAttach.DataSource = "";
                gridListingAttach.DataSource = this.DBDataSet.Tables["Web_DocAttachments"];
            }
            else if (AttachType == "New")
            {
                // A new attachment needs a file path. The edit branch does not check this here.
                if (txtImagePath.Text == "")
                {
                    MessageBox.Show("Attachment cannot be empty","Attachment");
                    return;
                }

                if (!insert_Attachment())
                {
                    System.Windows.Forms.MessageBox.Show("Error inserting document, please try again later!", "Error");
                    return;
                }

                System.Windows.Forms.MessageBox.Show("File saved successully!");
            }
            // After either branch the panel is hidden, the attachment list is reloaded and the
            // discrepancy is recalculated. Any other AttachType value skips straight to these
            // steps.
            panelControl4.Visible = false;

            //Load attach - listing
            LoadAttachments();

            //calculate discrepancy
            CalculateCurrentDiscrepancy();
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            OpenFileDialog op1 = new OpenFileDialog();
            var result = op1.ShowDialog();

            // Any result other than Cancel copies the chosen path. No filter is set, so any file
            // type can be picked.
            if (result != DialogResult.Cancel)
            {
                txtImagePath.Text = op1.FileName;
            }
        }

        /// <summary>
        /// Builds the discrepancy notice from the book holder's profile: the email becomes the
        /// recipient, and the name and ID go into the body with the amount text exactly as shown in
        /// txtdiscpamt.
        /// </summary>
        private void setemailpanel()
        {
            var results =
            (from mpp in db.Member_PersonalProfiles
            where mpp.MemberID == BH_ID
            select new { Email = mpp.Email, MemberName = mpp.Name, MemberID = mpp.MemberID }).FirstOrDefault();

            string emailaff = results.Email;
            string membername = results.MemberName;
            string memberid = results.MemberID;

            
            txtmsg.EditValue = "Dear " + membername + "," + Environment.NewLine +
            "There is discrepancy amount from previous batch :" + Environment.NewLine + Environment.NewLine +
            " Discrepancy Detail " + Environment.NewLine + 
            " ===================" + Environment.NewLine + Environment.NewLine +
            " Member ID          : " + memberid + Environment.NewLine +
            " Name               : " + membername + Environment.NewLine +
            " Discrepancy Amount : " + txtdiscpamt.Text + Environment.NewLine + Environment.NewLine +
            "Please contact your nearest Harbor Light Donation Center for futher details " + Environment.NewLine +
            "Thank You" + Environment.NewLine + Environment.NewLine +
            " System Administrator," + Environment.NewLine +
            " Harbor Light Charity Society";

            txtemailto.EditValue = emailaff;
            txtsubject.EditValue = " Previous Discrepancy Notification - Harbor Light Charity Society";

            emailpanel.Visible = true;
        }

        /// <summary>
        /// Each call inserts a new Upload_WebDonMa row instead of editing an existing one and
        /// submits it at once. So every confirm, progress or reject adds one log entry with its
        /// status letter.
        /// </summary>
        private void updateuploaddonmas(string bhid, int batchno, string updatestat)
        {
            Upload_WebDonMa uploadwebdonma = new Upload_WebDonMa
            {
                BookHolder_MemberID=bhid,
                Batch_No = batchno,
                Updated_Status = updatestat
            };
            db.Upload_WebDonMas.InsertOnSubmit(uploadwebdonma);
            db.SubmitChanges();
        }

        /// <summary>
        /// Reject runs without validation or a confirmation prompt. It updates through the reject
        /// routine, opens the list form, logs "R" and then closes.
        /// </summary>
        private void ButReject_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            UpdateWebDonMasTable_Reject();
            this.OpenDonationInfoListForm();
            updateuploaddonmas(BH_ID, Convert.ToInt32(Batch_No), "R");
            this.Close();
        }
    }
}
