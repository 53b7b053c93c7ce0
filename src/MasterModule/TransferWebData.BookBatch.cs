/*
 * Applies rows of transferred web data to the database through the form's shared LINQ to SQL
 * context db. UpdateBookInfo carries out the add, update or delete that a Book row's Operation
 * column names, and InsertBatch adds Batch rows that don't yet exist. Both methods append outcome
 * text to the shared lblMsg string, pass it to setlabelmessage and bump dcounter as rows are
 * handled. A row that is a duplicate or that fails is removed from its table in the passed
 * DataSet. When a book operation fails, DiscardPendingChanges rolls back the context's pending
 * changes so the next SubmitChanges does not resend them.
 */
#region Using directives

using System;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Web;
using System.Net.Mime;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Data.Sql;
using System.Web.Services;
using System.ComponentModel.Design;
using System.Data.Common;
using System.Drawing.Design;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using SolvoRio.Library.DBLayer;

using SolvoRio.DonationSys.MemberManagement;
using SolvoRio.DonationSys.DBSystem_ApplClass;

#endregion


namespace SolvoRio.DonationSys.MasterModule
{
    public partial class TransferWebData : Form
    {
        #region Decalaration 

        /// <summary>
        /// Applies one Book row according to its Operation value, which must be "ADD", "UPDATE" or
        /// "DELETE". Any other value matches no case, so nothing is written and dcounter is not
        /// incremented. Ds is passed by ref, but only the rows of its "Book" table are changed.
        /// </summary>
        private void UpdateBookInfo(DataRow dr, ref DataSet Ds)
        {
            try
            {
                string operation = dr["Operation"].ToString();

                DateTime Activated_Date;
                // ToString() on a DBNull cell gives "", so a null or blank Activated_Date falls
                // back to the current time. A non-blank value that isn't a valid date makes
                // Convert.ToDateTime throw, which lands in the catch block.
                if (dr["Activated_Date"].ToString() == null || dr["Activated_Date"].ToString() == "")
                    Activated_Date = System.DateTime.Now;
                else
                    Activated_Date = Convert.ToDateTime(dr["Activated_Date"].ToString());

                switch (operation)
                {
                    case "ADD":

                        // The key match trims both the stored owner and the row's member ID, but
                        // trims Book_No only on the row side.
                        var bi = (from id in db.Books
                                  where id.Book_Owner.Trim() == dr["BookHolder_MemberID"].ToString().Trim() &&
                                  id.Book_No == dr["Book_No"].ToString().Trim()
                                  select id).FirstOrDefault();

                        dcounter++;

                        // An existing book is not overwritten: the message is recorded and the row
                        // is dropped from Ds's Book table.
                        if (bi != null)
                        {
                            lblMsg += "Record of Book for Book Holder :" + dr["BookHolder_MemberID"].ToString() + ", Book : " + dr["Book_No"].ToString() + "  already exists.\n";

                            setlabelmessage(lblMsg);

                            Ds.Tables["Book"].Rows.Remove(dr);

                            break;
                        }

                        var newbi = new Book()
                        {
                            Book_Owner = dr["BookHolder_MemberID"].ToString(),
                            Book_No = dr["Book_No"].ToString(),
                            Branch_ID = dr["Branch_ID"].ToString(),
                            Group_No = dr["Group_No"].ToString(),
                            Name = dr["Name"].ToString(),
                            ChineseName = dr["ChineseName"].ToString(),
                            Inform_BH = dr["Inform_BH"].ToString(),
                            Book_Active = dr["Book_Active"].ToString(),
                            Activated_Date = Activated_Date
                        };

                        db.Books.InsertOnSubmit(newbi);
                        // Each book is committed by its own submit. If this fails, the catch block
                        // discards whatever the context still holds as pending.
                        db.SubmitChanges();

                        lblMsg += "Record of Book for Book Holder :" + dr["BookHolder_MemberID"].ToString() + ", Book : " + dr["Book_No"].ToString() + "  successfully added.\n";

                       setlabelmessage(lblMsg);

                        break;

                    // Works as an upsert: when no book matches, the row is inserted with the same
                    // field mapping as ADD.
                    case "UPDATE": //Update

                        // Unlike ADD, this lookup compares owner and Book_No without trimming on
                        // either side.
                        var up_book = (from id in db.Books
                                       where id.Book_Owner == dr["BookHolder_MemberID"].ToString() &&
                                       id.Book_No == dr["Book_No"].ToString()
                                       select id).FirstOrDefault();

                        dcounter++;

                        if (up_book == null)
                        {
                            var addbook = new Book()
                            {
                                Book_Owner = dr["BookHolder_MemberID"].ToString(),
                                Book_No = dr["Book_No"].ToString(),
                                Branch_ID = dr["Branch_ID"].ToString(),
                                Group_No = dr["Group_No"].ToString(),
                                Name = dr["Name"].ToString(),
                                ChineseName = dr["ChineseName"].ToString(),
                                Inform_BH = dr["Inform_BH"].ToString(),
                                Book_Active = dr["Book_Active"].ToString(),
                                Activated_Date = Activated_Date
                            };

                            db.Books.InsertOnSubmit(addbook);
                            db.SubmitChanges();

                            lblMsg += "Record of Book for Book Holder :" + dr["BookHolder_MemberID"].ToString() + ", Book : " + dr["Book_No"].ToString() + "  successfully added.\n";

                            setlabelmessage(lblMsg);

                            break;
                        }

                        // All columns are copied from the row, including the key pair used in the
                        // lookup, and a single SubmitChanges then writes them.
                        up_book.Book_Owner = dr["BookHolder_MemberID"].ToString();
                        up_book.Book_No = dr["Book_No"].ToString();
                        up_book.Branch_ID = dr["Branch_ID"].ToString();
                        up_book.Group_No = dr["Group_No"].ToString();
                        up_book.Name = dr["Name"].ToString();
                        up_book.ChineseName = dr["ChineseName"].ToString();
                        up_book.Inform_BH = dr["Inform_BH"].ToString();
                        up_book.Book_Active = dr["Book_Active"].ToString();
                        up_book.Activated_Date = Activated_Date;

                        db.SubmitChanges();

                        lblMsg += "Record of Book for Book Holder :" + dr["BookHolder_MemberID"].ToString() + ", Book : " + dr["Book_No"].ToString() + "  successfully updated.\n";

                        setlabelmessage(lblMsg);

                        break;

                    // A missing book is skipped silently: dcounter still counts the row, but no
                    // message is added.
                    case "DELETE": //Delete
                        var del_book = (from id in db.Books
                                        where id.Book_Owner == dr["BookHolder_MemberID"].ToString() &&
                                        id.Book_No == dr["Book_No"].ToString()
                                        select id).FirstOrDefault();

                        dcounter++;
                        if (del_book != null)
                        {
                            db.Books.DeleteOnSubmit(del_book);
                            db.SubmitChanges();

                            lblMsg += "Record of Book for Book Holder :" + dr["BookHolder_MemberID"].ToString() + ", Book : " + dr["Book_No"].ToString() + "  successfully deleted.\n";

                            setlabelmessage(lblMsg);
                        }

                        break;
                }
            }

            catch (Exception ex)
            {
                // The error text is kept in lblMsg, pending context changes are reverted, and the
                // row is then removed from Ds's Book table.
                lblMsg += ex.Message;
                dcounter++;

                DiscardPendingChanges();

                // The row's key values are read before the row is removed below, because reading
                // fields of a removed, detached DataRow throws.
                lblMsg += " Unable to complete operation on book table. Book Holder :" + dr["BookHolder_MemberID"].ToString() + ", Book No : " + dr["Book_No"].ToString() + "\n";

                setlabelmessage(lblMsg);

                Ds.Tables["Book"].Rows.Remove(dr);
            }
        }

        /// <summary>
        /// Undoes everything the shared context still tracks as pending, so a failed submit doesn't
        /// carry over into the next SubmitChanges call.
        /// </summary>
        private void DiscardPendingChanges()
        {
            ChangeSet cs = db.GetChangeSet();
            // Reloads the updated entities from the database, overwriting their unsaved property
            // values.
            db.Refresh(RefreshMode.OverwriteCurrentValues, cs.Updates);
            // A pending insert is cancelled by marking it for deletion, which drops it from the
            // insert set instead of issuing a DELETE.
            foreach (object o in cs.Inserts)
                db.GetTable(o.GetType()).DeleteOnSubmit(o);
            // In the same way, re-inserting an entity that is marked for deletion cancels the
            // pending delete.
            foreach (object o in cs.Deletes)
                db.GetTable(o.GetType()).InsertOnSubmit(o);
        }

        /// <summary>
        /// Adds one Batch row unless a batch with the same member ID and batch number already
        /// exists. Unlike UpdateBookInfo, it has no operation switch.
        /// </summary>
        private void InsertBatch(DataRow dr, ref DataSet Ds)

        {
            try
            {
                // Batch_No is compared as text after ToString and Trim on both sides, so a row
                // value of " 12 " matches stored batch 12.
                var batch_no = (from id in db.Batches
                                   where id.BH_MemID.Trim() == dr["BH_MemID"].ToString().Trim() &&
                                      id.Batch_No.ToString().Trim() == dr["Batch_No"].ToString().Trim()
                                   select id).FirstOrDefault();

                // A duplicate is counted and dropped from Ds's Batch table without adding a
                // message, so setlabelmessage receives lblMsg unchanged.
                if (batch_no != null)
                {
                    dcounter++;

                    setlabelmessage(lblMsg);

                   Ds.Tables["Batch"].Rows.Remove(dr);

                    return;
                }

                // Convert.ToInt32 and Convert.ToDateTime throw on DBNull or non-numeric text, for
                // example a Month of "Jan", which sends the row to the catch block.
                var newbatch = new Batch()
                {
                    Batch_No = Convert.ToInt32(dr["Batch_No"]),
                    Month = Convert.ToInt32(dr["Month"]),
                    Year = Convert.ToInt32(dr["Year"]),
                    Created_Date = Convert.ToDateTime(dr["Created_Date"]),
                    BH_MemID = dr["BH_MemID"].ToString(),
                    Book_No = dr["Book_No"].ToString()
                };

                SolvoLiaGeneric.Insert<Batch>(newbatch);

                // On success the message is appended, but setlabelmessage is not called, so the
                // text appears with the next call that passes lblMsg.
                lblMsg += "Record of Batch for batch no :" + dr["Batch_No"].ToString() + ", book holder : " + dr["BH_MemID"].ToString() + "successfully transfered.\n";
            }
            
            catch (Exception ex)
            {
                // This catch does not call DiscardPendingChanges. The row is reported and then
                // removed from Ds's Batch table.
                lblMsg += ex.Message;
                dcounter++;

                lblMsg += " Unable to insert Batch for batch no :" + dr["Batch_No"].ToString() + ", book holder : " + dr["BH_MemID"].ToString() + "\n";

                setlabelmessage(lblMsg);

                Ds.Tables["Batch"].Rows.Remove(dr);
            }
        }

        #endregion
    }
}
