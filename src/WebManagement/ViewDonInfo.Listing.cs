/*
 * Loads the donation listing for one book holder, month, year and batch into the form's grid.
 * LoadListing queries donation detail rows joined to member group items and the matching fund
 * rows, then turns each result into a DataTable. If nothing matches, it builds an empty table with
 * a fixed set of columns instead. Both tables get an unchecked SELECT column and replace any
 * earlier copies in the shared DBDataSet. When the DONOR_FUND relation is then absent,
 * SetTableRelations is called, and the grid is bound to the details table; any exception goes to a
 * message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SolvoRio.DonationSys.MemberManagement;

namespace SolvoRio.DonationSys.WebManagement
{
    public partial class ViewDonInfo : Form
    {
        private void LoadListing()
        {
            try
            {
                DataTable dt = new DataTable(),  dt3 = new DataTable();
                // The where clause also matches donor IDs, so each detail row pairs only with the
                // group item for the same book holder and donor. Month_ID and Batch_No are
                // converted inside the query, so a value that won't convert throws into the catch
                // below. MGIID renames the group item's ID so it doesn't clash with DM.ID.
                var query = from DM in db.Web_DonDtls
                            join a in db.MemberGroupItms
                            on DM.BookHolder_MemberID equals a.BookHolder_MemberID
                            where DM.BookHolder_MemberID == BH_ID && DM.Donor_MemberID == a.Donor_MemberID && DM.Month_ID == Convert.ToInt16(Month_ID) && DM.Year_ID == Year_ID
                                    && DM.Batch_No == Convert.ToInt32(Batch_No)
                            select new { DM.Amount, DM.Branch_ID, DM.Batch_No, DM.BookHolder_MemberID, DM.ChineseName, DM.CollectorNo, DM.Donor_MemberID, DM.ID, DM.JointTCNo, DM.Month_ID, DM.Name, DM.NoPrint, DM.ReceiptNo, DM.ReceiptTax, DM.Remark, DM.Sequence, DM.Year_ID, a.Book_No, a.Page_No, a.Column_No, MGIID = a.ID };

                // Count() runs the query once and ToList() runs it again. The empty branch still
                // gives the grid its columns to show.
                if (query.Count() > 0)
                    dt = SolvoRio.DonationSys.MemberManagement.ConvertDataTable.ToADOTable(query.ToList(), CreateWebDonDtlRow, "Web_DonDtls");
                else
                {
                    // This fallback schema has only the displayed detail columns, not every field
                    // the query projects.
                    DataColumn colDonor_MemberID = new DataColumn("Donor_MemberID", System.Type.GetType("System.String"));
                    dt.Columns.Add(colDonor_MemberID);

                    DataColumn colName = new DataColumn("Name", System.Type.GetType("System.String"));
                    dt.Columns.Add(colName);

                    DataColumn colChineseName = new DataColumn("ChineseName", System.Type.GetType("System.String"));
                    dt.Columns.Add(colChineseName);

                    DataColumn colBook_No = new DataColumn("Book_No", System.Type.GetType("System.String"));
                    dt.Columns.Add(colBook_No);

                    DataColumn colPage_No = new DataColumn("Page_No", System.Type.GetType("System.String"));
                    dt.Columns.Add(colPage_No);

                    DataColumn colColumn_No = new DataColumn("Column_No", System.Type.GetType("System.String"));
                    dt.Columns.Add(colColumn_No);

                    DataColumn colMonth_ID = new DataColumn("Month_ID", System.Type.GetType("System.Int16"));
                    dt.Columns.Add(colMonth_ID);

                    DataColumn colYear_ID = new DataColumn("Year_ID", System.Type.GetType("System.String"));
                    dt.Columns.Add(colYear_ID);

                    DataColumn colAmount = new DataColumn("Amount", System.Type.GetType("System.Decimal"));
                    dt.Columns.Add(colAmount);
                }
                // The check avoids a duplicate column name exception if the converted table
                // already has SELECT.
                if (!dt.Columns.Contains("SELECT"))
                {
                    DataColumn colSELECT = new DataColumn("SELECT", System.Type.GetType("System.Boolean"));
                    dt.Columns.Add(colSELECT);
                }
                // Select() with no filter returns every row, so each row's checkbox starts
                // cleared.
                DataRow[] rows = dt.Select();
                foreach (DataRow row in rows)
                    row["SELECT"] = false;

                // Unlike the details query, funds are not joined to group items, so every fund row
                // in the batch for this book holder is loaded.
                var query2 = from DF in db.Web_DonFunds
                             where DF.BookHolder_MemberID == BH_ID && DF.Month_ID == Convert.ToInt16(Month_ID) && DF.Year_ID == Year_ID
                                    && DF.Batch_No == Convert.ToInt32(Batch_No)
                            select new { DF.ID, DF.Fund_Code, DF.Fund_Desc, DF.Tax, DF.Amount, DF.Donor_MemberID,DF.Batch_No };

                if (query2.Count() > 0)
                    dt3 = SolvoRio.DonationSys.MemberManagement.ConvertDataTable.ToADOTable(query2.ToList(), CreateWebDonDFundRow, "Web_DonFunds");
                else
                {
                    // This empty fund schema includes ID and Donor_MemberID as well as the
                    // displayed fund columns.
                    DataColumn colFund_Code = new DataColumn("Fund_Code", System.Type.GetType("System.String"));
                    dt3.Columns.Add(colFund_Code);

                    DataColumn colFund_Desc = new DataColumn("Fund_Desc", System.Type.GetType("System.String"));
                    dt3.Columns.Add(colFund_Desc);

                    DataColumn colAmount = new DataColumn("Amount", System.Type.GetType("System.Decimal"));
                    dt3.Columns.Add(colAmount);

                    DataColumn colID = new DataColumn("ID", System.Type.GetType("System.Int32"));
                    dt3.Columns.Add(colID);

                    DataColumn colDonor_MemberID = new DataColumn("Donor_MemberID", System.Type.GetType("System.String"));
                    dt3.Columns.Add(colDonor_MemberID);

                    DataColumn colTax = new DataColumn("Tax", System.Type.GetType("System.String"));
                    dt3.Columns.Add(colTax);
                }
                if (!dt3.Columns.Contains("SELECT"))
                {
                    DataColumn colSELECT = new DataColumn("SELECT", System.Type.GetType("System.Boolean"));
                    dt3.Columns.Add(colSELECT);
                }
                DataRow[] rows3 = dt3.Select();
                foreach (DataRow row3 in rows3)
                    row3["SELECT"] = false;

                // The fallback tables have no name, so naming both here lets the Contains and
                // Remove calls below find them under fixed keys.
                dt.TableName = "Web_DonDtls";
                dt3.TableName = "Web_DonFunds";

                // The relation is dropped before the tables, because DataSet refuses to remove a
                // table that still takes part in a relation.
                if (DBDataSet.Tables.Contains("Web_DonDtls") && DBDataSet.Tables.Contains("Web_DonFunds"))
                {
                    if (DBDataSet.Relations.Contains("DONOR_FUND"))
                        DBDataSet.Relations.Remove("DONOR_FUND");
                }
                if (DBDataSet.Tables.Contains("Web_DonDtls"))
                    DBDataSet.Tables.Remove("Web_DonDtls");

                if (DBDataSet.Tables.Contains("Web_DonFunds"))
                    DBDataSet.Tables.Remove("Web_DonFunds");

                DBDataSet.Tables.Add(dt);
                DBDataSet.Tables.Add(dt3);

                // After the removal above, the relation is missing whenever both tables were
                // present, so it is rebuilt against the new tables.
                if (DBDataSet.Tables.Contains("Web_DonDtls") && DBDataSet.Tables.Contains("Web_DonFunds"))
                    if (!DBDataSet.Relations.Contains("DONOR_FUND"))
                        SetTableRelations();

                gridListing.DataSource = DBDataSet.Tables["Web_DonDtls"];

            }
            catch (Exception err)
            {
                // A failure partway through can leave DBDataSet with the old tables already
                // removed and the grid still bound to the previous source.
                MessageBox.Show("Error:" + err.Message + "!", "Load Grid Donor", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
