/*
 * Keeps the donation rows of one batch and book holder in step, with the batch number taken from
 * txtBatchNo and the holder from txtMemID. LoadGrid shows the holder's donors with their fund
 * lines. The delete methods remove DonFund and DonDtl rows. The Update methods reload the matching
 * rows, write a recalculated amount and time, and submit. DBChecking stores the popup's line and
 * then brings the DonMFund and DonDtl sums up to date. Every step submits before the next sum is
 * computed, so each sum reads stored rows.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SolvoRio.DonationSys.MemberManagement;

namespace SolvoRio.DonationSys.DonationModule
{
    public partial class DonationEntries
    {
        #region Grid and Totals of the Batch

        /// <summary>The holder's donors of the batch (DonDtl) over their fund lines (DonFund), related by "DonFund".</summary>
        private void LoadGrid()
        {
            // Convert.ToInt32 throws FormatException when the batch box is empty or not numeric.
            int batch = Convert.ToInt32(txtBatchNo.Text);
            string holder = txtMemID.Text;
            // Relations are cleared first because they refer to the tables dropped next.
            DBDataSetGrid.Relations.Clear();
            DBDataSetGrid.Tables.Clear();
            // Both tables get a SELECT column set to false for the grid's check boxes. The names
            // "DonMasterDetails" and "DonMasterFund" must match the binding below and the tables
            // that SetTableRelations links.
            DBDataSetGrid.Tables.Add(db.DonDtls.Where(d => d.Batch_No == batch && d.BookHolder_MemberID == holder).OrderBy(d => d.Donor_MemberID)
                .Select(d => new { SELECT = false, d.Donor_MemberID, d.BookHolder_MemberID, d.Name, d.ChineseName, d.Amount, d.Remark })
                .ToADOTable("DonMasterDetails"));
            DBDataSetGrid.Tables.Add(db.DonFunds.Where(f => f.Batch_No == batch && f.BookHolder_MemberID == holder).OrderBy(f => f.Fund_Code)
                .Select(f => new { SELECT = false, f.Donor_MemberID, f.BookHolder_MemberID, f.Batch_No, f.Fund_Code, f.Fund_Desc, f.Amount, f.Tax, f.Remark })
                .ToADOTable("DonMasterFund"));
            // Runs only after both tables exist, since the relation joins them.
            SetTableRelations();
            gridListing.DataSource = DBDataSetGrid.Tables["DonMasterDetails"];
        }

        /// <summary>
        /// The batch is fixed when this is called, but txtMemID.Text sits inside the query and is
        /// read each time the query runs.
        /// </summary>
        private IQueryable<DonFund> DonorFunds(string DonorID)
        {
            int batch = Convert.ToInt32(txtBatchNo.Text);
            return db.DonFunds.Where(f => f.Batch_No == batch && f.BookHolder_MemberID == txtMemID.Text && f.Donor_MemberID == DonorID);
        }

        private IQueryable<DonDtl> DonorDtls(string DonorID)
        {
            int batch = Convert.ToInt32(txtBatchNo.Text);
            return db.DonDtls.Where(d => d.Batch_No == batch && d.BookHolder_MemberID == txtMemID.Text && d.Donor_MemberID == DonorID);
        }

        /// <summary>Deletes the donor's fund lines and DonDtl row; the funds' DonMFund sums follow.</summary>
        private void DeleteAll(string DonorID)
        {
            // ToList keeps the deleted lines in memory so that their fund codes are still there
            // for the recalculation below.
            var funds = DonorFunds(DonorID).ToList();
            db.DonFunds.DeleteAllOnSubmit(funds);
            db.DonDtls.DeleteAllOnSubmit(DonorDtls(DonorID));
            // Submitting before UpdateDonMFund makes the fund sums read the rows without the
            // deleted ones. Each fund code is recalculated once, because of Distinct.
            db.SubmitChanges();
            foreach (string fund in funds.Select(f => f.Fund_Code).Distinct()) UpdateDonMFund(fund);
        }

        /// <summary>
        /// On failure it shows the error and returns false, which makes DBChecking stop.
        /// </summary>
        private bool DeleteFund(string DonorID, string Fund_Code)
        {
            try
            {
                db.DonFunds.DeleteAllOnSubmit(DonorFunds(DonorID).Where(f => f.Fund_Code == Fund_Code));
                db.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private void UpdateDonMFund(string Fund_Code)
        {
            int batch = Convert.ToInt32(txtBatchNo.Text);
            // Every matching row gets the same value from CalcDonMFund_Amt.
            foreach (DonMFund m in db.DonMFunds.Where(x => x.Batch_No == batch && x.BookHolder_MemberID == txtMemID.Text && x.Fund_Code == Fund_Code).ToList())
            {
                m.Fund_Amt = CalcDonMFund_Amt(Fund_Code);
                m.LastUpdate = DateTime.Now;
            }
            db.SubmitChanges();
        }

        private void UpdateDonDtl(string DonorID)
        {
            foreach (DonDtl d in DonorDtls(DonorID).ToList())
            {
                d.Amount = CalcDonDtl_Amt(DonorID);
                d.LastUpdate = DateTime.Now;
            }
            db.SubmitChanges();
        }

        private void UpdateDonMas()
        {
            int batch = Convert.ToInt32(txtBatchNo.Text);
            foreach (DonMa m in db.DonMas.Where(x => x.Batch_No == batch && x.BookHolder_MemberID == txtMemID.Text).ToList())
            {
                // The chained assignment gives Amount and Batch_Amt the same total.
                m.Amount = m.Batch_Amt = CalcDonMas_Amt();
                m.Last_Update = DateTime.Now;
            }
            db.SubmitChanges();
        }

        private void UpdateBatchMas()
        {
            int batch = Convert.ToInt32(txtBatchNo.Text);
            // BatchMa rows match the holder on Book_Owner, not on BookHolder_MemberID.
            foreach (BatchMa b in db.BatchMas.Where(x => x.Batch_No == batch && x.Book_Owner == txtMemID.Text).ToList())
            {
                b.Amount = b.Batch_Amt = CalcDonMas_Amt();
                b.Last_Update = DateTime.Now;
            }
            db.SubmitChanges();
        }
        #endregion

        #region Checking

        private bool CheckMandatory()
        {
            decimal amount;
            // The checks run in order (donor, then fund, then amount), and only the first failure
            // is shown. An amount that cannot be parsed, or that is 0, is rejected, while a
            // negative amount passes.
            string message = Convert.ToString(lookMemID_Pop.EditValue) == "" ? "Donor ID cannot empty"
                : Convert.ToString(lookUpFundCode.EditValue) == "" ? "Fund Code cannot empty"
                : !decimal.TryParse(txtAmt_Pop.Text, out amount) || amount == 0 ? "Please key in new amount" : null;
            if (message != null) MessageBox.Show(message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return message == null;
        }

        /// <summary>True when the donor has no line of this fund in the batch yet.</summary>
        private bool FundCodeChecking()
        {
            string fund = lookUpFundCode.EditValue.ToString().Trim();
            return !DonorFunds(lookMemID_Pop.EditValue.ToString().Trim()).Any(f => f.Fund_Code == fund);
        }

        /// <summary>Stores the popup's fund line (a line of the same fund is replaced), then adds the fund's
        /// DonMFund and the donor's DonDtl rows or brings them to the new sums.</summary>
        private bool DBChecking()
        {
            int batch = Convert.ToInt32(txtBatchNo.Text);
            string donor = lookMemID_Pop.EditValue.ToString().Trim(), fund = lookUpFundCode.EditValue.ToString().Trim();
            // && binds before ||. A fund the donor already has is deleted first, and if that
            // fails, InsertFund never runs. For a new fund, DeleteFund is skipped.
            if (!FundCodeChecking() && !DeleteFund(donor, fund) || !InsertFund()) return false;
            // A DonMFund row that already exists is recalculated. Otherwise one is inserted.
            if (db.DonMFunds.Any(m => m.Batch_No == batch && m.BookHolder_MemberID == txtMemID.Text && m.Fund_Code == fund)) UpdateDonMFund(fund);
            else if (!InsertMFund()) return false;
            // A donor with no DonDtl row gets one, and the result of that insert is returned.
            // Otherwise the donor's amount is recalculated.
            if (!DonorDtls(donor).Any()) return InsertDonDtl(donor);
            UpdateDonDtl(donor);
            return true;
        }
        #endregion
    }
}
