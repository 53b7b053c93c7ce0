/*
 * Handles the attachment, header and discrepancy parts of ViewDonInfo, using the form's data
 * context db and its DBDataSet. LoadAttachments builds the batch's attachment table, adds the
 * display columns, fills them, replaces the table in DBDataSet and binds it to the grid.
 * ProcessRequest writes one stored attachment to disk and opens it. UploadFieldsToCOntrol fills
 * the header from the first Web_DonMas row and then loads the discrepancy carried over for the
 * book holder into RemainingDiscrepancyAmount. CalculateCurrentDiscrepancy compares the attachment
 * total with the donation detail total, so it needs both Web_DonDtls and the Web_DocAttachments
 * table placed by LoadAttachments.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using SolvoRio.Library_Resources;
using System.Linq;
using System.Collections.Generic;
using SolvoRio.DonationSys.MemberManagement;

namespace SolvoRio.DonationSys.WebManagement
{
    public partial class ViewDonInfo : Form
    {
        private void LoadAttachments()
        {
            try
            {
                DataTable dtAttachment = new DataTable();
                // Month_ID and Batch_No are converted to the column types before comparing;
                // Year_ID is compared as it is.
                var query = from DM in db.Web_DocAttachments
                            where (DM.Book_Owner == BH_ID && DM.Month_ID == Convert.ToInt16(Month_ID) && DM.Year_ID == Year_ID && DM.Batch_No == Convert.ToInt32(Batch_No))
                            select DM;

                // With no attachments, an empty table with the eight columns the row builder sets
                // is created instead, so the grid still binds.
                if (query.Count() > 0)
                    dtAttachment = query.ToADOTable(kq =>
                    {
                        DataRow dRow = dtAttachment.NewRow();
                        dRow["Book_Owner"] = kq.Book_Owner;
                        dRow["Remark"] = kq.Remark;
                        // A null amount is stored as 0, so the sum in CalculateCurrentDiscrepancy
                        // can convert every row. Null Doc_No and Bank_ID become empty strings,
                        // which ControlAttachments treats as having no bank.
                        dRow["Amount"] = (kq.Amount == null) ? 0 : kq.Amount;
                        dRow["Month_ID"] = kq.Month_ID;
                        dRow["Year_ID"] = kq.Year_ID;
                        dRow["Type"] = kq.Type;
                        dRow["Doc_No"] = (kq.Doc_No == null) ? "" : kq.Doc_No;
                        dRow["Bank_ID"] = (kq.Bank_ID == null) ? "" : kq.Bank_ID;
                        return dRow;
                    }, "Web_DocAttachments");
                else
                {

                    DataColumn col1 = new DataColumn("Book_Owner", Type.GetType("System.String"));
                    dtAttachment.Columns.Add(col1);

                    DataColumn col2 = new DataColumn("Remark", Type.GetType("System.String"));
                    dtAttachment.Columns.Add(col2);

                    DataColumn col3 = new DataColumn("Amount", Type.GetType("System.Decimal"));
                    dtAttachment.Columns.Add(col3);

                    DataColumn col4 = new DataColumn("Month_ID", Type.GetType("System.Int16"));
                    dtAttachment.Columns.Add(col4);

                    DataColumn col5 = new DataColumn("Year_ID", Type.GetType("System.String"));
                    dtAttachment.Columns.Add(col5);

                    DataColumn col6 = new DataColumn("Type", Type.GetType("System.String"));
                    dtAttachment.Columns.Add(col6);

                    DataColumn col7 = new DataColumn("Doc_No", Type.GetType("System.String"));
                    dtAttachment.Columns.Add(col7);

                    DataColumn col8 = new DataColumn("Bank_ID", Type.GetType("System.String"));
                    dtAttachment.Columns.Add(col8);
                }

                // Each display column is added only when the source table lacks it.
                if (!dtAttachment.Columns.Contains("SELECT"))
                {
                    DataColumn col3 = new DataColumn("SELECT", Type.GetType("System.Boolean"));
                    dtAttachment.Columns.Add(col3);
                }

                // Every row starts unselected.
                DataRow[] arrayAttachment = dtAttachment.Select();
                foreach (DataRow dRow in arrayAttachment)
                    dRow["SELECT"] = false;

                if (!dtAttachment.Columns.Contains("FileAttach"))
                {
                    DataColumn col5 = new DataColumn("FileAttach", Type.GetType("System.String"));
                    dtAttachment.Columns.Add(col5);
                }

                if (!dtAttachment.Columns.Contains("Bank_Name"))
                {
                    DataColumn col5 = new DataColumn("Bank_Name", Type.GetType("System.String"));
                    dtAttachment.Columns.Add(col5);
                }

                ControlAttachments(dtAttachment);

                // Any earlier copy is removed first because adding a second table with the same
                // name to a DataSet throws, so the method can be called again to reload.
                dtAttachment.TableName = "Web_DocAttachments";
                if (DBDataSet.Tables.Contains("Web_DocAttachments"))
                    DBDataSet.Tables.Remove("Web_DocAttachments");
                DBDataSet.Tables.Add(dtAttachment);
                gridListingAttach.DataSource = DBDataSet.Tables["Web_DocAttachments"];
            }
            catch (Exception ex)
            {
                // On any failure the grid keeps whatever source it had before.
                MessageBox.Show("Error:" + ex.Message + "!", "Load Grid Attachments", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Gives rows that hold a stored attachment the link text "View", and looks up each bank
        /// code in TableIDs by trimmed CODE. An unknown code leaves Bank_Name empty. One query is
        /// run per row that has a code.
        /// </summary>
        private void ControlAttachments(DataTable dTable)
        {
            DataRow[] dRow = dTable.Select();
            for (int i = 0; i < dTable.Rows.Count; i++)
            {
                if (dRow[i]["Attachments"].ToString().Trim() != "")
                    dRow[i]["FileAttach"] = "View";

                if (dRow[i]["Bank_ID"].ToString().Trim() != "")
                {
                    var bankname = (from a in db.TableIDs where a.CODE.Trim() == dRow[i]["Bank_ID"].ToString().Trim() select a).FirstOrDefault();
                    if (bankname != null)
                    {
                        dRow[i]["Bank_Name"] = bankname.DESCRIPTION.Trim();
                    }
                }
            }
        }
        /// <summary>
        /// The ID of the focused row in gridView2 selects which attachment ProcessRequest opens.
        /// </summary>
        private void repositoryItemHyperLink_Click(object sender, EventArgs e)
        {
            int CRow = gridView2.FocusedRowHandle;
            DataRow dRow = gridView2.GetDataRow(CRow);
            object objId = dRow["ID"];
            ProcessRequest(objId);
        }

        /// <summary>
        /// Reads FileType from the record and falls back to ".jpg" when it is null. It then reads
        /// the attachment bytes over a separate SqlConnection and writes them to "attachment" plus
        /// the extension in the startup folder, so ".pdf" gives ...\attachment.pdf. FileMode.Create
        /// overwrites the previous file each time, and Process.Start opens it with the program the
        /// shell assigns to that extension.
        /// </summary>
        public void ProcessRequest(object id)
        {
            var constr = SolvoLiaGeneric.SolvoLiaDB;
            var declaredID = Convert.ToInt32(id);
            var record = (from Fields in db.Web_DocAttachments
                          where (Fields.ID.ToString() == declaredID.ToString())
                          select Fields).FirstOrDefault();
            var filetype = record.FileType ;    
      
            if (filetype == null)
            {
                filetype = ".jpg";
            }
            
            SqlConnection con;
            con = new SqlConnection(constr);
            con.Open();
            SqlCommand cmd = new SqlCommand("SELECT Attachments FROM Web_DocAttachments  WHERE ID = @ID ", con);
            cmd.Parameters.Add(new SqlParameter("@ID", declaredID));
            byte[] pdfdata = (byte[])cmd.ExecuteScalar();
            con.Close();
            string appPath = System.Windows.Forms.Application.StartupPath + @"\attachment";
            System.IO.FileStream str = new System.IO.FileStream(appPath + filetype, System.IO.FileMode.Create);
            str.Write(pdfdata, 0, pdfdata.Length);
            str.Close();
            System.Diagnostics.Process.Start(appPath + filetype); 
        }

        /// <summary>
        /// Replaces the status codes in Web_DonMas with labels in place; "A" becomes "Approved". No
        /// label equals a code, so each row changes at most once.
        /// </summary>
        private void DataControl()
        {
            DataRow[] dRow = DBDataSet.Tables["Web_DonMas"].Select();
            foreach (DataRow row in dRow)
            {
                if (row["Status"].ToString().Trim() == "S")
                    row["Status"] = "New";

                if (row["Status"].ToString().Trim() == "R")
                    row["Status"] = "Rejected";

                if (row["Status"].ToString().Trim() == "A")
                    row["Status"] = "Approved";

                if (row["Status"].ToString().Trim() == "P")
                    row["Status"] = "Pending";

                if (row["Status"].ToString().Trim() == "I")
                    row["Status"] = "In Progress";
            }
        }
        /// <summary>
        /// Expects Web_DonMas to hold at least one row, and reads only the first.
        /// </summary>
        private void UploadFieldsToCOntrol()
        {
            DataRow[] dRow = DBDataSet.Tables["Web_DonMas"].Select();
            txtBH_ID.Text = dRow[0]["BookHolder_MemberID"].ToString().Trim();
            txtBH_Name.Text = dRow[0]["OwnerName"].ToString().Trim();
            txtBH_CName.Text = dRow[0]["OwnerCName"].ToString().Trim();
            txtBookNo.Text = dRow[0]["Book_No"].ToString().Trim();
            txtDonationDate.EditValue = RA_DBColumn<DateTime>.FormatValue(dRow[0]["Donation_Date"], "");
            txtLastModifyDate.EditValue = RA_DBColumn<DateTime>.FormatValue(dRow[0]["Last_Update"], "");
            txtSubDate.EditValue = RA_DBColumn<DateTime>.FormatValue(dRow[0]["SubmittedDate"], "");
            // "#,###.00" turns 1234.5 into "1,234.50", but 0 into ".00".
            double Doamt = Convert.ToDouble(dRow[0]["Amount"].ToString().Trim());
            txtTotalCollected.Text = Doamt.ToString("#,###.00");
            txtStatus.Text = dRow[0]["Status"].ToString().Trim();
            // This must run after txtBH_ID is set, because the discrepancy lookup reads it.
            loaddiscrepancyamt();
        }

        /// <summary>
        /// With no DonDiscrepancy rows for the book holder, a zero-amount row with Download_Status
        /// "N" is inserted under the holder's branch and 0 is shown. Otherwise the first row's
        /// amount, since the loop breaks after one, is added to RemainingDiscrepancyAmount when the
        /// box is empty or positive. A box at zero or below adds nothing. The field is added to,
        /// not reset, so each call adds again.
        /// </summary>
        private void loaddiscrepancyamt()
        {
            var Branch_ID = db.Member_PersonalProfiles.Where(mpp => mpp.MemberID == txtBH_ID.EditValue).Select(mpp => mpp.Branch_ID).FirstOrDefault();

            var discrepancylist = db.DonDiscrepancies.Where(a => a.BookHolder_MemberID.ToString().Trim() == txtBH_ID.Text);

            if (discrepancylist.Count() == 0)
            {
                txtdiscpamt.BackColor = Color.White;
                DonDiscrepancy dd = new DonDiscrepancy { BookHolder_MemberID = txtBH_ID.Text, Amount = 0, Download_Status = "N", Branch_ID = Branch_ID };
                SolvoLiaGeneric.Insert(dd);
                txtdiscpamt.EditValue = 0.00;
            }
            else
            {
                if (txtdiscpamt.Text == "")
                {
                    foreach (DonDiscrepancy dd in discrepancylist)
                    {
                        RemainingDiscrepancyAmount += (dd.Amount);
                        break;
                    }
                }
                else if (Convert.ToDecimal(txtdiscpamt.Text) > 0)
                {
                    txtdiscpamt.BackColor = Color.LemonChiffon;
                    foreach (DonDiscrepancy dd in discrepancylist)
                    {
                        RemainingDiscrepancyAmount += (dd.Amount);
                        break;
                    }
                }
            }
            // The taller footer appears only for an in-progress batch with a nonzero carried
            // amount.
            if (RemainingDiscrepancyAmount != 0 && (batchStatus == "I"))
                gridView1.FooterPanelHeight = 45;
        }
        /// <summary>
        /// Both totals are reset on every call, so repeated calls do not accumulate.
        /// </summary>
        private void CalculateCurrentDiscrepancy()
        {
            DataRow[] arrayDonationDetails = DBDataSet.Tables["Web_DonDtls"].Select();
            TotalFundAmount = 0;
            totalAttachAmount = 0;

            foreach (DataRow dRow in arrayDonationDetails)
                TotalFundAmount = TotalFundAmount + Convert.ToDecimal(dRow["Amount"]);

            DataRow[] arrayAttachments = DBDataSet.Tables["Web_DocAttachments"].Select();

            foreach (DataRow dRow in arrayAttachments)
            {
                totalAttachAmount = totalAttachAmount + Convert.ToDecimal(dRow["Amount"]);
            }

            decimal CurrentRow = 0;

            // Example: attachments 500, details 450 and carried 20 show 70.00 for an in-progress
            // batch and 50.00 otherwise.
            if (batchStatus == "I")
                CurrentRow = totalAttachAmount + RemainingDiscrepancyAmount - TotalFundAmount;
            else
                CurrentRow = totalAttachAmount - TotalFundAmount;


            txtdiscpamt.Text = String.Format("{0:N2}", CurrentRow);
        }


    }
}
