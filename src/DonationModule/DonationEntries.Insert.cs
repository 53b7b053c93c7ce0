/*
 * Computes donation totals and saves new donation records for the donation-entry form. It reads
 * the batch number, book holder ID, fund code and amounts directly from the form's controls. The
 * summing methods query DonFund or DonDtl rows by batch and book holder, copy each Amount into a
 * DataTable through a row-building delegate, and add the rows up. The insert methods each build
 * one entity from the same controls plus Month_ID and Year_ID and pass it to
 * SolvoLiaGeneric.Insert. Any exception during an insert becomes an error box and a false result.
 * InsertDonDtl takes its Amount from CalcDonDtl_Amt, so it totals whatever DonFund rows for that
 * donor are already saved.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using SolvoRio.DonationSys.MemberManagement;
using System.Data;
using System.Data.Linq;

namespace SolvoRio.DonationSys.DonationModule
{
    public partial class DonationEntries : Form
    {
        /// <summary>
        /// Returns the fund amount after this entry: the Amount of a DonFund row matching batch,
        /// fund code and book holder, plus the amount typed in the popup. For example, stored 100
        /// and typed 50 give 150, and with no match the result is the typed amount alone. Nothing
        /// here catches a FormatException from non-numeric batch or amount text.
        /// </summary>
        private decimal CalcDonFund_Amt()
        {
            decimal Amt = 0;
            // FirstOrDefault takes a single row, so when several rows match only one of their
            // amounts is added to.
            var lastFundAmt = db.DonFunds.Where(id =>
                              id.Batch_No == Convert.ToInt32(txtBatchNo.Text) &&
                              id.Fund_Code == lookUpFundCode.EditValue.ToString().Trim() &&
                              id.BookHolder_MemberID == txtMemID.Text).FirstOrDefault();
            if (lastFundAmt != null)
                Amt = Convert.ToDecimal(lastFundAmt.Amount) + Convert.ToDecimal(txtAmt_Pop.Text);
            else
                Amt = Convert.ToDecimal(txtAmt_Pop.Text);

            return Amt;
        }

        //證書費 (MFund)
        private decimal CalcDonMFund_Amt(string Fund_Code)
        {
            decimal Amt = 0;
            DataTable dt = new DataTable();
            // Uses its own data context on SolvoLiaDB rather than the form's db field, so the query
            // runs on a separate context.
            Member_DataClassesDataContext db = new Member_DataClassesDataContext(SolvoLiaDB);
            var sp1 = from t in db.DonFunds
                      where
                            t.Batch_No == Convert.ToInt32(txtBatchNo.Text) &&
                            t.BookHolder_MemberID == txtMemID.Text &&
                            t.Fund_Code == Fund_Code
                      select new { Amount = t.Amount };
            // With no matching rows dt stays the empty table created above, so the loop below runs
            // zero times and 0 is returned.
            if (sp1.Count() > 0)
                dt = SolvoRio.DonationSys.MemberManagement.ConvertDataTable.ToADOTable(
                           sp1,
                           delegate(DataTable workTable, object anonymous)
                           {
                               DataRow row = workTable.NewRow();
                               // The query's items are an anonymous type received as object, so
                               // Amount has to be read by reflection.
                               row["Amount"] = anonymous.GetType().GetProperty("Amount").GetValue(anonymous, null);
                               workTable.Rows.Add(row);
                           }, "DonMFund_Amt");

            DataRow[] dt_rows = dt.Select();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Adds each row's Amount in turn; for example, rows of 30 and 20 give 50.
                Amt += Convert.ToDecimal(dt_rows[i]["Amount"]);
            }
            return Amt;
        }

        //芳名錄 (DonDtl)
        private decimal CalcDonDtl_Amt(string DonorID)
        {
            decimal Amt = 0;
            DataTable dt = new DataTable();
            Member_DataClassesDataContext db = new Member_DataClassesDataContext(SolvoLiaDB);
            var sp1 = from t in db.DonFunds
                      where
                            t.Batch_No == Convert.ToInt32(txtBatchNo.Text) &&
                            t.Donor_MemberID == DonorID &&
                            t.BookHolder_MemberID == txtMemID.Text
                      select new { Amount = t.Amount };
            if (sp1.Count() > 0)
                dt = SolvoRio.DonationSys.MemberManagement.ConvertDataTable.ToADOTable(
                           sp1,
                           delegate(DataTable workTable, object anonymous)
                           {
                               DataRow row = workTable.NewRow();
                               row["Amount"] = anonymous.GetType().GetProperty("Amount").GetValue(anonymous, null);
                               workTable.Rows.Add(row);
                           }, "DonDtl_Amt");

            DataRow[] dt_rows = dt.Select();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Amt += Convert.ToDecimal(dt_rows[i]["Amount"]);
            }
            // Writes the total into txtColAmt_Pop before returning it, so calling this method also
            // changes what the form shows.
            txtColAmt_Pop.Text = Amt.ToString();
            return Amt;
        }

        //bookhold總金額
        private decimal CalcDonMas_Amt()
        {
            decimal Amt = 0;
            DataTable dt = new DataTable();

            var sp1 = from D in db.DonDtls
                      where
                            D.Batch_No == Convert.ToInt32(txtBatchNo.Text) &&
                            D.BookHolder_MemberID == txtMemID.Text
                      select D;
            // Whole DonDtl entities are selected here, but the delegate copies only their Amount
            // into the table.
            if (sp1.Count() > 0)
                dt = SolvoRio.DonationSys.MemberManagement.ConvertDataTable.ToADOTable(
                          sp1,
                          delegate(DataTable workTable, object anonymous)
                          {
                              DataRow row = workTable.NewRow();
                              row["Amount"] = anonymous.GetType().GetProperty("Amount").GetValue(anonymous, null);
                              workTable.Rows.Add(row);
                          }, "DonMas_Amt");

            DataRow[] dt_rows = dt.Select();
            if (dt != null)
            {
                for (int i = 0; i < dt_rows.Length; i++)
                {
                    Amt += Convert.ToDecimal(dt_rows[i]["Amount"]);
                }
            }
            return Amt;
        }

        /// <summary>
        /// Saves one DonFund row for the donor, fund and amount entered in the popup. Any throw,
        /// such as unparsable batch or amount text or a null EditValue, is shown in a message box,
        /// and the method returns false instead of rethrowing.
        /// </summary>
        private Boolean InsertFund()
        {
            Boolean Result = true;
            try
            {
                DonFund anFund = new DonFund()
                {
                    Batch_No = Convert.ToInt32(txtBatchNo.Text),            //批號
                    Branch_ID = txtBranchID.Text.Trim(),                    //分會代號
                    Donor_MemberID = lookMemID_Pop.EditValue.ToString().Trim(), //捐款者
                    BookHolder_MemberID = txtMemID.Text,                //收據員 ID
                    Fund_Code = lookUpFundCode.EditValue.ToString().Trim(),// 基金代號
                    Fund_Desc = GetFundDescr(),
                    Amount = Convert.ToDecimal(txtAmt_Pop.Text),
                    Tax = GetFundTax(),
                    Remark = txtRemark_Pop.Text,
                    FromWeb = false,
                    LastUpdate = DateTime.Now,
                    Month_ID = Convert.ToInt16(Month_ID),
                    Year_ID = Year_ID
                };
                SolvoLiaGeneric.Insert(anFund);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Result = false;
            }

            return Result;
        }

        /// <summary>
        /// Saves a DonMFund row keyed by book holder and book number with no donor ID. The typed
        /// amount goes to Fund_Amt and the remark to Month_Remark.
        /// </summary>
        private Boolean InsertMFund()
        {
            Boolean Result = true;
            try
            {
                DonMFund anMFund = new DonMFund()
                {
                    Batch_No = Convert.ToInt32(txtBatchNo.Text),
                    Branch_ID = txtBranchID.Text.Trim(),
                    BookHolder_MemberID = txtMemID.Text,
                    Book_No = txtBookNo.Text,
                    Year_ID = Year_ID,                                      //年度
                    Fund_Code = lookUpFundCode.EditValue.ToString().Trim(),// 基金代號
                    Fund_Desc = GetFundDescr(),
                    Fund_Amt = Convert.ToDecimal(txtAmt_Pop.Text),
                    Month_Remark = txtRemark_Pop.Text,
                    Tax = GetFundTax(),
                    FromWeb = false,
                    LastUpdate = DateTime.Now,
                    Month_ID = Convert.ToInt16(Month_ID)
                };
                SolvoLiaGeneric.Insert(anMFund);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Result = false;
            }

            return Result;
        }

        /// <summary>
        /// DonorID only selects which donor's DonFund amounts are summed for Amount, while the
        /// stored Donor_MemberID is read from lookMemID_Pop.
        /// </summary>
        private Boolean InsertDonDtl(string DonorID)
        {
            Boolean Result = true;
            try
            {
                DonDtl anDtl = new DonDtl
                {
                    Batch_No = Convert.ToInt32(txtBatchNo.Text), //批號
                    Branch_ID = txtBranchID.Text.Trim(), //分會代號
                    Donor_MemberID = lookMemID_Pop.EditValue.ToString().Trim(), //捐款者
                    BookHolder_MemberID = txtMemID.Text, //收據員
                    Remark = txtRemark_Pop.Text, //備註
                    Name = txtName_Pop.Text,
                    ChineseName = txtCName_Pop.Text,
                    Amount = CalcDonDtl_Amt(DonorID),
                    CollectorNo = txtMemID.Text,
                    FromWeb = false,
                    LastUpdate = DateTime.Now,
                    Month_ID = Convert.ToInt16(Month_ID),
                    Year_ID = Year_ID
                };
                SolvoLiaGeneric.Insert(anDtl);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Result = false;
            }
            return Result;
        }
    }
}
