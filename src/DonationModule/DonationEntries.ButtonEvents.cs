/*
 * Handles the donation entry form's button and combo-box events: opening the popup editor for new
 * or edited fund lines, saving it, and deleting member or fund entries. Rows ticked in the SELECT
 * column of the DonMasterDetails and DonMasterFund tables in DBDataSetGrid decide which member or
 * fund lines an action applies to. The shared eMode field ("NEW", "EDIT" or "NEW_FUND") records
 * what the popup is doing and decides whether a duplicate fund code prompts on save. After a save
 * or delete, UpdateDonMas and UpdateBatchMas run, and then LoadBatchMas and LoadGrid reload the
 * batch header and the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.Configuration;
using SolvoRio.Library.DBLayer;
using System.Data.SqlClient;
using SolvoRio.DonationSys.MemberManagement;
using System.Linq;

namespace SolvoRio.DonationSys.DonationModule
{
    public partial class DonationEntries : System.Windows.Forms.Form
    {
        /// <summary>
        /// Read once, when the class is first used; if the named connection string is missing from
        /// configuration, the indexer returns null and ToString throws during type initialisation.
        /// </summary>
        static string SolvoLiaDB
            = System.Configuration.ConfigurationManager.ConnectionStrings["SolvoLia_DBConnectionString"].ToString();

        /// <summary>
        /// Adding needs a member chosen in lookUpMemID; otherwise the user is warned and the popup
        /// stays closed.
        /// </summary>
        private void AddButtonListing_Click(object sender, EventArgs e)
        {  
            eMode = "NEW";
            if (lookUpMemID.EditValue == null)
            {
                MessageBox.Show("Please select Member ID first", "Member ID", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                DataRow[] dRow = new DataRow[0];
                DataRow[] dRowFund = new DataRow[0];
                if (DBDataSetGrid.Tables.Contains("DonMasterDetails"))
                    dRow = DBDataSetGrid.Tables["DonMasterDetails"].Select("SELECT = '" + true + "'");
                if (DBDataSetGrid.Tables.Contains("DonMasterDetails"))
                    dRowFund = DBDataSetGrid.Tables["DonMasterFund"].Select("SELECT = '" + true + "'");
                // With no member row ticked, the popup opens with its member lookup cleared;
                // otherwise the ticked rows prefill the popup first.
                if (dRow.Length == 0)
                {
                    lookMemID_Pop.EditValue = null;
                    popupContainer.Visible = true;
                }
                else
                {
                    UploadFieldsToControl(dRow, dRowFund);
                    popupContainer.Visible = true;
                }
            }
        }
        private void DeleteButtonListing_Click(object sender, System.EventArgs e)
        {
            string MemberID = "";
            string FundCode = "";
            DataRow[] dRow = DBDataSetGrid.Tables["DonMasterDetails"].Select("SELECT = '" + true + "'");
            DataRow[] dRowFund = DBDataSetGrid.Tables["DonMasterFund"].Select("SELECT = '" + true + "'");
            // Nothing ticked in either table means there is nothing to delete.
            if (dRow.Length < 1 && dRowFund.Length < 1)
            {
                MessageBox.Show("Please select record to delete!", "DELETE", 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                if (MessageBox.Show("Are you sure want to delete this record?", "Delete Record",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    return;
                try
                {
                    // A ticked member row takes priority: only the first ticked member is passed
                    // to DeleteAll and any ticked fund rows are ignored. Otherwise each ticked
                    // fund is deleted in turn, with the fund and detail totals refreshed after
                    // each one.
                    if (dRow.Length >= 1)
                    {
                        MemberID = dRow[0]["Donor_MemberID"].ToString().Trim();
                        DeleteAll(MemberID);
                    }
                    else
                    {
                        for (int i = 0; i < dRowFund.Length; i++)
                        {
                            MemberID = dRowFund[i]["Donor_MemberID"].ToString().Trim();
                            FundCode = dRowFund[i]["Fund_Code"].ToString().Trim();
                            DeleteFund(MemberID, FundCode);
                            UpdateDonMFund(FundCode);
                            UpdateDonDtl(MemberID);
                        }
                    }
                }
                catch
                {
                    // Any exception returns here, before the master and batch totals are refreshed
                    // and before the grid is reloaded.
                    MessageBox.Show("Error while delete!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                mP[0] = 0;
                UpdateDonMas();
                UpdateBatchMas();

                LoadBatchMas();
                LoadGrid();
                MessageBox.Show("Data Succesfully Deleted!", "Succes", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void EditButtonListing_Click(object sender, System.EventArgs e)
        {
            eMode = "EDIT";
            DataRow[] dRow = DBDataSetGrid.Tables["DonMasterDetails"].Select("SELECT = '" + true + "'");
            DataRow[] dRowFund = DBDataSetGrid.Tables["DonMasterFund"].Select("SELECT = '" + true + "'");
            // Editing needs exactly one ticked fund row; ticked member rows are not counted, so
            // two ticked funds give the first message and none gives the second.
            if (dRowFund.Length > 1)
                MessageBox.Show("Please select one record only to edit", "EDIT");
            else if (dRowFund.Length == 0)
                MessageBox.Show("Please select record to edit", "EDIT");
            else
            {
                // The popup's member lookup is reloaded before UploadFieldsToControl fills the
                // controls.
                LoadLookupMemID_Pop();
                UploadFieldsToControl(dRow, dRowFund);
                popupContainer.Visible = true;
            }
        }

        private void CancelButtonPopup_Click(object sender, System.EventArgs e)
        {
            popupContainer.Visible = false;
        }

        private void SaveButtonPop_Click(object sender, System.EventArgs e)
        {
            if (CheckMandatory())
            {
                // When FundCodeChecking returns false in NEW or NEW_FUND mode, the user must
                // confirm the replacement, and No aborts the save. In EDIT mode the result of this
                // check is ignored.
                if (!FundCodeChecking())
                    if (eMode == "NEW_FUND" || eMode == "NEW")
                        if (MessageBox.Show("Fund Code already exist. Do you want to replace it?", "Save Record",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                        {
                            return;
                        }

                // Only negative amounts are rejected, so "0" still saves while "-5" gets the
                // warning; text that is not a number makes Convert.ToDecimal throw a
                // FormatException.
                if (Convert.ToDecimal(txtAmt_Pop.Text.ToString()) < 0)
                {
                    System.Windows.Forms.MessageBox.Show("please enter amount before saving!", "SAVE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (DBChecking())
                {
                    UpdateDonMas();
                    UpdateBatchMas();
                    LoadBatchMas();
                    LoadGrid();
                    CloseButtonPop_Click(sender, e);
                }
            }
        }

        private void NewButtonPop_Click(object sender, System.EventArgs e)
        {
            // The popup stays open and its controls are cleared for entering another fund.
            eMode = "NEW_FUND";
            InitControlPopUp(false);
        }

        private void DeleteButtonPop_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("Are you sure want to delete record?", "Delete Record",
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                return;
            // Both lookups must hold a value; a null EditValue makes ToString throw here.
            if (!DeleteFund(lookMemID_Pop.EditValue.ToString().Trim(), lookUpFundCode.EditValue.ToString().Trim()))
            {
                MessageBox.Show("Error while delete!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("Data Succesfully Deleted!", "DELETE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                popupContainer.Visible = false;
            }
            // Totals and the grid are refreshed whether or not the delete succeeded; on failure
            // the popup stays open.
            UpdateDonMFund(lookUpFundCode.EditValue.ToString().Trim());
            UpdateDonDtl(lookMemID_Pop.EditValue.ToString().Trim());
            UpdateDonMas();
            UpdateBatchMas();
            LoadBatchMas();
            LoadGrid();
        }

        private void CloseButtonPop_Click(object sender, System.EventArgs e)
        {
            eMode = "NEW";
            popupContainer.Visible = false;
            InitControlPopUp(false);
        }

        /// <summary>
        /// Book, batch and, when the member and batch fields are filled, grid data are reloaded
        /// only when LoadBatchNo returns false, which is the reverse of the year handler below.
        /// </summary>
        private void cmbMonth_SelectedIndexChanged(object sender, System.EventArgs e)
        {       
            if (!LoadBatchNo())
            {
                if (txtMemID.EditValue != "" && txtBatchNo.Text != "")
                    LoadGrid();
                LoadBookNo();
                LoadBatchMas();
            }
        }

        private void cmbYear_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Year_ID is set before LoadBatchNo runs.
            Year_ID = cmbYear.SelectedItem.ToString().Trim();
            if (!LoadBatchNo())
            {
                // Relations are cleared first because a DataSet refuses to remove tables that
                // still take part in a relation. The grid is then bound to the TableGrid table of
                // DBDataSet, a separate data set.
                DBDataSetGrid.Relations.Clear();
                DBDataSetGrid.Tables.Clear();
                gridListing.DataSource = DBDataSet.Tables["TableGrid"];
            }
            else
            {
                if (txtMemID.EditValue != "" && txtBatchNo.Text != "")
                    LoadGrid();
                LoadBookNo();
                LoadBatchMas();
            }
        }

        private void ControlTaxExemption(DataTable dTable)
        {
            DataRow[] dRow = dTable.Select();
            for (int i = 0; i < dTable.Rows.Count; i++)
            {
                // bool.ToString gives "True" or "False", so True becomes "YES" and False becomes
                // "NO". A DBNull value turns into an empty string and leaves TAXEXE unchanged.
                if (dRow[i]["IS_TAXEXEMPTION"].ToString() == true.ToString())
                    dRow[i]["TAXEXE"] = "YES";
                if (dRow[i]["IS_TAXEXEMPTION"].ToString() == false.ToString())
                    dRow[i]["TAXEXE"] = "NO";
            }
        }
    }
}
