/*
 * Handles the donor entry popup by removing a donor's fund and detail rows for the current batch
 * and book holder, filling the popup controls, and validating the fund code and amount before
 * saving. DeleteAll works through the shared db data context. The two fill methods read eMode to
 * decide whether donor identity fields are copied, and both lock those fields.
 * UploadFieldsToControl takes values from grid rows. UploadFieldsToControl2 takes them from the
 * main form's donor controls.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Views.Grid;
using SolvoRio.Library.DBLayer;
using SolvoRio.DonationSys.DBSystem_ApplClass;
using SolvoRio.DonationSys.MemberManagement;

namespace SolvoRio.DonationSys.DonationModule
{
	public partial class DonationEntries_byDonor : System.Windows.Forms.Form
	{
        #region Private Function
        /// <summary>
        /// Queues deletes for every matching DonFunds and DonDtls row, then commits them together
        /// in one SubmitChanges call. Returns true only when that call succeeds; otherwise it shows
        /// the exception message and returns false.
        /// </summary>
        private bool DeleteAll(string DonorID)
        {
            bool b_return = false;

            // Fund rows are matched by the batchno and BH_ID fields, while the detail rows below
            // are matched by the batch lookup and book holder textbox values.
            var q1 = from D in db.DonFunds
                     where (D.Batch_No == Convert.ToInt32(batchno)) &&
                           (D.Donor_MemberID == DonorID) &&
                           (D.BookHolder_MemberID == BH_ID)
                     select D;
            foreach (var dN in q1)
            {
                db.DonFunds.DeleteOnSubmit(dN);
            }

            var q2 = from D in db.DonDtls
                     where (D.Batch_No == Convert.ToInt32(lookUpBatchNo.EditValue.ToString())) &&
                           (D.Donor_MemberID == DonorID) &&
                           (D.BookHolder_MemberID == txtBookHolderID.Text)
                     select D;
            foreach (var dD in q2)
            {
                db.DonDtls.DeleteOnSubmit(dD);
            }

            try
            {
                // No row is removed from the database until this call runs.
                db.SubmitChanges();
                b_return = true;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR");
            }

            return b_return;
        }

        /// <summary>
        /// Donor identity is copied only in EDIT or NEW mode. The amount and fund code are set in
        /// every mode, and the identity, date and fund code controls are always locked.
        /// </summary>
        private void UploadFieldsToControl(DataRow[] dRow)
        {
            if ((eMode == "EDIT") || (eMode == "NEW"))
            {
                if (dRow.Length >= 1)
                {
                    txtMemID_Pop.Text = dRow[0]["Donor_MemberID"].ToString().Trim();
                    txtName_Pop.Text = dRow[0]["Name"].ToString().Trim();
                    txtCName_Pop.Text = dRow[0]["ChineseName"].ToString().Trim();
                }
                else
                {
                    DataRow[] row = DBDataSetGrid.Tables["DonFund"].Select("Donor_MemberID = '" + dRow[0]["Donor_MemberID"] + "'");
                    txtMemID_Pop.Text = row[0]["Donor_MemberID"].ToString().Trim();
                    txtName_Pop.Text = row[0]["Name"].ToString().Trim();
                    txtCName_Pop.Text = row[0]["ChineseName"].ToString().Trim();
                }
            }

            txtMemID_Pop.Properties.ReadOnly = true;
            txtName_Pop.Properties.ReadOnly = true;
            txtCName_Pop.Properties.ReadOnly = true;
            txtDateCol_Pop.Properties.ReadOnly = true;
            lookUpFundCode.Properties.ReadOnly = true;

            // The amount is shown with two decimals, so 25 becomes "25.00".
            txtAmt_Pop.EditValue = Convert.ToDecimal(dRow[0]["Amount"]).ToString("0.00").Trim();
            txtColAmt_Pop.Text = CalcTotlFundAmt().ToString();
            lookUpFundCode.EditValue = dRow[0]["Fund_Code"].ToString().Trim();
        }

        /// <summary>
        /// In NEW mode the popup identity is copied from the main form's member lookup and name
        /// boxes rather than from a grid row.
        /// </summary>
        private void UploadFieldsToControl2()
        {
            if (eMode == "NEW")
            {
                txtMemID_Pop.Text = lookUpMemID.Text;
                txtName_Pop.Text = txtName.Text;
                txtCName_Pop.Text = txtChineseName.Text;
            }

            txtMemID_Pop.Properties.ReadOnly = true;
            txtName_Pop.Properties.ReadOnly = true;
            txtCName_Pop.Properties.ReadOnly = true;
            txtDateCol_Pop.Properties.ReadOnly = true;            
        }

        /// <summary>
        /// The fund code is checked first, so at most one message appears per call. The amount must
        /// be non-empty and non-zero.
        /// </summary>
        private bool CheckMandatory()
        {
            bool b_return = true;
            if (lookUpFundCode.Text == "")
            {
                b_return = false;
                MessageBox.Show("Fund Code cannot empty");
            }
            else if (txtAmt_Pop.Text == "" || Convert.ToDecimal(txtAmt_Pop.Text) == 0)
            {
                b_return = false;
                MessageBox.Show("Please key in new amount");
            }

            return b_return;
        }
        #endregion
    }
}
