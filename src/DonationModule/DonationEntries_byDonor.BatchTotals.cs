/*
 * Runs the same batch bookkeeping, but for one donor (mID) of holder BH_ID, with the batch number
 * held in batchno. DBChecking gets a batch number if there is none. It then sets or adds the
 * donor's DonFund line for the popup's fund and adds the DonMFund row if missing. Next it
 * recalculates that row and, through DonDtlChecking, the donor's DonDtl row. DonMasChecking and
 * BatchMasChecking add the batch header rows when missing and set them to CalcTotlBatchAmt. Each
 * step submits before it recalculates, because the sum queries read the database, not pending
 * inserts.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SolvoRio.DonationSys.MemberManagement;

namespace SolvoRio.DonationSys.DonationModule
{
    public partial class DonationEntries_byDonor
    {
        #region Fund Lines and Totals of the Batch

        /// <summary>
        /// This is parsed again on every read, so queries use the current batchno. A null string
        /// gives 0, and an empty string throws FormatException.
        /// </summary>
        private int BatchNo { get { return Convert.ToInt32(batchno); } }

        /// <summary>
        /// Covers every donor's lines in the batch, and callers narrow it by donor or fund.
        /// </summary>
        private IQueryable<DonFund> BatchFunds() { return db.DonFunds.Where(f => f.Batch_No == BatchNo && f.BookHolder_MemberID == BH_ID); }

        private IQueryable<DonDtl> BatchDtls(string DonorID) { return db.DonDtls.Where(d => d.Batch_No == BatchNo && d.BookHolder_MemberID == BH_ID && d.Donor_MemberID == DonorID); }

        /// <summary>
        /// A missing holder gives an empty profile, so reads such as Branch_ID get default values
        /// instead of throwing.
        /// </summary>
        private Member_PersonalProfile BookHolder() { return db.Member_PersonalProfiles.FirstOrDefault(p => p.MemberID == BH_ID) ?? new Member_PersonalProfile(); }

        /// <summary>A new entry (no batch given) goes into the holder's batch of its month, or else into a new one
        /// numbered as NewDonationEntries_BH numbers a month's first batch: year, month, 1.</summary>
        private void Get_Batch_No()
        {
            int month = Convert.ToInt32(Month_ID), year = Convert.ToInt32(Year_ID);
            Batch b = db.Batches.FirstOrDefault(x => x.Month == month && x.Year == year && x.BH_MemID == BH_ID);
            // The + here joins strings, because the right side is a string. For example, month 3
            // of year Y gives the digits of Y followed by "031".
            newBatch_No = b != null ? b.Batch_No.ToString() : year + month.ToString("00") + "1";
            // Setting batchno makes BatchNo and later checks use the assigned number.
            batchno = newBatch_No;
            lookUpBatchNo.Text = batchno;
        }

        private bool DeleteFund(string DonorID, string Fund_Code)
        {
            try
            {
                db.DonFunds.DeleteAllOnSubmit(BatchFunds().Where(f => f.Donor_MemberID == DonorID && f.Fund_Code == Fund_Code));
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
            foreach (DonMFund m in db.DonMFunds.Where(x => x.Batch_No == BatchNo && x.BookHolder_MemberID == BH_ID && x.Fund_Code == Fund_Code).ToList())
            {
                // Summed in memory after ToList, which skips null amounts. For example, lines of
                // 10.00 and 5.50 plus one null give 15.50.
                m.Fund_Amt = BatchFunds().Where(f => f.Fund_Code == Fund_Code).Select(f => f.Amount).ToList().Sum() ?? 0;
                m.LastUpdate = DateTime.Now;
            }
            db.SubmitChanges();
        }

        private void UpdateDonDtl(string DonorID)
        {
            foreach (DonDtl d in BatchDtls(DonorID).ToList())
            {
                // This is the donor's total over every fund in the batch, not over one fund.
                d.Amount = BatchFunds().Where(f => f.Donor_MemberID == DonorID).Select(f => f.Amount).ToList().Sum() ?? 0;
                d.LastUpdate = DateTime.Now;
            }
            db.SubmitChanges();
        }

        private void UpdateDonMas()
        {
            foreach (DonMa m in db.DonMas.Where(x => x.Batch_No == BatchNo && x.BookHolder_MemberID == BH_ID).ToList())
            {
                m.Amount = m.Batch_Amt = CalcTotlBatchAmt();
                m.Last_Update = DateTime.Now;
            }
            db.SubmitChanges();
        }

        private void UpdateBatchMas()
        {
            foreach (BatchMa b in db.BatchMas.Where(x => x.Batch_No == BatchNo && x.Book_Owner == BH_ID).ToList())
            {
                b.Amount = b.Batch_Amt = CalcTotlBatchAmt();
                b.Last_Update = DateTime.Now;
            }
            db.SubmitChanges();
        }
        #endregion

        #region Checking

        /// <summary>True when the donor has no line of this fund in the batch yet.</summary>
        private bool FundCodeChecking()
        {
            string fund = lookUpFundCode.EditValue.ToString().Trim();
            // With no batch yet, the fund is treated as new without querying.
            return string.IsNullOrEmpty(batchno) || !BatchFunds().Any(f => f.Donor_MemberID == mID && f.Fund_Code == fund);
        }

        /// <summary>Stores the popup's amount on the donor's line of the fund (added when new), adds the fund's
        /// DonMFund row when missing and brings it and the donor's DonDtl row to the new sums.</summary>
        private void DBChecking()
        {
            // The batch number must exist before the rows below are built from BatchNo.
            if (string.IsNullOrEmpty(batchno)) Get_Batch_No();
            string fund = lookUpFundCode.EditValue.ToString().Trim();
            Member_PersonalProfile holder = BookHolder();
            // An existing line of the fund is changed in place, so saving replaces its amount
            // instead of adding a second line.
            DonFund line = BatchFunds().FirstOrDefault(f => f.Donor_MemberID == mID && f.Fund_Code == fund);
            if (line == null)
                db.DonFunds.InsertOnSubmit(line = new DonFund { Batch_No = BatchNo, Branch_ID = holder.Branch_ID, Donor_MemberID = mID, BookHolder_MemberID = BH_ID, Fund_Code = fund,
                    Fund_Desc = GetFundDescr(), Tax = GetFundTax(), Remark = "", FromWeb = false, Month_ID = Convert.ToInt16(Month_ID), Year_ID = Year_ID });
            // Convert.ToDecimal throws if the popup text is not a number.
            line.Amount = Convert.ToDecimal(txtAmt_Pop.Text);
            line.LastUpdate = DateTime.Now;
            if (!db.DonMFunds.Any(m => m.Batch_No == BatchNo && m.BookHolder_MemberID == BH_ID && m.Fund_Code == fund))
                db.DonMFunds.InsertOnSubmit(new DonMFund { Batch_No = BatchNo, Branch_ID = holder.Branch_ID, BookHolder_MemberID = BH_ID, Book_No = book_no, Fund_Code = fund,
                    Fund_Desc = GetFundDescr(), Month_Remark = "", Tax = GetFundTax(), Year_ID = Year_ID, FromWeb = false, Month_ID = Convert.ToInt16(Month_ID) });
            // The new or changed line must be stored before UpdateDonMFund queries the sum.
            // Otherwise the sum would miss it.
            db.SubmitChanges();
            UpdateDonMFund(fund);
            DonDtlChecking();
        }

        private void DonDtlChecking()
        {
            // Name fields come from the donor boxes. The amount is left unset here and written by
            // UpdateDonDtl after the submit.
            if (!BatchDtls(mID).Any())
                db.DonDtls.InsertOnSubmit(new DonDtl { Batch_No = BatchNo, Branch_ID = BookHolder().Branch_ID, Donor_MemberID = mID, BookHolder_MemberID = BH_ID, Name = txtName.Text,
                    ChineseName = txtChineseName.Text, CollectorNo = BH_ID, FromWeb = false, Month_ID = Convert.ToInt16(Month_ID), Year_ID = Year_ID });
            // Submitting first lets UpdateDonDtl's query find a row that was just inserted.
            db.SubmitChanges();
            UpdateDonDtl(mID);
        }

        private void DonMasChecking()
        {
            Member_PersonalProfile holder = BookHolder();
            // Status "S" and SubmittedDate are set only when the row is created.
            if (!db.DonMas.Any(x => x.Batch_No == BatchNo && x.BookHolder_MemberID == BH_ID))
                db.DonMas.InsertOnSubmit(new DonMa { Batch_No = BatchNo, Branch_ID = holder.Branch_ID, Group_No = holder.Group_No, Book_No = book_no, BookHolder_MemberID = BH_ID,
                    Book_Owner = BH_ID, OwnerName = holder.Name, OwnerCName = holder.ChineseName, Donation_Date = DateTime.Now, Batch_Date = DateTime.Now,
                    Month_ID = Convert.ToInt16(Month_ID), Year_ID = Convert.ToInt16(Year_ID), FromWeb = false, Status = "S", SubmittedDate = DateTime.Now });
            db.SubmitChanges();
            UpdateDonMas();
        }

        private void BatchMasChecking()
        {
            Member_PersonalProfile holder = BookHolder();
            // BatchMa rows match the holder on Book_Owner.
            if (!db.BatchMas.Any(x => x.Batch_No == BatchNo && x.Book_Owner == BH_ID))
                db.BatchMas.InsertOnSubmit(new BatchMa { Batch_No = BatchNo, Branch_ID = holder.Branch_ID, Book_No = book_no, Book_Owner = BH_ID, OwnerName = holder.Name,
                    OwnerCName = holder.ChineseName, Donation_Date = DateTime.Now, Batch_Date = DateTime.Now, Month_ID = Convert.ToInt16(Month_ID), Year_ID = Year_ID });
            db.SubmitChanges();
            UpdateBatchMas();
        }
        #endregion
    }
}
