/*
 * Popup-side handlers of a donation save-template form. They fill a YES/NO tax-exemption column,
 * make the fund grid's SELECT checkbox pick one fund at a time, and delete the template rows for
 * the chosen fund through a LINQ to SQL data context before reloading the grids. They also give a
 * grid a numbers-first sort and open a modal popup dialog. The dialog is handed the form's member
 * fields, shared DBDataSet and db context, and when it reports lClose its mode and db replace the
 * form's own before every lookup and grid is reloaded.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Linq.Expressions;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Controls;
using System.Configuration;
using System.Data.SqlClient;
using System.Security.Permissions;
using System.Data;
using SolvoRio.DonationSys.MemberManagement;
using SolvoRio.DonationSys.DBSystem_ApplClass;
using SolvoRio.DonationSys.RefTable_ApplClass;
using SolvoRio.SolvoLia.Donation_BaseClass;
using SolvoRio.Library_Resources;
using SolvoRio;
using System.Net.Mail;
using Microsoft.SqlServer.Server;
using System.Data.Linq;
using System.Data.Linq.SqlClient;
using Microsoft.Win32; 


namespace SolvoRio.DonationSys.DonationModule
{
    public partial class EditSaveTemplateForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Read once for the type from the application configuration's connection strings section.
        /// </summary>
        private static string SolvoLiaDB = System.Configuration.ConfigurationManager.ConnectionStrings["SolvoLia_DBConnectionString"].ToString();
        /// <summary>
        /// Static, so every instance of this form shares one mode; OpenPopUp sends it to the dialog
        /// and may take a new value back.
        /// </summary>
        private static string mode="";
        /// <summary>
        /// Sets TAXEXE to "YES" or "NO" by comparing the string form of IS_TAXEXEMPTION with the
        /// strings "True" and "False". A value matching neither, such as DBNull, leaves TAXEXE as
        /// it was.
        /// </summary>
        private void ControlTaxExemption(DataTable dTable)
        {
            DataRow[] itm = dTable.Select();
            for (int i = 0; i < dTable.Rows.Count; i++)
            {


                if (itm[i]["IS_TAXEXEMPTION"].ToString() == true.ToString())
                    itm[i]["TAXEXE"] = "YES";
                if (itm[i]["IS_TAXEXEMPTION"].ToString() == false.ToString())
                    itm[i]["TAXEXE"] = "NO";

            }
        }

        /// <summary>
        /// Keeps lookupMemID in step with the popup's member ID editor before the fund info is
        /// refreshed for that member.
        /// </summary>
        private void txtMemIDPop_EditValueChanged(object sender, EventArgs e)
        {
            lookupMemID.EditValue = txtMemIDPop.EditValue;
            FillFundInfo();
        }


        /// <summary>
        /// Makes the SELECT checkbox act like a radio button. Every MemberFund row is cleared, the
        /// focused row is set, and its Fund_Code and Amount are copied into the fund lookup and
        /// amount editors. Any exception in these steps, such as an Amount that Convert.ToDecimal
        /// cannot parse, is caught and dropped.
        /// </summary>
        private void repositoryItemCheckEdit2_CheckedChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                DataRow current = gridView4.GetFocusedDataRow();
                bool check = (bool)(current["SELECT"]);

                if (current == null)
                {
                    return;
                }
                
                DataRow[] res = DBDataSet.Tables["MemberFund"].Select();
                foreach (DataRow itm in res)
                {
                    itm["SELECT"] = false;
                }
                current["SELECT"] = true;

                // After the clearing loop only the focused row is true, so the editors are filled
                // from that single row.
                foreach (DataRow itm in res)
                {
                    if ((bool)itm["SELECT"])
                    {
                        string Fund_Code = itm["Fund_Code"].ToString();
                        string Amount = itm["Amount"].ToString();

                        lookUpFundCode.EditValue = Fund_Code;
                        txtAmtPop.EditValue = Convert.ToDecimal(Amount);
                    }
                }
            }
            catch (Exception Ex) { }
        }

        /// <summary>
        /// Marks every saved template row that matches the book holder in txtMemID, the donor and
        /// the fund code for deletion, then submits them in one SubmitChanges. Returns true
        /// whenever the submit succeeds, even when no row matched; on failure it shows the
        /// exception text and returns false.
        /// </summary>
        private bool DeleteFund(string DonorID, string Fund_Code)
        {
            bool result = false;
            var res = from SaveTemVar in db.DonSaveTemplates
                      where ((SaveTemVar.BookHolder_MemberID == RA_InputEditor.Get_StringValue(txtMemID)) && (SaveTemVar.Donor_MemberID == DonorID) && (SaveTemVar.Fund_Code == Fund_Code))
                      select SaveTemVar;
            foreach (DonSaveTemplate w in res)
            {
                db.DonSaveTemplates.DeleteOnSubmit(w);
            }
            try
            {
                db.SubmitChanges();
                result = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }
        
        private void btDelPop_Click(object sender, EventArgs e)
        {
            // The filter text becomes "SELECT = 'True'", matching rows whose SELECT is checked.
            DataRow[] res = DBDataSet.Tables["MemberFund"].Select("SELECT = " + "'" + true.ToString() + "'");

            if (res.Count() == 0)
            {
                MessageBox.Show("Please Select At least one record to delete");
            }

            else
            {
                Cursor.Current = Cursors.WaitCursor;

                if (MessageBox.Show("Are you sure want to delete record?", "Delete Record", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    return;


                // The donor and fund come from the lookup editors, which the checkbox handler
                // filled from the selected row, not from the row itself.
                if (!DeleteFund(lookupMemID.EditValue.ToString().Trim(), lookUpFundCode.EditValue.ToString().Trim()))
                {
                    MessageBox.Show("Error while delete!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    
                    Loadgrid2();
                    FillFundInfo();
                    MessageBox.Show("Data Succesfully Deleted!", "DELETE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Integers sort before non-integers, and two integers compare by value, so "9" comes
        /// before "10". Two non-integers are compared as strings left-padded to ten characters.
        /// Equal integers leave Result unset. Handled is set first so the grid uses this result in
        /// every case.
        /// </summary>
        private void gridView1_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            e.Handled = true;
            int x;
            int y;
            bool val1 = System.Int32.TryParse(e.Value1.ToString(), out x);
            bool val2 = System.Int32.TryParse(e.Value2.ToString(), out y);
            if (val1 == true && val2 == false)
            {
                e.Result = -1;
            }
            else if (val1 == false && val2 == true)
            {
                e.Result = 1;
            }
            else if (val1 == false && val2 == false)
            {
                e.Result = String.Compare(e.Value1.ToString().PadLeft(10), e.Value2.ToString().PadLeft(10));
            }
            else if (val1 == true && val2 == true)
            {
                if (x != y)
                {
                    e.Result = (x < y) ? -1 : 1;
                }
            }
        }

        private void popupContainerControl1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Copies the book holder's ID, names, branch, dataset and data context into the dialog and
        /// shows it modally. Only when the dialog sets lClose does the form adopt its mode and db
        /// and reload funds, lookups, controls, grid, member IDs and fund list.
        /// </summary>
        private void OpenPopUp()
        {
            popUpDialog.mode = mode;
            popUpDialog.BookHolderID = RA_InputEditor.Get_StringValue(txtMemID).Trim();
            popUpDialog.Name = RA_InputEditor.Get_StringValue(txtBookOwner).Trim();
            popUpDialog.CName = RA_InputEditor.Get_StringValue(txtChineseName).Trim();
            popUpDialog.BranchID = RA_InputEditor.Get_StringValue(txtBranchID).Trim();
            popUpDialog.DBDataSet = DBDataSet;
            popUpDialog.db = db;

            popUpDialog.ShowDialog(this);

            if (popUpDialog.lClose)
            {
                mode = popUpDialog.mode;
                db = popUpDialog.db;
                FillFundInfo();
                LoadLookupTable();
                update_control();
                Loadgrid2();
                loadMemberID();
                loadFund();
            }
        }

    }
}
