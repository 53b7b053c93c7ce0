/*
 * Stores downloaded rows in the local database and applies uploaded status changes for the
 * TransferWebData form. Each Insert method pairs a lookup on the row's key columns with a label
 * and hands both to InsertRow, which skips existing rows, fills a new LINQ to SQL entity from the
 * row by reflection and saves it through SolvoLiaGeneric.Insert. All of them share the form's db
 * context, the dcounter tally and the lblMsg log, while operation_Click only records the chosen
 * operation.
 */
using System;
using System.Data;
using System.Data.Linq.Mapping;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SolvoRio.DonationSys.MemberManagement;

namespace SolvoRio.DonationSys.MasterModule
{
    /// <summary>The pieces of TransferWebData that the first commit calls but lacks.</summary>
    public partial class TransferWebData : Form
    {
        #region Operation

        /// <summary>A panel's button chooses the operation that the Download or the Upload button starts.</summary>
        private void operation_Click(object sender, EventArgs e)
        {
            // A sender that is not a Button throws InvalidCastException here.
            Button chosen = (Button)sender;
            operation = (string)chosen.Tag;
            foreach (PanelControl panel in groupControl1.Controls.OfType<PanelControl>().Concat(groupControl2.Controls.OfType<PanelControl>()))
                panel.BackColor = panel == chosen.Parent ? Color.LightSteelBlue : Color.Empty;
            // The prefix is the caption of the button's grandparent, the group control around its
            // panel.
            lblstatus.Text = chosen.Parent.Parent.Text + ": " + chosen.Text;
        }

        #endregion

        #region Downloaded rows

        private void InsertMemberPersonalProfile(DataRow dr, ref DataSet Ds)
        {
            // The lookup lambda runs inside InsertRow's try, so a failing query ends as a failed
            // row rather than escaping.
            InsertRow<Member_PersonalProfile>(dr, Ds, () => db.Member_PersonalProfiles.Where(id => id.MemberID == dr["MemberID"].ToString()).FirstOrDefault() != null,
                "Member Profile for member : " + dr["MemberID"]);
        }

        private void InsertMemberGroupHdr(DataRow dr, ref DataSet Ds)
        {
            // Headers are keyed on BookHolder_MemberID alone, so a second header for one book
            // holder is always skipped.
            InsertRow<MemberGroupHdr>(dr, Ds, () => db.MemberGroupHdrs.Where(id => id.BookHolder_MemberID == dr["BookHolder_MemberID"].ToString()).FirstOrDefault() != null,
                "Member Group for book holder : " + dr["BookHolder_MemberID"]);
        }

        private void InsertMemberGroupItm(DataRow dr, ref DataSet Ds)
        {
            InsertRow<MemberGroupItm>(dr, Ds, () => db.MemberGroupItms.Where(id => id.BookHolder_MemberID == dr["BookHolder_MemberID"].ToString()
                && id.Donor_MemberID == dr["Donor_MemberID"].ToString()).FirstOrDefault() != null,
                "Member Group Item for book holder : " + dr["BookHolder_MemberID"] + ", donor : " + dr["Donor_MemberID"]);
        }

        private void InsertWeb_DonMas(DataRow dr, ref DataSet Ds)
        {
            // A DBNull or non-numeric Batch_No makes Convert.ToInt32 throw, which InsertRow
            // reports as a failed row.
            InsertRow<Web_DonMa>(dr, Ds, () => db.Web_DonMas.Where(id => id.BookHolder_MemberID == dr["BookHolder_MemberID"].ToString()
                && id.Batch_No == Convert.ToInt32(dr["Batch_No"])).FirstOrDefault() != null,
                "Web_DonMas for batch no :" + dr["Batch_No"] + ", book holder : " + dr["BookHolder_MemberID"]);
        }

        private void InsertWeb_DonMFund(DataRow dr, ref DataSet Ds)
        {
            // The key adds Month_ID, converted to Int16, and Fund_Code to the batch key.
            InsertRow<Web_DonMFund>(dr, Ds, () => db.Web_DonMFunds.Where(id => id.BookHolder_MemberID == dr["BookHolder_MemberID"].ToString()
                && id.Batch_No == Convert.ToInt32(dr["Batch_No"]) && id.Month_ID == Convert.ToInt16(dr["Month_ID"])
                && id.Fund_Code == dr["Fund_Code"].ToString()).FirstOrDefault() != null,
                "Web_DonMFund for batch no :" + dr["Batch_No"] + ", book holder : " + dr["BookHolder_MemberID"] + ", fund code : " + dr["Fund_Code"]);
        }

        private void InsertWeb_DonDtl(DataRow dr, ref DataSet Ds)
        {
            InsertRow<Web_DonDtl>(dr, Ds, () => db.Web_DonDtls.Where(id => id.BookHolder_MemberID == dr["BookHolder_MemberID"].ToString()
                && id.Batch_No == Convert.ToInt32(dr["Batch_No"]) && id.Month_ID == Convert.ToInt16(dr["Month_ID"])
                && id.Donor_MemberID == dr["Donor_MemberID"].ToString()).FirstOrDefault() != null,
                "Web_DonDtl for batch no :" + dr["Batch_No"] + ", book holder : " + dr["BookHolder_MemberID"] + ", donor : " + dr["Donor_MemberID"]);
        }

        private void InsertWeb_DonFund(DataRow dr, ref DataSet Ds)
        {
            // All five of book holder, batch, month, donor and fund code must match for the row to
            // be skipped.
            InsertRow<Web_DonFund>(dr, Ds, () => db.Web_DonFunds.Where(id => id.BookHolder_MemberID == dr["BookHolder_MemberID"].ToString()
                && id.Batch_No == Convert.ToInt32(dr["Batch_No"]) && id.Month_ID == Convert.ToInt16(dr["Month_ID"])
                && id.Donor_MemberID == dr["Donor_MemberID"].ToString() && id.Fund_Code == dr["Fund_Code"].ToString()).FirstOrDefault() != null,
                "Web_DonFund for batch no :" + dr["Batch_No"] + ", book holder : " + dr["BookHolder_MemberID"] + ", donor : " + dr["Donor_MemberID"] + ", fund code : " + dr["Fund_Code"]);
        }

        /// <summary>
        /// Like InsertBatch: a row already here is skipped, a new one is stored as a T (each column of the row
        /// that T maps, text converted to the property's type), and a duplicate or failed row leaves Ds.
        /// Every row is counted once in dcounter, so the batch is marked downloaded on the site.
        /// </summary>
        private void InsertRow<T>(DataRow dr, DataSet Ds, Func<bool> exists, string what) where T : class, new()
        {
            try
            {
                // Counting before the existence check is what makes skipped and failed rows count
                // too.
                dcounter++;
                if (exists())
                {
                    lblMsg += "Record of " + what + " already exists.\n";
                    setlabelmessage(lblMsg);
                    Ds.Tables[dr.Table.TableName].Rows.Remove(dr);
                    return;
                }
                T rec = new T();
                foreach (var p in typeof(T).GetProperties())
                {
                    var col = (ColumnAttribute)Attribute.GetCustomAttribute(p, typeof(ColumnAttribute));
                    // Identity columns are left to the database to assign. A column absent from
                    // the downloaded table, or one holding DBNull or empty text, leaves the
                    // property at its default.
                    if (col == null || col.IsDbGenerated || !dr.Table.Columns.Contains(p.Name) || dr[p.Name].ToString() == "") continue;
                    // Nullable types are unwrapped because ChangeType cannot target Nullable<T>:
                    // an int? Batch_No cell of "7" converts to int 7, which the setter accepts.
                    // The invariant culture reads "12.50" as 12.5 on any machine locale.
                    p.SetValue(rec, Convert.ChangeType(dr[p.Name], Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType, CultureInfo.InvariantCulture), null);
                }
                SolvoLiaGeneric.Insert(rec);
                // The success note is only appended; the label shows it at the next
                // setlabelmessage call.
                lblMsg += "Record of " + what + " successfully transfered.\n";
            }
            catch (Exception ex)
            {
                // Failures from the lookup, a conversion or the insert all land here, logged with
                // the exception's message before the row label.
                lblMsg += ex.Message + " Unable to insert " + what + "\n";
                setlabelmessage(lblMsg);
                Ds.Tables[dr.Table.TableName].Rows.Remove(dr);
            }
        }

        #endregion

        #region Uploaded rows

        /// <summary>After the upload, the web donations of the staging row's batch take the status it sent.</summary>
        private void Updatedonmas(DataRow dr, ref DataSet Ds)
        {
            try
            {
                dcounter++;
                // All Web_DonMas rows of the book holder and batch take the same Updated_Status in
                // one SubmitChanges. With no match nothing changes, yet the success note is still
                // written.
                var donmas = db.Web_DonMas.Where(id => id.BookHolder_MemberID == dr["BookHolder_MemberID"].ToString() && id.Batch_No == Convert.ToInt32(dr["Batch_No"])).ToList();
                foreach (Web_DonMa wdm in donmas)
                    wdm.Status = dr["Updated_Status"].ToString();
                db.SubmitChanges();
                lblMsg += "Status of Web_DonMas for batch no :" + dr["Batch_No"] + ", book holder : " + dr["BookHolder_MemberID"] + " set to " + dr["Updated_Status"] + ".\n";
            }
            catch (Exception ex)
            {
                lblMsg += ex.Message + " Unable to update Web_DonMas for batch no :" + dr["Batch_No"] + ", book holder : " + dr["BookHolder_MemberID"] + "\n";
                setlabelmessage(lblMsg);
                // The failed row is removed from the table named Upload_WebDonMas, not looked up
                // through dr's own table.
                Ds.Tables["Upload_WebDonMas"].Rows.Remove(dr);
            }
        }

        #endregion
    }
}
