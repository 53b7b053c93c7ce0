/*
 * Fills the form's lookup editors and computes donation totals. LoadLookupMemID lists members from
 * personal profiles, and LoadLookupMemID_Pop lists group items whose donor matches the member
 * chosen in lookUpMemID, so it depends on that selection. Choosing a main member reloads the
 * form's tables, grid, header and batch data, and choosing a popup member copies that member's
 * names from the "MemberPersonal" table. GetFundDescr and GetFundTax read the "Fund_Code" table,
 * which LoadLookupFundCode adds to DBDataSet, so that method must run first. The two Calc methods
 * sum amounts for the selected batch, one from grid rows for the popup donor and one from the
 * database for the book holder.
 */
namespace SolvoRio.DonationSys.DonationModule {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Windows.Forms;
    using System.Data.Linq;
    using DevExpress.XtraBars;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraEditors.Mask;
    using SolvoRio.DonationSys.MemberManagement;
    
    /// <summary>
    /// Form for carry out adding the funding and the money amount
    /// </summary>
    public partial class DonationEntries_byDonor : System.Windows.Forms.Form {

        /// <summary>
        /// Construct the selections in the memberID control
        /// </summary>
        #region 修改
        private void LoadLookupMemID() {
            DataTable dtMemID = new DataTable();
            var lstMemID1 =
                from xx in db.Member_PersonalProfiles
                where xx.Category != ""
                select new {
                    MemberID = xx.MemberID,
                    Name = xx.Name,
                    Chinese_Name =  xx.ChineseName
                };

            // Distinct compares all three projected fields, so a member appears once unless the
            // same MemberID carries different names.
            var lstMemID2 = lstMemID1.Distinct();

            // When nothing matches, dtMemID stays the empty table created above and is still
            // passed to the editor.
            if (lstMemID2.Count() > 0) {
                dtMemID = lstMemID2.ToADOTable<
                    dynamic>(delegate(dynamic datarow) {
                        DataRow newRow = null;
                        newRow["MemberID"] = datarow.MemberID;
                        newRow["Name"] =  datarow.Name;
                        newRow["ChineseName"] =  datarow.Chinese_Name;
                        return newRow;
                    }, "MemID");
            }

            SetLookupEditor.MemberID(lookUpMemID, ref dtMemID);
            // Column 0 is the first column, so typing in the editor searches on it.
            lookUpMemID.Properties.AutoSearchColumnIndex = 0;
        }
        
        /// <summary>
        /// Construct the selections in the popup memberID control
        /// </summary>
        private void LoadLookupMemID_Pop() {
            DataTable dtMemID = new DataTable();

            // The filter uses the main member editor's text, so this list reflects whichever
            // member is currently chosen there.
            var lstMemID1 =
                from xx in db.MemberGroupItms
                where xx.Donor_MemberID == lookUpMemID.Text
                select new {
                    MemberID = xx.Donor_MemberID
                };

            var lstMemID2 = lstMemID1.Distinct();

            if (lstMemID2.Count() > 0) {
                dtMemID = lstMemID2.ToADOTable<
                    dynamic>(delegate(dynamic datarow) {
                        DataRow newRow = null;
                        newRow["MemID_Pop"] = datarow.MemberID;
                        return newRow;
                    }, "MemID_Pop");
            }

            SetLookupEditor.LookMemberID(lookMemID_Pop, ref dtMemID);

        }
        #endregion

        /// <summary>
        /// Event handler for the change of the selection of the memberID control
        /// </summary>
        private void lookUpMemID_EditValueChanged(object sender, System.EventArgs e) {
            // The wait cursor is set before the reloads below, which query and rebuild several
            // parts of the form.
            Cursor.Current = Cursors.WaitCursor;
            LoadTable();
            LoadTableMember();
            // Load the Donation Entry Grid
            LoadGrid();
            // Load the control to the header
            LoadControlHeader();
            // Load batch mas
            LoadBatchMas();
        }

        /// <summary>
        /// Event handler for the change of the selection of the memberID popup control
        /// </summary>
        private void lookMemID_Pop_EditValueChanged(object sender, System.EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;
            // The trimmed text is stored first because the lookup below builds its filter from
            // txtMemID_Pop.
            txtMemID_Pop.Text = lookMemID_Pop.Text.Trim();

            DataRow[] rows = DBDataSet.Tables["MemberPersonal"].Select("MemberID = '" + txtMemID_Pop.Text + "'");
            // With no matching member, the name boxes keep whatever they showed before.
            if (rows == null || rows.Length == 0) return;
            txtName_Pop.Text = rows[0]["Name"].ToString().Trim();
            txtCName_Pop.Text = rows[0]["ChineseName"].ToString().Trim();
        }

        /// <summary>
        /// Construct fund code control
        /// </summary>
        #region 修改
        private void LoadLookupFundCode() {
            DataTable dtFundMas = new DataTable();
            var lstFundCode =
from xx in db.FundCodes
orderby xx.CODE
select new 
{
    CODE =  xx.CODE,
    DESCRIPTION =  xx.DESCRIPTION,
    IS_TAXEXEMPTION =  xx.IS_TAXEXEMPTION,
    ReturnValue = xx.CODE + "  -" + "  " + xx.DESCRIPTION
};

            if (lstFundCode.Count() > 0) {
                dtFundMas = lstFundCode.ToADOTable<dynamic>(delegate(dynamic datarow) {
                    DataRow newRow = null;
                    newRow["CODE"] =  datarow.CODE;
                    newRow["DESCRIPTION"] =  datarow.DESCRIPTION;
                    newRow["IS_TAXEXEMPTION"] =  datarow.IS_TAXEXEMPTION;
                    newRow["ReturnValue"] =  datarow.ReturnValue;
                    return newRow;
                }, "Fund_Code");
            }
            // The TAXEXE column is added only when absent, so ControlTaxExemption receives a table
            // that has it even when the query returned no rows.
            if (!dtFundMas.Columns.Contains("TAXEXE")) {
                DataColumn col = new DataColumn("TAXEXE",System.Type.GetType("System.String"));
                dtFundMas.Columns.Add(col);
            }
            ControlTaxExemption(dtFundMas);
            SetLookupEditor.LookFundCode(lookUpFundCode, ref dtFundMas);
            lookUpFundCode.Properties.AutoSearchColumnIndex = 0;
            // DBDataSet's table collection rejects a second table with the same name, so this
            // method is meant to run once per DBDataSet.
            DBDataSet.Tables.Add(dtFundMas);
        }
        #endregion

        /// <summary>
        /// Event handler for the change of the selection of fund code control
        /// </summary>
        private void lookUpFundCode_EditValueChanged(object sender, System.EventArgs e) {
        }

        /// <summary>
        /// Retrieving the description of the fund code specified
        /// </summary>
        private string GetFundDescr() {
            // The fund editor's current value is trimmed and matched against CODE, and the first
            // matching row supplies the description.
            DataRow[] aRowFund = DBDataSet.Tables["Fund_Code"].Select("CODE = '" + lookUpFundCode.EditValue.ToString().Trim() + "'");
            return aRowFund[0]["DESCRIPTION"].ToString();
        }

        /// <summary>
        /// Retrieving the Index of Tax Exemption of the fund code specified 
        /// </summary>
        private string GetFundTax() {
            // Uses the same CODE lookup as GetFundDescr but returns the tax-exemption flag as
            // text.
            DataRow[] aRowFund = DBDataSet.Tables["Fund_Code"].Select("CODE = '" + lookUpFundCode.EditValue.ToString().Trim() + "'");
            return aRowFund[0]["IS_TAXEXEMPTION"].ToString();
        }

        /// <summary>
        /// Retrieving the amount of the fund code of the table
        /// </summary>
        #region 修改
        private decimal CalcTotlFundAmt() {
            decimal nResultTotlAmt = 0;
            DataRow[] aDRowDonFund;

            // An empty DonFund table returns 0 before the filter is built, so the batch editor is
            // not read in that case.
            if (DBDataSetGrid.Tables["DonFund"].Rows.Count < 1) return nResultTotlAmt;

            // Only rows for the selected batch and the popup donor are summed; for example,
            // matching rows of 100 and 25.50 give 125.50.
            aDRowDonFund = DBDataSetGrid.Tables["DonFund"].Select("Batch_No = '" + lookUpBatchNo.EditValue.ToString() + "'  and Donor_MemberID = '" + txtMemID_Pop.Text + "'");                       
            for (int i = 0; i < aDRowDonFund.Length; i++) {
                nResultTotlAmt = nResultTotlAmt + Convert.ToDecimal(aDRowDonFund[i]["Amount"]);
            }
            return nResultTotlAmt;                
        }
        #endregion

        /// <summary>
        /// Retrieving the amount of the batch number of the table
        /// </summary>
        #region 修改
        private decimal CalcTotlBatchAmt() {
            decimal nResultTotlAmt = 0;
            DataTable dtDonDtl = new DataTable();

            // The batch editor's value is converted to an integer to compare with Batch_No, and
            // rows are also limited to the book holder typed in txtBookHolderID.
            var listDonDtl = db.DonDtls.Where(t => t.Batch_No==Convert.ToInt32(lookUpBatchNo.EditValue.ToString()))
            .Where(t => t.BookHolder_MemberID == txtBookHolderID.Text)
            .Select(t => new { Amount = t.Amount });
            if (listDonDtl.Count() > 0) {
                dtDonDtl = listDonDtl.ToADOTable<dynamic>(delegate(dynamic datarow) {
                    DataRow newRow = null;
                    newRow["DonMFund_Amt"] = datarow.Amount;
                    return newRow;
                }, "DonMFund_Amt");
            }

            DataRow[] aDRowDonFund = dtDonDtl.Select();
            // The loop adds the amount of every row returned; rows of 50 and 20 would total 70,
            // and no rows leaves the result at 0.
            for (int i = 0; i < dtDonDtl.Rows.Count; i++) {
                nResultTotlAmt = nResultTotlAmt + Convert.ToDecimal(aDRowDonFund[i]["Amount"]);
            }
            return nResultTotlAmt;
        }
        #endregion
    }
}
