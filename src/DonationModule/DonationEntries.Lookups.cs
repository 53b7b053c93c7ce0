/*
 * Fills the donation entry form's lookup editors and handles what happens when a member, donor,
 * batch or fund is picked. Each loader queries `db` with LINQ, turns the result into a `DataTable`
 * through `ConvertDataTable.ToADOTable` and binds it with `SetLookupEditor`. The Batch_No and
 * Fund_Code tables are also kept in `DBDataSet`, where later handlers look up rows with filter
 * expressions. Selection handlers copy the chosen text into text boxes, which the reload methods
 * then read. The total helpers sum Amount values from the grid data set or from the donation
 * details in the database.
 */
namespace SolvoRio.DonationSys.DonationModule
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using System.Linq;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraEditors.Controls;

    using SolvoRio.DonationSys.MemberManagement;
    using SolvoRio.Library.DBLayer;




    public partial class DonationEntries : System.Windows.Forms.Form
    {
        /// <summary>
        /// Lists the distinct donors whose group entries name the book holder in txtMemID. Group
        /// items are joined to personal profiles to get each donor's name and Chinese name. When
        /// nothing matches, an empty table with no columns is bound.
        /// </summary>
        private void LoadLookupMemID_Pop()
        {
            var TmpDt = new System.Data.DataTable();

            var List = db.MemberGroupItms.Join(db.Member_PersonalProfiles, t => t.Donor_MemberID,
                m => m.MemberID, (t, m) => new { t, m }).Where(t => t.t.BookHolder_MemberID == txtMemID.Text).Select(t => new
                {
                    MemberID = t.t.Donor_MemberID,
                    t.m.Name,
                    Chinese_Name = t.m.ChineseName
                }).Distinct();

            if (List.Count() > 0)
                TmpDt = ConvertDataTable.ToADOTable(List, a => a, "MemID_Pop");

            SetLookupEditor.LookMemberID(lookMemID_Pop, ref TmpDt);
        }
		
		private void lookUpMemID_EditValueChanged(object sender, System.EventArgs e)
		{
			// txtMemID is set first because LoadGrid, LoadBookNo and LoadLookupMemID_Pop read the
			// member ID from it.
			txtMemID.Text = lookUpMemID.Text.Trim();

            if (lookUpMemID.EditValue != ""
                && txtBatchNo.Text != "")
            {
                LoadGrid();
                LoadBatchMas();
            }
            // These loaders run whether or not a batch is chosen; only the grid and batch master
            // wait for both values.
            LoadMemberPersonal();
            LoadControlHeader();
            LoadBookNo();
            LoadLookupMemID_Pop();
		}

		private void lookMemID_Pop_EditValueChanged(object sender, System.EventArgs e)
		{
            // MemberPersonalLook is reloaded before the filter below runs, so a null selection
            // still refreshes it before returning.
            LoadMemberPersonalLook();


            // This placeholder array is replaced by the Select result whenever a donor is
            // selected.
            DataRow[] drdem = new DataRow[1];
            if(lookMemID_Pop.EditValue != null)
               drdem = DBDataSet.Tables["MemberPersonalLook"].Select
                ("MemberID = '" + lookMemID_Pop.EditValue.ToString().Trim() + "'");
            else if(lookMemID_Pop.EditValue == null)
                return;
            txtName_Pop.Text = drdem[0]["Name"].ToString().Trim();
            txtCName_Pop.Text = drdem[0]["ChineseName"].ToString().Trim();
		}


        private void LoadLookupBatchNo()
        {
            var TmpDt = new System.Data.DataTable();

            // Each batch number appears once, even when several batch rows share it.
            var List = db.Batches.Select(t => new { t.Batch_No }).Distinct();

            if (List.Count() > 0)
                TmpDt = ConvertDataTable.ToADOTable((List), a => a, "Batch_No");

            SetLookupEditor.LookBatchNo(lookUpBatchNo, ref TmpDt);

            // Adding a second table with the same name to a `DataSet` throws, so this loader can
            // run only once per data set.
            DBDataSet.Tables.Add(TmpDt);
        }

		private void lookUpBatchNo_EditValueChanged(object sender, System.EventArgs e)
		{
			txtBatchNo.Text = lookUpBatchNo.Text.Trim();

            LoadMonthYear();
            
            if (txtMemID.EditValue != ""
                && txtBatchNo.Text != "")
                LoadGrid();

            LoadBookNo();
            
            LoadBatchMas();

            // A new batch resets the remembered selected-row handle to the first row.
            mP[0] = 0;
		}


        private void LoadLookupFundCode()
        {
            var TmpDt = new System.Data.DataTable();

            // ReturnValue joins code and description; for example, CODE "A1" and DESCRIPTION
            // "General" give "A1  -  General".
            var List = db.FundCodes.Select(t => new
            {
                t.CODE,
                t.DESCRIPTION,
                t.IS_TAXEXEMPTION,
                ReturnValue = t.CODE + "  -" + "  " + t.DESCRIPTION
            }); 

            if (List.Count() > 0)
                TmpDt = ConvertDataTable.ToADOTable(List, a => a, "Fund_Code");

            DataColumn FameThree;

            // The TAXEXE string column is added before ControlTaxExemption receives the table.
            if (!TmpDt.Columns.Contains("TAXEXE"))
            {
                FameThree = new DataColumn("TAXEXE", Type.GetType("System.String"));
                TmpDt.Columns.Add(FameThree);
            }
            ControlTaxExemption(TmpDt);

            SolvoRio.DonationSys.MemberManagement.SetLookupEditor.LookFundCode(lookUpFundCode, ref TmpDt);
            // The Fund_Code table is kept here so GetFundDescr and GetFundTax can find the
            // selected fund by CODE.
            DBDataSet.Tables.Add(TmpDt);
        }

		private void lookUpFundCode_EditValueChanged(object sender, System.EventArgs e)
		{
            txtFundCode_Pop.Text = lookUpFundCode.Text.Trim();
		}

        /// <summary>
        /// Keeps at most one row ticked: when focus moves to a row other than the one held in
        /// mP[0], that row's SELECT is cleared and the focused handle is remembered instead.
        /// </summary>
        private void repositoryItemCheckSelect_Click(object sender, System.EventArgs e)
        {
            int rowDetails = this.gridView1.FocusedRowHandle;
            DataRow dr;
            if ( mP.Length > 0 )
            {
                if (mP[0] != rowDetails)
                {
                    // The stored handle is resolved through the grid view, so sorting or
                    // filtering still finds the remembered row.
                    dr = this.gridView1.GetDataRow(mP[0]);
                    if (dr != null)
                        dr["SELECT"] = false;
                    mP[0] = rowDetails;
                }
            }
            else
            {
                mP[0] = rowDetails;
            }

            DataRow dr1 = this.gridView1.GetDataRow(rowDetails);
            if( dr1 == null)
            {
                return;
            }
       }

       /// <summary>
       /// Uses the first Fund_Code row whose CODE equals the trimmed value of lookUpFundCode.
       /// </summary>
       private string GetFundDescr()
       {
           DataRow[] dr = DBDataSet.Tables["Fund_Code"].Select
                    ("CODE = '" + lookUpFundCode.EditValue.ToString().Trim() + "'");

            return dr[0]["DESCRIPTION"].ToString();
       }

       private string GetFundTax()
       {
           DataRow[] dr = DBDataSet.Tables["Fund_Code"].Select
                    ("CODE = '" + lookUpFundCode.EditValue.ToString().Trim() + "'");

           return dr[0]["IS_TAXEXEMPTION"].ToString();
       }

        #region - Calculate Totals - 

        /// <summary>
        /// Sums Amount over the DonMasterFund grid rows for the current batch, selected donor and
        /// book holder. For example, rows of 50 and 25.5 give 75.5, and an empty table gives 0.
        /// </summary>
        private decimal CalcTotlFundAmt()
        {
            decimal totAmt = new decimal(0);

            if (DBDataSetGrid.Tables["DonMasterFund"].Rows.Count < 1)
                return totAmt;

            DataRow[] printrow;

            printrow = DBDataSetGrid.Tables["DonMasterFund"].Select("Batch_No = '" + txtBatchNo.Text + "' " +
                " and Donor_MemberID = '" + lookMemID_Pop.EditValue.ToString().Trim() + "' and BookHolder_MemberID = '" +
                txtMemID.Text + "'");

            for (int j = 0; j < printrow.Length; j++)
            {
                totAmt += Convert.ToDecimal(printrow[j]["Amount"]);
            }

            return totAmt;
        }

        /// <summary>
        /// Sums every non-null detail amount for the batch and book holder, across all donors.
        /// txtBatchNo must parse as an integer.
        /// </summary>
        private decimal CalcTotlBatchAmt()
        {
            decimal totAmt = new decimal(0);

            var List = db.DonDtls.Where(t => t.Batch_No == Convert.ToInt32(txtBatchNo.Text) &&
                        t.BookHolder_MemberID == txtMemID.Text && t.Amount != null)
                   .Select(t => new
                   {
                       t.Amount
                   });

            var TmpDt = new DataTable();

            // With no matching rows the new table stays empty, so the loop does not run and the
            // total is 0.
            if (List.Count() > 0)
                TmpDt = ConvertDataTable.ToADOTable(List, a => a, "DonMFund_Amt");

            var printrow = TmpDt.Select();

            for (int j = 0; j < TmpDt.Rows.Count; j++)
            {
                totAmt += Convert.ToDecimal(printrow[j]["Amount"]);
            }
            return totAmt;
        }
        #endregion



    }
}
