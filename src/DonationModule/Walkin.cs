/*
 * Fills a read-only grid with walk-in donation lines and sends New, Edit and Delete to a modal
 * pop-up. LoadGrid rebuilds the shared dTable, whose schema is cloned to give the pop-up either an
 * empty table or a one-row copy of the focused row. Changes made in the pop-up reach the grid only
 * through the reload after it closes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SolvoRio.DonationSys.MemberManagement;

namespace SolvoRio.DonationSys.DonationModule
{
    /// <summary>
    /// Walk-in donations: lists the walk-in donation lines. New, Edit and Delete open Walkin_popUp in
    /// that mode with the focused line as its dTable; the list is read again when the pop-up closes.
    /// </summary>
    public partial class Walkin : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Null until Walkin_Load calls LoadGrid, so every button handler relies on Load having run
        /// first.
        /// </summary>
        DataTable dTable;

        public Walkin()
        {
            InitializeComponent();
        }

        #region Events
        private void Walkin_Load(object sender, EventArgs e)
        {
            LoadGrid();
        }

        private void NewButton_Click(object sender, EventArgs e)
        {
            // A clone has the listing's columns but no rows, so NEW passes the column check in
            // OpenPopUp.
            OpenPopUp("NEW", dTable.Clone());
        }

        private void EditButton_Click(object sender, EventArgs e)
        {
            OpenPopUp("EDIT", FocusedLine());
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            OpenPopUp("DELETE", FocusedLine());
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        private DataTable FocusedLine()
        {
            DataTable line = dTable.Clone();
            DataRow dr = gridView1.GetFocusedDataRow();
            // With no focused row the table stays empty, and OpenPopUp then refuses EDIT and
            // DELETE.
            if (dr != null) line.ImportRow(dr);
            return line;
        }

        private void OpenPopUp(string mode, DataTable line)
        {
            if (mode != "NEW" && line.Rows.Count == 0)
            {
                MessageBox.Show("Please select a walk-in donation line.", this.Text);
                return;
            }
            using (Walkin_popUp popUp = new Walkin_popUp(this))
            {
                popUp.btnmode = mode;
                popUp.dTable = line;
                popUp.ShowDialog(this);
            }
            // Runs however the dialog closed, so the grid always shows current database rows.
            LoadGrid();
        }

        private void LoadGrid()
        {
            Member_DataClassesDataContext db = new Member_DataClassesDataContext();
            // The projected member names must match the designer's column FieldNames. The ID used
            // for ordering is not among them.
            dTable = (from w in db.WALK_IN_DONDTLs
                      orderby w.ID
                      select new { w.Donor_MemberID, w.Name, w.ChineseName, w.BookHolder_MemberID, w.Fund_Code, w.Fund_Desc, w.Amount, w.Remark, w.Branch_ID, w.Batch_No })
                     .ToADOTable("WALK_IN_DONDTL");
            gridListing.DataSource = dTable;
        }
    }
}
