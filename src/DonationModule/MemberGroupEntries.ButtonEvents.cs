/*
 * Handles the buttons of a book-holder group form: saving or deleting the group header, and
 * adding, editing, deleting and saving the donor rows shown in the "TableGrid" table of
 * DBDataSetGrid. Donor changes go through a popup whose mode is held in gMode ("New" or "Edit"),
 * and each add, update or delete of a donor is also written as an Upload_ record with an Operation
 * text. The changemade flag links the two levels: popup and grid-delete actions set it, and the
 * header save refuses to run until the grid save or cancel clears it. Grid row selection is kept
 * to at most one row through the SELECT column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SolvoRio.DonationSys.RefTable_ApplClass;
using SolvoRio.DonationSys.DBSystem_ApplClass;
using SolvoRio.SolvoLia.Donation_BaseClass;
using SolvoRio.Library.DBLayer;
using SolvoRio.SolvoLia.ApplClass;
using SolvoRio.DonationSys.MemberManagement;

namespace SolvoRio.DonationSys.DonationModule
{
    public partial class MemberGroupEntries : Form
    {
        #region Function

        #region Local

        /// <summary>
        /// Returns true when no MemberGroupHdrs row has txtMemID.Text as its book holder, so true
        /// means the header still has to be inserted, not that it exists.
        /// </summary>
        private bool checkExist()
        {
            bool flag = false;
            Member_DataClassesDataContext db = new Member_DataClassesDataContext(SolvoLiaDB);
            var Valid = from P in db.MemberGroupHdrs
                        where P.BookHolder_MemberID == txtMemID.Text
                        select P;

            if (Valid.Count() > 0)
                flag = false;
            else
                flag = true;

            return flag;
        }

        private bool checkMemberID(DataRow dr)
        {
            bool flag = false;
            // Uses its own new data context instead of the form's db field; true means the donor
            // is not yet in this book holder's group, with both IDs trimmed before comparing.
            var Valid = from P in new Member_DataClassesDataContext(SolvoLiaDB).MemberGroupItms
                        where P.Donor_MemberID == dr["MemberID"].ToString().Trim() && P.BookHolder_MemberID == lookUpMemberID.EditValue.ToString().Trim()
                        select P;

            // On a duplicate the message is shown here, so callers just skip the row without
            // reporting it again.
            if (Valid.Count() > 0)
            {
                MessageBox.Show("Member No '" + dr["MemberID"].ToString().Trim() + "' already belong's to this group.", "Save");
            }
            else
                flag = true;

            return flag;
        }

        #endregion

        #region Event

        private void SaveButton_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // While grid edits are pending, the header save is blocked; SaveButtonGrid_Click and
            // CancelButtonGrid_Click are what clear the flag.
            if (changemade)
                MessageBox.Show("Please save the donor list first to proceed.");
            else
            {
                // checkExist returning true means no header exists yet, so this branch inserts it
                // before the item and donor updates that follow.
                if (checkExist())
                {
                    if (InsertHeader() == false)
                        return;

                    DataRow[] dr = DBDataSetGrid.Tables["TableGrid"].Select();

                    // Each row gets UpdateItem and then UpdateDonorPersonal; the first failure
                    // returns at once, so later rows are left untouched and neither the success
                    // message nor the reload happens.
                    for (int i = 0; i < dr.Length; i++)
                    {
                        if (UpdateItem(dr[i]) == false)
                            return;
                        if (UpdateDonorPersonal(dr[i]) == false)
                            return;
                    }
                }
                else
                {
                    // Existing header: the same per-row item and donor updates run after
                    // UpdateHeader, whose result is not checked here.
                    UpdateHeader();

                    DataRow[] dr = DBDataSetGrid.Tables["TableGrid"].Select();

                    for (int i = 0; i < dr.Length; i++)
                    {
                        if (UpdateItem(dr[i]) == false)
                            return;
                        if (UpdateDonorPersonal(dr[i]) == false)
                            return;
                    }
                }

                MessageBox.Show("Data Succesfully Save!", "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                LoadTableGrid();
            }
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // A failed header delete stops here, so the controls and grid keep their current
            // contents.
            if (DeleteHeader() == false)
                return;
            MessageBox.Show("Data Succesfully Deleted!", "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            InitControl();
            LoadTableGrid();
        }

        private void ExitButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void AddButGrid_Click(object sender, EventArgs e)
        {
            InitPopup();
        }

        /// <summary>
        /// Resets every popup field and the donor_ book, column and page values, puts the popup in
        /// "New" mode and disables the listing so the grid can't change while a donor is being
        /// chosen.
        /// </summary>
        private void InitPopup()
        {
            Cursor.Current = Cursors.WaitCursor;

            chckCollector.Checked = false;
            txtCollRemark.Text = "";
            txtCollRemark.Visible = false;
            lblCollRemark.Visible = false;

            txtBookNo_Pop.Text = "";
            txtColumn_Pop.Text = "";
            txtPageNo_Pop.Text = "";
            lookMemID_Pop.Text = "";
            txtName_Pop.Text = "";
            txtCName_Pop.Text = "";
            donor_book_no = "";
            donor_column = "";
            donor_page_no = "";
            lookMemID_Pop.Enabled = true;
            gMode = "New";
            popupContainer.Visible = true;
            gridListing.Enabled = false;
        }

        private void EditButGrid_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Editing needs a book holder chosen in lookUpMemberID; without one, only a message is
            // shown and the popup stays hidden.
            if (lookUpMemberID.EditValue != null)
            {
                // Edit mode and the disabled grid are set before a selected row is known; the
                // no-selection branch below calls ClosePopForm, which re-enables the grid.
                gMode = "Edit";
                lookMemID_Pop.Enabled = false;
                gridListing.Enabled = false;

                DataRow[] dr = DBDataSetGrid.Tables["TableGrid"].Select("SELECT = 'True'");

                // Only the first selected row fills the popup; the checkbox handler keeps at most
                // one row selected.
                if (dr.Length > 0)
                {
                    txtMemID_Pop.Text = dr[0]["MemberID"].ToString();
                    lookMemID_Pop.EditValue = dr[0]["MemberID"].ToString();
                    txtName_Pop.EditValue = dr[0]["Name"].ToString();
                    txtCName_Pop.EditValue = dr[0]["ChineseName"].ToString();
                    txtBookNo_Pop.EditValue = dr[0]["Book_No"].ToString();
                    txtPageNo_Pop.EditValue = dr[0]["Page_No"].ToString();
                    txtColumn_Pop.EditValue = dr[0]["Column_No"].ToString();
                    txtPrintReceipt.EditValue = dr[0]["Print_Receipt"].ToString();

                    string z = dr[0]["Collector"].ToString();

                    // An empty Collector value is read as not a collector; otherwise
                    // Convert.ToBoolean decides, and the remark box and its label are shown only
                    // when the result is true.
                    if (dr[0]["Collector"] == null || dr[0]["Collector"].ToString() == "")
                    {
                        chckCollector.Checked = false;
                        txtCollRemark.Visible = false;
                        lblCollRemark.Visible = false;
                        this.collector = false;
                    }

                    if (dr[0]["Collector"] != null && dr[0]["Collector"].ToString() != "")
                    {
                        chckCollector.Checked = Convert.ToBoolean(dr[0]["Collector"]);

                        if (chckCollector.Checked == true)
                        {
                            txtCollRemark.Visible = true;
                            txtCollRemark.Text = dr[0]["Collector_Remark"].ToString();
                            lblCollRemark.Visible = true;
                            // The collector field mirrors the checkbox and is what
                            // SelectButPop_Click later writes into the row.
                            this.collector = true;
                        }

                        if (chckCollector.Checked == false)
                        {
                            txtCollRemark.Visible = false;
                            lblCollRemark.Visible = false;
                            this.collector = false;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Please select one member to edit", "Edit Member");
                    ClosePopForm();
                    return;
                }

                popupContainer.Visible = true;
            }
            else
                MessageBox.Show("Please select one book holder member first", "Volunteer Group");
        }

        private void SaveButtonGrid_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Rows before index total are treated as already stored and rows after it as newly
            // added, e.g. total 5 and 7 rows in the table give new_addition 2, so rows 5 and 6 go
            // to the insert loop.
            int change_made = this.DBDataSetGrid.Tables["TableGrid"].Rows.Count;
            int new_addition = change_made - this.total;
            DataRow[] dr = DBDataSetGrid.Tables["TableGrid"].Select();

            #region Save old data

            // Stored rows are updated in place; any failed update returns before the new rows are
            // inserted.
            if (total != 0)
            {
                for (int i = 0; i < total; i++)
                {
                    if (UpdateItem(dr[i]) == false)
                        return;
                }
            }

            #endregion

            #region Save new data

            if (new_addition != 0)
            {
                for (int i = this.total; i < change_made; i++)
                {
                    // New rows whose donor already belongs to this book holder are skipped after
                    // checkMemberID's message rather than ending the save.
                    if (checkMemberID(dr[i]))
                    {
                        if (InsertItem(dr[i]) == false)
                            return;
                    }
                }
            }

            #endregion

            // All tables are cleared and reloaded so the grid and total reflect what the database
            // now holds; clearing changemade then lets the header save run.
            DBDataSetGrid.Tables.Clear();
            LoadTableGrid();
            MessageBox.Show("Data Succesfully Save!", "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            changemade = false;
        }

        private void DeleteButtonGrid_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Finds the rows whose SELECT column matches the built filter text; an empty result
            // only shows a message.
            DataRow[] dr = DBDataSetGrid.Tables["TableGrid"].Select("SELECT = ' " + true + "'");

            if (dr.Length == 0)
                MessageBox.Show("Please select one member to delete", "Delete Member");
            else
            {
                if (MessageBox.Show("Are you sure want to delete this record?", "Delete Record", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    return;

                // Set before the loop, so even a delete that stops part way leaves the header save
                // blocked until the grid is saved or cancelled.
                changemade = true;

                for (int i = 0; i < dr.Length; i++)
                {
                    // Both keys are read before the row is taken out of the grid table and are
                    // used for the DELETE upload record.
                    string memID = dr[i]["MemberID"].ToString().Trim();
                    string BookID = lookUpMemberID.EditValue.ToString().Trim();

                    // A failed DeleteItem returns before the row is removed and before its upload
                    // record is written, leaving earlier rows already deleted.
                    if (DeleteItem(dr[i]) == false)
                        return;

                    DBDataSetGrid.Tables["TableGrid"].Rows.Remove(dr[i]);

                    Upload_MemberGroupItm m = new Upload_MemberGroupItm
                    {
                        Donor_MemberID = memID,
                        BookHolder_MemberID = BookID,
                        Operation = "DELETE"
                    };

                    // Each deleted donor is submitted separately through the form's db context,
                    // one DELETE record per row.
                    db.Upload_MemberGroupItms.InsertOnSubmit(m);
                    db.SubmitChanges();
                }

                MessageBox.Show("Data Succesfully Deleted!", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void CancelButtonGrid_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Cancelling drops unsaved grid edits by reloading the table from the database and
            // clearing changemade.
            i = 0;
            DBDataSetGrid.Tables.Clear();
            LoadTableGrid();
            changemade = false;
        }

        private void SelectButPop_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Checks run in order: donor chosen, book, page and column filled, then a collector
            // remark when the collector box is ticked; each failure shows a message and leaves the
            // popup open.
            if (lookMemID_Pop.EditValue == null)
            {
                MessageBox.Show("Please select a donor.", "Donor");
                return;
            }

            if (BPCValidation() == false)
            {
                MessageBox.Show("Book No., Page No. and Column No. cannot be empty ", "Donor");
                return;
            }

            if (chckCollector.Checked == true)
            {
                if (txtCollRemark.Text == "" || txtCollRemark.Text == null)
                {
                    MessageBox.Show("Collecter Remark is Mandatory !!", "Error");
                    return;
                }
            }

            if (gMode == "New")
            {
                // CheckExistingDonor looks in the database, while the loop below looks in the
                // grid; a donor found in the grid returns silently with no message.
                if (CheckExistingDonor() == false)
                {
                    MessageBox.Show("Donor is already exist under this book holder", "Donor");
                    return;
                }

                string nid;
                Upload_MemberGroupItm g;
                Upload_Book u;
                
                foreach (DataRow dr in DBDataSetGrid.Tables["TableGrid"].Rows)
                {
                    if (dr["MemberID"].ToString() == txtMemID_Pop.Text)
                        return;
                }

                // The ADD upload record is written only when AddDonor succeeds; its failure
                // returns without setting changemade or reloading.
                if (AddDonor(lookMemID_Pop.EditValue.ToString().Trim()))
                {
                    nid = lookMemID_Pop.EditValue.ToString().Trim();
                    string bhid = lookUpMemberID.EditValue.ToString().Trim();
                    g = new Upload_MemberGroupItm
                    {
                        Donor_MemberID = nid,
                        BookHolder_MemberID = bhid,
                        Operation = "ADD"
                    };
                    SolvoLiaGeneric.Insert(g);

                    // An Upload_Books ADD record is written only when none exists for this book
                    // number and book holder, so each book is recorded once per holder.
                    Upload_Book d = db.Upload_Books
                        .Where(ubook => ubook.Book_No == txtBookNo_Pop.Text && ubook.BookHolder_MemberID == bhid)
                        .FirstOrDefault();

                    if (d == null)
                    {
                        u = new Upload_Book
                        {
                            Book_No = txtBookNo_Pop.Text,
                            BookHolder_MemberID = bhid,
                            Operation = "ADD"
                        };
                        SolvoLiaGeneric.Insert(u);
                    }


                    MessageBox.Show("Successfully add donor into group", "Donor");
                }
                else
                    return;
            }
            else if (gMode == "Edit")
            {
                // The first selected row is the one EditButGrid_Click loaded into the popup; its
                // book, page, column, receipt and collector values are overwritten before
                // UpdateItem saves it.
                DataRow[] dr = DBDataSetGrid.Tables["TableGrid"].Select("SELECT = 'True'");

                dr[0]["Book_No"] = txtBookNo_Pop.Text.ToString();
                dr[0]["Page_No"] = txtPageNo_Pop.Text.ToString();
                dr[0]["Column_No"] = txtColumn_Pop.Text.ToString();
                dr[0]["Print_Receipt"] = txtPrintReceipt.EditValue.ToString();
                // Collector comes from the collector field, not straight from the checkbox.
                dr[0]["Collector"] = collector;
                dr[0]["Collector_Remark"] = txtCollRemark.Text;

                if (UpdateItem(dr[0]) == false)
                    return;

                string nid = lookMemID_Pop.EditValue.ToString().Trim();
                string bhid = lookUpMemberID.EditValue.ToString().Trim();
                Upload_MemberGroupItm g = new Upload_MemberGroupItm
                {
                    Donor_MemberID = nid,
                    BookHolder_MemberID = bhid,
                    Operation = "UPDATE"
                };
                SolvoLiaGeneric.Insert(g);

                MessageBox.Show("Successfully update donor", "Donor");
                // Only edit mode closes the popup here; new mode leaves it open after the donor is
                // added.
                ClosePopForm();
            }

            // Both modes end by marking pending changes and reloading the grid, so the header save
            // stays blocked until the grid save or cancel.
            changemade = true;
            DBDataSetGrid.Tables.Clear();
            LoadTableGrid();
        }

        private void CloseButPop_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            ClosePopForm();
        }

        /// <summary>
        /// Returns true when no MemberGroupItms row links the popup donor to the chosen book
        /// holder; unlike checkMemberID the IDs are compared without trimming.
        /// </summary>
        private bool CheckExistingDonor()
        {
            bool flag = true;

            MemberGroupItm o = db.MemberGroupItms
                .Where(id => id.Donor_MemberID == lookMemID_Pop.EditValue.ToString()
                    && id.BookHolder_MemberID == lookUpMemberID.EditValue.ToString())
                .FirstOrDefault();

            if (o == null)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            return flag;
        }

        /// <summary>
        /// Clears the popup's ID, name and book, page and column fields, hides it and re-enables
        /// the grid; the collector checkbox and remark are left as they are.
        /// </summary>
        private void ClosePopForm()
        {
            txtMemID_Pop.Text = "";
            txtCName_Pop.Text = "";
            txtName_Pop.Text = "";
            lookMemID_Pop.EditValue = "";
            txtBookNo_Pop.EditValue = "";
            txtPageNo_Pop.EditValue = "";
            txtColumn_Pop.EditValue = "";
            popupContainer.Visible = false;
            gridListing.Enabled = true;
        }

        private void repositoryItemCheckEdit1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Keeps at most one row selected: every row whose SELECT is true is cleared, then the
        /// focused row is set again.
        /// </summary>
        private void repositoryItemCheckEdit1_EditValueChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {

                int selectedRowHandle = this.gridView1.FocusedRowHandle;
                DataRow P = gridView1.GetDataRow(selectedRowHandle);

                DataRow[] dr1 = DBDataSetGrid.Tables["TableGrid"].Select("SELECT = '" + true + "'");
                // The focused row's SELECT is read before the clearing loop; a DBNull converts to
                // "", so a row never set ends up false, while any other stored value, "False"
                // included, ends up true.
                string qw = Convert.ToString(P["SELECT"]);

                foreach (DataRow dr in dr1)
                {
                    dr["SELECT"] = false;
                }

                if (qw == "")
                {
                    P["SELECT"] = false;
                }
                else
                {
                    P["SELECT"] = true;
                }

            }
            catch (Exception) { }
        }

        #endregion

        #region Validation

        /// <summary>
        /// Returns false when any of the book, page or column boxes is empty, checking all three
        /// before returning.
        /// </summary>
        private bool BPCValidation()
        {
            bool flag = true;

            if (txtBookNo_Pop.Text == "" || txtBookNo_Pop.Text == null)
            {
                flag = false;
            }

            if (txtPageNo_Pop.Text == "" || txtPageNo_Pop.Text == null)
            {
                flag = false;
            }

            if (txtColumn_Pop.Text == "" || txtColumn_Pop.Text == null)
            {
                flag = false;
            }

            return flag;
        }

        #endregion

        #endregion
    }
}
