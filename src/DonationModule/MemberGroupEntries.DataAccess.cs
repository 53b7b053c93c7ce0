/*
 * Data access for a member-group entry form. It clears a book holder's group header and items,
 * adds, edits and removes single item rows taken from grid DataRows, keeps Book records and
 * personal profiles in step, reads a donor's book placement into form fields, and checks that a
 * group number is filled in. Most queries use the trimmed text of txtMemID as the book holder key,
 * and all of them share the form's db context. Each bool method reports errors in a message box
 * and returns false instead of throwing. Every db.SubmitChanges call commits all changes pending
 * on that shared context, not only the ones its own method queued.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Windows.Forms;
using System.Linq;
using System.Linq.Expressions;

using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraEditors;



using SolvoRio.Library_Resources;

using SolvoRio.DonationSys.MemberManagement;

using SolvoRio.DonationSys.DBSystem_ApplClass;
using SolvoRio.DonationSys.RefTable_ApplClass;

namespace SolvoRio.DonationSys.DonationModule
{
    public partial class MemberGroupEntries: Form
    {
        /// <summary>
        /// Removes every header and item row whose BookHolder_MemberID equals the trimmed member
        /// ID. Both sets of deletes go through one SubmitChanges, so LINQ to SQL commits them
        /// together or not at all.
        /// </summary>
        private bool DeleteHeader()
        {
            bool blnResult = true;

            var query =
                    from DH in db.MemberGroupHdrs
                    where DH.BookHolder_MemberID == txtMemID.Text.Trim()
                    select DH;

            DataTable hdrDeleted = new DataTable();
            // The conversion runs only when rows exist. Otherwise the table stays an empty
            // DataTable with no columns.
            if (query.Count() > 0)
                hdrDeleted = ConvertDataTable.ToADOTable(query, rec => new object[] { query }, "MemberGroupHdrs");

            // The column is added on both paths, so an empty result still has a MemberID column.
            // Each header row's MemberID is copied from the book holder ID.
            hdrDeleted.Columns.Add("MemberID", typeof(string));
            foreach (DataRow dr in hdrDeleted.Rows)
            {
                dr["MemberID"] = dr["BookHolder_MemberID"];
            }

            foreach (var u in query)
            {
                // DeleteOnSubmit only marks the entity. Nothing reaches the database until
                // SubmitChanges below.
                db.MemberGroupHdrs.DeleteOnSubmit(u);
            }


            var queryR =
                    from UI in db.MemberGroupItms
                    where UI.BookHolder_MemberID == txtMemID.Text.Trim()
                    select UI;

            DataTable itmDeleted = new DataTable();
            if (queryR.Count() > 0)
                itmDeleted = ConvertDataTable.ToADOTable(queryR, rec => new object[] { queryR }, "MemberGroupItms");

            itmDeleted.Columns.Add("MemberID", typeof(string));
            foreach (DataRow dr in itmDeleted.Rows)
            {
                // For item rows, MemberID takes the donor's ID rather than the book holder's,
                // unlike the header table above.
                dr["MemberID"] = dr["Donor_MemberID"];
            }

            foreach (var u in queryR)
            {
                db.MemberGroupItms.DeleteOnSubmit(u);
            }

            try
            {
                db.SubmitChanges();

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "ERROR");
                blnResult = false;

            }


            return blnResult;
        }

        /// <summary>
        /// Adds one group item from a grid row with Active set to "Yes". It then creates or
        /// refreshes the Book that the book holder owns under the row's Book_No, copying branch,
        /// group and names from the holder's profile.
        /// </summary>
        private bool InsertItem(DataRow dr)
        {
            bool blnResult = true;

            // FirstOrDefault yields null when no profile matches. Both Book branches below then
            // throw inside the try, so the error is shown and false is returned.
            var selectedbh =
                      (from UI in db.Member_PersonalProfiles
                       where UI.MemberID == txtMemID.Text.Trim()
                       select UI).FirstOrDefault();

            try
            {
                // Collector comes from the form-level collector field that get_donor_book sets,
                // not from the row. UpdateItem takes it from the row instead.
                MemberGroupItm iNew = new MemberGroupItm
                {
                    BookHolder_MemberID = txtMemID.Text.Trim(),
                    Donor_MemberID = dr["MemberID"].ToString().Trim(),
                    Volunteer_Group_No = txtMemID.Get_StringValue(),
                    Active = "Yes",
                    Branch_ID = lookUpBranch.EditValue.ToString().Trim(),
                    Book_No = dr["Book_No"].ToString().Trim(),
                    Page_No = dr["Page_No"].ToString().Trim(),
                    Column_No = dr["Column_No"].ToString().Trim(),
                    Print_Receipt = dr["Print_Receipt"].ToString().Trim(),
                    Collector = collector,
                    Collector_Remark = txtCollRemark.Text.ToString()
                };

                SolvoLiaGeneric.Insert(iNew);


                var gbook =
                    (from UI in db.Books
                     where UI.Book_No == dr["Book_No"].ToString().Trim() && UI.Book_Owner == txtMemID.Text.Trim()
                     select UI).FirstOrDefault();

                // A Book is matched on Book_No and owner together. The same book number under
                // another owner counts as a different book.
                if (gbook == null)
                {
                    Book iB = new Book
                        {
                            Branch_ID = selectedbh.Branch_ID,
                            Book_No = dr["Book_No"].ToString().Trim(),
                            Book_Owner = selectedbh.MemberID,
                            Group_No = selectedbh.Volunteer_Group_No,
                            Name = selectedbh.Name,
                            ChineseName = selectedbh.ChineseName,
                            Activated_Date = DateTime.Now.Date,
                            Book_Active = "Y"
                        };


                    SolvoLiaGeneric.Insert(iB);
                }
                else
                {
                    // An existing book keeps its Book_No, owner and Activated_Date. Only the
                    // branch, group, names and active flag are refreshed.
                    gbook.Branch_ID = selectedbh.Branch_ID;
                    gbook.Group_No = selectedbh.Volunteer_Group_No;
                    gbook.Name = selectedbh.Name;
                    gbook.ChineseName = selectedbh.ChineseName;
                    gbook.Book_Active = "Y";

                    SolvoLiaGeneric.Update(gbook);
                }


            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "ERROR");
                blnResult = false;
            }

            return blnResult;
        }

        /// <summary>
        /// Finds the item by the row's integer ID and overwrites its editable fields. Because IDs
        /// are compared for equality, the loop usually touches one entity, and none if no match
        /// exists.
        /// </summary>
        private bool UpdateItem(DataRow dr)
        {
            bool blnResult = true;

            var query =
              from UI in db.MemberGroupItms
              where UI.ID == Convert.ToInt32(dr["ID"].ToString())
              select UI;

            foreach (var u in query)
            {
                u.Donor_MemberID = dr["MemberID"].ToString().Trim();
                u.Volunteer_Group_No = txtMemID.Get_StringValue(); ;
                u.Branch_ID = lookUpBranch.EditValue.ToString().Trim();
                u.Book_No = dr["Book_No"].ToString().Trim();
                u.Page_No = dr["Page_No"].ToString().Trim();
                u.Column_No = dr["Column_No"].ToString().Trim();
                u.Print_Receipt = dr["Print_Receipt"].ToString().Trim();
                // The "as" casts turn a DBNull cell into null, so empty grid cells are saved as
                // null rather than causing an error.
                u.Collector = dr["Collector"] as bool?;
                u.Collector_Remark = dr["Collector_Remark"] as string;
            }

            try
            {
                db.SubmitChanges();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "ERROR");
                blnResult = false;

            }

            return blnResult;
        }

        private bool DeleteItem(DataRow dr)
        {
            bool blnResult = true;
            // A row with an empty ID is skipped and still counts as success. The ID must otherwise
            // parse as an integer, or Convert.ToInt32 throws before the try.
            if (dr["ID"].ToString() != "")
            {
                var query =
                 from UI in db.MemberGroupItms
                 where UI.ID == Convert.ToInt32(dr["ID"].ToString())
                 select UI;

                foreach (var u in query)
                {
                    db.MemberGroupItms.DeleteOnSubmit(u);
                }


                try
                {
                    db.SubmitChanges();
                    // The total counter drops only after the delete commits. A failed submit
                    // leaves it unchanged.
                    total--;
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "ERROR");
                    blnResult = false;

                }
            }
            return blnResult;
        }

        /// <summary>
        /// Sets the donor profile's Group_No from txtMemID. Volunteer_Group_No is left as it is.
        /// </summary>
        private bool UpdateDonorPersonal(DataRow dr)
        {
            bool blnResult = true;
            var query =
              from UI in db.Member_PersonalProfiles
              where UI.MemberID == dr["MemberID"].ToString()
              select UI;

            foreach (var u in query)
            {
                u.Group_No = txtMemID.Get_StringValue(); ;
            }

            try
            {
                db.SubmitChanges();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "ERROR");
                blnResult = false;

            }

            return blnResult;
        }

        /// <summary>
        /// Detaches a donor from the group by setting both group fields to empty strings rather
        /// than null.
        /// </summary>
        private bool DeleteDonorPerGroup(DataRow dr)
        {
            bool blnResult = true;
            var query =
             from UI in db.Member_PersonalProfiles
             where UI.MemberID == dr["MemberID"].ToString()
             select UI;

            foreach (var u in query)
            {
                u.Volunteer_Group_No = "";
                u.Group_No = "";
            }

            try
            {
                db.SubmitChanges();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "ERROR");
                blnResult = false;

            }

            return blnResult;
        }


        /// <summary>
        /// Commits whatever is pending on the shared context. The loop over the holder's profile
        /// makes no changes.
        /// </summary>
        private bool UpdateBHolderPersonal()
        {
            bool blnResult = true;

                var query =
                   from UI in db.Member_PersonalProfiles
                   where UI.MemberID == txtMemID.Text
                   select UI;

                foreach (var u in query)
                {
                }

                try
                {
                    db.SubmitChanges();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "ERROR");
                    blnResult = false;

                }

            return blnResult;
        }

        /// <summary>
        /// Looks up the item that links the donor chosen in lookMemID_Pop to the current book
        /// holder. If none is found, the donor_* and collector fields keep their earlier values.
        /// </summary>
        private void get_donor_book()
        {
                var Member =
                       (from p in db.MemberGroupItms
                        where p.Donor_MemberID == lookMemID_Pop.Text.ToString() && p.BookHolder_MemberID == txtMemID.Text.ToString()
                        select p).FirstOrDefault();

                if (Member != null)
                {
                    donor_book_no = Member.Book_No;
                    donor_page_no = Member.Page_No;
                    donor_column = Member.Column_No;
                    // Convert.ToBoolean on a null bool? gets a null object and returns false. For
                    // example, a Collector value of null gives collector = false.
                    collector = Convert.ToBoolean(Member.Collector);
                    collector_remark = Member.Collector_Remark;
                }
        }


        /// <summary>
        /// Only an exactly empty group number fails. A value made of spaces passes the check.
        /// </summary>
        private bool CheckMandatory()
        {
            bool blnResult = true;

            if (txtGroupNo.Text == "")
            {
                blnResult = false;
                MessageBox.Show("Group No Is Mandatory!", "MANDATORY");
            }


            return blnResult;
        }
    }
}
