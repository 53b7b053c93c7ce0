/*
 * Builds the donor's fund-entry grid and resets the form's header and popup editor controls.
 * LoadGrid empties the shared DBDataSetGrid and queries DonFunds joined to the donor's personal
 * profile, filtered by member, batch, month, year and book holder. It adds an unchecked SELECT
 * column and binds the table to gridListing. InitControl sets the header fields' read-only state
 * and blanks them. InitControlPopUp does the same for the popup fields, then sets field values and
 * the Save and Delete buttons according to eMode.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using SolvoRio.DonationSys.MemberManagement;

namespace SolvoRio.DonationSys.DonationModule
{
    public partial class DonationEntries_byDonor : Form
    {
        private void LoadGrid()
        {
            // Clearing first matters because adding a second table named "DonFund" to the same
            // DataSet would throw a DuplicateNameException.
            DBDataSetGrid.Tables.Clear();
            DataTable table = new DataTable("DonFund");

            // With no member selected, the empty table still gets the SELECT column and is bound,
            // so the grid shows no rows.
            if (lookUpMemID.EditValue != null)
            {
                // Any failure in the query is swallowed, which leaves the empty table, so the grid
                // still binds.
                try
                {
                    // Batch, month and year are compared through ToString, so batchno, Month_ID
                    // and Year_ID must match that text form exactly.
                    var varRecord = from DF in db.DonFunds
                                    join DT in db.Member_PersonalProfiles on DF.Donor_MemberID equals DT.MemberID
                                    where DF.Donor_MemberID == mID && DF.Batch_No.ToString() == batchno &&
                                          DF.Month_ID.ToString() == Month_ID && DF.Year_ID.ToString() == Year_ID &&
                                          DF.BookHolder_MemberID == BH_ID
                                    orderby DF.Fund_Code
                                    select new { DF.Batch_No, DF.Donor_MemberID, DF.Fund_Code, DF.Fund_Desc, DF.Amount, DF.Remark,DT.Name,DT.ChineseName };

                    // When nothing matches, table stays the empty "DonFund" table created above.
                    if (varRecord.Count() > 0)
                        table = varRecord.ToADOTable(r =>
                        {
                            return new
                                           {
                                               r.Batch_No,
                                               r.Donor_MemberID,
                                               r.Fund_Code,
                                               r.Fund_Desc,
                                               r.Amount,
                                               r.Remark,
                                               r.Name,
                                               r.ChineseName
                                           };
                        }, "DonFund");
                }
                catch (Exception)
                {
                }
            }

            // The guard keeps the SELECT checkbox column from being added twice.
            if (table.Columns.Contains("SELECT") == false)
            {
                DataColumn newColumn = new DataColumn("SELECT", System.Type.GetType("System.Boolean"));
                table.Columns.Add(newColumn);
            }
            DataRow[] results;
            // Select() with no filter returns every row, and each row is set to false because a
            // newly added column leaves its values as DBNull.
            results = table.Select();
            foreach (DataRow id in results) 
            {
                id["SELECT"] = false;
            }
            DBDataSetGrid.Tables.Add(table);
            // Binding by name works only because the table was created and converted under the
            // name "DonFund".
            gridListing.DataSource = DBDataSetGrid.Tables["DonFund"];
        }
        
        private void InitControl(Boolean lTrue)
        {
            txtName.Properties.ReadOnly = lTrue;
            txtChineseName.Properties.ReadOnly = lTrue;
            txtLastModifyDate.Properties.ReadOnly = lTrue;
            txtBookHolderID.Properties.ReadOnly = lTrue;
            txtBookHolderName.Properties.ReadOnly = lTrue;
            txtBookHolderCName.Properties.ReadOnly = lTrue;

            lookUpMemID.Text = "";
            txtName.Text = "";
            txtChineseName.Text = "";
            txtBookHolderID.Text ="";
            txtBookHolderName.Text = "";
            txtBookHolderCName.Text = "";
            lookUpBatchNo.Text = "";
            txtBatchDate.Text = "";
            // The last-modify field is always reset to today in day/month/year form, whatever
            // lTrue is.
            txtLastModifyDate.Text = DateTime.Now.ToString("dd/MM/yyyy");
        }

        private void InitControlPopUp(Boolean lTrue)
        {
            txtMemID_Pop.Properties.ReadOnly = lTrue;
            txtName_Pop.Properties.ReadOnly = lTrue;
            txtCName_Pop.Properties.ReadOnly = lTrue;
            txtAmt_Pop.Properties.ReadOnly = lTrue;
            txtColAmt_Pop.Properties.ReadOnly = lTrue;
            txtDateCol_Pop.Properties.ReadOnly = lTrue;
            lookUpFundCode.Properties.ReadOnly = lTrue;    

            // In NEW_FUND mode the member fields stay read-only whatever lTrue is. Delete follows
            // lTrue directly and Save is left unchanged.
            if (eMode == "NEW_FUND")
            {
                txtMemID_Pop.Properties.ReadOnly = true;
                txtName_Pop.Properties.ReadOnly = true;
                txtCName_Pop.Properties.ReadOnly = true;
                txtAmt_Pop.EditValue = null;
                txtColAmt_Pop.Text = "";
                lookUpFundCode.EditValue = null;
                DeleteButPop.Enabled = lTrue;
                txtDateCol_Pop.DateTime = DateTime.Today;
            }
            else if (eMode == "NEW")
            {
                // NEW mode also blanks the member fields, and both buttons take the inverse of
                // lTrue.
                txtMemID_Pop.Text = "";
                txtName_Pop.Text = "";
                txtCName_Pop.Text = "";
                txtAmt_Pop.EditValue = null;
                txtColAmt_Pop.Text = "";
                lookUpFundCode.EditValue = null;
                DeleteButPop.Enabled = !lTrue;
                SaveButPop.Enabled = !lTrue;
            }
            else
            {
                // Any other mode keeps the current values and only sets both buttons to the
                // inverse of lTrue.
                SaveButPop.Enabled = !lTrue;
                DeleteButPop.Enabled = !lTrue;
            }
        }
    }
}
