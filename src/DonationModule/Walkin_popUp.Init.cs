/*
 * Holds the constructors and data helpers of a form that records walk-in donations through the
 * `db` data context. Both constructors build `Selection` from every WALK_IN_DONDTLs row with
 * SELECT false, and `resetmainselection` rebuilds it the same way. `getfunddtl` fetches fund lines
 * for one donor, book holder and batch. `LoadLookupBranch` fills the branch lookup editor.
 * `insertnewdonation` turns the editor values into a new row, submits it, and reports success as a
 * Boolean.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using SolvoRio.DonationSys.DonationModule;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraBars;
using System.Collections.Generic;
using SolvoRio.DonationSys.MemberManagement;

#endregion

namespace SolvoRio.DonationSys.DonationModule 
{
	public partial class Walkin_popUp : Form
	{	
        /// <summary>
        /// The chained `this()` runs first, so InitializeComponent and the `Selection` load are
        /// done before `WalkinDon` is assigned.
        /// </summary>
        public Walkin_popUp(Walkin Walkin):this()
        {
            this.WalkinDon = Walkin;
        }

        public Walkin_popUp()
        {

            InitializeComponent();

            // Each WALK_IN_DONDTLs row becomes one `selectionlist` entry that starts unselected.
            // `ToList` runs the query now, so later table changes only show up after
            // `resetmainselection`.
            Selection = (from wim in db.WALK_IN_DONDTLs
                         select new {wim ,SELECTION = false}
                             into ListSelection
                             select new selectionlist
                             {
                                 BookHolder_MemberID = ListSelection.wim.BookHolder_MemberID,
                                 Donor_MemberID = ListSelection.wim.Donor_MemberID,
                                 Batch_No = ListSelection.wim.Batch_No,
                                 Fund_Code = ListSelection.wim.Fund_Code,
                                 SELECT = ListSelection.SELECTION
                             }).ToList();
        }

        /// <summary>
        /// Returns anonymous objects carrying Fund_Desc, Remark, Fund_Code and Amount. The result
        /// is an empty list when nothing matches, but null when the query throws, so callers must
        /// check for both.
        /// </summary>
        public static List<object> getfunddtl(string don, string bh, int? batchno)
        {

            
             IQueryable<object> Fund_Desc;
        try
        {
            Fund_Desc = (
                from wim in db.WALK_IN_DONDTLs
                where wim.Donor_MemberID == don && wim.BookHolder_MemberID == bh && wim.Batch_No == batchno
                select new
                           {
                               wim.Fund_Desc,
                               wim.Remark,
                               wim.Fund_Code,
                               wim.Amount

                           });
            // The query only runs at `ToList`, which keeps any database exception inside this try
            // block.
            return Fund_Desc.ToList();
        }
        catch (Exception)
        {

            return null;
        }
           

        }

        /// <summary>
        /// Reloads the whole list from the table, so every SELECT flag ticked so far goes back to
        /// false.
        /// </summary>
        private void resetmainselection()
        {
            Selection = (from wim in db.WALK_IN_DONDTLs select new { wim, SELECTION = false }
         into ListSelection select new selectionlist { BookHolder_MemberID = ListSelection.wim.BookHolder_MemberID, Donor_MemberID = ListSelection.wim.Donor_MemberID, Batch_No = ListSelection.wim.Batch_No, Fund_Code = ListSelection.wim.Fund_Code, SELECT = ListSelection.SELECTION }).ToList();
        }

        private void LoadLookupBranch()
        {
            DataTable dt = new DataTable();

            // ReturnValue joins code and description with two spaces, a dash and three spaces, so
            // Code "A1" with Description "North" gives "A1  -   North".
            var LokupBranch = (from t in db.Branches select new 
            { 
                Code = t.Code, 
                Description = t.Description, 
                ReturnValue =  t.Code + "  -" + "   " + t.Description }); 
            // With no branches, `dt` stays a new DataTable with no columns, and that empty table
            // is what the editor receives.
            if (LokupBranch.Count() > 0) 
                dt = LokupBranch.ToADOTable( (r,t) => { r["Code"] = t.Code; r["Description"]= t.Description; r["ReturnValue"] = t.ReturnValue;  }, "LokupBranch");
            SolvoRio.DonationSys.MemberManagement.SetLookupEditor.LookBranchCode(lookUpBranch ,ref dt);       
        }        

        private Boolean insertnewdonation()
        {
            Boolean bValue = true;
            // `Fund_Desc1` is null when no FundCodes row has the selected code, and the row is
            // still saved with a null description.
            var Fund_Desc= from fc in db.FundCodes where fc.CODE == Convert.ToString(lookUpFundCode.EditValue) select fc.DESCRIPTION;
            var Fund_Desc1 = Fund_Desc.FirstOrDefault();
            string Branch ="";
            // Branch_ID is saved as an empty string when no branch is chosen.
            if (lookUpBranch.EditValue != null)
            {
               Branch  = lookUpBranch.EditValue.ToString();
            }


            try
            {
            // A null EditValue on any other editor makes `ToString` throw, and text that can't be
            // converted makes `Convert` throw. Either one is caught below and turns into a false
            // result. Month_ID and Year_ID come from the local clock at save time.
            SolvoRio.DonationSys.MemberManagement.WALK_IN_DONDTL walk_in = new SolvoRio.DonationSys.MemberManagement.WALK_IN_DONDTL
                {
                    BookHolder_MemberID = lookBHID_Pop.EditValue.ToString(),
                    Donor_MemberID = lookDOnID_Pop.EditValue.ToString(),
                    Name = txtName_Pop.EditValue.ToString(),
                    ChineseName = txtCName_Pop.EditValue.ToString(),
                    Fund_Code = lookUpFundCode.EditValue.ToString(),
                    Fund_Desc = Fund_Desc1, Batch_No = Convert.ToInt32(txtBatchNo_Pop.EditValue),
                    Amount = Convert.ToDecimal(txtAmt_Pop.EditValue),
                    Branch_ID = Branch,
                    Remark = txtRemark_Pop.EditValue.ToString(),
                    Month_ID = Convert.ToInt16(DateTime.Now.Month),
                    Year_ID = DateTime.Now.Year.ToString(),
                    LastUpdate = DateTime.Now };

                db.WALK_IN_DONDTLs.InsertOnSubmit(walk_in);
                // A failed submit also returns false, and the exception itself is dropped.
                db.SubmitChanges();
            }
            catch (Exception )
            {
                bValue = false;
            }
            return bValue;
        }     

    }
}
