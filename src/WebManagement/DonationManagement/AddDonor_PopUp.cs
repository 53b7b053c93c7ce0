/*
 * A Windows Forms dialog that adds a donor to a book holder's donation batch, or edits one already
 * in it. Before showing it, the caller sets the public fields (DonorType, BH_ID, Batch_No,
 * Month_ID, Year_ID, Book_No), the shared DBDataSet and the db data context. Load fills the boxes
 * from the grid row marked SELECT in Edit mode, then builds the member lookup from
 * MemberGroupItms. In Edit mode, Save updates the Web_DonDtl and MemberGroupItm records and the
 * grid row in place. In New mode, it checks for a duplicate, inserts a zero-amount Web_DonDtl,
 * updates the MemberGroupItm, rebuilds the donor and fund tables in DBDataSet and closes.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Data;
using System.Drawing;

using System.Windows.Forms;
using System.Linq;
using SolvoRio.DonationSys.MemberManagement;
namespace SolvoRio.DonationSys.WebManagement.DonationManagement
{


    public partial class AddDonor_PopUp : Form
    {
        /// <summary>
        /// Only builds the controls; no data is read until Load, so the caller can still set the
        /// public fields and db after construction.
        /// </summary>
        public AddDonor_PopUp()
        {
            InitializeComponent();
            
        }
        #region Global Variables
        /// <summary>
        /// Selects the mode. Load and Save act only on "New" or "Edit"; the lookup's change handler
        /// acts only on "New". With any other value the boxes keep their designer state and Save
        /// does nothing after validation.
        /// </summary>
        public string DonorType = "";
        /// <summary>
        /// Book holder member ID. It filters the lookup, the duplicate check, the listing reload
        /// and the Branch_ID lookup for inserts.
        /// </summary>
        public string BH_ID="";
        /// <summary>
        /// Kept as text but parsed with Convert.ToInt32 for inserts and the listing reload, so it
        /// must hold an integer string there.
        /// </summary>
        public string Batch_No="";
        /// <summary>
        /// Parsed with Convert.ToInt16 for inserts and the listing reload. The duplicate check
        /// compares it as text, so a stored month of 5 matches "5" but not "05".
        /// </summary>
        public string Month_ID = "";
        public string Year_ID = "";
        /// <summary>
        /// Compared against the trimmed Book_No of MemberGroupItms, so the caller's value must
        /// already be free of padding to match.
        /// </summary>
        public string Book_No = "";

        /// <summary>
        /// Shared with the caller. This form reads the SELECT-marked row of Web_DonDtls from it,
        /// adds the MemID_Pop table, and in New mode replaces Web_DonDtls and Web_DonFunds.
        /// </summary>
        public DataSet DBDataSet = new DataSet();
        /// <summary>
        /// Set to true by FormClosing, so the caller can tell after ShowDialog that the form went
        /// through its closing path.
        /// </summary>
        public bool lClose = false;


        #endregion
        #region Database Variables
        #region Hardware Database
        /// <summary>
        /// Read once, when the type is first used. CalcDonDtl_Amt opens its own data context with
        /// it instead of using db.
        /// </summary>
        private static string SolvoLiaDB
            = System.Configuration.ConfigurationManager.ConnectionStrings["SolvoLia_DBConnectionString"].ToString();
        /// <summary>
        /// Must be assigned by the caller before Load, since the lookup query, the duplicate check,
        /// the record lookups and the listing reload all go through it.
        /// </summary>
        public SolvoRio.DonationSys.MemberManagement.Member_DataClassesDataContext db;
        #endregion

        #endregion
        #region PageLoad
        /// <summary>
        /// Fills the boxes for the chosen mode first and builds the lookup last.
        /// </summary>
        private void AddDonor_PopUp_Load(object sender, EventArgs e)
        {

            
         // New mode clears every box and unlocks the lookup; picking a member then fills the boxes
         // through EditValueChanged.
         if (DonorType == "New")
         {
             this.lookUpDonorMemID.EditValue = null;
             this.lookUpDonorMemID.Properties.ReadOnly = false;
             this.txtPopName.Text = "";
             this.txtPopChineseName.Text = "";
             this.txtPopBookNo.Text = "";
             this.txtPopPageNo.Text = "";
             this.txtPopColumnNo.Text = "";

           }
         else if (DonorType == "Edit")
         {
             // Edit mode needs the caller to have marked exactly one row of Web_DonDtls with
             // SELECT = true before the form loads; Save reads that row again.
             DataRow[] dr = this.DBDataSet.Tables["Web_DonDtls"].Select("SELECT = '" + true + "'");
             // EditValue is set while DonorType is "Edit", so the change handler ignores it and
             // the boxes keep the grid row's values.
             this.lookUpDonorMemID.EditValue = dr[0]["Donor_MemberID"].ToString();
             // The donor cannot be changed in Edit mode; only the book, page and column details of
             // this row are saved.
             this.lookUpDonorMemID.Properties.ReadOnly = true;

             this.txtPopName.Text = dr[0]["Name"].ToString();
             this.txtPopChineseName.Text = dr[0]["ChineseName"].ToString();
             this.txtPopBookNo.Text = dr[0]["Book_No"].ToString();
             this.txtPopPageNo.Text = dr[0]["Page_No"].ToString();
             this.txtPopColumnNo.Text = dr[0]["Column_No"].ToString();
         }


            LoadLookupDonorID_Pop();
        }
        #endregion
        #region LoadLookupDonorID
        /// <summary>
        /// Builds the MemID_Pop table behind the member lookup. It holds the donors grouped under
        /// BH_ID in book Book_No, with their names and book, page and column positions.
        /// </summary>
        private void LoadLookupDonorID_Pop()
        {
            DataTable dtQuery;

            // The inner join keeps only group items whose donor has a Member_PersonalProfiles row.
            var query2 = from t in db.MemberGroupItms
                         join m in db.Member_PersonalProfiles on t.Donor_MemberID equals m.MemberID
                         where t.BookHolder_MemberID == BH_ID && t.Book_No.Trim() == Book_No
                         select new
                         {
                             MemberID = t.Donor_MemberID,
                             Name = m.Name,
                             Chinese_Name = m.ChineseName,
                             Book_No = t.Book_No,
                             Page_No = t.Page_No,
                             Column_No = t.Column_No

                         };

            // Distinct compares all six projected values. Two items for the same member on
            // different pages therefore both stay, and the lookup shows that member twice.
            query2 = query2.Distinct();

            // With no matches, a table of the same six columns and one row of empty strings is
            // built instead, so the lookup still has a bound source.
            if (query2.Count() > 0)
                dtQuery = ConvertDataTable.ToADOTable(query2, delegate
                                        { return new object[] { query2 }; },
                            "MemID_Pop");
            else
            {
                dtQuery = new DataTable("MemID_Pop");
                dtQuery.Columns.Add("MemberID");
                dtQuery.Columns.Add("Name");
                dtQuery.Columns.Add("Chinese_Name");
                dtQuery.Columns.Add("Book_No");
                dtQuery.Columns.Add("Page_No");
                dtQuery.Columns.Add("Column_No");

                DataRow dr = dtQuery.NewRow();

                dr["MemberID"] = "";
                dr["Name"] = "";
                dr["Chinese_Name"] = "";
                dr["Book_No"] = "";
                dr["Page_No"] = "";
                dr["Column_No"] = "";

                dtQuery.Rows.Add(dr);
            }

            // Passes the table by ref to the shared lookup setup.
            SolvoRio.DonationSys.MemberManagement.SetLookupEditor.LookMemberID(lookUpDonorMemID,
                ref  dtQuery);

            // For searching purposes
            lookUpDonorMemID.Properties.AutoSearchColumnIndex = 0;

            // Adds MemID_Pop to the caller's DataSet; the change handler later reads the selected
            // member's details from it by name.
            this.DBDataSet.Tables.Add(dtQuery);

        }
        #endregion
        #region btnClick
        /// <summary>
        /// Closing raises FormClosing, which sets lClose.
        /// </summary>
        private void btnCloseDonorPop_Click(object sender, EventArgs e)
        {
            
            this.Close();

          
        }

        /// <summary>
        /// Saves in two steps: the donation detail first, then the member's book, page and column.
        /// The second step runs only when the first returned true.
        /// </summary>
        private void btnSaveDonorPop_Click(object sender, EventArgs e)
        {
            // The wait cursor lasts only until control goes back to the message loop, so it covers
            // the database work in this handler.
            Cursor.Current = Cursors.WaitCursor;



            // Only a null EditValue is caught here. The empty-string row added when there are no
            // matches is not null, so it passes this check.
            if (this.lookUpDonorMemID.EditValue == null)
            {
                MessageBox.Show("Donor ID cannot be empty!", "Error");
            }
            else
            {

                // BPCValidation shows its own message, so a failure just ends the handler.
                if (this.BPCValidation() != true)
                    return;

                if (this.DonorType == "Edit")
                {

                    // Reads the same SELECT-marked row that Load used. update_donar and
                    // update_Book write the new values into it, so the caller's grid shows them
                    // without a reload.
                    DataRow[] dr = this.DBDataSet.Tables["Web_DonDtls"].Select("SELECT = '" + true + "'");
                    // In Edit mode the form stays open after saving; only New closes it on
                    // success.
                    if (this.update_donar(dr[0]) != true)
                    {
                        MessageBox.Show("Error updating record, please try again later!", "Error");
                    }
                    else
                    {
                        //update Book,Page,Column Details
                        if (this.update_Book(dr[0]) != true)
                        {
                            MessageBox.Show("Error updating record, please try again later!!", "Error");

                        }
                        else
                            MessageBox.Show("Record saved successully!");

                    }


                }
                else if (this.DonorType == "New")
                {
                    // Duplicate check for the batch key: book holder, donor, batch, month and
                    // year. Batch and month are compared as text, after converting the stored
                    // values.
                    Web_DonDtl update_record = db.Web_DonDtls.Where(id => id.BookHolder_MemberID == BH_ID
                        && id.Donor_MemberID == this.lookUpDonorMemID.EditValue.ToString()
                        && id.Batch_No.ToString().Trim() == Batch_No.Trim()
                        && id.Month_ID.ToString() == Month_ID
                        && id.Year_ID == Year_ID).FirstOrDefault();

                    if (update_record != null)
                    {
                        MessageBox.Show("Donor record already exist in current batch!!", "Error");

                    }
                    else
                    {
                        // The inserted row starts with Amount 0; funds added later are what make
                        // up the total.
                        if (this.Insert_donar() != true)
                        {
                            MessageBox.Show("Error inserting record, please try again later!", "Error");
                        }
                        else
                        {
                            //update Book,Page,Column Details
                            if (this.update_Book() != true)
                            {
                                MessageBox.Show("Error updating record, please try again later!!", "Error");

                            }
                            else
                            {
                                MessageBox.Show("Record saved successully!");
                                // Reloads the grid tables before closing, so the caller's DataSet
                                // includes the inserted donor.
                                this.LoadListing();
                                this.Close();
                            }
                        }

                    }
                }




            }
        }

        #endregion

        #region LoadGrid
        /// <summary>
        /// Rebuilds Web_DonDtls and Web_DonFunds in DBDataSet for the current book holder, month,
        /// year and batch, and links them again. Any failure is caught and shown, and the DataSet
        /// is left as far as the rebuild got.
        /// </summary>
        private void LoadListing()
        {

            try
            {
                DataTable dtQuery, dtQueryFund;

                // The join on book holder, plus the donor test in the where clause, adds each
                // donor's book, page and column. It also adds the MemberGroupItm ID as MGIID,
                // which update_Book(DataRow) uses later.
                var query =
                         from DM in db.Web_DonDtls
                         join a in db.MemberGroupItms on DM.BookHolder_MemberID equals a.BookHolder_MemberID
                         where DM.BookHolder_MemberID == BH_ID
                         && DM.Donor_MemberID == a.Donor_MemberID
                         && DM.Month_ID == Convert.ToInt16(Month_ID)
                         && DM.Year_ID == Year_ID
                         && DM.Batch_No == Convert.ToInt32(Batch_No)
                         select new
                         {
                             DM.Amount,
                             DM.Branch_ID,
                             DM.Batch_No,
                             DM.BookHolder_MemberID,
                             DM.ChineseName,
                             DM.CollectorNo,
                             DM.Donor_MemberID,
                             DM.ID,
                             DM.JointTCNo,
                             DM.Month_ID,
                             DM.Name,
                             DM.NoPrint,
                             DM.ReceiptNo,
                             DM.ReceiptTax,
                             DM.Remark,
                             DM.Sequence,
                             DM.Year_ID,
                             a.Book_No,
                             a.Page_No,
                             a.Column_No,
                             MGIID = a.ID
                         };

                // With no rows, an empty table with a fixed set of typed columns is built instead,
                // so the grid still has a schema to bind to.
                if (query.Count() > 0)
                    dtQuery = ConvertDataTable.ToADOTable(query, delegate
                                            { return new object[] { query }; },
                                "Web_DonDtls");
                else
                {
                    dtQuery = new DataTable("Web_DonDtls");

                    DataColumn Col;
                   

                    Col = new DataColumn("Donor_MemberID", System.Type.GetType("System.String"));
                    dtQuery.Columns.Add(Col);

                    Col = new DataColumn("Name", System.Type.GetType("System.String"));
                    dtQuery.Columns.Add(Col);

                    Col = new DataColumn("ChineseName", System.Type.GetType("System.String"));
                    dtQuery.Columns.Add(Col);

                    Col = new DataColumn("Book_No", System.Type.GetType("System.String"));
                    dtQuery.Columns.Add(Col);

                    Col = new DataColumn("Page_No", System.Type.GetType("System.String"));
                    dtQuery.Columns.Add(Col);

                    Col = new DataColumn("Column_No", System.Type.GetType("System.String"));
                    dtQuery.Columns.Add(Col);

                    Col = new DataColumn("Month_ID", System.Type.GetType("System.Int16"));
                    dtQuery.Columns.Add(Col);

                    Col = new DataColumn("Year_ID", System.Type.GetType("System.String"));
                    dtQuery.Columns.Add(Col);

                    Col = new DataColumn("Amount", System.Type.GetType("System.Decimal"));
                    dtQuery.Columns.Add(Col);

                   
                }

                //Added SELECT Column for to Show Quick Action Icon
                if (!dtQuery.Columns.Contains("SELECT"))
                {
                    DataColumn Col = new DataColumn("SELECT", System.Type.GetType("System.Boolean"));
                    dtQuery.Columns.Add(Col);
                }

                // Every row starts unselected; Load and Save later find the chosen row by SELECT =
                // true.
                DataRow[] dr2 = dtQuery.Select();
                foreach (DataRow dr in dr2)
                {
                    dr["SELECT"] = false; //Default to false
                }




                // Loads every fund line of the batch for this book holder, across all donors; the
                // DONOR_FUND relation groups them under each donor.
                var query2 =
                   from DF in db.Web_DonFunds
                   where DF.BookHolder_MemberID == BH_ID
                   && DF.Month_ID == Convert.ToInt16(Month_ID)
                   && DF.Year_ID == Year_ID
                   && DF.Batch_No == Convert.ToInt32(Batch_No)

                   select new
                   {

                       DF.ID,
                       DF.Fund_Code,
                       DF.Fund_Desc,
                       DF.Tax,
                       DF.Amount,
                       DF.Donor_MemberID,
                       DF.Batch_No

                   };

                // Same empty-table fallback as for donor details, with the fund columns.
                if (query2.Count() > 0)
                    dtQueryFund = ConvertDataTable.ToADOTable(query2, delegate
                                            { return new object[] { query2 }; },
                                "Web_DonFunds");
                else
                {
                    dtQueryFund = new DataTable("Web_DonFunds");

                    DataColumn Col;

                    Col = new DataColumn("Fund_Code", System.Type.GetType("System.String"));
                    dtQueryFund.Columns.Add(Col);

                    Col = new DataColumn("Fund_Desc", System.Type.GetType("System.String"));
                    dtQueryFund.Columns.Add(Col);

                    Col = new DataColumn("Amount", System.Type.GetType("System.Decimal"));
                    dtQueryFund.Columns.Add(Col);

                    Col = new DataColumn("ID", System.Type.GetType("System.Int32"));
                    dtQueryFund.Columns.Add(Col);

                    Col = new DataColumn("Donor_MemberID", System.Type.GetType("System.String"));
                    dtQueryFund.Columns.Add(Col);

                    Col = new DataColumn("Tax", System.Type.GetType("System.String"));
                    dtQueryFund.Columns.Add(Col);
                }

                //Added SELECT Column for to Show Quick Action Icon
                if (!dtQueryFund.Columns.Contains("SELECT"))
                {
                    DataColumn Col = new DataColumn("SELECT", System.Type.GetType("System.Boolean"));
                    dtQueryFund.Columns.Add(Col);
                }

                DataRow[] dr3 = dtQueryFund.Select();
                foreach (DataRow dr in dr3)
                {
                    dr["SELECT"] = false; //Default to false
                }

                // Makes sure both tables carry the names the rest of the form selects them by,
                // whichever branch built them.
                dtQuery.TableName = "Web_DonDtls";
                dtQueryFund.TableName = "Web_DonFunds";

                // The relation is dropped first, because a DataSet will not remove a table that a
                // relation still refers to.
                if (DBDataSet.Tables.Contains("Web_DonDtls")
                && DBDataSet.Tables.Contains("Web_DonFunds"))
                {
                    if (DBDataSet.Relations.Contains("DONOR_FUND"))
                        DBDataSet.Relations.Remove("DONOR_FUND");
                }

                if (DBDataSet.Tables.Contains("Web_DonDtls"))
                    DBDataSet.Tables.Remove("Web_DonDtls");

                if (DBDataSet.Tables.Contains("Web_DonFunds"))
                    DBDataSet.Tables.Remove("Web_DonFunds");

                // Adds the new tables in place of the old ones, so any caller binding to them by
                // name sees fresh data.
                DBDataSet.Tables.Add(dtQuery);
                DBDataSet.Tables.Add(dtQueryFund);

                // Links the tables again only when both are present.
                if (DBDataSet.Tables.Contains("Web_DonDtls")
                && DBDataSet.Tables.Contains("Web_DonFunds"))
                    if (!DBDataSet.Relations.Contains("DONOR_FUND"))
                        SetTableRelations();

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error:" + ex.Message + "!", "Load Grid Donor", MessageBoxButtons.OK, MessageBoxIcon.Stop);



            }

        }
        #endregion
        #region Table Relation
        /// <summary>
        /// Links each donor detail row to its fund rows by Donor_MemberID under the name
        /// DONOR_FUND.
        /// </summary>
        private void SetTableRelations()
        {
            // Create a relationship between the DONOR DETAIL 'Donor_MemberID' column 
            // and the DONATION FUND 'Donor_MemberID' column

            if (!DBDataSet.Relations.Contains("DONOR_FUND"))
            {
                DataColumn[] parentCols = new DataColumn[1] { DBDataSet.Tables["Web_DonDtls"].Columns["Donor_MemberID"] };
                DataColumn[] childCols = new DataColumn[1] { DBDataSet.Tables["Web_DonFunds"].Columns["Donor_MemberID"] };
                // Passing false creates no constraints. Donor IDs in Web_DonDtls need not be
                // unique, and fund rows without a matching donor row are still accepted.
                DBDataSet.Relations.Add("DONOR_FUND", parentCols, childCols, false);
            }


        }
        #endregion
        #region Function
        /// <summary>
        /// Edit-mode variant. It finds the MemberGroupItm by the row's MGIID, copies the book, page
        /// and column boxes into both the entity and the grid row, and saves the entity.
        /// </summary>
        private bool update_Book(DataRow dr)
        {
            bool lisSuccess = true;


            try
            {
                // FirstOrDefault returns null when no item has that ID. The next line then throws,
                // the catch shows the message, and the method returns false.
                MemberGroupItm update_record = db.MemberGroupItms.Where(d => d.ID == Convert.ToInt32(dr["MGIID"].ToString().Trim())).FirstOrDefault();

                update_record.Book_No = this.txtPopBookNo.Text.ToString();
                dr["Book_No"] = this.txtPopBookNo.Text.ToString();
                update_record.Page_No = this.txtPopPageNo.Text.ToString();
                dr["Page_No"] = this.txtPopPageNo.Text.ToString();
                update_record.Column_No = this.txtPopColumnNo.Text.ToString();
                dr["Column_No"] = this.txtPopColumnNo.Text.ToString();



                // The entity is saved only after all three fields are set. A failure here still
                // leaves the grid row already changed.
                SolvoLiaGeneric.Update<MemberGroupItm>(update_record);

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error updating donar book information!" + ex.Message); lisSuccess = false;
            }


            return lisSuccess;
        }


        /// <summary>
        /// New-mode variant. It finds the group item by book holder and the chosen donor, and saves
        /// the book, page and column boxes to it.
        /// </summary>
        private bool update_Book()
        {
            bool lisSuccess = true;


            try
            {

                // Takes the first match when the donor has several group items under this book
                // holder.
                MemberGroupItm update_record = db.MemberGroupItms.Where(d => d.BookHolder_MemberID == this.BH_ID
                                            && d.Donor_MemberID == this.lookUpDonorMemID.EditValue.ToString()).FirstOrDefault();

                update_record.Book_No = this.txtPopBookNo.Text.ToString();

                update_record.Page_No = this.txtPopPageNo.Text.ToString();

                update_record.Column_No = this.txtPopColumnNo.Text.ToString();




                SolvoLiaGeneric.Update<MemberGroupItm>(update_record);

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error updating donar book information!" + ex.Message); lisSuccess = false;
                return lisSuccess;
            }
            return lisSuccess;
        }

        /// <summary>
        /// Fails if any of the three read-only boxes is empty. In New mode they are filled from the
        /// lookup, so an item with blank values cannot be saved.
        /// </summary>
        private bool BPCValidation()
        {
            bool lisSuccess = true;

            if (this.txtPopBookNo.Text == "")
                lisSuccess = false;

            if (this.txtPopPageNo.Text == "")
                lisSuccess = false;

            if (this.txtPopColumnNo.Text == "")
                lisSuccess = false;

            if (lisSuccess == false)
                MessageBox.Show("Book No, Page No and Column No must NOT be empty", "Error");

            return lisSuccess;

        }


        /// <summary>
        /// Finds the Web_DonDtl by the grid row's ID, copies the name boxes, recalculates Amount
        /// from the fund lines, writes these to the grid row and saves the entity.
        /// </summary>
        private bool update_donar(DataRow dr)
        {
            bool lisSuccess = true;
            try
            {
                Web_DonDtl update_record = db.Web_DonDtls.Where(d => d.ID == Convert.ToInt32(dr["ID"].ToString().Trim())).FirstOrDefault();

                update_record.Name = this.txtPopName.Text.ToString();
                dr["Name"] = this.txtPopName.Text.ToString();
                update_record.ChineseName = this.txtPopChineseName.Text.ToString();
                dr["ChineseName"] = this.txtPopChineseName.Text.ToString();
                // The amount comes from the database fund total, not from the hidden amount box.
                update_record.Amount = CalcDonDtl_Amt(update_record);
                dr["Amount"] = update_record.Amount;

               
            


                SolvoLiaGeneric.Update<Web_DonDtl>(update_record);

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error updating donar information!" + ex.Message); lisSuccess = false;
                
            }
          


            return lisSuccess;
        }


        /// <summary>
        /// Builds a new Web_DonDtl from the batch key fields and the boxes, with empty receipt and
        /// remark and a zero amount, and inserts it.
        /// </summary>
        private bool Insert_donar()
        {
            bool lisSuccess = true;

            decimal myDeciml;
            myDeciml = Convert.ToDecimal(0);

            try
            {
                var query2 = from mpp in db.Member_PersonalProfiles
                             where mpp.MemberID == BH_ID
                             select mpp.Branch_ID;

                // FirstOrDefault yields null when the book holder has no profile row, and the
                // record is then inserted with a null Branch_ID.
                string Branch_ID = query2.FirstOrDefault();

                Web_DonDtl insert_record = new Web_DonDtl
                {

                    Donor_MemberID = this.lookUpDonorMemID.EditValue.ToString(),
                    Batch_No = Convert.ToInt32(Batch_No),
                    Month_ID = Convert.ToInt16(Month_ID),
                    Year_ID = Year_ID,
                    BookHolder_MemberID = BH_ID,
                    Branch_ID = Branch_ID,
                    ReceiptNo = "",
                    Remark = "",
                    Name = this.txtPopName.Text.ToString(),
                    ChineseName = this.txtPopChineseName.Text.ToString(),
                    Amount = myDeciml

                };


                SolvoLiaGeneric.Insert<Web_DonDtl>(insert_record);

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error updating donar information!" + ex.Message); lisSuccess = false;

            }
          
            

            return lisSuccess;

        }
        #endregion
        #region Calculate Total Donation
        /// <summary>
        /// Sums the Amount of every Web_DonFunds line with the same batch, donor, book holder,
        /// month and year. For example, lines of 10.00 and 25.50 give 35.50.
        /// </summary>
        private decimal CalcDonDtl_Amt(Web_DonDtl donar)
        {
            decimal Total = 0;
            DataTable dtSum = new DataTable();

            // A separate context built from SolvoLiaDB, so the total reflects what is stored in
            // the database rather than anything held in db.
            Member_DataClassesDataContext dc = new Member_DataClassesDataContext(SolvoLiaDB);

            var query = from t in dc.Web_DonFunds
                        where t.Batch_No == donar.Batch_No
                        && t.Donor_MemberID == donar.Donor_MemberID
                        && t.BookHolder_MemberID == donar.BookHolder_MemberID
                        && t.Month_ID == donar.Month_ID
                        && t.Year_ID == donar.Year_ID

                        select new { t.Amount };


            // With no fund lines, dtSum stays an empty table, the loop runs zero times and the
            // total is 0.
            if (query.Count() > 0)
                dtSum = ConvertDataTable.ToADOTable(query,
                delegate
                { return new object[] { query }; },
                "DonDtl_Amt");


            DataRow[] dr = dtSum.Select();

            for (int i = 0; i < (dtSum.Rows.Count); i++)
            {
                Total += Convert.ToDecimal(dr[i]["Amount"]);
            }

            return Total;
        }
        #endregion

        /// <summary>
        /// In New mode, copies the chosen member's name and book, page and column from MemID_Pop
        /// into the boxes. Edit mode ignores changes.
        /// </summary>
        private void lookUpDonorMemID_EditValueChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (this.DonorType == "New")
            {

                if (this.lookUpDonorMemID.EditValue != null)
                {
                    // Single quotes in the member ID are doubled so the value stays one string
                    // literal in the DataTable filter expression.
                    DataRow[] dr = this.DBDataSet.Tables["MemID_Pop"].Select("MemberID = '" + this.lookUpDonorMemID.EditValue.ToString().Replace("'", "''") + "'");


                    // Uses the first match only; when a member appears more than once in
                    // MemID_Pop, the earlier row's positions are shown.
                    this.txtPopName.Text = dr[0]["Name"].ToString();
                    this.txtPopChineseName.Text = dr[0]["Chinese_Name"].ToString();
                    this.txtPopBookNo.Text = dr[0]["Book_No"].ToString();
                    this.txtPopPageNo.Text = dr[0]["Page_No"].ToString();
                    this.txtPopColumnNo.Text = dr[0]["Column_No"].ToString();
                }
            }
        }

        private void AddDonor_PopUp_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Runs for every close, whether from the Close button, a successful New save or the
            // window frame.
            this.lClose = true;

        }


    }
}
