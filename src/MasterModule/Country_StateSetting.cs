/*
 * Maintains a table of country, state and city rows through the `db` data context. On load, the
 * form fills the grid from `CountryStates` and adds a boolean SELECT column to it. It fills the
 * country lookup from `CountryState_Codes` and the state lookup from a fixed list. Ticking a row's
 * Select box marks only that row and copies its values into the editors. Edit and Delete then copy
 * those editor values into `DefCntry`, `DefState` and `DefCity`, which `getID` uses to find the
 * row's ID. Save checks the inputs and rejects a country, state and city that already exist. It
 * then inserts or updates according to `EntryMode`, while the lookup editors copy their selection
 * into `txtCountry` and `txtState`.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Data.Linq;
using System.Configuration;
using DevExpress.XtraEditors.Controls;
using SolvoRio.DonationSys.MemberManagement;



namespace SolvoRio.DonationSys.MasterModule
{
    public partial class Country_StateSetting : Form
    {


        /// <summary>
        /// Read once per process from the application's connection strings and shared by every
        /// instance, since the field is static.
        /// </summary>
        private static string SolvoLiaDB = ConfigurationManager.ConnectionStrings["SolvoLia_DBConnectionString"].ToString();
        /// <summary>
        /// Holds the single table named "CountryState" that is bound to the grid; `LoadTable`
        /// clears and rebuilds it, and the selection handlers look it up by that name.
        /// </summary>
        DataSet DBDataSet = new DataSet();
        /// <summary>
        /// One context per form; `Update` and `Delete` change entities tracked here and then call
        /// `SubmitChanges`, while the insert methods go through `SolvoLiaGeneric` instead.
        /// </summary>
        private Member_DataClassesDataContext db = new Member_DataClassesDataContext(SolvoLiaDB);
        /// <summary>
        /// One-element public array; the delete handler sets its only slot to 0 after reloading the
        /// grid.
        /// </summary>
        public Int32[] mP = new Int32[1];

        /// <summary>
        /// Holds "NEW" or "EDIT"; `SaveButton_Click` picks its insert or update branch from it, and
        /// `InitControl` returns it to "NEW".
        /// </summary>
        String EntryMode = "";
        /// <summary>
        /// `DefState`, `DefCntry` and `DefCity` hold the selected row's values, captured by Edit
        /// and Delete before the user changes anything; `getID` matches on them exactly.
        /// </summary>
        String DefState = "";
        String DefCntry = "";
        String DefCity = "";
        String gID = "";

        private DataSet DBDataSetGrid = new DataSet();


        public Country_StateSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the mode first, then fills the grid and both lookups, so the form opens ready for a
        /// new entry.
        /// </summary>
        private void Country_StateSetting_Load(object sender, EventArgs e)
        {
            EntryMode = "NEW";
            LoadTable();
            LoadLookupCountry();
            LoadLookupState();
        }

        private void Country_StateSetting_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        private void Country_StateSetting_Activated(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the grid's table from every `CountryStates` row, for example three database
        /// rows become three grid rows with SELECT set to false. When the query returns nothing,
        /// the table keeps no data columns and only gets SELECT, so the grid shows no rows.
        /// </summary>
        private void LoadTable()
        {
            DataTable Dt;
            DBDataSet.Tables.Clear();
            Dt = new DataTable("CountryState");

            var query = from p in db.CountryStates
                        select p;

            // `Count()` sends its own query before the conversion runs the select again.
            if (query.Count() > 0)
                Dt = ConvertDataTable.ToADOTable(query, rec => new object[] { query }, "CountryState");

            // The first grid column binds to FieldName "SELECT", so this column must exist before
            // the table is bound.
            if (!Dt.Columns.Contains("SELECT"))
            {
                DataColumn newColumn = new DataColumn("SELECT", System.Type.GetType("System.Boolean"));
                Dt.Columns.Add(newColumn);
            }

            DataRow[] foundRows;
            foundRows = Dt.Select();
            // A newly added column holds DBNull, and setting every row to false lets the "SELECT =
            // 'True'" filters in Edit, Delete and `ResetSelection` test a real boolean.
            foreach (DataRow dr in foundRows)
            {
                dr["SELECT"] = false;
            }

            DBDataSet.Tables.Add(Dt);
            gridListing.DataSource = DBDataSet.Tables["CountryState"];
        }

        /// <summary>
        /// Clears only the city; callers clear the two lookups themselves, which in turn blanks the
        /// country and state text boxes.
        /// </summary>
        private void InitControl()
        {
            EntryMode = "NEW";
            txtCity.Text = "";
        }

        /// <summary>
        /// Builds the fixed list of 14 uppercase state names. `ValueMember` and `DisplayMember` are
        /// both "State", so the lookup's `EditValue` is the state name itself. Each call adds
        /// another display column to `lookupState`.
        /// </summary>
        private void CountryState()
        {
            DataTable aItem = new DataTable();
            aItem.Columns.Add("State");
            DataRow aRow = aItem.NewRow();
            aRow["State"] = "JOHOR"; aItem.Rows.Add(aRow);
            DataRow aRow1 = aItem.NewRow();
            aRow1["State"] = "KEDAH"; aItem.Rows.Add(aRow1);
            DataRow aRow2 = aItem.NewRow();
            aRow2["State"] = "WILAYAH PERSEKUTUAN"; aItem.Rows.Add(aRow2);
            DataRow aRow3 = aItem.NewRow();
            aRow3["State"] = "MELAKA"; aItem.Rows.Add(aRow3);
            DataRow aRow4 = aItem.NewRow();
            aRow4["State"] = "NEGERI SEMBILAN"; aItem.Rows.Add(aRow4);
            DataRow aRow5 = aItem.NewRow();
            aRow5["State"] = "PAHANG"; aItem.Rows.Add(aRow5);
            DataRow aRow6 = aItem.NewRow();
            aRow6["State"] = "PULAU PINANG"; aItem.Rows.Add(aRow6);
            DataRow aRow7 = aItem.NewRow();
            aRow7["State"] = "PERAK"; aItem.Rows.Add(aRow7);
            DataRow aRow8 = aItem.NewRow();
            aRow8["State"] = "PERLIS"; aItem.Rows.Add(aRow8);
            DataRow aRow9 = aItem.NewRow();
            aRow9["State"] = "SABAH"; aItem.Rows.Add(aRow9);
            DataRow aRow10 = aItem.NewRow();
            aRow10["State"] = "SARAWAK"; aItem.Rows.Add(aRow10);
            DataRow aRow11 = aItem.NewRow();
            aRow11["State"] = "SELANGOR"; aItem.Rows.Add(aRow11);
            DataRow aRow12 = aItem.NewRow();
            aRow12["State"] = "TERENGGANU"; aItem.Rows.Add(aRow12);
            DataRow aRow13 = aItem.NewRow();
            aRow13["State"] = "KELANTAN"; aItem.Rows.Add(aRow13);


            lookupState.Properties.Columns.Add(new LookUpColumnInfo("State", "State", 10));
            lookupState.Properties.DataSource = aItem;
            lookupState.Properties.ValueMember = "State";
            lookupState.Properties.DisplayMember = "State";
            lookupState.Properties.DataSource = aItem;
            lookupState.Properties.AutoSearchColumnIndex = 0;
        }

        /// <summary>
        /// Offers only code rows whose `Descr` equals "Malaysia", projected to a distinct Country
        /// column. With no match, an empty table with no columns is passed by ref to
        /// `SetLookupEditor.Country`.
        /// </summary>
        private void LoadLookupCountry()
        {
            DataTable Dt;
            Dt = new DataTable();

            var q1 = ( from t in db.CountryState_Codes   where t.Descr == "Malaysia" select new { Country = t.Descr }).Distinct();
            if (q1.Count() > 0)
                Dt = ConvertDataTable.ToADOTable(q1, rec => new object[] { q1 }, "LokupCntry");
            SetLookupEditor.Country(lookupCountry, ref Dt);
        }
        private void LoadLookupState()
        {
            CountryState();
        }


        /// <summary>
        /// Enforces a single selection: every row, the focused one included, is set to false first,
        /// then only the focused row is set to true. The row's values are then copied into the
        /// editors, which become read-only.
        /// </summary>
        private void repositoryItemCheckSelect_EditValueChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            DataRow dr = gridView1.GetFocusedDataRow();
            if (dr == null) return;
            DataRow[] foundRows;
            foundRows = DBDataSet.Tables["CountryState"].Select();
            foreach (DataRow drFind in foundRows)
            {
                drFind["SELECT"] = false;
            }

            dr["SELECT"] = true;
            UploadFieldsToControl(dr);
        }

        private void repositoryItemCheckSelect_Click(object sender, EventArgs e)
        {

        }

        private void lookupCountry_EditValueChanged(object sender, EventArgs e)
        {
            // A cleared lookup gives null, which is copied as "".
            txtCountry.Text = Convert.ToString(lookupCountry.EditValue);
        }

        /// <summary>
        /// As with the country lookup, `txtState` is what Save checks and stores, and the lookup
        /// only feeds it.
        /// </summary>
        private void lookupState_EditValueChanged(object sender, EventArgs e)
        {
            txtState.Text = Convert.ToString(lookupState.EditValue);
        }

        /// <summary>
        /// Assigning "" to the lookups fires their `EditValueChanged` handlers, which blank
        /// `txtCountry` and `txtState`. The grid is disabled so the selection cannot change while a
        /// new entry is typed.
        /// </summary>
        private void NewButton_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            lookupCountry.EditValue = "";
            lookupState.EditValue = "";
            EntryMode = "NEW";
            EditButton.Enabled = false;
            DeleteButton.Enabled = false;
            gridListing.Enabled = false;
            CancelButton.Enabled = true;
            SaveButton.Enabled = true;
            
            lookupCountry.Enabled = true;
            lookupState.Enabled = true;
            txtCity.Enabled = true;

            InitControl();
            lookupCountry.Properties.ReadOnly = false;
            lookupState.Properties.ReadOnly = false;

            txtCountry.Properties.ReadOnly = false;
            txtState.Properties.ReadOnly = false;
            txtCity.Properties.ReadOnly = false;
        }

        /// <summary>
        /// Needs a ticked row, whose values `UploadFieldsToControl` has already placed in the
        /// editors. It captures them into the `Def*` fields before unlocking the editors, so
        /// `getID` later finds the original row even after the user changes the text.
        /// </summary>
        private void EditButton_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {

                // Concatenating `true` yields the filter "SELECT = 'True'", which the DataTable
                // expression compares against the boolean column.
                DataRow[] DrFrontGridExist = DBDataSet.Tables["CountryState"].Select("SELECT = '" + true + "'");
                if (DrFrontGridExist.Length == 0)
                {
                    MessageBox.Show("Please select at least one record to edit.", "No Record selected", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                DefCntry = txtCountry.Text;
                DefState = txtState.Text;
                DefCity = txtCity.Text;

                EntryMode = "EDIT";
                EditButton.Enabled = true;
                NewButton.Enabled = false;
                DeleteButton.Enabled = false;
                gridListing.Enabled = false;
                CancelButton.Enabled = true;
                SaveButton.Enabled = true;

                lookupCountry.Enabled = true;
                lookupState.Enabled = true;
                txtCity.Enabled = true;
                
                lookupCountry.Properties.ReadOnly = false;
                lookupState.Properties.ReadOnly = false;

                lookupCountry.Properties.ReadOnly = false;
                lookupState.Properties.ReadOnly = false;
                txtCity.Properties.ReadOnly = false;
                txtCountry.Properties.ReadOnly = false;
                txtState.Properties.ReadOnly = false;

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Uses the same ticked-row check and value capture as Edit, then asks for confirmation.
        /// Answering No returns before the reload; after a Yes, the grid reloads whether or not
        /// `Delete` succeeded.
        /// </summary>
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                DataRow[] DrFrontGridExist = DBDataSet.Tables["CountryState"].Select("SELECT = '" + true + "'");
                if (DrFrontGridExist.Length == 0)
                {
                    MessageBox.Show("Please select at least one record to Delete !", "No Record selected", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                DefCntry = txtCountry.Text;
                DefState = txtState.Text;
                DefCity = txtCity.Text;

                if (MessageBox.Show("Are you sure want to delete record?", "Delete Record", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    return;
                else
                {
                    if (!Delete())
                        MessageBox.Show("Error while delete!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show("Data Succesfully Deleted!", "Succes", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                LoadTable();
                mP[0] = 0;

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Checks country, then state, then city, and stops with a message at the first empty one.
        /// The duplicate check compares all three fields in uppercase, so "Johor" and "JOHOR" count
        /// as the same.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (txtCountry.Text == "")
                { MessageBox.Show("Country cannot empty!!"); return; }
                if (txtState.Text == "")
                { MessageBox.Show("State cannot empty!!"); return; }
                if (txtCity.Text == "")
                { MessageBox.Show("City cannot empty!!"); return; }

                if (EntryMode == "NEW")
                {

                    //Cant add duplicate ,Country  and State and City.
                    var q = (from id in db.CountryStates
                             where id.Country.ToUpper() == txtCountry.Text.ToUpper()
                             && id.City.ToUpper() == txtCity.Text.ToUpper()
                             && id.State.ToUpper() == txtState.Text.ToUpper()
                             select id).FirstOrDefault();

                    if (q != null)
                    {
                        MessageBox.Show("The Record is already exist!", "Record already exist", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Each step runs only when the previous one returned true, and a failure
                    // leaves the earlier inserts in place. The code-table inserts add the country
                    // and state only when no code with that exact text exists yet.
                    if (!Insert()) return;
                    if (!InsertCountry()) return;
                    if (!InsertState()) return;
                }
                else if (EntryMode == "EDIT")
                {

                    // In edit mode, new values that equal an existing row's country, state and
                    // city are rejected with the same warning as a new entry.
                    var j = (from id in db.CountryStates
                             where id.Country.ToUpper() == txtCountry.Text.ToUpper()
                             && id.City.ToUpper() == txtCity.Text.ToUpper()
                             && id.State.ToUpper() == txtState.Text.ToUpper()
                             select id).FirstOrDefault();

                    if (j != null)
                    {
                        MessageBox.Show("The Record is already exist!", "Record already exist", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    if (!Update()) return;
                }
                // After a successful save, the grid is reloaded, the mode returns to "NEW" through
                // `InitControl`, and the buttons go back to their browsing state.
                LoadTable();
                InitControl();
                MessageBox.Show("Data Succesfully Save!", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                EditButton.Enabled = true;
                DeleteButton.Enabled = true;
                gridListing.Enabled = true;
                NewButton.Enabled = true;
                SaveButton.Enabled = false;
                CancelButton.Enabled = false;
                
                lookupCountry.Enabled = true;
                lookupState.Enabled = true;
                txtCity.Enabled = true;
                
                lookupCountry.EditValue = "";
                lookupState.EditValue = "";
            }
            catch
            {
                // Any exception raised in the try block above ends here with a generic message.
                MessageBox.Show("There's an error while saving, please try again later!", "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clears the ticked row, disables the editors and blanks the lookups. Through their change
        /// handlers, that also empties the country and state text boxes.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            ResetSelection();
            InitControl();
            EditButton.Enabled = true;
            DeleteButton.Enabled = true;
            gridListing.Enabled = true;
            NewButton.Enabled = true;
            CancelButton.Enabled = false;
            SaveButton.Enabled = false;
            
            lookupCountry.Enabled = false;
            lookupState.Enabled = false;
            txtCity.Enabled = false;
            lookupCountry.EditValue = "";
            lookupState.EditValue = "";
        }

        private void ExitButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The designer hides this button. When the button is clicked with a non-empty country, it
        /// stores a country code if none exists. The country lookup is reloaded whether or not
        /// anything was stored.
        /// </summary>
        private void ButAddCountry_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (txtCountry.Text != "")
                if (InsertCountry())
                    MessageBox.Show("Data Succesfully Save!", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
            LoadLookupCountry();
        }

        /// <summary>
        /// The state lookup reloads from the fixed list in `CountryState`, so a state code added
        /// here does not appear in it.
        /// </summary>
        private void ButAddState_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (txtState.Text != "")
                if (InsertState())
                    MessageBox.Show("Data Succesfully Save!", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
            LoadLookupState();
        }

        /// <summary>
        /// Finds the row whose country, state and city equal the captured `Def*` values and returns
        /// the first match's ID as trimmed text. With no match, `Dt` has no rows, and reading row 0
        /// throws an `IndexOutOfRangeException`.
        /// </summary>
        private String getID()
        {
            String sID = "";
            DataTable Dt;
            Dt = new DataTable();

            var query = from p in db.CountryStates
                        where (p.Country == DefCntry) && (p.State == DefState) && (p.City == DefCity)
                        select p;

            if (query.Count() > 0)
                Dt = ConvertDataTable.ToADOTable(query, rec => new object[] { query }, "CountryState");

            sID = Dt.Rows[0]["ID"].ToString().Trim();

            return sID;
        }

        /// <summary>
        /// Clears only the first ticked row; the Select handler normally keeps at most one row
        /// ticked.
        /// </summary>
        private void ResetSelection()
        {
            DataRow[] foundRows;
            foundRows = DBDataSet.Tables["CountryState"].Select("SELECT = '" + true + "'");
            if (foundRows.Length > 0)
            {
                foundRows[0]["SELECT"] = false;
            }
        }

        /// <summary>
        /// Writing the lookups' `EditValue` fires their change handlers, which copy the same
        /// trimmed values into `txtCountry` and `txtState` again. The editors stay read-only until
        /// New or Edit unlocks them.
        /// </summary>
        private void UploadFieldsToControl(DataRow dr)
        {
            gID = dr["ID"].ToString().Trim();
            txtCountry.Text = dr["Country"].ToString().Trim();
            lookupCountry.EditValue = dr["Country"].ToString().Trim();
            txtState.Text = dr["State"].ToString().Trim();
            lookupState.EditValue = dr["State"].ToString().Trim();
            txtCity.Text = dr["City"].ToString().Trim();
            lookupCountry.Properties.ReadOnly = true;
            lookupState.Properties.ReadOnly = true;

            txtCountry.Properties.ReadOnly = true;
            txtState.Properties.ReadOnly = true;
            txtCity.Properties.ReadOnly = true;

        }

        /// <summary>
        /// Stores the three values trimmed and uppercased, leaving `ID` to the database. Any
        /// exception is shown and turned into a false result.
        /// </summary>
        private bool Insert()
        {
            bool result = true;

            //No need to add Sys identity key ID
            try
            {
                CountryState wv = new CountryState
                {
                    Country = txtCountry.Text.Trim().ToUpper(),
                    State = txtState.Text.Trim().ToUpper(),
                    City = txtCity.Text.Trim().ToUpper()
                };
                SolvoLiaGeneric.Insert(wv);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR");
                result = false;
            }
                   
            return result;
        }

        /// <summary>
        /// Looks up the code by the exact, untrimmed text of `txtCountry`, with no case change,
        /// unlike the uppercased value `Insert` writes. It returns true when the code already
        /// exists, and inserts a row with `Type` "C" only when it does not.
        /// </summary>
        private bool InsertCountry()
        {
            bool result = true;

            //No need to add Sys identity key ID
            CountryState_Code qc = (from id in db.CountryState_Codes
                                    where id.Descr == txtCountry.Text
                                    select id).FirstOrDefault();

            if (qc == null)
            {
                try
                {
                    CountryState_Code wc = new CountryState_Code
                    {
                        Type = "C",
                        Descr = txtCountry.Text
                    };
                    SolvoLiaGeneric.Insert(wc);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "ERROR");
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Works like `InsertCountry`, but with `txtState` and `Type` "S".
        /// </summary>
        private bool InsertState()
        {
            bool result = true;

            //No need to add Sys identity key ID
            CountryState_Code qc = (from id in db.CountryState_Codes
                                    where id.Descr == txtState.Text
                                    select id).FirstOrDefault();

            if (qc == null)
            {
                try
                {
                    CountryState_Code ws = new CountryState_Code
                    {
                        Type = "S",
                        Descr = txtState.Text
                    };
                    SolvoLiaGeneric.Insert(ws);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "ERROR");
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Finds the row through `getID` from the captured values, sets its fields to the trimmed
        /// uppercase editor text and submits. A failed submit shows the error and returns false.
        /// </summary>
        private bool Update()
        {
            bool result = true;

            IQueryable<CountryState> myCountryState = db.CountryStates.Where(UP => UP.ID == Convert.ToInt32(getID()));

            foreach (CountryState myCountry in myCountryState)
            {
                myCountry.Country = txtCountry.Text.Trim().ToUpper();
                myCountry.State = txtState.Text.Trim().ToUpper();
                myCountry.City = txtCity.Text.Trim().ToUpper();
            }

            try
            {
                db.SubmitChanges();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR");
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Starts as false and becomes true only after `SubmitChanges` succeeds. Each matched
        /// entity is queued for deletion before that single submit.
        /// </summary>
        private bool Delete()
        {
            bool result = false;

            IQueryable<CountryState> myCountryState = db.CountryStates.Where(DP => DP.ID == Convert.ToInt32(getID()));
            foreach (CountryState myCountryState1 in myCountryState)
            {
                db.CountryStates.DeleteOnSubmit(myCountryState1);
            }
            try
            {
                db.SubmitChanges();
                result = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR");
            }
            return result;
        }
    }

}
