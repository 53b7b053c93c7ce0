/*
 * Handles the lookup events of the walk-in donation pop-up form. Every instance shares one static
 * connection string and data context. Picking a donor loads that member's profile, fills the name
 * boxes and passes the member ID to setbookholodersource. Picking a book holder then fills the
 * branch from the member group that pairs it with the chosen donor. Closing the form in any way
 * sets lClose.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using SolvoRio.DonationSys.MemberManagement;
using SolvoRio.DonationSys.DBSystem_ApplClass;
using SolvoRio.DonationSys.RefTable_ApplClass;

namespace SolvoRio.DonationSys.DonationModule
{
    public partial class Walkin_popUp : Form
    {
        /// <summary>
        /// Read once, when the class is first used; if the named entry is missing, ToString on null
        /// makes type initialization fail.
        /// </summary>
        private static string SolvoLiaDB = ConfigurationManager.ConnectionStrings["SolvoLia_DBConnectionString"].ToString();
        /// <summary>
        /// One data context for all instances of this form, so its tracked entities outlive any
        /// single pop-up.
        /// </summary>
        private static Member_DataClassesDataContext db = new Member_DataClassesDataContext(SolvoLiaDB);

        public class selectionlist
        {
            public string BookHolder_MemberID { get; set; }
            public string Donor_MemberID { get; set; }
            public int? Batch_No { get; set; }
            public string Fund_Code { get; set; } 
            public bool SELECT { get; set; }
        }
        public class selectionlistpop
        {
            public string Fund_Code { get; set; }
            public string Fund_Desc { get; set; }
            public string Remark { get; set; }
            public decimal? Amount { get; set; }
            public bool SELECT { get; set; }
        }
        private void lookDOnID_Pop_EditValueChanged(object sender, EventArgs e)
        {
            if (lookDOnID_Pop.Text != "" && lookDOnID_Pop.Text != null)
            {
                // FirstOrDefault yields null when no profile matches, and then the name boxes keep
                // their earlier values.
                selecteddonor = db.Member_PersonalProfiles.Where(seldon => seldon.MemberID == lookDOnID_Pop.EditValue.ToString()).FirstOrDefault();
                if (selecteddonor != null)
                {
                    setbookholodersource(selecteddonor.MemberID);
                    txtName_Pop.EditValue = selecteddonor.Name;
                    txtCName_Pop.EditValue = selecteddonor.ChineseName;
                }
            }
        }
        private bool walkdonorrecordexist(string bhid, string donid)
        {
            // Returns true when at least one walk-in detail row matches both IDs.
            var oldrecord = (from oc in db.WALK_IN_DONDTLs
                            where oc.BookHolder_MemberID == bhid && oc.Donor_MemberID == donid
                            select oc).FirstOrDefault();
            if (oldrecord == null)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The book holder lookup expects a donor to be picked: DonorID is read from
        /// lookDOnID_Pop.EditValue, and an empty donor matches no branch.
        /// </summary>
        private void lookBHID_Pop_EditValueChanged(object sender, EventArgs e)
        {
            if (lookBHID_Pop.EditValue != null && lookBHID_Pop.EditValue.ToString() != "")
            {
                string BookHolderID = lookBHID_Pop.EditValue.ToString();
                // Convert.ToString turns a null donor value into an empty string, so the query
                // still runs.
                string DonorID = Convert.ToString(lookDOnID_Pop.EditValue);
                var branchid = from mbgroup in db.MemberGroupItms
                              where mbgroup.Donor_MemberID == DonorID && mbgroup.BookHolder_MemberID == BookHolderID
                              select mbgroup.Branch_ID;

                // With no matching group, FirstOrDefault yields the default value, which clears
                // the branch.
                lookUpBranch.EditValue = branchid.FirstOrDefault();
            }
        }
        private void Walkin_popUp_FormClosing(object sender, FormClosingEventArgs e)
        {
            lClose = true;
        }
        private void CloseButPop_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so this path also sets lClose.
            this.Close();
        }
    }
}
