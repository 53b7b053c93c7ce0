/*
 * Supports the donation-template editor by filling the fund-code lookup according to the chosen
 * member's profile, building a per-member fund table for a grid, summing amounts for an unbound
 * grid column and preparing the popup for adding or editing. The edit handler reads the ticked
 * rows of the Level1 and Level2 tables in DBDataSet and copies their values into the popup
 * controls before opening it, setting mode to NEW or EDIT. loadFund reads the member ID from
 * lookupMemID, or from txtMemIDPop when the lookup is empty, so those controls must be set before
 * it runs.
 */
namespace SolvoRio.DonationSys.DonationModule {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using SolvoRio.DonationSys.MemberManagement;
    
    
    public partial class EditSaveTemplateForm : DevExpress.XtraEditors.XtraForm {
        
        /// <summary>
        /// Loads every fund code, ordered by code, into the lookupMemID editor, each row carrying a
        /// "CODE  -  DESCRIPTION" display value; when no fund codes exist the empty table is still
        /// handed to the editor.
        /// </summary>
        private void loadfund2()
        {
            var query2 = from row in db.FundCodes
                        orderby row.CODE
                        select new { row.CODE, row.DESCRIPTION, row.IS_TAXEXEMPTION, ReturnValue = row.CODE + "  -" + "  " + row.DESCRIPTION };
            System.Data.DataTable Table = new DataTable();
            if (query2.Count() > 0)
                Table = query2.ToADOTable(rec => new object[] { query2 }, "MemberID");
            SetLookupEditor.MemberID(lookupMemID, ref Table);
        }
        private void loadFund()
        {
            System.Data.DataTable code = new System.Data.DataTable();
            bool filter = false;
            string donorid = "";
            string name = "";
            // The lookup value wins over the popup text; when both are empty the profile query
            // runs with an empty ID.
            if (lookupMemID.EditValue != null)
                donorid = lookupMemID.EditValue.ToString();
            else if (txtMemIDPop.Text != "")
                donorid = txtMemIDPop.Text;
            var getdonors = from getdonor in db.Member_PersonalProfiles
                          where getdonor.MemberID == donorid
                          select getdonor;
            foreach (var getcode in getdonors)
            {
                // Only the first matching profile is read. A category containing "Donor" clears
                // the filter, and any other category, or none, sets it.
                filter = (getcode.Category != null && getcode.Category.Contains("Donor")) ? false : true;
                if (getcode.Name != null) name = getcode.Name.ToString().Trim();
                break;
            }
            var query2 = from row in db.FundCodes
                         orderby row.CODE
                         select new
                         {
                             row.CODE,
                             row.DESCRIPTION,
                             row.IS_TAXEXEMPTION,
                             ReturnValue = row.CODE + "  -" + "  " + row.DESCRIPTION
                         };
            // Donors, and members with no matching profile (filter stays false), are offered only
            // funds whose IS_VOLUNTEERFUND is false; other categories keep the full list.
            if(!filter)
            {
                query2 = from row in db.FundCodes
                         where row.IS_VOLUNTEERFUND == filter
                         orderby row.CODE
                         select new
                         {
                             row.CODE,
                             row.DESCRIPTION,
                             row.IS_TAXEXEMPTION,
                             ReturnValue = row.CODE + "  -" + "  " + row.DESCRIPTION
                         };
            }
            // An empty name, which includes the no-profile case, also drops tax-exempt funds.
            // Example: a profile with category "Donor" and a name yields every non-volunteer fund,
            // tax-exempt ones included; with no profile at all only non-volunteer, non-tax-exempt
            // funds remain.
            if(name == "")
            {
                var query3 = from getdata in query2
                             where getdata.IS_TAXEXEMPTION == false
                             select getdata;
                if (query3.Count() > 0)
                    code = query3.ToADOTable(rec => new object[] { query3 }, "CODE");
                SetLookupEditor.LookFundCode(lookUpFundCode, ref code);
            }
            else
            {
                if (query2.Count() > 0)
                    code = query2.ToADOTable(rec => new object[] { query2 }, "CODE");
                SetLookupEditor.LookFundCode(lookUpFundCode, ref code);
            }
        }

        private void FillFundInfo()
        {
            // Any exception, including one from a null lookupMemID value, is swallowed with no
            // message, and the grid is not rebound.
            try
            {
                System.Data.DataRow[] dr = DBDataSet.Tables["Level2"].Select("Donor_MemberID = '"
                    + lookupMemID.EditValue.ToString() + "'");
                // Works on a copy, so Level2 keeps its own SELECT and Fund_Desc values when they
                // are rewritten below.
                System.Data.DataTable mfund = DBDataSet.Tables["Level2"].Copy();
                mfund.TableName = "MemberFund";
                System.Data.DataRow[] others = mfund.Select("Donor_MemberID <> '"
                    + lookupMemID.EditValue.ToString() + "'");

                // Removing the other donors' rows leaves only the chosen member's fund lines.
                foreach (System.Data.DataRow d in others)
                    mfund.Rows.Remove(d);

                System.Data.DataRow[] Mfund = mfund.Select();
                foreach (System.Data.DataRow row in Mfund)
                {
                    string code = row["Fund_Code"].ToString();
                    string desc = row["Fund_Desc"].ToString();
                    string codedesc = code + "  -" + "  " + desc;
                    // Each row starts unticked and its description takes the same "CODE  -
                    // DESCRIPTION" form the fund lookup shows.
                    row["SELECT"] = false;
                    row["Fund_Desc"] = codedesc;
                }
                // An existing MemberFund table is cleared and refilled by merging instead of being
                // replaced, so the table object already in the dataset is the one the grid is
                // bound to.
                if (DBDataSet.Tables.Contains("MemberFund"))
                {

                    DBDataSet.Tables["MemberFund"].Clear();
                    DBDataSet.Tables["MemberFund"].Merge(mfund);
                }
                else
                    DBDataSet.Tables.Add(mfund);

                Fundgrid.DataSource = DBDataSet.Tables["MemberFund"];
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens a fresh popup in NEW mode without filling any donor fields.
        /// </summary>
        private void btAdd_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            mode = "NEW";
            popUpDialog = new DonationTemplate_PopUp();
            this.OpenPopUp();
        }
        private void CloseButPop_Click(object sender, System.EventArgs e)
        {
            this.popupContainerControl1.Hide();
        }

        /// <summary>
        /// Supplies the unbound Amount column: for each grid row it sums the saved template amounts
        /// of that row's donor under the current bhID, and other columns get no value.
        /// </summary>
        private void gridView1_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            string fieldname = e.Column.FieldName.ToString();
            switch (fieldname)
            {
                case "Amount":
                    decimal? amt = 0;
                    string memid = Convert.ToString(gridView1.GetListSourceRowCellValue(e.ListSourceRowIndex, "Donor_MemberID"));
                    // A row without a donor ID shows a zero amount.
                    if (memid != "")
                    {
                        var getamt = from row in db.DonSaveTemplates
                                     where row.Donor_MemberID == memid && row.BookHolder_MemberID == bhID
                                     select row;
                        foreach (var get in getamt) amt += get.Amount;
                    }
                    // Formats with the current culture's currency pattern, then strips an "RM" or
                    // "$" symbol; for example amounts 10 and 15.5 give "$25.50" where the symbol
                    // is "$", shown as "25.50". Any other symbol stays in the text.
                    string data = string.Format("{0:c}", amt);
                    if (data.StartsWith("RM"))
                    {
                        data = data.Replace("RM", "");
                        e.Value = data;
                    }
                    else
                    {
                        e.Value = data.Replace("$", "");
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Opens the popup for one ticked row, filling its controls from Level1 (donor only) or
        /// Level2 (donor with fund and amount).
        /// </summary>
        private void btEdit_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            if (DBDataSet.Tables["Level1"] == null)
            {
                MessageBox.Show("Please select row!");
                return;
            }
            else
            {
                // Concatenating true yields the filter "SELECT = 'True'", matching rows whose
                // SELECT check is ticked.
                DataRow[] rowselect1 = this.DBDataSet.Tables["Level1"].Select("SELECT = '" + true + "'");
                DataRow[] rowselect2 = this.DBDataSet.Tables["Level2"].Select("SELECT = '" + true + "'");
                // Two or more ticked rows in either level stop the edit before any control is
                // changed.
                if (rowselect1.Count() >= 2)
                {
                    MessageBox.Show("Please select one record only to edit!");
                    return;
                }
                else if (rowselect2.Count() >= 2)
                {
                    MessageBox.Show("Please select one record only to edit!");
                    return;
                }
                else
                {
                    // A ticked Level1 row takes precedence over Level2: only the donor fields are
                    // filled and mode stays NEW, so the popup adds a fund line for that donor.
                    if (rowselect1.Count() != 0)
                    {
                        foreach (DataRow d in rowselect1)
                        {
                            txtMemIDPop.Text = d["Donor_MemberID"].ToString();
                            txtNamePop.Text = d["Name"].ToString();
                            txtCNamePop.Text = d["ChineseName"].ToString();
                            lookupMemID.EditValue = d["Donor_MemberID"].ToString();
                            mode = "NEW";
                        }
                    }
                    else if (rowselect2.Count() != 0)
                    {
                        // An existing fund line keeps its fund code locked. loadFund runs after
                        // lookupMemID is set so the fund list is built for this donor before its
                        // Fund_Code is selected in it.
                        lookUpFundCode.Enabled = false;
                        foreach (DataRow d in rowselect2)
                        {
                            txtMemIDPop.Text = d["Donor_MemberID"].ToString();
                            txtNamePop.Text = d["Name"].ToString();
                            txtCNamePop.Text = d["ChineseName"].ToString();
                            lookupMemID.EditValue = d["Donor_MemberID"].ToString();
                            this.loadFund();
                            lookUpFundCode.EditValue = d["Fund_Code"].ToString();
                            // An empty Amount column leaves the amount blank.
                            txtAmtPop.EditValue = d.IsNull("Amount") ? null : (object)Convert.ToDecimal(d["Amount"].ToString());
                            mode = "EDIT";
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please select row!");
                        return;
                    }
                    popUpDialog = new DonationTemplate_PopUp();
                    this.OpenPopUp();
                }
            }
        }

        /// <summary>
        /// Each change of the lookup text reloads the data and then the donor-specific fund list.
        /// </summary>
        private void lookUpEdit1_TextChanged(object sender, System.EventArgs e)
        {
            this.loadData();
            loadFund();
        }
    }
}
