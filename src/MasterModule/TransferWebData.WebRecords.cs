/*
 * Copies rows from DataSet tables into local database records for amendment requests,
 * notifications, document attachments and donation templates, and converts images to and from byte
 * arrays. Each record method reads columns from one DataRow, looks for an existing record on a
 * natural key through the shared db context, and then updates, inserts, deletes or skips it.
 * Changes are submitted per row, so each row commits on its own. The attachment and template
 * methods catch failures, add to lblMsg and dcounter, and call setlabelmessage, while the other
 * record methods let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Web.Services;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using SolvoRio.DonationSys;
using SolvoRio.DonationSys.MemberManagement;

namespace SolvoRio.DonationSys.MasterModule
{
    public partial class TransferWebData : Form
    {
        private void InsertAmendRequest(DataRow dr)
        {
            // ToString turns a DBNull value into an empty string, so null columns are stored as ""
            // rather than null; a missing column throws instead.
            string BHID = dr["BookHolder_MemberID"].ToString();
            string DonorID = dr["Donor_MemberID"].ToString();
            string Branch_ID = dr["Branch_ID"].ToString();
            string Name = dr["Name"].ToString();
            string ChineseName = dr["ChineseName"].ToString();
            string IC_No = dr["IC_No"].ToString();
            string Address1 = dr["Address1"].ToString();
            string Address2 = dr["Address2"].ToString();
            string Address3 = dr["Address3"].ToString();
            string Post_Code = dr["Post_Code"].ToString();
            string City = dr["City"].ToString();
            string State = dr["State"].ToString();
            string Country = dr["Country"].ToString();
            string Mobile = dr["Mobile"].ToString();
            string Email = dr["Email"].ToString();
            string Tel = dr["Tel"].ToString();
            string Tel_No_O = dr["Tel_No_O"].ToString();
            string Fax = dr["Fax"].ToString();
            string Remark = dr["Remark"].ToString();
            string Donor_Type = dr["Donor_Type"].ToString();
            string Print_Receipt = dr["Print_Receipt"].ToString();
            // Convert.ToBoolean on a string accepts only "True" or "False" (any case, surrounding
            // spaces allowed); an empty string from a DBNull column throws FormatException before
            // any database work.
            bool Collector = Convert.ToBoolean(dr["Collector"].ToString());
            string Collector_Remark = dr["Collector_Remark"].ToString();
            string Amendment_Remark = dr["Amendment_Remark"].ToString();
            // The date goes through text in the current culture, and the default ToString drops
            // fractional seconds, so 10:15:30.750 is stored as 10:15:30.
            DateTime Created_Date = Convert.ToDateTime(dr["Created_Date"].ToString());

            // The book holder and donor pair is the key, so there is at most one request per pair
            // from this method's view; a later row for the same pair overwrites every field of the
            // earlier one.
            var webAR = db.Web_Amend_Requests.Where(war => war.BookHolder_MemberID == BHID && war.Donor_MemberID == DonorID).FirstOrDefault();
            if (webAR != null)
            {
                webAR.Branch_ID = Branch_ID;
                webAR.Name = Name;
                webAR.ChineseName = ChineseName;
                webAR.IC_No = IC_No;
                webAR.Address1 = Address1;
                webAR.Address2 = Address2;
                webAR.Address3 = Address3;
                webAR.Post_Code = Post_Code;
                webAR.City = City;
                webAR.State = State;
                webAR.Country = Country;
                webAR.Mobile = Mobile;
                webAR.Email = Email;
                webAR.Tel = Tel;
                webAR.Tel_No_O = Tel_No_O;
                webAR.Fax = Fax;
                webAR.Remark = Remark;
                webAR.Donor_Type = Donor_Type;
                webAR.Print_Receipt = Print_Receipt;
                webAR.Collector = Collector;
                webAR.Collector_Remark = Collector_Remark;
                webAR.Amendment_Remark = Amendment_Remark;
                webAR.Created_Date = Created_Date;
                // SubmitChanges sends every pending change on db, not only this record, and any
                // exception propagates because this method has no try block.
                db.SubmitChanges();
            }
            else
            {
                Web_Amend_Request webAmendReq = new Web_Amend_Request
                {
                    BookHolder_MemberID = BHID,
                    Donor_MemberID = DonorID,
                    Branch_ID = Branch_ID,
                    Name = Name,
                    ChineseName = ChineseName,
                    IC_No = IC_No,
                    Address1 = Address1,
                    Address2 = Address2,
                    Address3 = Address3,
                    Post_Code = Post_Code,
                    City = City,
                    State = State,
                    Country = Country,
                    Mobile = Mobile,
                    Email = Email,
                    Tel = Tel,
                    Tel_No_O = Tel_No_O,
                    Fax = Fax,
                    Remark = Remark,
                    Donor_Type = Donor_Type,
                    Print_Receipt = Print_Receipt,
                    Collector = Collector,
                    Collector_Remark = Collector_Remark,
                    Amendment_Remark = Amendment_Remark,
                    Created_Date = Created_Date
                };

                db.Web_Amend_Requests.InsertOnSubmit(webAmendReq);
                // Submitting right after InsertOnSubmit means a second row with the same pair
                // later in the same run finds this record and takes the update branch.
                db.SubmitChanges();                
            }
        }

        private void InsertWebNotify(DataRow dr)
        {
            string BookHolder_MemberID = dr["BookHolder_MemberID"].ToString();
            string Branch_ID = dr["Branch_ID"].ToString();
            string Notify_Subject = dr["Notify_Subject"].ToString();
            string Notify_Message = dr["Notify_Message"].ToString();
            DateTime Created_Date = Convert.ToDateTime(dr["Created_Date"].ToString());
            // Every notification written here gets the same Download_Status, whatever the incoming
            // row holds.
            string Download_Status = "C";

            // The book holder and Created_Date together form the key, compared for exact equality
            // on the whole-second value parsed above.
            var webNotify = db.Web_Notifies.Where(web_notify => web_notify.BookHolder_MemberID == BookHolder_MemberID && web_notify.Created_Date == Created_Date).FirstOrDefault();
            if (webNotify != null)
            {
                webNotify.Branch_ID = Branch_ID;
                webNotify.BookHolder_MemberID = BookHolder_MemberID;
                webNotify.Notify_Subject = Notify_Subject;
                webNotify.Notify_Message = Notify_Message;
                webNotify.Download_Status = Download_Status;
                webNotify.Created_Date = Created_Date;
                db.SubmitChanges();
            }
            else
            {
                Web_Notify web_Notify = new Web_Notify
                {
                    BookHolder_MemberID = BookHolder_MemberID,
                    Branch_ID = Branch_ID,
                    Notify_Subject = Notify_Subject,
                    Notify_Message = Notify_Message,
                    Download_Status = Download_Status,
                    Created_Date = Created_Date
                };

                db.Web_Notifies.InsertOnSubmit(web_Notify);
                db.SubmitChanges();
            }
        }

        private void DeleteWebNotify(DataRow dr)
        {
            string BookHolder_MemberID = dr["BookHolder_MemberID"].ToString();
            string Branch_ID = dr["Branch_ID"].ToString();
            DateTime Created_Date = Convert.ToDateTime(dr["Created_Date"].ToString());

            // Deletion uses the same key as InsertWebNotify; when no record matches, nothing
            // happens and nothing is submitted.
            var webNotify = db.Web_Notifies.Where(web_notify => web_notify.BookHolder_MemberID == BookHolder_MemberID && web_notify.Created_Date == Created_Date).FirstOrDefault();
            if (webNotify != null)
            {
                db.Web_Notifies.DeleteOnSubmit(webNotify);
                db.SubmitChanges();
            }
        }

        private void InsertWeb_DocAttachments(DataRow dr)
        {
            System.Data.Linq.Binary attachment = null;
            byte[] bytes = null;
            int attachment_length = 0;
            // This cast runs outside the try block, so a DBNull or non-binary Attachments value
            // throws InvalidCastException straight to the caller.
            bytes = (byte[])dr["Attachments"];
            attachment = new System.Data.Linq.Binary(bytes);
            attachment_length = attachment.Length;

            try
            {
                // Incremented for each row that reaches the try block; the catch adds one more, so
                // a failing row adds two.
                dcounter = dcounter + 1;
                // Year_ID, Batch_No and Doc_No form the key; an existing attachment is left
                // unchanged and only the label is refreshed.
                var webDocAttachment = db.Web_DocAttachments.Where(wda => wda.Year_ID == dr["Year_ID"].ToString() && wda.Batch_No == Convert.ToInt32(dr["Batch_No"]) && wda.Doc_No == dr["Doc_No"].ToString()).FirstOrDefault();
                if (webDocAttachment != null)
                {
                    setlabelmessage(lblMsg);
                }
                else
                {
                    // The branch comes from the book owner's member profile; with no matching
                    // profile FirstOrDefault yields null and the record is inserted with a null
                    // Branch_ID.
                    var Branch_ID = db.Member_PersonalProfiles.Where(mpp => mpp.MemberID == dr["Book_Owner"].ToString()).Select(mpp => mpp.Branch_ID).FirstOrDefault();
                    Web_DocAttachment web_DocAttachment = new Web_DocAttachment
                    {
                        Branch_ID = Branch_ID,
                        Book_Owner = dr["Book_Owner"].ToString(),
                        Remark = dr["Remark"].ToString(),
                        Attachments = attachment,
                        Month_ID = Convert.ToInt16(dr["Month_ID"]),
                        Year_ID = dr["Year_ID"].ToString(),
                        FileType = dr["FileType"].ToString(),
                        Batch_No = Convert.ToInt32(dr["Batch_No"]),
                        Amount = Convert.ToDecimal(dr["Amount"]),
                        Doc_No = dr["Doc_No"].ToString(),
                        Bank_ID = dr["Bank_ID"].ToString(),
                        Type = dr["Type"].ToString(),
                        BankIn_DateTime = Convert.ToDateTime(dr["BankIn_DateTime"].ToString())
                    };

                    db.Web_DocAttachments.InsertOnSubmit(web_DocAttachment);
                    db.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                lblMsg += ex.Message;
                dcounter = dcounter + 1;
                // After a failed SubmitChanges, LINQ to SQL keeps the failed insert in the change
                // set, so later submits on the shared context would meet it again; this call runs
                // before the next row is processed.
                DiscardPendingChanges();
                // ID and length are joined with no separator, so ID "12" with a 3400-byte
                // attachment prints as "123400".
                lblMsg = lblMsg + " Unable to insert Web_DocAttachment for ID :" + dr["ID"].ToString() + attachment_length + "\n";
                setlabelmessage(lblMsg);
            }            
        }

        private void InsertDonSaveTemplate(DataRow dr, ref DataSet Ds)
        {
            try
            {
                // Both sides are trimmed, so "M01 " and "M01" count as the same book holder, fund
                // or donor.
                var donSaveTemplate = db.DonSaveTemplates.Where(id => id.BookHolder_MemberID.Trim() == dr["BookHolder_MemberID"].ToString().Trim()
                    && id.Fund_Code.Trim() == dr["Fund_Code"].ToString().Trim()
                    && id.Donor_MemberID.Trim() == dr["Donor_MemberID"].ToString().Trim()).FirstOrDefault();
                if (donSaveTemplate != null)
                {
                    dcounter = dcounter + 1;
                    setlabelmessage(lblMsg);
                    // A duplicate row is taken out of the caller's DonSaveTemplate table, so it is
                    // gone from Ds after this call; a successful insert leaves its row in place.
                    Ds.Tables["DonSaveTemplate"].Rows.Remove(dr);
                    return;
                }

                string Batch_No = dr["Batch_No"].ToString();               
                // Unlike the duplicate check, this lookup compares the book holder ID untrimmed,
                // so a padded ID can miss its profile and leave Branch_ID null.
                var Branch_ID = db.Member_PersonalProfiles.Where(mpp => mpp.MemberID == dr["BookHolder_MemberID"].ToString()).Select(mpp => mpp.Branch_ID).FirstOrDefault();

                // Amount is parsed from text in the current culture; a value that does not parse
                // throws here and goes to the catch, where the row is removed from Ds.
                DonSaveTemplate dst = new DonSaveTemplate
                {
                    Branch_ID = Branch_ID,
                    BookHolder_MemberID = dr["BookHolder_MemberID"].ToString(),
                    Donor_MemberID = dr["Donor_MemberID"].ToString(),
                    Fund_Code = dr["Fund_Code"].ToString(),
                    Fund_Desc = dr["Fund_Desc"].ToString(),
                    Tax = dr["Tax"].ToString(),
                    Year_ID = dr["Year_ID"].ToString(),
                    Amount = Convert.ToDecimal(dr["Amount"].ToString())
                };

                // The new template is saved through SolvoLiaGeneric, not the db context used for
                // the lookup above.
                SolvoLiaGeneric.Insert(dst);
                dcounter = dcounter + 1;
            }
            catch (Exception ex)
            {
                dcounter = dcounter + 1;
                lblMsg += ex.Message;
                dcounter = dcounter + 1;
                // The message is built before the row is removed on the next lines, while dr can
                // still be read.
                lblMsg = lblMsg +" Unable to insert DonSaveTemplate for book holder : " + dr["BookHolder_MemberID"].ToString() + ", donor : " + dr["Donor_MemberID"].ToString() + ", fund code : " +  dr["Fund_Code"].ToString() + "\n";
                setlabelmessage(lblMsg);
                // A row that fails is removed from Ds just as a duplicate is, so only rows
                // inserted without error stay in the table.
                Ds.Tables["DonSaveTemplate"].Rows.Remove(dr);
            }
        }

        /// <summary>
        /// The MemoryStream is created from the caller's byte array and stays open for the
        /// lifetime of the returned image.
        /// </summary>
        public Image ByteArrayToImage(byte[] byteArrayIn)
        {
            // Image.FromStream throws ArgumentException when the bytes are not a recognised image
            // format.
            var ms = new System.IO.MemoryStream(byteArrayIn);
            Image returnImage = Image.FromStream(ms);
            return returnImage;
        }

        private byte[] ImageToByteArray(Image imageIn)
        {
            using (var ms = new System.IO.MemoryStream())
            {
                // The output is always GIF whatever the source format, so colour images are
                // reduced to a palette of at most 256 colours, and bytes read back through
                // ByteArrayToImage give a GIF image.
                imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
                // ToArray returns a copy of the written bytes and runs before the using block
                // disposes the stream.
                return ms.ToArray();
            }
        }
    }
}
