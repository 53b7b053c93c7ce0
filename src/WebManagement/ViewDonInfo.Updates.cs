/*
 * Holds the save, selection and validation code of the ViewDonInfo form for web donation records.
 * CalcDonMas_Amt totals the detail amounts that belong to one donation master. The update_Book
 * overloads write the book, page and column numbers typed into the popup into MemberGroupItm.
 * update_attachment and insert_Attachment write Web_DocAttachment rows from the bank, amount,
 * bank-in date/time and file-path fields, reading file bytes through FileToByteArray. Grid
 * check-box handlers keep one row checked, validators show a message and return false when fields
 * are missing, and ribbon handlers follow the form's mode. State shared across methods includes
 * db, DBDataSet, BH_ID, Month_ID, Year_ID, Batch_No, mP, gR and mode.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.Linq;
using SolvoRio.DonationSys.MemberManagement;
using System.Data.OleDb;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;


using System.Data.SqlClient;
namespace SolvoRio.DonationSys.WebManagement
{
    public partial class ViewDonInfo : Form
    {
        /// <summary>
        /// Totalling the amount for each book
        /// </summary>
        /// <param name="DM">DonationMaster</param>
        /// <returns>Total amount of the donations</returns>
        private Decimal CalcDonMas_Amt(Web_DonMa DM)
        {
            Decimal t_Amt;
            DataTable tablet;
            DataRow[] rows;

            t_Amt = 0;
            tablet = new DataTable();
            // A detail belongs to the master when all four keys match: batch, book holder, month
            // and year. The master's Month_ID is cast to short? so it compares with the nullable
            // detail column.
            var q =
                from D in db.Web_DonDtls
                where D.Batch_No == DM.Batch_No &&
                D.BookHolder_MemberID == DM.BookHolder_MemberID &&
                D.Month_ID == (short?)DM.Month_ID &&
                D.Year_ID == DM.Year_ID
                select D;

            // The table is only built when at least one detail matches. Otherwise it stays a new
            // empty DataTable, Select yields no rows, and the method returns 0.
            if (q.Count() > 0)
                tablet = ConvertDataTable.ToADOTable(q, rec => new object[] { q }, "DonMas_Amt");

            rows = tablet.Select();
            if (tablet != null)
            {
                // Adds up the Amount column of every matched row. For example, rows of 10.00 and
                // 25.50 give 35.50.
                for (int i = 0; i < rows.Length; i++)
                {
                    t_Amt = t_Amt + Convert.ToDecimal(rows[i]["Amount"]);
                }
            }

            return t_Amt;
        }

        /// <summary>
        /// Update Book information in MemberGroupItm
        /// </summary>
        /// <returns>Status</returns>
        private bool update_Book(DataRow dr)
        {
            bool ret = true;
            MemberGroupItm bpc;
            try
            {

                // The MemberGroupItm row is found through the MGIID value held in the grid row. If
                // no row matches, bpc is null and the next line throws into the catch below.
                bpc = db.MemberGroupItms.Where(d => d.ID == Convert.ToInt32(dr["MGIID"].ToString().Trim())).FirstOrDefault();
                // Each value goes both to the entity and to the grid DataRow, so the grid shows
                // the new numbers without reloading.
                bpc.Book_No = txtPopBookNo.Text.ToString();
                dr["Book_No"] = txtPopBookNo.Text.ToString();
                bpc.Page_No = txtPopPageNo.Text.ToString();
                dr["Page_No"] = txtPopPageNo.Text.ToString();
                bpc.Column_No = txtPopColumnNo.Text.ToString();
                dr["Column_No"] = txtPopColumnNo.Text.ToString();
                // The changed entity is handed to SolvoLiaGeneric.Update to be saved.
                SolvoLiaGeneric.Update(bpc);
            }
            catch (Exception ex)
            {
                // Any failure shows the message and returns false, including a non-numeric MGIID
                // or a missing row.
                MessageBox.Show("Error updating donar book information!" + ex.Message);
                ret = false;
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Update Book information in MemberGroupItm
        /// </summary>
        /// <returns>Status</returns>
        private bool update_Book()
        {
            bool ret = true;
            try
            {
                // Unlike the DataRow overload, this one finds the link by the current book holder
                // BH_ID and the donor chosen in lookUpDonorMemID. It updates only the first match
                // and leaves grid rows unchanged.
                MemberGroupItm bpc = db.MemberGroupItms.Where(d => d.BookHolder_MemberID == BH_ID &&
                                                                d.Donor_MemberID == lookUpDonorMemID.EditValue.ToString()).FirstOrDefault();
                bpc.Book_No = txtPopBookNo.Text.ToString();
                bpc.Page_No = txtPopPageNo.Text.ToString();
                bpc.Column_No = txtPopColumnNo.Text.ToString();
                SolvoLiaGeneric.Update(bpc);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error updating donar book information!" + ex.Message);
                ret = false;
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Update Attachment information in WEBDocAttachment
        /// </summary>
        /// <returns>Status</returns>
        private bool update_attachment(DataRow dr)
        {
            bool ret = true;
            byte[] pic;
            Binary bin;
            try
            {
                // The attachment row is looked up by the ID column of the grid row being edited.
                Web_DocAttachment doc_attach = db.Web_DocAttachments.Where(Attach => Attach.ID == Convert.ToInt32(dr["ID"].ToString().Trim())).FirstOrDefault();
                // With an empty path, the stored file and its file type stay as they were; only
                // the other fields change.
                if (txtImagePath.Text != "")
                {
                    pic = FileToByteArray(txtImagePath.Text);
                    bin = new Binary(pic);

                    doc_attach.Attachments = bin;
                    doc_attach.FileType = Path.GetExtension(txtImagePath.Text);
                }

                // The bank code is copied into both the entity and the grid row, so both stay in
                // step.
                doc_attach.Bank_ID = lookBankID.EditValue.ToString().Trim();
                dr["Bank_ID"] = lookBankID.EditValue.ToString().Trim();

                // For a non-empty code, Bank_Name is looked up in TableIDs by CODE. If nothing
                // matches, the grid's old bank name is kept.
                if (dr["Bank_ID"].ToString().Trim() != "")
                {
                    var bankname = db.TableIDs.Where(tid => tid.CODE.Trim() == lookBankID.EditValue.ToString().Trim()).FirstOrDefault();
                    if (bankname != null)
                    {
                        dr["Bank_Name"] = bankname.DESCRIPTION;
                    }                    
                }

                doc_attach.Doc_No = txtDocNo.Text.ToString().Trim();
                dr["Doc_No"] = txtDocNo.Text.ToString().Trim();

                doc_attach.Type = cmbType.EditValue.ToString();
                dr["Type"] = cmbType.EditValue.ToString();

                // Amount is parsed from the editor's text. Text that is not a number throws,
                // ending the update in the catch.
                doc_attach.Amount = (Decimal?)Convert.ToDecimal(txtAmount.EditValue.ToString().Trim());
                dr["Amount"] = Convert.ToDecimal(txtAmount.EditValue.ToString().Trim());

                // Takes the date part of DEBankindate and the time part of txtBankintime, joins
                // them as short date and short time strings, and parses the result back. A picked
                // day plus a time of 14:30 yields that day at 14:30, with seconds dropped.
                DateTime bankin_date = Convert.ToDateTime(Convert.ToDateTime(DEBankindate.EditValue).ToShortDateString() + " " + Convert.ToDateTime(txtBankintime.EditValue).ToShortTimeString());

                // The grid column receives the text form, while the entity keeps the DateTime.
                dr["BankIn_DateTime"] = bankin_date.ToString();
                doc_attach.BankIn_DateTime = bankin_date;

                // All changes reach SolvoLiaGeneric.Update only at this point. An exception in an
                // earlier step saves nothing, though grid fields written before it keep their new
                // values.
                SolvoLiaGeneric.Update(doc_attach);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error updating attachment!" + ex.Message);
                ret = false;
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Insert Attachment
        /// </summary>
        /// <returns>Status</returns>
        private bool insert_Attachment()
        {
            bool ret = true;
            byte[] pic = null;
            Binary bin = null;


            try
            {
                // Builds the bank-in moment the same way as update_attachment: the date from
                // DEBankindate and the time from txtBankintime.
                DateTime bankin_date = Convert.ToDateTime(Convert.ToDateTime(DEBankindate.EditValue).ToShortDateString() + " " + Convert.ToDateTime(txtBankintime.EditValue).ToShortTimeString());


                // The branch comes from the book holder's personal profile. Without a profile,
                // FirstOrDefault gives the default value.
                var Branch_ID = db.Member_PersonalProfiles.Where(mpp => mpp.MemberID == BH_ID).Select(mpp => mpp.Branch_ID).FirstOrDefault();
                // Month_ID and Batch_No are converted to the entity's integer types here, so a
                // value that cannot be converted throws into the catch.
                Web_DocAttachment doc_attach = new Web_DocAttachment
                {
                    Branch_ID = Branch_ID,
                    Book_Owner = BH_ID,
                    Remark = "",
                    Month_ID = Convert.ToInt16(Month_ID),
                    Year_ID = Year_ID,
                    Amount = Convert.ToDecimal(txtAmount.Text),
                    Type = cmbType.EditValue.ToString(),
                    Doc_No = txtDocNo.Text.ToString().Trim(),
                    Batch_No = Convert.ToInt32(Batch_No),
                    Bank_ID = lookBankID.EditValue.ToString().Trim(),
                    BankIn_DateTime = bankin_date,
                };
                // The file type is set here as in update_attachment, so an inserted slip stores
                // the extension of its attached file.
                if (txtImagePath.Text != "")
                {
                    pic = FileToByteArray(txtImagePath.Text);
                    bin = new Binary(pic);
                    doc_attach.Attachments = bin;
                    doc_attach.FileType = Path.GetExtension(txtImagePath.Text);
                }
                // The new slip is handed to SolvoLiaGeneric.Insert.
                SolvoLiaGeneric.Insert(doc_attach);
                // The path is cleared only after the insert, so the next save does not attach the
                // same file again.
                txtImagePath.Text = "";
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error updating attachment!" + ex.Message);
                ret = false;
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Image To Byte Array
        /// </summary>
        /// <param name="imageIn">image In</param>
        /// <returns>Array in Bytes</returns>
        private byte[] ImageToByteArray(System.Drawing.Image imageIn)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // The image is always encoded as GIF, whatever its source format.
                imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// File to ByteArray
        /// </summary>
        /// <param name="_FileName">Input File Name</param>
        /// <returns>Array bytes</returns>
        public byte[] FileToByteArray(string _FileName)
        {
            // When opening or reading fails, the error is written to the console and passed on
            // to the caller.
            byte[] _Buffer = null;

            // Reads the whole file at once. The length comes from FileInfo, and the cast to Int32
            // limits this to files under 2 GB.
            try
            {
                // Open file for reading
                System.IO.FileStream _FileStream = new System.IO.FileStream(_FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);

                // attach filestream to binary reader
                System.IO.BinaryReader _BinaryReader = new System.IO.BinaryReader(_FileStream);

                // get total byte length of the file
                long _TotalBytes = new System.IO.FileInfo(_FileName).Length;

                // read entire file into buffer
                _Buffer = _BinaryReader.ReadBytes((Int32)_TotalBytes);

                // close file reader
                _FileStream.Close();
                _FileStream.Dispose();
                _BinaryReader.Close();
            }
            catch (Exception _Exception)
            {
                // Error
                Console.WriteLine("Exception caught in process: {0}", _Exception.ToString());
                // A bare throw rethrows with the original stack trace, so callers such as
                // insert_Attachment catch and report the error.
                throw;
            }

            // return buffer
            return _Buffer;
        }


        /// <summary>
        /// Single selection for repositoryItemCheckEdit1
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">Mouse Paramemter</param>
        private void repositoryItemCheckEdit1_Click(object sender, EventArgs e)
        {
            // Keeps a single checked row in gridView2 by remembering its handle in mP[0]. Any
            // exception is swallowed.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {

                int RowIndex = gridView2.FocusedRowHandle;

                if (mP.Length > 0)
                {
                    //Uncheck the row that was previsouly selected
                    if (mP[0] != RowIndex)
                    {
                        DataRow oldRow = gridView2.GetDataRow(mP[0]);
                        oldRow["SELECT"] = false;
                        mP[0] = RowIndex;
                    }
                }
                else
                {
                    mP[0] = RowIndex;
                }
                // A null row here just ends the handler; the check box itself was already toggled
                // by the grid.
                DataRow dr = gridView2.GetDataRow(RowIndex);
                if (dr == null)
                    return;

            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Select only the focused Web DonDtls row (gridview 1)
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">Mouse paramemter</param>
        private void repositoryItemCheckSelect3_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Uses the focused row of gridView1, which is the row whose check box was clicked.
                DataRow dr = gridView1.GetFocusedDataRow();
                if (dr == null)
                    return;

                DataRow[] rows = DBDataSet.Tables["Web_DonDtls"].Select();
                DataRow[] growFund = DBDataSet.Tables["Web_DonFunds"].Select();
                //Uncheck all
                foreach (DataRow dr2 in rows)
                    dr2["SELECT"] = false;

                dr["SELECT"] = true;
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Select only the focused Web DonFunds row and clear the Web DonDtls (gridview 1)
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">Mouse paramemter</param>
        private void repositoryItemCheckSelect4_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Same single-selection rule as repositoryItemCheckSelect3_Click, but applied to
                // Web_DonFunds.
                DataRow dr = gridView1.GetFocusedDataRow();
                if (dr == null)
                    return;

                DataRow[] grow = DBDataSet.Tables["Web_DonFunds"].Select();
                DataRow[] brows = DBDataSet.Tables["Web_DonDtls"].Select();
                //Uncheck all
                foreach (DataRow dr2 in grow)
                    dr2["SELECT"] = false;

                dr["SELECT"] = true;

                // Also clears every Web_DonDtls check, so a fund row and a detail row are never
                // checked together.
                foreach (DataRow dr2 in brows)
                    dr2["SELECT"] = false;

            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Close the form
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">Mouse click</param>
        private void btnExit2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Book No must not be empty
        /// </summary>
        /// <returns>Status</returns>
        private bool ValidateBookNo()
        {
            bool ret = true;

            // Returns false when the Web_DonDtls table is missing, has no rows, or holds any row
            // without a Book_No. A DBNull value prints as an empty string, so it also counts as
            // missing.
            if (DBDataSet.Tables.Contains("Web_DonDtls"))
            {
                DataRow[] dr = DBDataSet.Tables["Web_DonDtls"].Select();

                if (dr.Length > 0)
                {
                    foreach (DataRow i in dr)
                    {
                        if (i["Book_No"] == null || i["Book_No"].ToString() == "")
                        { ret = false; }
                    }
                }
                else
                    ret = false;
            }
            else
                ret = false;

            return ret;
        }
        /// <summary>
        /// Check Fields before save
        /// </summary>
        /// <returns>Status</returns>
        private bool checkAttachmentMandatory()
        {
            bool ret = true;
            double amount;

            // The fields are checked in order: type, bank, then amount. Only the first missing
            // field is reported and focused, so one save attempt shows at most one message.
            if (cmbType.EditValue == null)
            {
                ret = false;
                MessageBox.Show("Please select a transaction type", "Attachment");
                cmbType.Focus();
            }
            else if (lookBankID.EditValue == null)
            {
                ret = false;
                MessageBox.Show("Please select a bank", "Attachment");
                lookBankID.Focus();
            }            
            else if (!double.TryParse(txtAmount.Text, out amount) || amount <= 0)
            {
                // Amount must parse as a double greater than zero, so "0", "-5" and "abc" are all
                // rejected.
                ret = false;
                MessageBox.Show("Please key in an amount", "Attachment");
                txtAmount.Focus();
            }
            return ret;
        }

        /// <summary>
        /// On Focus of row in gridView3
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Focused row changed</param>
        private void gridView3_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            gR = e.FocusedRowHandle;
        }

        /// <summary>
        /// Validation for Book,Page and Column No
        /// </summary>
        /// <returns>status</returns>
        private bool BPCValidation()
        {
            bool Mandatory = true;
            // All three popup fields are checked before one combined message is shown. The check
            // is an exact empty-string test, so spaces count as filled.
            if (txtPopBookNo.Text == "")
                Mandatory = false;
            if (txtPopPageNo.Text == "")
                Mandatory = false;
            if (txtPopColumnNo.Text == "")
                Mandatory = false;


            if (!Mandatory)
                MessageBox.Show("Book No, Page No and Column No must NOT be empty", "Error");

            return Mandatory;
        }
        /// <summary>
        /// Prevent the donation date popup from opening
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Cancel event</param>
        private void txtDonationDate_QueryPopUp(object sender, CancelEventArgs e)
        {
            // Cancelling the popup keeps the donation date from being changed through the
            // calendar.
            e.Cancel = true;
        }
        /// <summary>
        /// Closing the form
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">form closing</param>
        private void ViewDonInfo_FormClosed(object sender, FormClosedEventArgs e)
        {
            // On close, the parent's ribbon is reloaded with an empty key and false.
            LoadMainPageRibbon.LoadRibbon("", false, this.MdiParent);
        }

        /// <summary>
        /// forms is active
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">event</param>
        private void ViewDonInfo_Activated(object sender, EventArgs e)
        {            
            // The ribbon is chosen by mode: VIEW and CONFIRM each load their own ribbon, and any
            // other mode leaves the ribbon as it is.
            if (mode == "VIEW")
                LoadMainPageRibbon.LoadRibbon("DONINFOLIST", true, this.MdiParent);
            else if (mode == "CONFIRM")
                LoadMainPageRibbon.LoadRibbon("SUBMITTEDDONLIST", true, this.MdiParent);
        }

        /// <summary>
        /// Shows Amount cells as currency text without the currency symbol.
        /// </summary>
        private void gridView1_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            decimal amt;
            string str_amt;
            switch (e.Column.FieldName)
            {                
                case "Amount":
                    {
                        if (e.Value != null && e.Value != DBNull.Value)
                        {
                            amt = Convert.ToDecimal(e.Value.ToString());
                            // The "c" format follows the current culture. If the text starts with
                            // "RM", that prefix is removed, otherwise any "$" is removed. For
                            // example, 1234.5 formatted as "RM1,234.50" displays as "1,234.50".
                            str_amt = string.Format("{0:c}", amt);
                            if (str_amt.StartsWith("RM"))
                            {
                                str_amt = str_amt.Replace("RM", "");
                                e.DisplayText = str_amt;
                            }
                            else
                            {
                                e.DisplayText = str_amt.Replace("$", "");
                            }
                        }
                    }
                    break;
            }
        }

    }
}
