using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

using SolvoRio.Library_Resources;
using SolvoRio.SolvoLia.ApplClass;
using SolvoRio.SolvoLia;
using SolvoRio.SolvoLia.Donation_BaseClass;

namespace SolvoRio.DonationSys.DonationModule
{
    public partial class NewDonationEntries_BH : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Insert DonFund
        /// </summary>
        /// <returns></returns>
        private bool InsertFund()
        {
            // Starts true and is then replaced by the adapter's result, so only a failed save or
            // an exception gives false.
            bool blnRetStat = true;
            try
            {
                // The record is kept in the shared _infoDonFund field, not a local, and the
                // DonMFund helpers later build their Job_No from _infoDonFund.ID, so what this
                // leaves there outlasts the call.
                _infoDonFund = ((DonFund_BaseClass)DonFund_DBClass).Init_FieldName();              

                // A batch number text that is not a whole number makes Convert.ToInt32 throw,
                // which the catch below reports and turns into false.
                _infoDonFund.Batch_No = Convert.ToInt32(RA_InputEditor.Get_StringValue(this.txtBatchNo));
                _infoDonFund.Branch_ID = RA_InputEditor.Get_StringValue(this.txtBranchID);
                // The donor comes from the popup member lookup, while the book holder is the
                // member in the header field.
                _infoDonFund.Donor_MemberID = RA_InputEditor.Get_LookupValue(this.lookMemID_Pop);
                _infoDonFund.BookHolder_MemberID = RA_InputEditor.Get_StringValue(this.txtMemID);
                _infoDonFund.Fund_Code = RA_InputEditor.Get_LookupValue(this.lookUpFundCode);
                _infoDonFund.Fund_Desc = GetFundDescr();
                _infoDonFund.Amount = RA_InputEditor.Get_NumericValue(this.txtAmt_Pop);
                _infoDonFund.Tax = GetFundTax();
                _infoDonFund.Remark = "";
                _infoDonFund.FromWeb = false;
                _infoDonFund.LastUpdate = System.DateTime.Now;
                // Month_ID is converted to a 16-bit number, so a month text that is not numeric or
                // is out of range throws into the catch.
                _infoDonFund.Month_ID = Convert.ToInt16(this.Month_ID);
                _infoDonFund.Year_ID = this.Year_ID;

                //(1)Save Data
                Save_Key.CodeID = _infoDonFund.Fund_Code.ToString().Trim();
                // ID is not set above, so Job_No carries the ID that the fresh record from
                // Init_FieldName starts with.
                Save_Key.Job_No = _infoDonFund.ID.ToString().Trim();
                Save_Key.EntryMode = "NEW";
                // The key that Set_TableKey returns replaces Save_Key, so whatever it changes on
                // the key is what reaches SaveRecord_DBAdapter.
                Save_Key = ((DonFund_BaseClass)DonFund_DBClass).Set_TableKey(Save_Key);

                // Trx_DBLayer is passed by ref, so the adapter can change the shared layer that
                // the later steps of this save keep using. The deductdiscrepancy call after it
                // takes the full entered amount, because a new fund row adds its whole amount.
                blnRetStat = ((DonFund_BaseClass)DonFund_DBClass).SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoDonFund);

                //Tax Reciept Calculate and discrepancy/ included masking
                deductdiscrepancy(RA_InputEditor.Get_NumericValue(this.txtAmt_Pop));
                
                
            }
            catch (Exception er)
            {
                // Exceptions from the conversions or the adapter are shown to the user here and
                // not rethrown, so callers only see the false return.
                MessageBox.Show(er.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnRetStat = false;
            }
            return blnRetStat;

        }

        /// <summary>
        /// Update DonFund
        /// </summary>
        /// <returns></returns>
        private bool UpdateFund()
        {
            // Starts false so that an early exit, when nothing loads, reports failure; only the
            // final return sets true.
            bool blnRetStat = false;
            try
            {
                string MemberID, BatchNo, DonorID, Fund_Code;

                // Batch, book holder, donor and fund code together select the DonFund row being
                // edited.
                MemberID = RA_InputEditor.Get_StringValue(this.txtMemID);
            	BatchNo = RA_InputEditor.Get_StringValue(this.txtBatchNo);
                DonorID = RA_InputEditor.Get_LookupValue(this.lookMemID_Pop);
                Fund_Code = RA_InputEditor.Get_LookupValue(this.lookUpFundCode);

                //Get Data
                if (!Donation_GetTableRecord.Load_DonFund(BatchNo, MemberID, Fund_Code.ToString().Trim(), DonorID.ToString().Trim(), ref Trx_DBLayer))
                {
                    // When Load_DonFund fails, nothing is changed and false is returned.
                    return blnRetStat;
                }

                // Select with no filter returns all rows that Load_DonFund left in the DonFund
                // table, and each one is given the same new amount.
                DataRow[] myRow = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonFund].Select();
                if (myRow.Length > 0)
                {
                    foreach (DataRow dr in myRow)
                    {
                        decimal oldamt, newamt, amt;

                        // The old amount comes from the loaded row and the new amount from the
                        // popup amount box; the difference between them drives the discrepancy
                        // change.
                        oldamt = RA_DBColumn<decimal>.FormatValue(dr["Amount"], "");
                        newamt = RA_InputEditor.Get_NumericValue(this.txtAmt_Pop);
                        //Tax Reciept Calculate and discrepancy/ included masking
                        if (RA_InputEditor.Get_NumericValue(this.txtAmt_Pop) > oldamt)
                        {
                            // Example: stored 50 and entered 80 give 30, which is deducted from
                            // the discrepancy.
                            amt = newamt - oldamt;
                            deductdiscrepancy(amt);
                        }

                        else if (RA_InputEditor.Get_NumericValue(this.txtAmt_Pop) < oldamt)
                        {
                            // Example: stored 80 and entered 50 give 30, which is added back;
                            // equal amounts take neither branch and leave the discrepancy alone.
                            amt = oldamt - newamt;
                            adddiscrepancy(amt);
                        }
  
                        // The loaded row is the base, so only the fields set below change.
                        _infoDonFund = ((DonFund_BaseClass)DonFund_DBClass).Update_FieldName(dr);
                        // Only Amount, Remark and LastUpdate are overwritten, and Remark is
                        // cleared on each edit.
                        _infoDonFund.Amount = RA_InputEditor.Get_NumericValue(this.txtAmt_Pop);
                        _infoDonFund.Remark = "";
                        _infoDonFund.LastUpdate = System.DateTime.Now;

                        //(1)Save Data
                        Save_Key.CodeID = _infoDonFund.Fund_Code.ToString().Trim();
                        Save_Key.Job_No = _infoDonFund.ID.ToString().Trim();
                        Save_Key.EntryMode = "EDIT";
                        Save_Key = ((DonFund_BaseClass)DonFund_DBClass).Set_TableKey(Save_Key);
                        ((DonFund_BaseClass)DonFund_DBClass).SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoDonFund);
                    }
                }

            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // An exception raised after the discrepancy call leaves that adjustment made while
                // this returns false.
                return blnRetStat = false;
            }
            // Reaching here returns true, including when the DonFund table held no rows.
            return blnRetStat = true;
        }

        /// <summary>
        /// Delete DonFund
        /// </summary>
        /// <param name="DonorID"></param>
        /// <param name="Fund_Code"></param>
        /// <returns></returns>
        private bool DeleteFund(string DonorID, string Fund_Code)
        {
            // Starts false and becomes true only after the template update succeeds.
            bool blnRetStat = false;

            string BatchNo, MemberID;

            BatchNo = RA_InputEditor.Get_StringValue(this.txtBatchNo);
            MemberID = RA_InputEditor.Get_StringValue(this.txtMemID);

            // Fund_Code narrows the load to one fund of this donor, unlike the overload used in
            // DeleteAll, which loads all of the donor's funds.
            if (!Donation_GetTableRecord.Load_DonFund(BatchNo, MemberID, Fund_Code, DonorID, ref Trx_DBLayer))
            {
                return blnRetStat;
            }

            DataRow myRow;
            DataRow[] foundRows = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonFund].Select();
            if (foundRows.Length > 0)
            {
                decimal amt;
                // The amount is read before Delete, because a deleted DataRow no longer lets its
                // current values be read.
                amt = RA_DBColumn<decimal>.FormatValue(foundRows[0]["Amount"], "");
                myRow = foundRows[0];
                // Delete only marks the row in the DataSet; the adapter call below is given the
                // DonFund table name to act on that marked row.
                myRow.Delete();

                //(1)Save Data
                if (!((DonFund_BaseClass)DonFund_DBClass).DeleteRecord_DBAdapter(SolvoLia_TableInfo.TableName.DonFund, ref Trx_DBLayer))
                {
                    // If the adapter delete fails, false is returned before the amount is added
                    // back, so the discrepancy stays unchanged.
                    return blnRetStat;
                }

                //Tax Reciept Calculate and discrepancy/ included masking
                adddiscrepancy(amt);

            }

            // Only the template update sits inside this try, so exceptions from the load or delete
            // above reach the caller.
            try
            {
                //(2)Save Data
                if (!Donation_GetTableRecord.UpdateDonSaveTemplate(MemberID, Fund_Code, DonorID, ref Trx_DBLayer))
                {
                    // The template step also runs when no DonFund row was found to delete.
                    return blnRetStat;
                }

                blnRetStat = true;

            }
            catch (Exception er)
            {
                // After an exception the method still returns false, since blnRetStat was not yet
                // set to true.
                MessageBox.Show(er.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return blnRetStat;
        }

        /// <summary>
        /// Insert DonMFund
        /// </summary>
        /// <returns></returns>
        private bool InsertMFund()
        {
            bool blnRetStat = true;
            try
            {
                // This builds the DonMFund record for this fund on the book and relies on book_no,
                // which SaveButton_Click sets from lookUpBookNo before any save starts.
                _infoDonMFund = ((DonMFund_BaseClass)DonMFund_DBClass).Init_FieldName();

                _infoDonMFund.Batch_No = Convert.ToInt32(RA_InputEditor.Get_StringValue(this.txtBatchNo));
                _infoDonMFund.Branch_ID = RA_InputEditor.Get_StringValue(this.txtBranchID);
                _infoDonMFund.BookHolder_MemberID = RA_InputEditor.Get_StringValue(this.txtMemID);
                _infoDonMFund.Book_No = book_no;
                _infoDonMFund.Year_ID = this.Year_ID;
                _infoDonMFund.Fund_Code = RA_InputEditor.Get_LookupValue(this.lookUpFundCode);
                _infoDonMFund.Fund_Desc = GetFundDescr();
                // Fund_Amt starts as this one entry's amount, while UpdateDonMFund sets it to the
                // total from CalcDonMFund_Amt.
                _infoDonMFund.Fund_Amt = RA_InputEditor.Get_NumericValue(this.txtAmt_Pop);
                _infoDonMFund.Month_Remark = "";
                _infoDonMFund.Tax = GetFundTax();
                _infoDonMFund.FromWeb = false;
                _infoDonMFund.LastUpdate = System.DateTime.Now;
                _infoDonMFund.Month_ID = Convert.ToInt16(this.Month_ID);

                //Save Data
                Save_Key.Job_No = _infoDonFund.ID.ToString().Trim();
                // CodeID is not set in this method, so the key keeps the CodeID left by the
                // previous step that set it on the shared Save_Key.
                Save_Key.EntryMode = "NEW";
                Save_Key = ((DonMFund_BaseClass)DonMFund_DBClass).Set_TableKey(Save_Key);
                blnRetStat = ((DonMFund_BaseClass)DonMFund_DBClass).SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoDonMFund);
            }
            catch (System.Exception er)
            {
                MessageBox.Show(er.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnRetStat = false;
            }
            return blnRetStat;

        }

        /// <summary>
        /// Update DonMFund
        /// </summary>
        /// <param name="Fund_Code"></param>
        /// <returns></returns>
        private bool UpdateDonMFund(string Fund_Code)
        {
            // When Load_DonMFund fails, the early return below hands back this initial true
            // without saving.
            bool blnRetStat = true;
            try
            {
                string BatchNo, MemberID;

                BatchNo = RA_InputEditor.Get_StringValue(this.txtBatchNo);
                MemberID = RA_InputEditor.Get_StringValue(this.txtMemID);

                //Get Data
                if (!Donation_GetTableRecord.Load_DonMFund(BatchNo, MemberID, Fund_Code, ref Trx_DBLayer))
                {
                    return blnRetStat;
                }

                // Each loaded DonMFund row is rewritten with the total from CalcDonMFund_Amt for
                // Fund_Code, so the stored figure is recomputed, not shifted by a difference.
                DataRow[] myRow = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonMFund].Select();
                if (myRow.Length > 0)
                {
                    foreach (DataRow dr in myRow)
                    {
                        // The record from Init_FieldName is replaced at once by the one that
                        // Update_FieldName fills from the loaded row.
                        _infoDonMFund = ((DonMFund_BaseClass)DonMFund_DBClass).Init_FieldName();
                        _infoDonMFund = ((DonMFund_BaseClass)DonMFund_DBClass).Update_FieldName(dr);
                        // DeleteAll calls this right after removing a fund row, so the
                        // recalculation runs after that removal.
                        _infoDonMFund.Fund_Amt = this.CalcDonMFund_Amt(Fund_Code);
                        _infoDonMFund.Month_Remark = "";
                        _infoDonMFund.LastUpdate = System.DateTime.Now;

                        //Save Data
                        Save_Key.Job_No = _infoDonFund.ID.ToString().Trim();
                        Save_Key.EntryMode = "EDIT";
                        Save_Key = ((DonMFund_BaseClass)DonMFund_DBClass).Set_TableKey(Save_Key);
                        // With several rows, blnRetStat keeps only the last row's save result.
                        blnRetStat = ((DonMFund_BaseClass)DonMFund_DBClass).SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoDonMFund);
                    }
                }

            }
            catch (System.Exception er)
            {
                MessageBox.Show(er.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnRetStat = false;
            }
            return blnRetStat;
        }

        /// <summary>
        /// Insert DonDtl
        /// </summary>
        /// <param name="DonorID"></param>
        /// <returns></returns>
        private bool InsertDonDtl(string DonorID)
        {
            bool blnRetStat = true;
            try
            {
                // The DonDtl record is one donor's line in the batch and carries the donor's names
                // and this entry's amount.
                _infoDonDtl = ((DonDtl_BaseClass)DonDtl_DBClass).Init_FieldName();

                _infoDonDtl.Batch_No = Convert.ToInt32(RA_InputEditor.Get_StringValue(this.txtBatchNo));
                _infoDonDtl.Branch_ID = RA_InputEditor.Get_StringValue(this.txtBranchID);
                _infoDonDtl.Donor_MemberID = RA_InputEditor.Get_LookupValue(this.lookMemID_Pop);
                _infoDonDtl.BookHolder_MemberID = RA_InputEditor.Get_StringValue(this.txtMemID);
                // Remark joins the trimmed fund code and its description with " - ", so code F1
                // and description General give "F1 - General".
                _infoDonDtl.Remark = RA_InputEditor.Get_LookupValue(this.lookUpFundCode).Trim() + " - " + GetFundDescr();
                _infoDonDtl.Name = RA_InputEditor.Get_StringValue(this.txtName_Pop);
                _infoDonDtl.ChineseName = RA_InputEditor.Get_StringValue(this.txtCName_Pop);
                _infoDonDtl.Amount = RA_InputEditor.Get_NumericValue(this.txtAmt_Pop);
                _infoDonDtl.BookHolder_MemberID = RA_InputEditor.Get_StringValue(this.txtMemID);
                _infoDonDtl.FromWeb = false;
                _infoDonDtl.LastUpdate = System.DateTime.Now;
                _infoDonDtl.Month_ID = Convert.ToInt16(this.Month_ID);
                _infoDonDtl.Year_ID = this.Year_ID;

                //Save Data
                Save_Key.Job_No = _infoDonDtl.ID.ToString().Trim();
                Save_Key.EntryMode = "NEW";
                Save_Key = ((DonDtl_BaseClass)DonDtl_DBClass).Set_TableKey(Save_Key);

                blnRetStat = ((DonDtl_BaseClass)DonDtl_DBClass).SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoDonDtl);
            }
            catch (System.Exception er)
            {
                MessageBox.Show(er.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnRetStat = false;
            }
            return blnRetStat;

        }

        /// <summary>
        /// Update DonDtl
        /// </summary>
        /// <param name="DonorID"></param>
        /// <returns></returns>
        private bool UpdateDonDtl(string DonorID)
        {
            bool blnRetStat = true;
            try
            {
                string BatchNo, MemberID;

                BatchNo = RA_InputEditor.Get_StringValue(this.txtBatchNo);
                MemberID = RA_InputEditor.Get_StringValue(this.txtMemID);

                //Get Data
                if (!Donation_GetTableRecord.Load_DonDtl(BatchNo, MemberID, DonorID, ref Trx_DBLayer))
                {
                    // As in UpdateDonMFund, a failed Load_DonDtl returns the initial true.
                    return blnRetStat;
                }

                // Each of the donor's detail rows gets Amount from CalcDonDtl_Amt(DonorID), a
                // recomputed total, not the popup amount.
                DataRow[] myRow = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonDtl].Select();
                if (myRow.Length > 0)
                {
                    foreach (DataRow dr in myRow)
                    {
                        _infoDonDtl = ((DonDtl_BaseClass)DonDtl_DBClass).Init_FieldName();
                        _infoDonDtl = ((DonDtl_BaseClass)DonDtl_DBClass).Update_FieldName(dr);
                        _infoDonDtl.Amount = CalcDonDtl_Amt(DonorID);
                        _infoDonDtl.LastUpdate = System.DateTime.Now;

                        //Save Data
                        Save_Key.Job_No = _infoDonDtl.ID.ToString().Trim();
                        Save_Key.EntryMode = "EDIT";
                        Save_Key = ((DonDtl_BaseClass)DonDtl_DBClass).Set_TableKey(Save_Key);
                        blnRetStat = ((DonDtl_BaseClass)DonDtl_DBClass).SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoDonDtl);
                    }
                }

            }
            catch (System.Exception er)
            {
                MessageBox.Show(er.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnRetStat = false;
            }
            return blnRetStat;
        }
        /// <summary>
        /// Creates the book's DonMas record for this month and year, with status S and the batch
        /// total, and it is public, unlike the other save helpers in this class.
        /// </summary>
        public bool InsertDonMas()
        {
            bool blnRetStat = true;
            try
            {
                _infoDonMas = ((DonMas_BaseClass)DonMas_DBClass).Init_FieldName();

                _infoDonMas.Batch_No = Convert.ToInt32(RA_InputEditor.Get_StringValue(this.txtBatchNo));
                _infoDonMas.Branch_ID = RA_InputEditor.Get_StringValue(this.txtBranchID);
                _infoDonMas.Group_No = RA_InputEditor.Get_StringValue(txtGroupNo);
                _infoDonMas.Book_No = book_no;
                _infoDonMas.BookHolder_MemberID = RA_InputEditor.Get_StringValue(this.txtMemID);
                // Book_Owner takes the same member ID as BookHolder_MemberID, while OwnerName
                // holds the book owner text.
                _infoDonMas.Book_Owner = RA_InputEditor.Get_StringValue(txtMemID);
                _infoDonMas.OwnerName = RA_InputEditor.Get_StringValue(txtBookOwner);


                // Donation, batch and submitted dates are all the time of this save, not a date
                // entered on the form.
                _infoDonMas.Donation_Date = System.DateTime.Now;
                _infoDonMas.Batch_Date = System.DateTime.Now;
                _infoDonMas.Month_ID = Convert.ToInt16(this.Month_ID);
                // Year_ID is converted to a short here, while the other inserts assign it
                // directly.
                _infoDonMas.Year_ID = Convert.ToInt16(this.Year_ID);
                // CalcTotlBatchAmt is called once for each field, so both take the total as it
                // stands at this point in the save.
                _infoDonMas.Amount = CalcTotlBatchAmt();
                _infoDonMas.Batch_Amt = CalcTotlBatchAmt();
                _infoDonMas.FromWeb = false;
                _infoDonMas.Last_Update = System.DateTime.Now;
                // Status S with SubmittedDate set marks the record as submitted as soon as it is
                // created.
                _infoDonMas.Status = "S";
                _infoDonMas.SubmittedDate = System.DateTime.Now;

                //Save Data
                Save_Key.CodeID = _infoDonMas.BookHolder_MemberID.ToString().Trim();
                Save_Key.Job_No = _infoDonMas.ID.ToString().Trim();
                Save_Key.EntryMode = "NEW";
                Save_Key = ((DonMas_BaseClass)DonMas_DBClass).Set_TableKey(Save_Key);
                blnRetStat = ((DonMas_BaseClass)DonMas_DBClass).SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoDonMas);
            }
            catch (System.Exception er)
            {
                MessageBox.Show(er.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnRetStat = false;
            }
            return blnRetStat;
        }

        /// <summary>
        /// Update DonMas
        /// </summary>
        /// <returns></returns>
        private bool UpdateDonMas()
        {
            bool blnRetStat = true;
            try
            {
                string BatchNo, MemberID;

                BatchNo = RA_InputEditor.Get_StringValue(this.txtBatchNo);
                MemberID = RA_InputEditor.Get_StringValue(this.txtMemID);

                // Each of book_no, Month_ID and Year_ID has its single quotes doubled by
                // EscapeSqlText before being wrapped in quotes, so O'Neil becomes 'O''Neil'. The
                // clause starts with AND, so it can only follow another condition.
                string strWhere = " AND Book_No = '" + EscapeSqlText(book_no) + "' AND Month_ID = '" + EscapeSqlText(Month_ID) + "' AND Year_ID = '" + EscapeSqlText(Year_ID) + "' ";

                //Get Data
                if (!Donation_GetTableRecord.Load_DonMas(BatchNo, MemberID, strWhere, ref Trx_DBLayer))
                {
                    // A failed Load_DonMas returns the initial true without saving.
                    return blnRetStat;
                }

                DataRow[] myRow = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonMas].Select();
                if (myRow.Length > 0)
                {
                    foreach (DataRow dr in myRow)
                    {
                        _infoDonMas = ((DonMas_BaseClass)DonMas_DBClass).Init_FieldName();
                        _infoDonMas = ((DonMas_BaseClass)DonMas_DBClass).Update_FieldName(dr);
                        // Amount and Batch_Amt are recomputed through CalcDonMas_Amt, once for
                        // each field, instead of being shifted by the change.
                        _infoDonMas.Amount = CalcDonMas_Amt() ;
                        _infoDonMas.Batch_Amt = CalcDonMas_Amt();
                        _infoDonMas.Last_Update = System.DateTime.Now;

                        //Save Data
                        Save_Key.CodeID = _infoDonMas.BookHolder_MemberID.ToString().Trim();
                        Save_Key.Job_No = _infoDonMas.ID.ToString().Trim();
                        Save_Key.EntryMode = "EDIT";
                        Save_Key = ((DonMas_BaseClass)DonMas_DBClass).Set_TableKey(Save_Key);
                        blnRetStat = ((DonMas_BaseClass)DonMas_DBClass).SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoDonMas);
                    }
                }

            }
            catch (System.Exception er)
            {
                MessageBox.Show(er.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnRetStat = false;
            }
            return blnRetStat;


        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlText(string value)
        {
            // Null passes through as null. For example, it's becomes it''s, which reads back as
            // it's inside a quoted SQL literal.
            return value == null ? null : value.Replace("'", "''");
        }

        public bool InsertBatchMas()
        {
            bool blnRetStat = true;
            try
            {
                // The BatchMas header holds the book, its owner's names and the batch total for
                // this month and year.
                _infoBatchMas = ((BatchMas_BaseClass)BatchMas_DBClass).Init_FieldName();

                _infoBatchMas.Batch_No = Convert.ToInt32(RA_InputEditor.Get_StringValue(this.txtBatchNo));
                _infoBatchMas.Branch_ID = RA_InputEditor.Get_StringValue(this.txtBranchID);
                _infoBatchMas.Book_No = book_no;
                _infoBatchMas.Book_Owner = RA_InputEditor.Get_StringValue(txtMemID);
                _infoBatchMas.OwnerName = RA_InputEditor.Get_StringValue(txtBookOwner);
                // OwnerCName is filled from txtChineseName.
                _infoBatchMas.OwnerCName = RA_InputEditor.Get_StringValue(this.txtChineseName);
                _infoBatchMas.Donation_Date = System.DateTime.Now;
                _infoBatchMas.Batch_Date = System.DateTime.Now;
                _infoBatchMas.Month_ID = Convert.ToInt16(this.Month_ID);
                _infoBatchMas.Year_ID = this.Year_ID;
                // Like InsertDonMas, both amount fields take CalcTotlBatchAmt, which is called
                // once for each.
                _infoBatchMas.Amount = CalcTotlBatchAmt();
                _infoBatchMas.Batch_Amt = CalcTotlBatchAmt();
                _infoBatchMas.Last_Update = System.DateTime.Now;

                //Save Data
                //(1)Save Data
                Save_Key.Job_No = _infoBatchMas.ID.ToString().Trim();
                Save_Key.EntryMode = "NEW";
                Save_Key = ((BatchMas_BaseClass)BatchMas_DBClass).Set_TableKey(Save_Key);
                blnRetStat = ((BatchMas_BaseClass)BatchMas_DBClass).SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoBatchMas);
            }
            catch (System.Exception er)
            {
                MessageBox.Show(er.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnRetStat = false;
            }
            return blnRetStat;

        }

        /// <summary>
        /// Update BatchMas
        /// </summary>
        /// <returns></returns>
        private bool UpdateBatchMas()
        {
            bool blnRetStat = true;
            try
            {
                string BatchNo, MemberID;

                BatchNo = RA_InputEditor.Get_StringValue(this.txtBatchNo);
                MemberID = RA_InputEditor.Get_StringValue(this.txtMemID);

                //Get Data
                if (!Donation_GetTableRecord.LoadBatchMas(BatchNo, MemberID, book_no, ref Trx_DBLayer))
                {
                    // This LoadBatchMas overload also filters on book_no, unlike the one
                    // SaveButton_Click uses to choose between insert and update. A failed load
                    // returns the initial true.
                    return blnRetStat;
                }

                DataRow[] myRow = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.BatchMas].Select();
                if (myRow.Length > 0)
                {
                    foreach (DataRow dr in myRow)
                    {
                        _infoBatchMas = ((BatchMas_BaseClass)BatchMas_DBClass).Init_FieldName();
                        _infoBatchMas = ((BatchMas_BaseClass)BatchMas_DBClass).Update_FieldName(dr);
                        // The batch totals here come from CalcDonMas_Amt, while InsertBatchMas
                        // uses CalcTotlBatchAmt.
                        _infoBatchMas.Batch_Amt = CalcDonMas_Amt();
                        _infoBatchMas.Amount = CalcDonMas_Amt();
                        _infoBatchMas.Last_Update = System.DateTime.Now;

                        //Save Data
                        Save_Key.Job_No = _infoBatchMas.ID.ToString().Trim();
                        Save_Key.EntryMode = "EDIT";
                        Save_Key = ((BatchMas_BaseClass)BatchMas_DBClass).Set_TableKey(Save_Key);
                        blnRetStat = ((BatchMas_BaseClass)BatchMas_DBClass).SaveRecord_DBAdapter(Save_Key, ref Trx_DBLayer, _infoBatchMas);
                    }
                }

            }
            catch (System.Exception er)
            {
                MessageBox.Show(er.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnRetStat = false;
            }
            return blnRetStat;
        }

        /// <summary>
        /// Delete All
        /// </summary>
        /// <param name="DonorID"></param>
        /// <returns></returns>
        private bool DeleteAll(string DonorID)
        {
            // Starts false and becomes true only after the template update succeeds at the end.
            bool blnRetStat = false;

            string BatchNo, MemberID;

            BatchNo = RA_InputEditor.Get_StringValue(this.txtBatchNo);
            MemberID = RA_InputEditor.Get_StringValue(this.txtMemID);

            // This Load_DonFund overload has no fund code, so it loads every fund of this donor in
            // the batch. Each row is removed, its amount added back and its fund's total refreshed.
            if (!Donation_GetTableRecord.Load_DonFund(BatchNo, MemberID, DonorID, ref Trx_DBLayer))
            {
                return blnRetStat;
            }

            DataRow myRow;
            DataRow[] foundRows = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonFund].Select();
            foreach (DataRow fundRow in foundRows)
            {
                decimal amt;
                // The amount and fund code are read before Delete, since a deleted DataRow no
                // longer gives its current values.
                amt = RA_DBColumn<decimal>.FormatValue(fundRow["Amount"], "");
                string fundCode = fundRow["Fund_Code"].ToString().Trim();

                myRow = fundRow;
                myRow.Delete();

                //(1)Save Data
                if (!((DonFund_BaseClass)DonFund_DBClass).DeleteRecord_DBAdapter(SolvoLia_TableInfo.TableName.DonFund, ref Trx_DBLayer))
                {
                    // A failed adapter delete stops the loop, leaving the earlier fund rows
                    // removed and their amounts already added back.
                    return blnRetStat;
                }
                //Tax Reciept Calculate and discrepancy/ included masking
                adddiscrepancy(amt);               
                // The fund's DonMFund total is recomputed after its row is removed, one fund at a
                // time.
                UpdateDonMFund(fundCode);
            }


            //Check for DonDtl
            if (!Donation_GetTableRecord.Load_DonDtl(BatchNo, MemberID, DonorID, ref Trx_DBLayer))
            {
                // The steps run in this order: the DonFund rows are removed first, then the
                // donor's DonDtl row, then the template is updated.
                return blnRetStat;
            }

            // Only the first DonDtl row found is deleted.
            DataRow[] foundRows1 = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.DonDtl].Select();
            if (foundRows1.Length > 0)
            {
                myRow = foundRows1[0];
                myRow.Delete();

                //(1)Save Data
                if (!((DonDtl_BaseClass)DonDtl_DBClass).DeleteRecord_DBAdapter(SolvoLia_TableInfo.TableName.DonDtl, ref Trx_DBLayer))
                {
                    return blnRetStat;
                }

            }

            // As in DeleteFund, only the template update is inside the try, so exceptions from the
            // deletes above reach the caller.
            try
            {

                //(2)Save Data
                if (!Donation_GetTableRecord.UpdateDonSaveTemplate(MemberID, DonorID, ref Trx_DBLayer))
                {
                    return blnRetStat;
                }

                blnRetStat = true;

            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

            return blnRetStat;
        }


        /// <summary>
        /// Event Handler for ExitButton
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExitButton_Click(object sender, EventArgs e)
        {
            //Close Form
            this.Close();

        }
        /// <summary>
        /// Event Handler for SaveButton
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            // Shows the wait cursor while the save runs.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // A null book lookup stops the save before anything is written.
            if (lookUpBookNo.EditValue == null)
            {
                MessageBox.Show("Book no cannot be empty", "Book No", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // book_no goes into the form field that the insert and update helpers read, so it
                // must be set before DonFundSave runs.
                book_no = lookUpBookNo.EditValue.ToString();
                try
                {
                    // If DonFundSave fails, the handler returns without touching the batch, the
                    // discrepancy or the controls.
                    if (!DonFundSave())
                    {
                        MessageBox.Show("Error saving data!", "Error");
                        return;
                    }
               
                // DonMasChecking runs only after DonFundSave succeeds.
                DonMasChecking();
                string BatchNO, MemberID;

                BatchNO = RA_InputEditor.Get_StringValue(this.txtBatchNo);
                MemberID = RA_InputEditor.Get_StringValue(this.txtMemID);

                //Get Data
                if (!Donation_GetTableRecord.LoadBatchMas(BatchNO, MemberID, ref Trx_DBLayer))
                {                   
                    // When the BatchMas load fails, the handler returns with no message and leaves
                    // the controls locked.
                    return;
                }

                // An empty BatchMas table for this batch and member means no header exists yet, so
                // one is inserted; otherwise the existing header is recomputed.
                DataRow[] myRow = Trx_DBLayer.DBDataset.Tables[SolvoLia_TableInfo.TableName.BatchMas].Select();
                if (myRow.Length == 0)
                    InsertBatchMas();
                else
                    UpdateBatchMas();

                // batch_saved is a form flag, so Update_BatchNo runs only on the first pass that
                // reaches here, after which the flag is set to 1 and later saves skip it.
                if (batch_saved == 0)
                {
                    Update_BatchNo();//Update to database because For d first mth, click save donation entry will meet error as the duplicate of batch_no
                    batch_saved = 1;
                }


                //Update Discrepancy Amt
                loaddiscrepancyamt();
                // loaddiscrepancyamt reloads the stored discrepancy before
                // CalculateCurrentDiscrepancy works it out again.
                CalculateCurrentDiscrepancy();
                }
                catch 
                {
                    // Any exception in the steps above shows this generic message and returns
                    // before the controls below are unlocked.
                    MessageBox.Show("There's an error while saving, please try again later!", "SAVE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // After a save the book can no longer be changed, and the listing and attachment
                // grids and their buttons are enabled.
                this.SaveButton.Visible = false;
                this.lookUpBookNo.Properties.ReadOnly = true;
                this.lookUpBookNo.Enabled = false;
                this.gridListing.Enabled = true;
                this.AddButtonListing.Enabled = true;
                this.EditButtonListing.Enabled = true;
                this.DeleteButtonListing.Enabled = true;
                this.gridListingAttach.Enabled = true;
                this.AddAttachButton.Enabled = true;
                this.EditAttachButton.Enabled = true;
                this.DeleteAttachButton.Enabled = true;
                this.btnClearSel.Enabled = true;
                this.btnSelAll.Enabled = true;

                // The grid and the popup member lookup are reloaded so they include the entry just
                // saved.
                LoadGrid();
                LoadLookupMemID_Pop();

                // The discrepancy is calculated again after the reload, and in NEW mode
                // updatediscrepancy then runs.
                CalculateCurrentDiscrepancy();
                if (sMode == "NEW")
                    updatediscrepancy();
                
                // This line sits outside the try, so Convert.ToDecimal throws out of the handler
                // if txtdiscpamt is empty or not a number.
                previousdiscrepancy = Convert.ToDecimal(txtdiscpamt.Text);

                
            }
        }

    }
}
