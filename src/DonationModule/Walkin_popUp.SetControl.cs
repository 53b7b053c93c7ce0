/*
 * Loads the pop-up's fund-code and book-holder lookup editors from database queries, and reads the
 * walk-in detail rows for one donor and book-holder pair. getdtlrow returns those rows as
 * anonymous objects, or null if the query throws. SetFundCode turns the fund codes into a
 * DataTable and adds a TAXEXE column. ControlTaxExemption fills that column before the table is
 * bound. setbookholodersource binds the book holders grouped under a donor, or clears and disables
 * the editor when the donor has none.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Data;

namespace SolvoRio.DonationSys.DonationModule
{
    /// <summary>
    /// walkin增加detail中form的子窗口
    /// </summary>
    public partial class Walkin_popUp : Form
    {
        /// <summary>
        /// Static, so it reaches db without an instance; callers must tell null (query failed)
        /// apart from an empty list (no matching rows).
        /// </summary>
        public static System.Collections.Generic.List<object> getdtlrow(String don, String bh)
        {
            System.Linq.IQueryable<object> myResult;
            try
            {
                myResult = from wim in db.WALK_IN_DONDTLs
                           where wim.Donor_MemberID == don
                           && wim.BookHolder_MemberID == bh
                           select new
                           {
                               wim.BookHolder_MemberID,
                               wim.Donor_MemberID,
                               wim.Batch_No,
                               wim.Amount,
                               wim.Remark,
                               wim.LastUpdate,
                               wim.Month_ID,
                               wim.Year_ID,
                               wim.Fund_Code,
                               wim.Fund_Desc,
                               wim.Tax
                           };
                // ToList runs the query here, so database errors are raised inside the try and
                // turn into null.
                return myResult.ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }
        #region SetControl
        /// <summary>
        /// Compares the string form of IS_TAXEXEMPTION with "True" and "False", so a true flag
        /// gives "YES" and a false one "NO"; a DBNull value matches neither and leaves TAXEXE
        /// untouched. Both columns must exist.
        /// </summary>
        private void ControlTaxExemption(System.Data.DataTable dTable)
        {
            System.Data.DataRow[] dr = dTable.Select();
            for (int i = 0; i < dTable.Rows.Count; i++)
            {
                if (dr[i]["IS_TAXEXEMPTION"].ToString() == true.ToString()) dr[i]["TAXEXE"] = "YES";
                if (dr[i]["IS_TAXEXEMPTION"].ToString() == false.ToString()) dr[i]["TAXEXE"] = "NO";
            }
        }


        private void SetFundCode()
        {
            System.Data.DataTable Source;
            System.Data.DataColumn dc;
            Source = new System.Data.DataTable();
            // ReturnValue joins code and description, so code "A1" with description "General"
            // gives "A1  -  General".
            var FConfirmCode = from t in db.FundCodes
                               orderby t.CODE
                               select new
                               {
                                   t.CODE,
                                   t.DESCRIPTION,
                                   t.IS_TAXEXEMPTION,
                                   ReturnValue = t.CODE + "  -" + "  " + t.DESCRIPTION
                               };
            // With no fund codes, Source stays an empty table without columns; the tax loop then
            // runs zero times.
            if (FConfirmCode.Count() > 0) Source = SolvoRio.DonationSys.MemberManagement.ConvertDataTable.ToADOTable(FConfirmCode, row => new object[] { row.CODE, row.DESCRIPTION, row.IS_TAXEXEMPTION, row.ReturnValue }, "Fund_Code");
            if (Source.Columns.Contains("TAXEXE") == false)
            {
                dc = new System.Data.DataColumn("TAXEXE", typeof(System.String));
                Source.Columns.Add(dc);
            }
            // Must run after TAXEXE is added, or writing that column fails.
            ControlTaxExemption(Source);
            SolvoRio.DonationSys.MemberManagement.SetLookupEditor.LookFundCode(lookUpFundCode, ref Source);
            lookUpFundCode.Properties.AutoSearchColumnIndex = 0;
        }
        private void setbookholodersource(String donorID)
        {
            System.Data.DataTable tbhsource;
            // An empty donorID changes nothing, so the editor keeps its previous source and
            // enabled state.
            if (donorID != "")
            {
                tbhsource = new System.Data.DataTable();
                // A member linked to the donor by several group rows would repeat through the
                // join, which Distinct removes.
                var bhsource = (from t in db.Member_PersonalProfiles
                                join mg in db.MemberGroupItms on t.MemberID equals mg.BookHolder_MemberID
                                where mg.Donor_MemberID == donorID
                                select new
                                {
                                    t.MemberID,
                                    t.Name,
                                    Chinese_Name = t.ChineseName
                                }).Distinct();
                if (bhsource.Count() > 0)
                {
                    //to get ADOTable
                    tbhsource = SolvoRio.DonationSys.MemberManagement.ConvertDataTable.ToADOTable(bhsource, row => new object[] { row.MemberID, row.Name, row.Chinese_Name }, "BHID");

                    SolvoRio.DonationSys.MemberManagement.SetLookupEditor.MemberID(lookBHID_Pop, ref tbhsource);
                    lookBHID_Pop.Enabled = true;
                    // Preselects the first book holder so the editor never starts blank once
                    // enabled.
                    lookBHID_Pop.ItemIndex = 0;
                }
                else
                {
                    // Clears any earlier selection so a book holder from a previous donor cannot
                    // stay chosen.
                    lookBHID_Pop.EditValue = "";
                    lookBHID_Pop.Enabled = false;
                }
            }
        }
        #endregion
    }
}
