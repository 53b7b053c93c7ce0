/*
 * Loads member and branch lookups and the book holder's header fields for a member group entry
 * form, then adds donor rows and saves group headers. LINQ to SQL queries on db are turned into
 * DataTables by ToADOTable and kept in DBDataSet or DBDataSetGrid. Choosing a book holder in
 * lookUpMemberID clears the grid tables, reloads them, fills the header text boxes and enables the
 * grid buttons. Choosing a member in the popup fills the popup boxes, and AddDonor then adds that
 * member to the grid if checkMemberID accepts the row. InsertHeader and UpdateHeader write
 * MemberGroupHdr records, and on error they show the message and return false.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.Linq;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using DevExpress.Utils;
using SolvoRio.DonationSys.MemberManagement;

using RAInput = SolvoRio.Library_Resources.RA_InputEditor;
using RAConvertDataTable = SolvoRio.DonationSys.MemberManagement.ConvertDataTable;
using RASetLookupEditor = SolvoRio.DonationSys.MemberManagement.SetLookupEditor;

namespace SolvoRio.DonationSys.DonationModule
{
    public partial class MemberGroupEntries : Form
    {
        //load personal profile N banpa profile
        private void LoadMemberPersonalLookup()
        {
            // Clearing the rows instead of removing the table keeps the same DataTable object in
            // DBDataSet, and the Merge at the end refills it.
            if (DBDataSet.Tables.Contains("MemberPersonalLook"))
            {
                DBDataSet.Tables["MemberPersonalLook"].Clear();
            }

            DataTable temp_table = new DataTable();

            // With a member selected, only that member's profile is loaded, through CreateRow.
            // With none selected, every profile is loaded, through CreateRow2.
            if (lookMemID_Pop.EditValue != null)
            {
                var query = from t in db.Member_PersonalProfiles
                            where t.MemberID == lookMemID_Pop.EditValue.ToString()
                            select t;

                // When the query finds nothing, temp_table stays an empty table with no name and
                // no columns.
                if (query.Count() > 0)
                    temp_table = RAConvertDataTable.ToADOTable(query, this.CreateRow, "MemberPersonalLook");
            }
            else//kowng y no select member dw banpa vua inputcode
            {
                var query =
                  from t in db.Member_PersonalProfiles
                  select t;

                if (query.Count() > 0)
                    temp_table = RAConvertDataTable.ToADOTable(query, this.CreateRow2, "MemberPersonalLook");
            }

            // The first call adds the table, and later calls merge the new rows into the cleared
            // one.
            if (DBDataSet.Tables.Contains("MemberPersonalLook"))
                DBDataSet.Tables["MemberPersonalLook"].Merge(temp_table);
            else
                DBDataSet.Tables.Add(temp_table);
        }

        //select header table to grid
        private void GetTable()
        {

            // These six columns give the grid's starting schema. AddDonor merges wider tables into
            // it, and Merge adds the columns that are missing, such as Book_No.
            DataTable dtable = new DataTable("TableGrid");  // for grid

            dtable.Columns.Add("ID", typeof(int));
            dtable.Columns.Add("MemberID", typeof(string));
            dtable.Columns.Add("Name", typeof(string));
            dtable.Columns.Add("ChineseName", typeof(string));
            dtable.Columns.Add("Active", typeof(string));
            dtable.Columns.Add("Group_No", typeof(string));
            
            // The table is added only when it is absent. lookUpButton_EditValueChanged clears
            // DBDataSetGrid.Tables, so a later call builds it again.
            if (!DBDataSetGrid.Tables.Contains("TableGrid"))
                DBDataSetGrid.Tables.Add(dtable);
            
        }

        private void UploadFieldToControl()
        {
            // The selected MemberID is put inside quotes in the filter. At least one matching row
            // is expected, because rows1[0] throws when none is found.
            DataRow[] rows1 = DBDataSet.Tables["MemberPersonal"].Select("MemberID = '" + lookUpMemberID.EditValue + "'");

            txtName.Text = rows1[0]["Name"].ToString();
            txtChineseName.Text = rows1[0]["ChineseName"].ToString();
            lookUpBranch.EditValue = rows1[0]["Branch_ID"].ToString();
            // VGNo keeps the group number from get_VolunteerGroupNo by copying it from the text
            // box.
            txtGroupNo.Text = get_VolunteerGroupNo(rows1[0]["MemberID"].ToString());
            VGNo = txtGroupNo.Text;           
        }

        /// <summary>
        /// Only these four header text boxes are blanked. The member and branch lookups keep their
        /// values.
        /// </summary>
        private void InitControl()
        {
            txtMemID.Text = "";
            txtName.Text = "";
            txtChineseName.Text = "";
            txtGroupNo.Text = "";
        }

        //load member header lookup table
        private void LoadLookupTable()
        {
            DataTable Lokup_Table = new DataTable();
            DataTable LokupBranch_Table = new DataTable();

            // Only book holders are offered here. Distinct removes repeated MemberID, Name and
            // Chinese_Name triples before the rows are converted.
            var query = db.Member_PersonalProfiles.Where(t => t.Is_BookHolder == true)
                         .Select(t => new { t.MemberID, t.Name, Chinese_Name = t.ChineseName });

            if (query.Count() > 0)
                Lokup_Table = RAConvertDataTable.ToADOTable(query.Distinct(), this.CreateRow, "Lokup");

            RASetLookupEditor.MemberID(lookUpMemberID, ref Lokup_Table);
            // Incremental search in the dropdown matches on the editor's first column.
            this.lookUpMemberID.Properties.AutoSearchColumnIndex = 0;

            // The display text joins code and description, so code "B01" with description "Main"
            // gives "B01  -   Main".
            var query2 = from t in db.Branches
                         select new { t.Code, t.Description, ReturnValue = t.Code + "  -" + "   " + t.Description };

            if (query2.Count() > 0)
                LokupBranch_Table = RAConvertDataTable.ToADOTable(query2, this.CreateRow2, "LokupBranch");

            RASetLookupEditor.LookBranchCode(lookUpBranch, ref LokupBranch_Table);

        }

        //load header to control
        private void lookUpButton_EditValueChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;//代表cursor

            // A cleared selection has no member to load, so nothing below is run for it.
            if (lookUpMemberID.EditValue == null)
                return;

            // After the null return above, EditValue is non-null from here on.
            txtMemID.Text = lookUpMemberID.EditValue.ToString();
            
            //auto generate VolunteerGroupItem for existing MemberGroupHdr
            AutoGenMemGrpItm(RAInput.Get_LookupValue(lookUpMemberID));
           
            //refresh DBDataSetGrid table upon new find
            DBDataSetGrid.Tables.Clear();

            // UploadFieldToControl reads the MemberPersonal table in DBDataSet, so it runs only
            // after LoadTableGrid and LoadMemberPersonal.
            LoadTableGrid();
            LoadMemberPersonal();

            UploadFieldToControl();
            gridListing.Enabled = true;

            //make edit key enable
            if (lookUpMemberID.EditValue != null)
            {
                // The grid buttons become usable only after a book holder has been loaded.
                AddButGrid.Enabled = true;
                EditButGrid.Enabled = true;
                SaveButtonGrid.Enabled = true;
                DeleteButtonGrid.Enabled = true;
                CancelButtonGrid.Enabled = true;
                gridListing.Enabled = true;
            }
        }

       // lookup for member profile
        private void LoadLookupMemID_Pop()
        {
            DataTable Lookmem_Table  = new DataTable();
       
            // Only members whose Status is exactly "Active" are listed in the popup lookup.
            var query = from t in db.Member_PersonalProfiles
                        where t.Status == "Active"
                        select new { t.MemberID, t.Name, Chinese_Name = t.ChineseName };

            if (query.Count() > 0)
                Lookmem_Table = RAConvertDataTable.ToADOTable(query.Distinct(), this.CreateRow, "MemID_Pop");

            RASetLookupEditor.LookMemberID(lookMemID_Pop, ref Lookmem_Table);
        }

        private void lookMemID_Pop_EditValueChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;//代表cursor
           
            // get_donor_book runs before the selection is checked.
            get_donor_book();
            
            LoadMemberPersonalLookup();

            if (lookMemID_Pop.EditValue != null && lookMemID_Pop.EditValue != "")
            {
                DataRow[] rows = DBDataSet.Tables["MemberPersonalLook"].Select("MemberID = '" + lookMemID_Pop.EditValue.ToString() + "'");
                
                // When the member is missing from MemberPersonalLook, the method returns before
                // the book, page and column boxes are set, so they keep their earlier values.
                if (rows.Length == 0)
                    return;

                txtMemID_Pop.Text   = rows[0]["MemberID"].ToString().Trim();
                txtName_Pop.Text    = rows[0]["Name"].ToString().Trim();
                txtCName_Pop.Text   = rows[0]["ChineseName"].ToString().Trim();            

            }
                // These assignments are outside the if, so they also run when no member is
                // selected.
                txtBookNo_Pop.Text   = donor_book_no;
                txtPageNo_Pop.Text   = donor_page_no;
                txtColumn_Pop.Text   = donor_column;   
        }

        // insert row from Lookup table to grid row
        private bool AddDonor(string ID)
        { 
            bool result = false;
            DataTable Donor = new DataTable();
            
            var query = from t in db.Member_PersonalProfiles
                        where t.MemberID == ID
                        select t;

            // ID must match a profile. Otherwise Donor has no rows and Rows[0] below throws.
            if (query.Count() > 0)
                Donor = RAConvertDataTable.ToADOTable(query, this.CreateRow, "TablePrint2");

            Donor.Columns.Add("Book_No", typeof(string));
            Donor.Rows[0]["Book_No"] = txtBookNo_Pop.Text.ToString();

            Donor.Columns.Add("Page_No", typeof(string));
            Donor.Rows[0]["Page_No"] = txtPageNo_Pop.Text.ToString();

            Donor.Columns.Add("Column_No", typeof(string));
            Donor.Rows[0]["Column_No"] = txtColumn_Pop.Text.ToString();

            // No Print_Receipt column is added here, so this assignment relies on that column
            // coming from the converted profile row.
            Donor.Rows[0]["Print_Receipt"] = txtPrintReceipt.SelectedItem.ToString();

            Donor.Columns.Add("Collector", typeof(bool));
            Donor.Rows[0]["Collector"] = collector;

            Donor.Columns.Add("Collector_Remark", typeof(string));
            Donor.Rows[0]["Collector_Remark"] = txtCollRemark.Text.ToString();

            DataRow[] rows = Donor.Select();
            
            // Only when checkMemberID accepts the row is it inserted through InsertItem and merged
            // into the grid table.
            if (checkMemberID(rows[0]))
            {
                InsertItem(rows[0]);
                result = true;
            }

            if (result == true)
            {
                DBDataSetGrid.Tables["TableGrid"].Merge(Donor);
            }

            // The grid is bound again even when the row was rejected.
            gridListing.DataSource = DBDataSetGrid.Tables["TableGrid"];

            return result;
        }

        // insert header
        private bool InsertHeader()
        {   bool result = true;
            try
            {
                // Group_No is taken from the same member ID box as BookHolder_MemberID. Both dates
                // get the current time. A null branch selection throws inside the try, so it is
                // reported and false is returned.
                MemberGroupHdr detail = new MemberGroupHdr() {
                                    BookHolder_MemberID = txtMemID.Text.Trim(),
                                    Created_Date = System.DateTime.Now,
                                    LastUpdate_Date =  System.DateTime.Now,
                                    Active = "Yes",
                                    Group_No = RAInput.Get_StringValue(txtMemID),
                                    Branch_ID = lookUpBranch.EditValue.ToString().Trim()                                    
                };

                SolvoLiaGeneric.Insert(detail);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR");
                result = false;
            }

            return result;
        }

        //update header
        private bool UpdateHeader()
        {
            bool result = true;

            // Every header row for this book holder is updated. If there are none, nothing changes
            // and the result stays true.
            var query = from t in db.MemberGroupHdrs
                        where t.BookHolder_MemberID == txtMemID.Text
                        select t;

            foreach (var details in query)
            {
                details.LastUpdate_Date = System.DateTime.Now;
                details.Active = "Yes";
                details.Branch_ID = lookUpBranch.EditValue.ToString().Trim();                
            }

            try
            {
                // SubmitChanges saves every pending change tracked by db, not only these header
                // rows.
                db.SubmitChanges();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR");
                result = false;
            }

            return result;
        }


    }
}
