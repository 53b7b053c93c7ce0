/*
 * Saves, deletes and selects the per-donor fund amount templates that belong to the book holder
 * bhID, using the LINQ to SQL context db. Saving changes the Amount of a template matched by book
 * holder, donor and fund code, or inserts a new one with branch, fund description and tax flag
 * looked up first. Both save paths then reload the grid with Loadgrid2 and FillFundInfo. Deleting
 * reads the rows marked True in the SELECT column of the Level1 or Level2 table of DBDataSet and
 * removes the matching templates, one submit per marked row.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using SolvoRio.SolvoLia.ApplClass;
using System.Data;
using SolvoRio.DonationSys.DBSystem_ApplClass;
using System.Linq;
using SolvoRio.DonationSys.RefTable_ApplClass;
using System.Resources;
using SolvoRio.DonationSys.MemberManagement;
using System.Data.Linq;

namespace SolvoRio.DonationSys.DonationModule
{
    public partial class EditSaveTemplateForm : DevExpress.XtraEditors.XtraForm
    {
        private void loadData()
        {
            // Expects a member to be chosen in lookupMemID; the name boxes are filled from the
            // first matching profile and stay unchanged when no profile matches.
            Member_PersonalProfile mpp = db.Member_PersonalProfiles.Where(row => row.MemberID == lookupMemID.EditValue.ToString()).FirstOrDefault();
            if (mpp != null)
            {
                txtNamePop.Text = mpp.Name;
                txtCNamePop.Text = mpp.ChineseName;
            }
        }

        private void btSavePop_Click(object sender, EventArgs e)
        {
            string donorid = "";
            // With no donor chosen the click does nothing and shows no message.
            if (lookupMemID.EditValue != null)
                donorid = lookupMemID.EditValue.ToString();
            else
                return;
            string fund = lookUpFundCode.EditValue != null ? lookUpFundCode.EditValue.ToString().Trim() : "";

            if (fund == "")
            {
                MessageBox.Show("Invalid Amount! Please key-in a valid amount");
                return;
            }

            if (Convert.ToDouble(txtAmtPop.EditValue) <= 0)
            {
                MessageBox.Show("Invalid Amount! Please key-in a valid amount");
                return;
            }

            // A template is identified by book holder, donor and fund code together; only the
            // first match is used.
            DonSaveTemplate dst = db.DonSaveTemplates.Where(row => row.BookHolder_MemberID == bhID && row.Donor_MemberID == donorid && row.Fund_Code == fund).FirstOrDefault();

            if (dst != null)
            {
                // Answering No leaves the stored amount unchanged and skips the grid reload.
                if (MessageBox.Show("Fund Code already exist. Do you want to replace with new Amount?", @"Save Record", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return; 
                }
                Cursor.Current = Cursors.WaitCursor;
                // Only Amount is replaced; branch, description, tax flag and year keep their
                // stored values.
                dst.Amount = Convert.ToDecimal(txtAmtPop.EditValue);
                db.SubmitChanges();
            }
            else
            {
                Cursor.Current = Cursors.WaitCursor;
                // The branch comes from the book holder's profile, not the donor's, and is null
                // when that profile is absent.
                string branchid = db.Member_PersonalProfiles.Where(mpp => mpp.MemberID == bhID).Select(mpp => mpp.Branch_ID).FirstOrDefault();
                DonSaveTemplate dt = new DonSaveTemplate
                {
                    Branch_ID = branchid,
                    BookHolder_MemberID = bhID,
                    Donor_MemberID = donorid,
                    Fund_Code = fund,
                    Fund_Desc = GetFundDesc(fund),
                    Amount = Convert.ToDecimal(txtAmtPop.EditValue),
                    Tax = GetTax(fund),
                    Year_ID = DateTime.Now.Year.ToString(),
                };

                // The insert reaches the database only at SubmitChanges; a failure there
                // propagates out of the click handler.
                db.DonSaveTemplates.InsertOnSubmit(dt);
                db.SubmitChanges();
            }
            // Runs after both the update and the insert paths so the grid and fund lists show the
            // saved amount.
            Loadgrid2();
            FillFundInfo();
            MessageBox.Show("Record succesfully saved !");
            Cursor.Current = Cursors.Default;
        }

        private string GetTax(string code)
        {
            // IS_TAXEXEMPTION is nullable; a null value or an unknown fund code both yield the
            // string "false".
            bool? check = db.FundCodes.Where(row => row.CODE == code).Select(row => row.IS_TAXEXEMPTION).FirstOrDefault();
            if (check == true)
            {
                return "true";
            }
            else
                return "false";
        }
        private string GetFundDesc(string code)
        {
            // Returns null when the fund code has no FundCodes row.
            string desc = db.FundCodes.Where(row => row.CODE == code).Select(row => row.DESCRIPTION).FirstOrDefault();
            if (desc != null)
            {
                return desc.ToString();
            }
            return desc;
        }

        private void btDel_Click(object sender, EventArgs e)
        {
            // A missing Level1 table means the grid has not been loaded, so there is nothing to
            // select from.
            if (DBDataSet.Tables["Level1"] == null)
            {
                MessageBox.Show("Please select row!");
                return;
            }

            if (MessageBox.Show("Are you sure want to delete record?", @"Delete Record", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                return;
            }


            // Concatenating true gives the filter text SELECT = 'True', matching rows whose SELECT
            // column is set.
            DataRow[] drCol = DBDataSet.Tables["Level1"].Select("SELECT = '" + true + "'");
            DataRow[] drCol2 = DBDataSet.Tables["Level2"].Select("SELECT = '" + true + "'");


            // Marked Level1 rows take priority; Level2 marks are used only when no Level1 row is
            // marked.
            if (drCol.Count() != 0)
            {
                foreach (DataRow itm in drCol)
                {
                    // Matches every template of that donor for this book holder, whatever the fund
                    // code.
                    IQueryable<SolvoRio.DonationSys.MemberManagement.DonSaveTemplate> dsts = db.DonSaveTemplates.Where(a => a.Donor_MemberID == itm["Donor_MemberID"].ToString() && a.BookHolder_MemberID == bhID);

                    foreach (DonSaveTemplate dst in dsts)
                    {

                        db.DonSaveTemplates.DeleteOnSubmit(dst);
                    }

                    try
                    {
                        // Each marked donor is submitted on its own, so the success message
                        // appears once per row and an earlier donor's deletions stay committed if
                        // a later one fails.
                        db.SubmitChanges();
                        Loadgrid2();
                        MessageBox.Show("Record succesfully deleted!");
                    }
                    catch (Exception err)
                    {
                        // Each DonSaveTemplate still queued for deletion in the context is passed
                        // back to InsertOnSubmit before the error is shown.
                        foreach (DonSaveTemplate pending in db.GetChangeSet().Deletes.OfType<DonSaveTemplate>().ToList())
                            db.DonSaveTemplates.InsertOnSubmit(pending);
                        MessageBox.Show(err.Message);
                    }
                }

                           
            }
            else if (drCol2.Count() != 0)
            {
                foreach (DataRow itm in drCol2)
                {
                    // Narrows the match to the single fund code carried by the marked Level2 row.
                    IQueryable<SolvoRio.DonationSys.MemberManagement.DonSaveTemplate> dsts = db.DonSaveTemplates.Where(a => a.Donor_MemberID == itm["Donor_MemberID"].ToString() && a.BookHolder_MemberID == bhID && a.Fund_Code == itm["Fund_Code"].ToString());

                    foreach (DonSaveTemplate dst in dsts)
                    {

                        db.DonSaveTemplates.DeleteOnSubmit(dst);
                    }
                    try
                    {
                        db.SubmitChanges();
                        Loadgrid2();

                        MessageBox.Show("Record succesfully deleted!");
                    }
                    catch (Exception err)
                    {
                        foreach (DonSaveTemplate pending in db.GetChangeSet().Deletes.OfType<DonSaveTemplate>().ToList())
                            db.DonSaveTemplates.InsertOnSubmit(pending);
                        // This branch reloads the grid after a failure too, unlike the Level1
                        // branch.
                        Loadgrid2();
                        MessageBox.Show(err.Message);
                    }
                }
            }
            else
            {
                MessageBox.Show("No Record Selected!");
            }
        }

        private void btNewPop_Click(object sender, EventArgs e)
        {
            // Swaps the read-only member box for the lookup so a donor can be picked for a new
            // entry.
            lookupMemID.Visible = true;
            lookupMemID.Text = "";
            txtMemIDPop.Text = "";
            txtMemIDPop.Visible = false;
            lookUpFundCode.EditValue = "";
            lookupMemID.Text = "";
            lookUpFundCode.Enabled = true;
            txtNamePop.Text = "";
            txtCNamePop.Text = "";
            // The amount starts at zero, which the save check rejects until a positive value is
            // typed.
            txtAmtPop.EditValue = 0.00;


            // Marks the form as entering a new template.
            mode = "NEW";
        }

        private void EditSaveTemplateForm_Activated(object sender, EventArgs e)
        {
        }

        private void EditSaveTemplateForm_Closed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
        }

        private void btnSelAll_Click(object sender, EventArgs e)
        {
            // Select() with no filter returns all rows; only Level1 flags are set, so Level2 marks
            // stay as they were.
            DataRow[] select = DBDataSet.Tables["Level1"].Select();

            foreach (DataRow dr in select)
            {
                dr["SELECT"] = true;               
            }
        }

        private void btnClearSel_Click(object sender, EventArgs e)
        {
            DataRow[] select = DBDataSet.Tables["Level1"].Select();

            foreach (DataRow dr in select)
            {
                // Clearing Level1 marks leaves Level2 marks in place, which the delete handler
                // still acts on when no Level1 row is marked.
                dr["SELECT"] = false;
            }
        }

        private void lookupMemID_EditValueChanged(object sender, EventArgs e)
        {
            // Mirrors the chosen member into the display box, or clears it when the lookup is
            // emptied.
            txtMemIDPop.EditValue = lookupMemID.EditValue != null ? lookupMemID.EditValue.ToString() : null;
            // FillFundInfo lists this donor's fund lines, then the fund lookup is narrowed to this
            // donor's Level1 row. If narrowing throws, the lookup keeps its earlier list.
            FillFundInfo();
            try
            {
                if (lookupMemID.EditValue != null)
                {
                    
                    System.Data.DataRow[] mydr = new System.Data.DataRow[0];
                    // Single quotes in the member id are doubled so the DataTable filter
                    // expression stays valid.
                    mydr = DBDataSet.Tables["Level1"].Select("Donor_MemberID = '" + lookupMemID.EditValue.ToString().Replace("'", "''") + "'");
                    ControlLookupFundCode(mydr);
                }
            }
            catch (Exception) 
            { 
                // ignore 
            }
        }
    }
}
