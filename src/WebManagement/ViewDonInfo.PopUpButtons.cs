using System;
using System.Linq;
using System.Windows.Forms;
using SolvoRio.DonationSys.MemberManagement;
using SolvoRio.DonationSys.WebManagement.DonationManagement;

namespace SolvoRio.DonationSys.WebManagement
{
    /// <summary>
    /// The members ViewDonInfo calls and its pieces lack: the header made read-only, the batch's
    /// Web_DonMas status on Confirm and Reject, the row callbacks of LoadListing, and the buttons that
    /// open the donor, fund and bank-in slip popups.
    /// </summary>
    public partial class ViewDonInfo
    {
        private void InitControl()
        {
            InitControl(true);
        }

        private IQueryable<Web_DonMa> WebDonMas
        {
            get { return db.Web_DonMas.Where(m => m.BookHolder_MemberID == BH_ID && m.Month_ID == Convert.ToInt16(Month_ID) && m.Year_ID == Year_ID && m.Batch_No == Convert.ToInt32(Batch_No)); }
        }

        /// <summary>The batch is approved (A), as the upload row written next tells the web site.</summary>
        private void UpdateWebDonMasTable()
        {
            foreach (Web_DonMa m in WebDonMas)
            {
                m.Status = "A";
                m.ApprovedDate = DateTime.Now;
            }
            db.SubmitChanges();
        }

        private void UpdateWebDonMasTable_Reject()
        {
            foreach (Web_DonMa m in WebDonMas) m.Status = "R";
            db.SubmitChanges();
        }

        /// <summary>A listing row's values in the order of its properties (ToADOTable names the columns after them).</summary>
        private static object[] CreateWebDonDtlRow<T>(T rec)
        {
            return typeof(T).GetProperties().Select(p => p.GetValue(rec, null)).ToArray();
        }

        private static object[] CreateWebDonDFundRow<T>(T rec)
        {
            return CreateWebDonDtlRow(rec);
        }

        #region popup buttons
        /// <summary>The popups' Edit (and a new fund) work on the ticked row of the table, as btnEditAttach_Click asks for one.</summary>
        private bool Ticked(string table)
        {
            if (DBDataSet.Tables[table].Select("SELECT = '" + true + "'").Length > 0) return true;
            MessageBox.Show("Please select a record to update!", "Error");
            return false;
        }

        private void btnAddDonar_Click(object sender, EventArgs e)
        {
            DonorType = "New";
            popUpDialog = new AddDonor_PopUp();
            OpenPopUp();
        }

        private void btnEditDonar_Click(object sender, EventArgs e)
        {
            if (!Ticked("Web_DonDtls")) return;
            DonorType = "Edit";
            popUpDialog = new AddDonor_PopUp();
            OpenPopUp();
        }

        private void btnAddDonFund_Click(object sender, EventArgs e)
        {
            if (!Ticked("Web_DonDtls")) return;
            FundType = "New";
            PopUpDialog = new AddFund_PopUp();
            OpenPopUpAddFund();
        }

        private void btnEditDonFund_Click(object sender, EventArgs e)
        {
            if (!Ticked("Web_DonFunds")) return;
            FundType = "Edit";
            PopUpDialog = new AddFund_PopUp();
            OpenPopUpAddFund();
        }

        private void btnAddAttach_Click(object sender, EventArgs e)
        {
            AttachType = "New";
            popupDialog = new Attachment_popup();
            openPopUp();
        }
        #endregion
    }
}
