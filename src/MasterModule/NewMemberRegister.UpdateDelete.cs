/*
 * Pushes this form's field values into a member's existing database rows, removes a member's rows
 * from several tables, and creates book-holder group records. Each update and delete method
 * queries rows for one member through the shared db context, edits or marks them, then calls
 * SubmitChanges once. Any exception from that call is shown in a message box and reported as a
 * false result. Most methods select rows by mID; DeletePersonal instead uses the member ID text
 * box, so the member it removes depends on that box's text at call time.
 */
#region namespace
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;

using SolvoRio.Library_Resources;


using SolvoRio.DonationSys.MemberManagement;
#endregion

namespace SolvoRio.DonationSys.MasterModule
{
    public partial class NewMemberRegister : Form
    {
        #region "Updating Method"
        private bool UpdatePhoto()
        {
            // rtn starts true, so when no rows match, nothing is edited and the method still
            // returns true.
            bool rtn = true;
            byte[] byteArray=null;
            System.Data.Linq.Binary pic=null;
            

            // With no image path typed, byteArray and pic stay null, so every matching photo row
            // gets its Photo set to null below rather than left unchanged.
            if (txtImagePath.Text != "")
            {
                #region "Get Picture and Convert into Byte Array"

                // Converts the image shown in pictureBox1, not the file at txtImagePath; the path
                // text only decides whether a picture is used at all.
                byteArray = ImageToByteArray(pictureBox1.Image);
                pic = new System.Data.Linq.Binary(byteArray);

                #endregion

            }

            var Member = from UP in db.MPhotos
                          where UP.MemberID == mID
                          select UP;
            // Every row found for mID receives the same value, and zero rows means no change.
            foreach (var Field in Member)
            {
                Field.Photo = pic;
            }
            try
            {
                // SubmitChanges writes every pending change tracked by db, not only the photo
                // edits made above.
                db.SubmitChanges();
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message,"ERROR",MessageBoxButtons.OK,MessageBoxIcon.Error);
                rtn = false;
            }

            return rtn;
        }

        private bool UpdateWebPersonal()
        {
            bool rtn = true;
            var Member = from UP in db.Web_UserProfiles
                          where UP.MemberID == mID
                          select UP;
            foreach (var Field in Member)
            {
                Field.NRIC = txtICNo.Text;
                Field.UserName = txtName.Text;
                Field.ChineseName = txtChineseName.Text;
                Field.UserCategory = mCat;
                // lookUpBranch.EditValue must be non-null, because ToString on null throws here,
                // outside the try, so the exception reaches the caller instead of the message box.
                Field.Branch_ID =lookUpBranch.EditValue.ToString().Trim();
                Field.isBookHolder = chkBookHolder.Checked;
            }
            try
            {
                db.SubmitChanges();
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message,"ERROR",MessageBoxButtons.OK,MessageBoxIcon.Error);
                rtn = false;
            }
            return rtn;
        }

        private bool UpdateCompany()
        {
            bool rtn = true;
            // Although it is fed from the company tab, this writes Member_PersonalProfiles rows,
            // so the company registration number lands in IC_No and the company address and
            // contacts replace the personal ones.
            var Member = from UC in db.Member_PersonalProfiles
                          where UC.MemberID == mID
                          select UC;
            foreach (var Field in Member)
            {
                #region "Upates SolvoLia_Member_PersonalProfile"
                Field.IC_No = txtCO_ROC.Text;
                Field.Name = txtName.Text.Trim();
                Field.ChineseName = txtChineseName.Text.Trim();              
                Field.Post_Code = txtCO_PostCode.Text;
                Field.Address1 = txtCO_Add1.Text;
                Field.Address2 = txtCO_Add2.Text;
                Field.Address3 = txtCO_Add3.Text;
                Field.City = lookupCO_City.Text;
                Field.State = lookupCO_State.Text;
                Field.Country = lookupCO_Country.Text;
                Field.Tel_No_O = txtCO_Tel.Text;
                Field.Fax = txtCO_Fax.Text;
                // The Mobile column is filled from the extension box.
                Field.Mobile = txtCO_Extension.Text;
                Field.Email = txtCO_Email.Text;
                Field.Status = txtStatus.Text.ToString().Trim();
                Field.Branch_ID =lookUpBranch.EditValue.ToString().Trim();
                Field.MemberType = mType;
                // Is_BookHolder is set to false here whatever chkBookHolder shows, unlike
                // UpdateWebPersonal, which copies the checkbox.
                Field.Is_BookHolder = false;
                #endregion
            }
            try
            {
                db.SubmitChanges();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                rtn = false;
            }
            return rtn;
        }
        #endregion

        #region "Deleting Method"
        private bool DeletePersonal()
        {
            // rtn starts false and becomes true only after SubmitChanges returns, so a member with
            // no matching rows still gets true.
            bool rtn = false;
            // Matches on the trimmed text of txtMemberID rather than on mID.
            var MemberID = from DP in db.Member_PersonalProfiles
                            where DP.MemberID == this.txtMemberID.Text.Trim()
                            select DP;
            foreach (var Field in MemberID)
            {
                // DeleteOnSubmit only marks the row; nothing is removed from the database until
                // SubmitChanges runs.
                db.Member_PersonalProfiles.DeleteOnSubmit(Field);
            }
            try
            {
                db.SubmitChanges();
                rtn = true;
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return rtn;
        }

        private bool DeletePhotoes()
        {
            bool rtn = false;
            // Each delete method submits on its own, so calling several in a row is not atomic: if
            // one fails, rows removed by earlier calls stay removed.
            var MemberID = from DP in db.MPhotos
                            where DP.MemberID == mID
                            select DP;
            foreach (var Field in MemberID)
            {
                db.MPhotos.DeleteOnSubmit(Field);
            }
            try
            {
                db.SubmitChanges();
                rtn = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return rtn;
        }

        private bool DeleteWebProfile()
        {
            bool rtn = false;
            var MemberID = from DP in db.Web_UserProfiles
                        where DP.MemberID == mID
                        select DP;
            foreach (var Field in MemberID)
            {
                db.Web_UserProfiles.DeleteOnSubmit(Field);
            }
            try
            {
                db.SubmitChanges();
                rtn = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return rtn;
        }

        private bool DeleteCompany()
        {
            bool rtn = false;
            // Deletes from Member_CompanyProfiles, a different table from the one UpdateCompany
            // writes to.
            var MemberID = from DC in db.Member_CompanyProfiles
                                where DC.MemberID == mID
                                select DC;
            foreach(var Field in MemberID)
            {
                db.Member_CompanyProfiles.DeleteOnSubmit(Field);
            }
            try
            {
                 db.SubmitChanges();
                 rtn = true;
             }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return rtn;
        }
        #endregion

        #region "Insert Method"



        /// <summary>
        /// Sets up book-holder records. It adds a group header, then a self-referencing group item
        /// if none exists, then an "ADD" upload entry for book number "1". SolvoLiaGeneric.Insert
        /// commits outside db, so a later failure does not undo the header.
        /// </summary>
        private bool InsertGroupHeader()
        {
            // rtn stays true unless InsertGroupItem reports failure or an exception is thrown. The
            // book upload still runs after a failed group item.
            bool rtn = true;
            try
            {
                // Create a Group Header
                MemberGroupHdr mGH = new MemberGroupHdr
                {
                    BookHolder_MemberID = txtMemberID.Text.Trim(),
                    Created_Date = System.DateTime.Now,
                    LastUpdate_Date = DateTime.Now,
                    Active = "Yes",
                    Group_No = this.BHGroupNo,
                    Branch_ID = this.lookUpBranch.EditValue.ToString().Trim()
                };
                SolvoLiaGeneric.Insert(mGH);

                // Create also an Item line 
                var mGI = (from Field in db.MemberGroupItms
                          where Field.Donor_MemberID.Trim() == RA_InputEditor.Get_StringValue(txtMemberID).Trim()
                          && Field.BookHolder_MemberID.Trim() == Field.Donor_MemberID.Trim()
                          select Field).FirstOrDefault();

                // A matching item is one where this member is both donor and book holder. It is
                // added only when absent, while the header and upload entry are added on every
                // call.
                if (mGI == null)
                {
                    if (!InsertGroupItem()) rtn = false;
                }


                //Upload Book Information
                var book = new Upload_Book
                {
                    BookHolder_MemberID = txtMemberID.Text.Trim(),
                    Book_No = "1",
                    Operation = "ADD"
                };
                SolvoLiaGeneric.Insert(book);
            }
            catch (Exception ex)
            {
                // The query, either Insert, or a null branch value can all throw into this catch,
                // and records inserted before the throw remain in place.
                MessageBox.Show(ex.Message, "ERROR");
                rtn = false;
            }
            return rtn;
        }

        #endregion
    }
}
