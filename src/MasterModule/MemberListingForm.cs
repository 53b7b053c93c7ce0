/*
 * Fills a grid with one row per member and lets the user open the focused member in
 * NewMemberRegister. Captions and the button label follow the mode string, and dataFound tells the
 * caller whether the table held any member.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SolvoRio.DonationSys.DBSystem_ApplClass;
using SolvoRio.DonationSys.MemberManagement;

namespace SolvoRio.DonationSys.MasterModule
{
    /// <summary>
    /// The members, to pick the one to edit or delete (fMode "EDIT" or "DELETE"): the pick opens
    /// NewMemberRegister in that mode beside this listing.
    /// </summary>
    public partial class MemberListingForm : Form
    {
        private string fMode;

        public MemberListingForm(string fMode, ref bool dataFound)
        {
            InitializeComponent();
            this.fMode = fMode;
            // Only the exact, case-sensitive "EDIT" gives the edit captions; any other mode
            // string, "edit" included, gets the delete ones.
            this.Name = fMode == "EDIT" ? "EditMemberList" : "DeleteMemberList";
            this.Text = fMode == "EDIT" ? "Edit Member" : "Delete Member";
            OpenButton.Text = fMode == "EDIT" ? "Edit" : "Delete";
            DataTable Dt;
            // The table is built inside the using block, so the query runs before the data context
            // is disposed.
            using (var db = new Member_DataClassesDataContext(System_DBConnect.SolvoLiaDB))
                Dt = db.Member_PersonalProfiles.OrderBy(m => m.MemberID)
                    .Select(m => new { m.MemberID, m.Name, m.ChineseName, m.IC_No, m.Branch_ID }).ToADOTable("Member");
            gridListing.DataSource = Dt;
            dataFound = Dt.Rows.Count > 0;
        }

        private void OpenButton_Click(object sender, EventArgs e)
        {
            DataRow dr = gridView1.GetFocusedDataRow();
            // A null row, meaning no focused row, ends the click without opening anything.
            if (dr == null) return;
            bool lTrue = false;
            NewMemberRegister form = new NewMemberRegister(fMode, dr["MemberID"].ToString(), ref lTrue);
            form.MdiParent = this.MdiParent;
            form.Show();
        }

        private void ExitButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
