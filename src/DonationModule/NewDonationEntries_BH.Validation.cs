/*
 * Validation and persistence helpers for a book holder's donation batch form. Popup input is
 * checked first; then each save step loads any matching rows through Donation_GetTableRecord into
 * Trx_DBLayer's dataset and inserts or updates based on whether rows came back. This is done for
 * DonFund, DonMFund and DonDtl per donor, and for DonMas per batch, book, month and year.
 * DonFundSave instead pushes the in-memory DBDataSetGrid tables to the database. The Calc helpers
 * sum Amount rows that their loads leave in Trx_DBLayer, and ProcessRequest writes a stored
 * attachment to disk and opens it.
 */
#region Using Directives

using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel;

using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Repository;

using SolvoRio;
using SolvoRio.SolvoLia;
using SolvoRio.Library_Resources;
using SolvoRio.SolvoLia.Donation_BaseClass;
using SolvoRio.DonationSys.MemberManagement;

using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;

using SolvoRio.SolvoLia.ApplClass;

#endregion

namespace SolvoRio.DonationSys.DonationModule
{
    public partial class NewDonationEntries_BH : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Fills display columns of a grid table in place. Rows with a non-blank Attachments get
        /// "View" in FileAttach. A non-blank Bank_ID is matched by trimmed CODE against
        /// db.TableIDs, and the trimmed DESCRIPTION is copied into Bank_Name. A blank bank ID or a
        /// code with no match leaves Bank_Name as it was.
        /// </summary>
        private void ControlAttachments(DataTable dTable)
        {
            TableID bank;

            for (int iLoop = 0; iLoop < dTable.Rows.Count; iLoop++)
            {
                if (dTable.Select()[iLoop]["Attachments"].ToString().Trim() != "")
                {
                    dTable.Select()[iLoop]["FileAttach"] = "View";
                }
               
                if (dTable.Select()[iLoop]["Bank_ID"].ToString().Trim() != "")
                {
                    // The query runs once per row that has a bank ID and compares trimmed codes on
                    // both sides; FirstOrDefault gives null when no code matches.
                    bank = db.TableIDs.Where(bankname => bankname.CODE.Trim() == dTable.Select()[iLoop]["Bank_ID"].ToString().Trim()).FirstOrDefault<TableID>();

                    if (bank != null)
                    {
                        dTable.Select()[iLoop]["Bank_Name"] = bank.DESCRIPTION.Trim();
                    }

                }
            }

        }       
        
        #region Donation_CRUD

        /// <summary>
        /// Takes the ID column of the focused gridView3 row and hands it to ProcessRequest to open
        /// that attachment.
        /// </summary>
        private void repositoryItemHyperLink_Click(object sender, EventArgs e)
        {
            int rHandle = gridView3.FocusedRowHandle;
            DataRow drw = gridView3.GetDataRow(rHandle);
            object id = drw["ID"];
            ProcessRequest(id);

        }
        
        /// <summary>
        /// Loads the Web_DocAttachments record for id into Trx_DBLayer and stops if the load fails
        /// or its Attachments is null. It then reads the bytes again over a direct SqlConnection on
        /// the SolvoLiaDB connection string and writes them to the startup folder. The file is
        /// named "attachment" plus the stored extension and is opened with the shell.
        /// Convert.ToInt32 runs before the load, so a non-numeric id throws before anything is
        /// read.
        /// </summary>
        public void ProcessRequest(object id)
        {
            string strDBLayerConn = SolvoLiaGeneric.SolvoLiaDB;
            int iId = Convert.ToInt32(id);
            if (!Donation_GetTableRecord.Load_WebDocAttachment_unique(id.ToString(), ref Trx_DBLayer))
            {
                return;
            }

            DataRow[] drw;
            drw = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.Web_DocAttachments].Select();

            //if no attachment, return
            if (drw[0]["Attachments"] == null || drw[0]["Attachments"] == DBNull.Value) return;

            // FormatValue is given "" as its default; the null check below then falls back to
            // ".jpg".
            string FType = RA_DBColumn<string>.FormatValue(drw[0]["FileType"], "");
            if (FType == null)
            {
                FType = ".jpg";
            }

            SqlConnection myConnection = new SqlConnection(strDBLayerConn);
            myConnection.Open();

            SqlCommand cmd = new SqlCommand("SELECT Attachments FROM Web_DocAttachments  WHERE ID = @ID ", myConnection);
            cmd.Parameters.Add(new SqlParameter("@ID", iId));
            // ExecuteScalar returns the first column of the first row, and the id travels as the
            // @ID parameter rather than in the SQL text.
            Byte[] fileBytes = (Byte[])cmd.ExecuteScalar();
            myConnection.Close();

            //SAVE FILE
            FType = Path.GetExtension(FType);
            // PATHEXT lists the extensions Windows runs as programs, separated by semicolons, and
            // lowercasing both sides lets ".Exe" match ".exe". When the extension is in that list,
            // the method returns without writing or launching anything. If PATHEXT is unset, the
            // list holds only an empty string, and an empty extension skips the check.
            string[] exeTypes = (Environment.GetEnvironmentVariable("PATHEXT") ?? "").ToLower().Split(';');
            if (FType != "" && Array.IndexOf(exeTypes, FType.ToLower()) >= 0) return;
            // Every call writes to the same path, so each opened attachment replaces the previous
            // one with that extension, and FileMode.Create truncates an existing file. For
            // example, a FileType of "scan.pdf" yields ".pdf" and writes attachment.pdf.
            string WriteTo = Application.StartupPath + "\\attachment";
            FileStream fs = new FileStream(WriteTo + FType, FileMode.Create);
            fs.Write(fileBytes, 0, fileBytes.Length);
            fs.Close();

            //Open the attachment with Process class
            System.Diagnostics.Process.Start(WriteTo + FType);

        }
 
        private void MemberGroup_SaveTemp(string mID)
        {
        }


        /// <summary>
        /// Adds nine columns to dt and one row built from current form values. These are the book
        /// holder and donor IDs, the batch, the fund code with its description and tax flag from
        /// the Fund_Code table, the form's Month_ID and Year_ID, and the popup amount. Batch_No is
        /// an int column given a string, so the row converts it on assignment; Month_ID is
        /// converted to Int16 explicitly.
        /// </summary>
        private void construct_SaveTemplate(ref DataTable dt)
        {

            dt.Columns.Add("BookHolder_MemberID", typeof(string));
            dt.Columns.Add("Donor_MemberID", typeof(string));
            dt.Columns.Add("Batch_No", typeof(int));
            dt.Columns.Add("Fund_Code", typeof(string));
            dt.Columns.Add("Fund_Desc", typeof(string));
            dt.Columns.Add("Month_ID", typeof(Int16));
            dt.Columns.Add("Year_ID", typeof(int));
            dt.Columns.Add("Tax", typeof(string));
            dt.Columns.Add("Amount", typeof(string));

            // Create new DataRow object and add to DataTable.
            DataRow newRow1 = dt.NewRow();
            newRow1["BookHolder_MemberID"] = RA_InputEditor.Get_StringValue(txtMemID);
            newRow1["Donor_MemberID"] = RA_InputEditor.Get_StringValue(txtMemID_Pop);
            newRow1["Batch_No"] = RA_InputEditor.Get_StringValue(txtBatchNo);
            newRow1["Fund_Code"] = RA_InputEditor.Get_LookupValue(lookUpFundCode);
            newRow1["Fund_Desc"] = GetFundDescr();
            newRow1["Month_ID"] = Convert.ToInt16(Month_ID);
            newRow1["Year_ID"] = Year_ID;
            newRow1["Tax"] = GetFundTax();
            newRow1["Amount"] = RA_InputEditor.Get_StringValue(txtAmt_Pop);
            dt.Rows.Add(newRow1);

        }

        #endregion

        #region DonMaster_DonMasterDetails
        
        /// <summary>
		/// Insert_Mandatory_Checking
		/// </summary>
		/// <returns></returns>		
        private bool CheckMandatory()
        {
            // Checks run in order and stop at the first failure, so at most one warning appears
            // per call: first the donor, then the fund code, then a non-zero amount.
            bool RetVal = true;

            if (lookMemID_Pop.Text == null || lookMemID_Pop.Text == "")
            {
                RetVal = false;
                MessageBox.Show("Donor ID cannot empty", "Donor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (lookUpFundCode.EditValue == null)
            {
                RetVal = false;
                MessageBox.Show("Fund Code cannot empty", "Fund Code", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (txtAmt_Pop.EditValue == "" || txtAmt_Pop.EditValue == null || Convert.ToDecimal(txtAmt_Pop.EditValue) == 0)
            {
                RetVal = false;
                MessageBox.Show("Please key in new amount", "New Amount", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return RetVal;
        }

		/// <summary>
		/// Insert Record into all tables 
		/// </summary>
		/// <returns></returns>
		private bool DBChecking()
		{
			// Runs three upserts in order: DonFund, then DonMFund, then DonDtl. Each reloads its
			// table into Trx_DBLayer, inserts when no row comes back and otherwise updates. A
			// failed load returns false at once, leaving earlier steps already applied. An
			// exception is shown in a message box and also yields false, so true means all three
			// steps ran.
			bool RetVal = false;

		    string BookHolder_MemberID = RA_InputEditor.Get_StringValue(txtMemID);
			string Batch_No = RA_InputEditor.Get_StringValue(txtBatchNo);
			string Donor_MemberID = RA_InputEditor.Get_LookupValue(lookMemID_Pop);
			string Fund_Code = RA_InputEditor.Get_LookupValue(lookUpFundCode);

			try
			{     
                #region DonFund
                // The load is narrowed by batch, book holder, fund and donor, so a row exists only
                // when this donor already gave to this fund in this batch.
                if (!Donation_GetTableRecord.Load_DonFund(Batch_No, BookHolder_MemberID, Fund_Code, Donor_MemberID, ref Trx_DBLayer))
				{
                    return RetVal;
				}
				DataRow[] drw;
				drw = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonFund].Select();

				if (drw.Length == 0)
				{
					//Insert Record into DonFund					
					InsertFund();
                    
                    DataTable dt = new DataTable();
		            construct_SaveTemplate(ref dt);
				}
				else
				{
					//Update Record (DonFund)
                    UpdateFund();
					
				}
                
                #endregion

                #region DonMFund
                // DonMFund is looked up without the donor, so any donor's earlier entry to this
                // fund in the batch makes this step an update.
                if (!Donation_GetTableRecord.Load_DonMFund(Batch_No, BookHolder_MemberID, Fund_Code.ToString().Trim(), ref Trx_DBLayer))
				{
                    return RetVal;
				}
				DataRow[] drwMFund;
				drwMFund = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonMFund].Select();

				if (drwMFund.Length == 0)
					//Insert Record into DonMFund
					InsertMFund();
				else
					//Update Record (DonMFund)
					UpdateDonMFund(Fund_Code.ToString().Trim());

                #endregion

                #region DonDtl
                // DonDtl is looked up by donor without the fund, so a donor's second fund in the
                // same batch updates the existing row.
                if (!Donation_GetTableRecord.Load_DonDtl(Batch_No, BookHolder_MemberID, Donor_MemberID.ToString().Trim(), ref Trx_DBLayer))
				{
                    return RetVal;
				}
				DataRow[] drwDtl;
				drwDtl = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonDtl].Select();

				if (drwDtl.Length == 0)
				{
					//Insert Record into DonDtl
					InsertDonDtl(Donor_MemberID.ToString().Trim());

				}
				else
					//Update Record (DonDtl)
					UpdateDonDtl(Donor_MemberID.ToString().Trim());
                #endregion            
            
				RetVal = true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			return RetVal;
		}

		/// <summary>
		/// Record checking on table DonMas
		/// </summary>
		/// <returns></returns>
		private bool DonMasChecking()
		{
			// Upserts the DonMas row for the batch and book holder, narrowed by book_no, Month_ID
			// and Year_ID through an extra WHERE fragment. It returns true once the insert or
			// update call returns, and false on a failed load or an exception.
			bool RetVal = false;

            string Batch_No = RA_InputEditor.Get_StringValue(txtBatchNo);
            string BookHolder_MemberID = RA_InputEditor.Get_StringValue(txtMemID);


            try
            {
                // The values are placed inside SQL string literals, so each single quote is
                // doubled; for example, O'Neil becomes 'O''Neil'. A null book_no becomes an empty
                // string, while Month_ID and Year_ID have Trim called on them directly.
                string WhereClause = " AND Book_No = '" + (book_no ?? "").Replace("'", "''") + "' AND Month_ID = '" + Month_ID.Trim().Replace("'", "''") + "' AND Year_ID = '" + Year_ID.Trim().Replace("'", "''") + "' ";

                if (!Donation_GetTableRecord.Load_DonMas(Batch_No, BookHolder_MemberID, WhereClause, ref Trx_DBLayer))
                {
                    return RetVal;
                }
                DataRow[] drw;
                drw = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonMas].Select();

                //Update
                if (drw.Length > 0)
                    UpdateDonMas();
                else
                    InsertDonMas();

                RetVal = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

			return RetVal;
		}


		/// <summary>
		/// Writes the grid tables to the database. First, each DonMasterFund row becomes a new
		/// DonFund record when none exists for its batch, holder, fund and donor and its amount is
		/// positive. Then each DonMasterDetails row becomes a new DonDtl record under the same
		/// rule. Existing records are left as they are. Any failed load or save returns false
		/// immediately, and the saves made before it stay.
		/// </summary>
		private bool DonFundSave()
		{
			bool RetVal = false;

			DataRow[] drw = DBDataSetGrid.Tables["DonMasterDetails"].Select();
			DataRow[] drw1 = DBDataSetGrid.Tables["DonMasterFund"].Select();

			string BookHolder_MemberID = RA_InputEditor.Get_StringValue(txtMemID);
			string Batch_No = RA_InputEditor.Get_StringValue(txtBatchNo);

			try
			{
				for (int i = 0; i < DBDataSetGrid.Tables["DonMasterFund"].Rows.Count; i++)
				{
					// The donor ID is lowercased before the lookup and is stored lowercased in the
					// new record.
					string Donor_MemberID = RA_DBColumn<string>.FormatValue(drw1[i]["Donor_MemberID"], "").ToLower();
					string Fund_Code = RA_DBColumn<string>.FormatValue(drw1[i]["Fund_Code"], "");

					if (!Donation_GetTableRecord.Load_DonFund(Batch_No, BookHolder_MemberID, Fund_Code, Donor_MemberID.ToLower(), ref Trx_DBLayer))
					{
                        return RetVal;
					}
					DataRow[] drwDonFund;
					drwDonFund = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonFund].Select();

					if (drwDonFund.Length == 0)
					{

						// Rows whose amount is zero or negative are skipped.
						if (RA_DBColumn<decimal>.FormatValue(drw1[i]["Amount"], "") > 0)
						{
							_infoDonFund = DonFund_DBClass.Init_FieldName();

							_infoDonFund.Batch_No = Convert.ToInt32(Batch_No);
							_infoDonFund.Branch_ID = RA_InputEditor.Get_StringValue(txtBranchID).Trim();
							_infoDonFund.Donor_MemberID = Donor_MemberID.ToString();
							_infoDonFund.BookHolder_MemberID = BookHolder_MemberID;

							_infoDonFund.Fund_Code = Fund_Code.ToString();

							_infoDonFund.Fund_Desc = RA_DBColumn<string>.FormatValue(drw1[i]["Fund_Desc"], "");
							_infoDonFund.Amount = RA_DBColumn<decimal>.FormatValue(drw1[i]["Amount"], 0);
							_infoDonFund.Tax = RA_DBColumn<string>.FormatValue(drw1[i]["Tax"], "");
							_infoDonFund.Remark = "";
							_infoDonFund.FromWeb = false;
							_infoDonFund.LastUpdate = System.DateTime.Now;
							_infoDonFund.Month_ID = Convert.ToInt16(Month_ID);
							_infoDonFund.Year_ID = Year_ID;

							// Save_Key is one shared field reused by both loops, so CodeID, Job_No
							// and EntryMode are reset before Set_TableKey derives this table's
							// key. Job_No comes from the new record's ID as Init_FieldName left
							// it.
							Save_Key.CodeID = _infoDonFund.Fund_Code.ToString().Trim();
							Save_Key.Job_No = _infoDonFund.ID.ToString().Trim();
							Save_Key.EntryMode = "NEW";
							Save_Key = DonFund_DBClass.Set_TableKey(Save_Key);

							RetVal = DonFund_DBClass.SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoDonFund);
							if (!RetVal) return RetVal;
	                        // After each new DonFund record is saved, that row's full amount is
	                        // passed to deductdiscrepancy.
	                        decimal _difference = RA_DBColumn<decimal>.FormatValue(drw1[i]["Amount"], "");
							deductdiscrepancy(_difference);
						}
					}
				}

                // Follows the same pattern for DonMasterDetails. The new DonDtl record takes name,
                // Chinese name and amount from the grid row and carries no fund or tax fields.
                for (int j = 0; j < DBDataSetGrid.Tables["DonMasterDetails"].Rows.Count; j++)
				{
					string Donor_MemberID = RA_DBColumn<string>.FormatValue(drw[j]["Donor_MemberID"], "").ToLower();

					if (!Donation_GetTableRecord.Load_DonDtl(Batch_No, BookHolder_MemberID, Donor_MemberID.ToLower(), ref Trx_DBLayer))
					{
                        return RetVal;
					}
					DataRow[] drwDonDtl;
					drwDonDtl = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonDtl].Select();

					if (drwDonDtl.Length == 0)
					{
						if (RA_DBColumn<decimal>.FormatValue(drw[j]["Amount"], "") > 0)
						{
							_infoDonDtl = DonDtl_DBClass.Init_FieldName();

							_infoDonDtl.Batch_No = Convert.ToInt32(Batch_No);
							_infoDonDtl.Branch_ID = RA_InputEditor.Get_StringValue(txtBranchID);
							_infoDonDtl.Donor_MemberID = Donor_MemberID.ToString();
							_infoDonDtl.BookHolder_MemberID = BookHolder_MemberID.ToString();
							_infoDonDtl.Name = RA_DBColumn<string>.FormatValue(drw[j]["Name"], "");
							_infoDonDtl.ChineseName = RA_DBColumn<string>.FormatValue(drw[j]["ChineseName"], "");
							_infoDonDtl.Amount = RA_DBColumn<decimal>.FormatValue(drw[j]["Amount"], "");
							_infoDonDtl.FromWeb = false;
							_infoDonDtl.LastUpdate = System.DateTime.Now;
							_infoDonDtl.Month_ID = Convert.ToInt16(Month_ID);
							_infoDonDtl.Year_ID = Year_ID;

							Save_Key.Job_No = _infoDonDtl.ID.ToString().Trim();
							Save_Key.EntryMode = "NEW";
							Save_Key = DonDtl_DBClass.Set_TableKey(Save_Key);

							RetVal = DonDtl_DBClass.SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoDonDtl);
							if (!RetVal) return RetVal;
						}
					}
				}

				RetVal = true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			return RetVal;
		}

		/// <summary>
		/// Returns true only when no DonFund row exists for the popup's donor and fund in this
		/// batch and book holder. It returns false both when such a row exists and when the load
		/// fails.
		/// </summary>
		private bool FundCodeChecking()
		{
			bool RetVal = false;

		    string Batch_No = RA_InputEditor.Get_StringValue(txtBatchNo);
		    string BookHolder_MemberID = RA_InputEditor.Get_StringValue(txtMemID);
		    string Donor_MemberID = RA_InputEditor.Get_LookupValue(lookMemID_Pop);
		    string Fund_Code = RA_InputEditor.Get_LookupValue(lookUpFundCode);

		    if (!Donation_GetTableRecord.Load_DonFund(Batch_No, BookHolder_MemberID, Fund_Code, Donor_MemberID, ref Trx_DBLayer))
		    {
                return RetVal;
		    }

		    DataRow[] drw = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonFund].Select();

			if (drw.Length == 0)
				RetVal = true;

			return RetVal;
		}

		#endregion

		#region GeneralFunction

		/// <summary>
		/// Set Window to ReadOnly
		/// </summary>
		private void Control_ReadOnly()
		{
			// Convert.ToBoolean("True") evaluates to true. The header fields and month/year are
			// always locked, while the book number lookup is locked and disabled only when mMode
			// is "Edit".
			txtMemID.Properties.ReadOnly = Convert.ToBoolean("True");
			txtBookOwner.Properties.ReadOnly = Convert.ToBoolean("True");
			txtChineseName.Properties.ReadOnly = Convert.ToBoolean("True");
			lookUpBranch.Properties.ReadOnly = Convert.ToBoolean("True");
			txtGroupNo.Properties.ReadOnly = Convert.ToBoolean("True");

			txtMonth.Properties.ReadOnly = Convert.ToBoolean("True");
			txtYear.Properties.ReadOnly = Convert.ToBoolean("True");

			if (mMode == "Edit")
			{
				lookUpBookNo.Properties.ReadOnly = Convert.ToBoolean("True");
				lookUpBookNo.Enabled = false;
			}

		}

		/// <summary>
		/// Makes the popup editors read-only when lTrue is set and enables the popup's Delete and
		/// Save buttons only when it is not. In "NEW" and "NEW_FUND" modes, the fund code,
		/// collected amount and fund lookup are cleared and the amount is reset to 0.0; other modes
		/// keep the current values.
		/// </summary>
		private void InitControlPopUp(bool lTrue)
		{
			lookMemID_Pop.Properties.ReadOnly = lTrue;
			txtMemID_Pop.Properties.ReadOnly = lTrue;
			txtFundCode_Pop.Properties.ReadOnly = lTrue;
			txtAmt_Pop.Properties.ReadOnly = lTrue;
			txtColAmt_Pop.Properties.ReadOnly = lTrue;
			txtDateCol_Pop.Properties.ReadOnly = lTrue;
			lookUpFundCode.Properties.ReadOnly = lTrue;
			DeleteButPop.Enabled = !lTrue;
			SaveButPop.Enabled = !lTrue;

			if (eMode == "NEW_FUND")
			{
				txtFundCode_Pop.EditValue = null;
				txtAmt_Pop.EditValue = 0.0;
				txtColAmt_Pop.EditValue = null;
				lookUpFundCode.EditValue = null;
			}

			if (eMode == "NEW")
			{
				txtFundCode_Pop.EditValue = null;
				txtAmt_Pop.EditValue = 0.0;
				txtColAmt_Pop.EditValue = null;
				lookUpFundCode.EditValue = null;
			}
		}

		/// <summary>
		/// Sets txtMemID read-only per lTrue and empties DBDataSetGrid. Relations are removed
		/// before the tables because a table still taking part in a relation cannot be removed.
		/// After clearing, Tables["MemberPersonal"] is null, so the grid is left without a data
		/// source.
		/// </summary>
		private void InitControl(bool lTrue)
		{
			txtMemID.Properties.ReadOnly = lTrue;

			DBDataSetGrid.Relations.Clear();
			DBDataSetGrid.Tables.Clear();
			gridListing.DataSource = DBDataSetGrid.Tables["MemberPersonal"];
		}

		private string GetFundDescr()
		{
            // Finds the selected fund's CODE in DBDataSet's Fund_Code table and returns its
            // DESCRIPTION. GetFundTax does the same for IS_TAXEXEMPTION, and both expect a fund to
            // be selected.
            DataRow[] drw = DBDataSet.Tables["Fund_Code"].Select("CODE = '" + lookUpFundCode.EditValue.ToString().Trim() + "'");		
		    string desc = drw[0]["DESCRIPTION"].ToString();
			return desc;
		}

		private string GetFundTax()
		{
            DataRow[] drw = DBDataSet.Tables["Fund_Code"].Select("CODE = '" + lookUpFundCode.EditValue.ToString().Trim() + "'");
			string desc = drw[0]["IS_TAXEXEMPTION"].ToString();
			return desc;
		}

		/// <summary>
		/// Sums Amount over DonMasterFund grid rows matching the batch text, the popup's donor and
		/// the book holder text. For example, rows of 50 and 20 give 70, and an empty table gives
		/// 0.
		/// </summary>
		private decimal CalcTotlFundAmt()
		{
			decimal RetVal = 0;

			if (DBDataSetGrid.Tables["DonMasterFund"].Rows.Count >= 1)
			{
				DataRow[] drw = DBDataSetGrid.Tables["DonMasterFund"].Select("Batch_No = '" + txtBatchNo.Text + "'  and Donor_MemberID = '" + lookMemID_Pop.EditValue.ToString().Trim() + "' and BookHolder_MemberID = '" + txtMemID.Text + "'");
				for (int i = 0; i < drw.Length; i++)
				{
					RetVal = RetVal + Convert.ToDecimal(drw[i]["Amount"]);
				}
			}

			return RetVal;
		}

		/// <summary>
		/// Sums Amount over the DonMFund_Amt rows loaded for the batch and book holder; a failed
		/// load gives 0.
		/// </summary>
		private decimal CalcTotlBatchAmt()
		{
			decimal RetVal = 0;

			string Batch_No = RA_InputEditor.Get_StringValue(txtBatchNo);
			string BookHolder_MemberID = RA_InputEditor.Get_StringValue(txtMemID);

			if (!Donation_GetTableRecord.CalcTotlBatchAmt(Batch_No, BookHolder_MemberID, ref Trx_DBLayer))
			{
				return RetVal;
			}

			DataRow[] drw = Trx_DBLayer.DBDataset.Tables["DonMFund_Amt"].Select();

		    foreach (DataRow drwDonMFund_Amt in drw)
		    {
		        RetVal = RetVal + RA_DBColumn<decimal>.FormatValue(drwDonMFund_Amt["Amount"], "");
		    }

		    return RetVal;
		}

		/// <summary>
		/// Works the same way as CalcTotlBatchAmt but is narrowed to one fund code, so it totals
		/// that fund across donors in the batch.
		/// </summary>
		private decimal CalcDonMFund_Amt(string Fund_Code)
		{
			decimal RetVal = 0;

			string Batch_No = RA_InputEditor.Get_StringValue(txtBatchNo);
			string BookHolder_MemberID = RA_InputEditor.Get_StringValue(txtMemID);

			if (!Donation_GetTableRecord.CalcDonMFund_Amt(Batch_No, BookHolder_MemberID, Fund_Code, ref Trx_DBLayer))
			{
				return RetVal;
			}

			DataRow[] drw = Trx_DBLayer.DBDataset.Tables["DonMFund_Amt"].Select();

		    foreach (DataRow drwDonMFund_Amt in drw)
		    {
		        RetVal = RetVal + RA_DBColumn<decimal>.FormatValue(drwDonMFund_Amt["Amount"], "");
		    }

		    return RetVal;
		}

		/// <summary>
		/// Sums the donor's DonDtl_Amt rows for the batch and book holder, and also writes the
		/// total into txtColAmt_Pop as a side effect.
		/// </summary>
		private decimal CalcDonDtl_Amt(string DonorID)
		{
			decimal RetVal = 0;

			string Batch_No = RA_InputEditor.Get_StringValue(txtBatchNo);
			string BookHolder_MemberID = RA_InputEditor.Get_StringValue(txtMemID);

			if (!Donation_GetTableRecord.CalcDonDtl_Amt(Batch_No, BookHolder_MemberID, DonorID, ref Trx_DBLayer))
			{
				return RetVal;
			}

			DataRow[] drw = Trx_DBLayer.DBDataset.Tables["DonDtl_Amt"].Select();

		    foreach (DataRow drwDonDtl_Amt in drw)
		    {
		        RetVal = RetVal + RA_DBColumn<decimal>.FormatValue(drwDonDtl_Amt["Amount"], "");
		    }

		    txtColAmt_Pop.Text = RetVal.ToString();
			return RetVal;
		}

		/// <summary>
		/// Sums the DonMas_Amt rows for batch, holder, month and year, then loads CompareAmount and
		/// returns its first Amount whenever that differs from the sum. For example, a sum of 120
		/// against a CompareAmount of 150 returns 150. If the second load fails the sum is
		/// returned, and if the first fails the result is 0.
		/// </summary>
		private decimal CalcDonMas_Amt()
		{
			decimal RetVal = 0;

			string Batch_No = RA_InputEditor.Get_StringValue(txtBatchNo);
			string BookHolder_MemberID = RA_InputEditor.Get_StringValue(txtMemID);

			if (!Donation_GetTableRecord.CalcDonMas_Amt(Batch_No, BookHolder_MemberID, Month_ID, Year_ID, ref Trx_DBLayer))
			{
				return RetVal;
			}

			DataRow[] drw = Trx_DBLayer.DBDataset.Tables["DonMas_Amt"].Select();

		    foreach (DataRow drwDonDtl_Amt in drw)
		    {
		        RetVal = RetVal + RA_DBColumn<decimal>.FormatValue(drwDonDtl_Amt["Amount"], "");
		    }

		    if (!Donation_GetTableRecord.Compare_Amount(Batch_No, BookHolder_MemberID, Month_ID, Year_ID, ref Trx_DBLayer))
			{
				return RetVal;
			}

			DataRow[] drwo = Trx_DBLayer.DBDataset.Tables["CompareAmount"].Select();

			if (RA_DBColumn<decimal>.FormatValue(drwo[0]["Amount"], 0) != RetVal)
			{
				RetVal = RA_DBColumn<decimal>.FormatValue(drwo[0]["Amount"], 0);
			}
			return RetVal;
		}

		#endregion
    }
}
