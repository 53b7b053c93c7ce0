/*
 * Creates default group records for a member, checks that a book-page-column slot is not already
 * taken in the grid, and sorts grid columns with whole numbers ahead of text. AutoGenMemGrpItm
 * reads the member's profile through db and writes new rows through SolvoLiaGeneric.Insert. The
 * header step and the item step each catch and show their own errors, so a failed header insert
 * does not stop the item insert. DuplicateBPCValidation reads the popup text boxes and the
 * TableGrid table, so that table must be filled first.
 */
#region Using Directives

using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SolvoRio.DonationSys.DBSystem_ApplClass;
using SolvoRio.DonationSys.MemberManagement;
using SolvoRio.DonationSys.RefTable_ApplClass;
using SolvoRio.Library.DBLayer;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

#endregion

namespace SolvoRio.DonationSys.DonationModule
{
    #region Using Directives

    #endregion

    public partial class MemberGroupEntries : Form
    {
        #region Others

        /* Validating that the BOOK-PAGE-COLUMN entered is not already used by another member in the grid.
         ** Returns false when a different member already holds the same BOOK-PAGE-COLUMN.
         */

        private bool DuplicateBPCValidation()
        {
            // Result starts true and only ever turns false; the loop never stops early, so every
            // row is checked before returning.
            bool result = true;
            // Select() with no filter returns all rows, so an empty table leaves the result true.
            DataRow[] rows = DBDataSetGrid.Tables["TableGrid"].Select();

            foreach (DataRow row in rows)
            {
                // Matching is exact text equality, so "01" and "1" count as different slots; a row
                // with the popup's own MemberID is the member's own entry and is not a clash.
                if (row["Book_No"].ToString() == txtBookNo_Pop.Text.ToString()
                    && row["Page_No"].ToString() == txtPageNo_Pop.Text.ToString()
                    && row["Column_No"].ToString() == txtColumn_Pop.Text.ToString()
                    && row["MemberID"].ToString() != txtMemID_Pop.Text.ToString())
                {
                    result = false;
                }
            }

            return result;
        }

        private void AutoGenMemGrpItm(string mID)
        {
            #region Variable Declaration

            Member_PersonalProfile qresult_inner = db.Member_PersonalProfiles.FirstOrDefault(id => id.MemberID == mID);
            MemberGroupHdr rowMemGrpHdr = null;
            MemberGroupHdr rowMemGrpHdr_inner = null;
            Exception error;
            MemberGroupItm rowMemGrpItm = null;
            bool blnIsResidentValidation = false;

            #endregion

            // Nothing is created when no profile exists or its Volunteer_Group_No is null.
            if (qresult_inner != null)
            {
                if (qresult_inner.Volunteer_Group_No != null)
                {
                    // At most one header per book holder: a new one is built only when none is
                    // found for this member ID.
                    rowMemGrpHdr = db.MemberGroupHdrs.FirstOrDefault(id => id.BookHolder_MemberID == mID);
                    if (rowMemGrpHdr == null)
                    {
                        try
                        {
                            // The result of e_or_outside becomes the record's Active value, "Yes"
                            // when true and "No" otherwise.
                            blnIsResidentValidation = e_or_outside(qresult_inner.Branch_ID, mID);

                            rowMemGrpHdr_inner = new MemberGroupHdr()
                            {
                                BookHolder_MemberID = mID,
                                Active = ((blnIsResidentValidation == true) ? "Yes" : "No"),
                                Branch_ID = qresult_inner.Branch_ID,
                                Created_Date = DateTime.Now,
                                Group_No = qresult_inner.Group_No,
                                LastUpdate_Date = DateTime.Now,
                            };

                            // An insert failure lands in the catch below, is shown in a message
                            // box, and the method goes on to the item step.
                            SolvoLiaGeneric.Insert(rowMemGrpHdr_inner);
                        }
                        catch (Exception exc)
                        {
                            error = exc;
                            MessageBox.Show(error.Message,
                                "ERROR",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        }
                    }
                    // Looks for the member's own entry in their own book, where the member is both
                    // donor and book holder.
                    rowMemGrpItm = db.MemberGroupItms.FirstOrDefault(Field => Field.Donor_MemberID == mID
                                          && Field.BookHolder_MemberID == mID);
                    if (rowMemGrpItm == null)
                    {
                        try
                        {
                            blnIsResidentValidation = e_or_outside(qresult_inner.Branch_ID, mID);

                            // A missing entry is placed at book 1, page 1, column 1 with monthly
                            // receipts.
                            MemberGroupItm rowMemGrpItm_inner = new MemberGroupItm()
                            {
                                BookHolder_MemberID = mID,
                                Donor_MemberID = mID,
                                Active = ((blnIsResidentValidation == true) ? "Yes" : "No"),
                                Book_No = "1",
                                Page_No = "1",
                                Column_No = "1",
                                Branch_ID = qresult_inner.Branch_ID,
                                Volunteer_Group_No = qresult_inner.Group_No,
                                Print_Receipt = "Monthly"
                            };

                            SolvoLiaGeneric.Insert(rowMemGrpItm_inner);
                        }
                        catch (Exception exc)
                        {
                            error = exc;
                            MessageBox.Show(error.Message,
                                "ERROR",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        private void MemberGroupEntries_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void MemberGroupEntries_Activated(object sender, EventArgs e)
        {
        }

        private void gridView1_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            // Marking the event handled makes the grid use e.Result from this handler instead of
            // its own comparison.
            e.Handled = true;

            int n, m;
            Type t = e.Value1.GetType(), t1 = e.Value2.GetType();
            bool f = int.TryParse(e.Value1.ToString(), out n);
            bool f1 = int.TryParse(e.Value2.ToString(), out m);
            // Whole numbers sort before anything else: comparing "12" with "abc" gives -1, and the
            // reverse gives 1.
            if (f && !f1)
            {
                e.Result = -1;
                return;
            }
            if (!f && f1)
            {
                e.Result = 1;
                return;
            }
            if (!f && !f1)
            {
                // Equal texts leave e.Result as it was set before this handler ran.
                if (e.Value1.ToString() != e.Value2.ToString())
                {
                    // Padding both texts to width 10 right-aligns them before the culture-aware
                    // comparison.
                    e.Result = string.Compare(e.Value1.ToString().PadLeft(10), e.Value2.ToString().PadLeft(10));
                }
                return;
            }
            if (f && f1)
            {
                GridView gridView = sender as GridView;
                // Numeric order puts "9" before "10", where a text comparison would put "10"
                // first.
                if (n != m)
                {
                    e.Result = n < m ? -1 : 1;
                }
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The collector flag follows the checkbox, and the remark label and box are shown only
            // while it is checked.
            if (chckCollector.Checked == true)
            {
                lblCollRemark.Visible = true;
                txtCollRemark.Visible = true;

                collector = true;
            }

            if (chckCollector.Checked == false)
            {
                lblCollRemark.Visible = false;
                txtCollRemark.Visible = false;
                // Clearing the remark on uncheck keeps a hidden remark from being carried along.
                txtCollRemark.Text = "";

                collector = false;
            }
        }

        private void panelControl5_Paint(object sender, PaintEventArgs e)
        {
        }

        #region Buttons

        private void NewButton_Click(object sender, EventArgs e)
        {
            // The New button only prepares the popup by calling InitPopup.
            InitPopup();
        }

        #endregion

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, and the base form is disposed
            // in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
