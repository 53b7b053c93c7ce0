/*
 * Helpers for a form that reviews a web donation record before moving it into the main tables.
 * Lookups run through the shared db context and read the form's Batch_No, Month_ID, Year_ID and
 * mode values. The confirm controls are shown only for a pending record in confirm mode. The
 * transfer runs the fund step first and runs the other steps only if it succeeds.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.Linq;
using SolvoRio.DonationSys.MemberManagement;

namespace SolvoRio.DonationSys.WebManagement
{
    public partial class ViewDonInfo : Form
    {
        #region function
        private bool FundCodeChecking(DataRow dR)
        {
            bool bl = false;
            // Matches on donor, book holder, fund code, month, year and the form's current batch,
            // so the same fund in another batch does not count as a match.
            DonFund df = db.DonFunds.Where(id => id.Donor_MemberID == dR["Donor_MemberID"].ToString().Trim() && id.BookHolder_MemberID == dR["BookHolder_MemberID"].ToString().Trim() && id.Fund_Code == dR["Fund_Code"].ToString().Trim() && id.Month_ID == Convert.ToInt16(dR["Month_ID"].ToString().Trim()) && id.Year_ID == dR["Year_ID"].ToString().Trim() && id.Batch_No == Convert.ToInt32(Batch_No)).FirstOrDefault();
            // True means no such fund row exists yet.
            if (df == null) bl = true;
            return bl;
        }

        private void control_btnPanel()
        {
            // Only the first row is checked, and an empty table makes dRow[0] throw.
            DataRow[] dRow = DBDataSet.Tables["Web_DonMas"].Select();
            Web_DonMa wdm = db.Web_DonMas.Where(id => id.ID == Convert.ToInt32(dRow[0]["ID"].ToString()) && id.Status == "I").FirstOrDefault();
            if (wdm != null && mode == "CONFIRM")
            {
                btncontrol2.Visible = true;
                groupControl3.Visible = true;
            }
            else
            {
                btncontrol2.Visible = false;
                groupControl3.Visible = false;
            }
        }

        private void InitControl(bool lTrue)
        {
            this.txtBH_ID.Properties.ReadOnly = lTrue;
            this.txtBH_Name.Properties.ReadOnly = lTrue;
            this.txtBH_CName.Properties.ReadOnly = lTrue;
            this.txtLastModifyDate.Properties.ReadOnly = lTrue;
        }

        private void InitControlPopUp(bool lTrue)
        {
            this.txtBH_ID.Properties.ReadOnly = true;
        }

        private int LoadBatchNo()
        {
            int iResult = 0;
            // Looks up the batch by month, year and the book holder ID typed in the text box.
            Batch B = db.Batches.Where(id => id.Month == Convert.ToInt32(Month_ID)
                                          && id.Year == Convert.ToInt32(Year_ID)
                                          && id.BH_MemID == txtBH_ID.Text.ToString()).FirstOrDefault();
            // With no matching batch, 0 is returned.
            if (B != null)
            {
                iResult = B.Batch_No;
            }
            return iResult;
        }

        private bool TransferIntoWinTable()
        {
            bool bl = true;
            if (!TransferDonFund())
            {
                bl = false;
            }
            else
            {
                // These three steps all run even if one of them fails, and any failure stops the
                // success message.
                if (!TransferDonMFund()) bl = false;
                if (!TransferDonDtl()) bl = false;
                if (!TransferDonMas()) bl = false;
            }
            if (bl) MessageBox.Show("Data succesfully transfered!", "Transfer Data");
            return bl;
        }
        #endregion
    }
}
