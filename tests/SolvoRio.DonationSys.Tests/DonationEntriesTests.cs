/*
 * UI tests for the DonationEntries form, opened from MainForm's Donation menu inside Ui.Run. Each
 * test uses its own batch number and month, so Seed gives it a fresh 180.00 batch for the shared
 * holder and donors, and Open then picks holder, month, year and batch as a user would. Tick, Line
 * and Click drive the two grids and the entry popup. Each test then checks the form's editors and
 * grids, along with the sums that Stored reads back from the five donation tables.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using SolvoRio.DonationSys.DonationModule;
using Xunit;

namespace SolvoRio.DonationSys.Tests
{
    /// <summary>Holder DEH1 with donors DED1 (F01 100, F02 50) and DED2 (F01 30) in batch b of month m 2011.</summary>
    public class DonationEntriesTests
    {
        /// <summary>
        /// Set once the members, book and group items are inserted, so later Seed calls in the same
        /// run insert only batch rows.
        /// </summary>
        static bool members;

        static void Seed(int b, int m)
        {
            if (!members)
            {
                const string cols = "MemberID, Name, ChineseName, Status, Group_No, Category, Branch_ID";
                Db.Insert("Member_PersonalProfile", cols, "DEH1", "Holder DE", "持有", "Active", "G7", "Book Holder", "KL");
                Db.Insert("Member_PersonalProfile", cols, "DED1", "Donor One", "甲", "Active", "G7", "Donor", "KL");
                Db.Insert("Member_PersonalProfile", cols, "DED2", "Donor Two", "乙", "Active", "G7", "Donor", "KL");
                Db.Insert("Book", "Book_No, Book_Owner", "DEB1", "DEH1");
                Db.Insert("MemberGroupItm", "Donor_MemberID, BookHolder_MemberID, Book_No", "DED1", "DEH1", "DEB1");
                Db.Insert("MemberGroupItm", "Donor_MemberID, BookHolder_MemberID, Book_No", "DED2", "DEH1", "DEB1");
                members = true;
            }
            // A batch number already present in Batch returns here, so seeding the same batch
            // twice never doubles its fund lines or totals.
            if (Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM Batch WHERE Batch_No = @p0", b)) > 0) return;
            // Day 3 of the month is the batch date the header shows; for example, month 1 gives
            // 03/01/2011, and Last_Update on day 20 gives 20/01/2011.
            Db.Insert("Batch", "Batch_No, Month, Year, BH_MemID, Created_Date", b, m, 2011, "DEH1", new DateTime(2011, m, 3));
            // The batch total of 180 is the sum of the three fund lines inserted below: 100 + 50 +
            // 30.
            Db.Insert("BatchMas", "Batch_No, Book_Owner, Amount, Batch_Amt, Last_Update", b, "DEH1", 180m, 180m, new DateTime(2011, m, 20));
            Db.Insert("DonMas", "Batch_No, BookHolder_MemberID, Month_ID, Year_ID, Amount, Batch_Amt", b, "DEH1", m, 2011, 180m, 180m);
            foreach (var f in new[] { Tuple.Create("DED1", "F01", 100m), Tuple.Create("DED1", "F02", 50m), Tuple.Create("DED2", "F01", 30m) })
                Db.Insert("DonFund", "Batch_No, BookHolder_MemberID, Donor_MemberID, Fund_Code, Amount", b, "DEH1", f.Item1, f.Item2, f.Item3);
            // Per-fund totals: F01 is DED1's 100 plus DED2's 30, which is 130, and F02 is DED1's
            // 50.
            Db.Insert("DonMFund", "Batch_No, BookHolder_MemberID, Fund_Code, Fund_Amt", b, "DEH1", "F01", 130m);
            Db.Insert("DonMFund", "Batch_No, BookHolder_MemberID, Fund_Code, Fund_Amt", b, "DEH1", "F02", 50m);
            // Per-donor totals: DED1 has 100 + 50 = 150 and DED2 has 30.
            Db.Insert("DonDtl", "Batch_No, BookHolder_MemberID, Donor_MemberID, Name, ChineseName, Amount", b, "DEH1", "DED1", "Donor One", "甲", 150m);
            Db.Insert("DonDtl", "Batch_No, BookHolder_MemberID, Donor_MemberID, Name, ChineseName, Amount", b, "DEH1", "DED2", "Donor Two", "乙", 30m);
        }

        /// <summary>Picks the holder, the month, the year and the batch, as a user does.</summary>
        static DonationEntries Open(MainForm main, int b, int m)
        {
            Seed(b, m);
            Ui.Menu(main, "Donation", "Donation Entries");
            var f = Ui.Child<DonationEntries>(main);
            Ui.Get<LookUpEdit>(f, "lookUpMemID").EditValue = "DEH1";
            // Months are picked by position, so month m is item m - 1; for example, month 1 is
            // index 0.
            Ui.Get<ComboBoxEdit>(f, "cmbMonth").SelectedIndex = m - 1;
            Ui.Get<ComboBoxEdit>(f, "cmbYear").SelectedItem = "2011";
            Ui.Get<LookUpEdit>(f, "lookUpBatchNo").EditValue = b;
            // Pump runs once, after all four choices are made and before the form is handed back
            // to be read.
            Ui.Pump();
            return f;
        }

        /// <summary>
        /// Every button press is followed by Pump, so the effects of the click are in place before
        /// the next step reads them.
        /// </summary>
        static void Click(Form f, string button) { Ui.Get<SimpleButton>(f, button).PerformClick(); Ui.Pump(); }

        /// <summary>Focuses the donor's row and ticks the row of the view ("gridView1" donors, "gridView2" his fund lines).</summary>
        static void Tick(Form f, string view, int donorRow, int row)
        {
            // The fund-line grid shows only the focused donor's lines (focusing donor row 1 leaves
            // one row there), so the donor is focused before a row of gridView2 is picked. When
            // view is gridView1, row then refocuses that same grid.
            Ui.Get<GridView>(f, "gridView1").FocusedRowHandle = donorRow;
            var v = Ui.Get<GridView>(f, view);
            v.FocusedRowHandle = row;
            // The tick is made through the SELECT column's check editor, and CloseEditor posts the
            // checked value to the row before any button is pressed.
            v.FocusedColumn = v.Columns["SELECT"];
            v.ShowEditor();
            ((CheckEdit)v.ActiveEditor).Checked = true;
            v.CloseEditor();
        }

        /// <summary>
        /// Fills the popup's donor, fund and amount, then presses its Save. The amount is passed as
        /// text so tests can try an empty or negative value.
        /// </summary>
        static void Line(Form f, string donor, string fund, string amount)
        {
            Ui.Get<LookUpEdit>(f, "lookMemID_Pop").EditValue = donor;
            Ui.Get<LookUpEdit>(f, "lookUpFundCode").EditValue = fund;
            Ui.Get<TextEdit>(f, "txtAmt_Pop").Text = amount;
            Click(f, "SaveButPop");
        }

        /// <summary>DonFund of the donor and fund, DonMFund of the fund, DonDtl of the donor, DonMas and BatchMas of the batch.</summary>
        static decimal[] Stored(int b, string donor, string fund)
        {
            // COALESCE turns a sum over no rows into 0, so a deleted line reads as 0 rather than
            // DBNull. All three parameters are always bound, even when the WHERE part uses fewer
            // of them.
            Func<string, string, string, decimal> sum = (table, column, and) => Convert.ToDecimal(Db.Scalar(
                "SELECT COALESCE(SUM(" + column + "), 0) FROM " + table + " WHERE Batch_No = @p0" + and, b, donor, fund));
            // The order is DonFund, DonMFund, DonDtl, DonMas, BatchMas. For example, after adding
            // DED2 F03 25.50 to the seeded batch the values are 25.5, 25.5, 30 + 25.5 = 55.5, 180
            // + 25.5 = 205.5 and 205.5.
            return new[] { sum("DonFund", "Amount", " AND Donor_MemberID = @p1 AND Fund_Code = @p2"), sum("DonMFund", "Fund_Amt", " AND Fund_Code = @p2"),
                sum("DonDtl", "Amount", " AND Donor_MemberID = @p1"), sum("DonMas", "Amount", ""), sum("BatchMas", "Amount", "") };
        }

        static string Text(Form f, string edit) { return Ui.Get<TextEdit>(f, edit).Text; }

        [Fact]
        public void PickingHolderMonthYearAndBatch_ShowsHeaderDonorsFundLinesAndTotal()
        {
            Ui.Run(main =>
            {
                var f = Open(main, 9101, 1);
                Assert.Equal(new[] { "Holder DE", "KL", "G7", "DEB1", "03/01/2011", "20/01/2011", "180.00" },
                    new[] { "txtBookOwner", "txtBranchID", "txtGroupNo", "txtBookNo", "txtBatchDate", "txtLastModifyDate", "txtCurBatchTtl" }.Select(e => Text(f, e)));
                var donors = Ui.Get<GridView>(f, "gridView1");
                var funds = Ui.Get<GridView>(f, "gridView2");
                Assert.Equal(2, donors.RowCount);
                // The test has not focused a donor yet, so the fund grid shows row 0's donor,
                // DED1, whose lines are F01 and F02.
                Assert.Equal(new object[] { "DED1", 150m, "F01", "F02" }, new[] { donors.GetRowCellValue(0, "Donor_MemberID"), donors.GetRowCellValue(0, "Amount"), funds.GetRowCellValue(0, "Fund_Code"), funds.GetRowCellValue(1, "Fund_Code") });
                // Focusing DED2 switches the fund grid to his single line of 30.
                donors.FocusedRowHandle = 1;
                Assert.Equal(1, funds.RowCount);
                Assert.Equal(30m, funds.GetRowCellValue(0, "Amount"));
            });
        }

        [Fact]
        public void AddingAFundLine_StoresItAndTheTotalsFollow()
        {
            Ui.Run(main =>
            {
                var f = Open(main, 9102, 2);
                Click(f, "AddButtonListing");
                Line(f, "DED2", "F03", "25.50");
                Assert.Equal(new[] { 25.5m, 25.5m, 55.5m, 205.5m, 205.5m }, Stored(9102, "DED2", "F03"));
                // The test passes no description, month or year; the form writes them, here the
                // description of F03, month 2 and year 2011.
                var line = Db.Rows("SELECT Fund_Desc, Month_ID, Year_ID FROM DonFund WHERE Batch_No = 9102 AND Fund_Code = 'F03'").Rows[0];
                Assert.Equal("Education Fund 2 2011", line[0] + " " + line[1] + " " + line[2]);
                // DED2 is donor row 1: his 30 plus 25.50.
                Assert.Equal(55.5m, Ui.Get<GridView>(f, "gridView1").GetRowCellValue(1, "Amount"));
                Assert.Equal("205.50", Text(f, "txtCurBatchTtl"));
                // A successful save hides the popup.
                Assert.False(Ui.Get<Control>(f, "popupContainer").Visible);
            });
        }

        /// <summary>
        /// Every case must leave the batch as seeded: a missing donor, fund or amount, a negative
        /// amount, and a fund the donor already has, whose replace question is answered No.
        /// </summary>
        [Theory]
        [InlineData(null, "F03", "10", "Donor ID cannot empty")]
        [InlineData("DED1", null, "10", "Fund Code cannot empty")]
        [InlineData("DED1", "F03", "", "Please key in new amount")]
        [InlineData("DED1", "F03", "-5", "please enter amount before saving!")]
        [InlineData("DED1", "F01", "70", "Fund Code already exist. Do you want to replace it?")]
        public void SavingAnIncompleteOrExistingLine_IsRefused(string donor, string fund, string amount, string message)
        {
            Ui.Run(main =>
            {
                var f = Open(main, 9103, 3);
                Click(f, "AddButtonListing");
                // This is queued before Line, so the first message box of each case is closed with
                // No, which refuses the replace in the F01 case.
                Dialogs.Answer(DialogResult.No);
                Line(f, donor, fund, amount);
                Assert.Equal(message, Dialogs.Last);
                // The seeded values for DED1 F01 are 100, fund F01 130, DED1 150 and the batch 180
                // in both masters; unchanged values mean nothing was written.
                Assert.Equal(new[] { 100m, 130m, 150m, 180m, 180m }, Stored(9103, "DED1", "F01"));
                Assert.Equal(0m, Stored(9103, "DED1", "F03")[0]);
            });
        }

        [Fact]
        public void EditingAFundLine_StoresTheNewAmount()
        {
            Ui.Run(main =>
            {
                var f = Open(main, 9104, 4);
                // Donor row 0 is DED1, and his fund row 1 is F02 at 50.
                Tick(f, "gridView2", 0, 1);
                Click(f, "EditButtonListing");
                Assert.Equal("F02", Ui.Get<LookUpEdit>(f, "lookUpFundCode").EditValue);
                Ui.Get<TextEdit>(f, "txtAmt_Pop").Text = "80.25";
                Click(f, "SaveButPop");
                // F02 moves from 50 to 80.25, so DED1 becomes 100 + 80.25 = 180.25 and the batch
                // becomes 180 - 50 + 80.25 = 210.25.
                Assert.Equal(new[] { 80.25m, 80.25m, 180.25m, 210.25m, 210.25m }, Stored(9104, "DED1", "F02"));
                Assert.Equal(180.25m, Ui.Get<GridView>(f, "gridView1").GetRowCellValue(0, "Amount"));
            });
        }

        [Fact]
        public void DeletingAFundLine_FromTheListingOrThePopup_RemovesItAndTheTotalsFollow()
        {
            Ui.Run(main =>
            {
                var f = Open(main, 9105, 5);
                Tick(f, "gridView2", 0, 1);
                Click(f, "DeleteButtonListing");
                // Removing DED1's F02 line of 50 leaves fund F02 at 0, DED1 at 100 and the batch
                // at 130.
                Assert.Equal(new[] { 0m, 0m, 100m, 130m, 130m }, Stored(9105, "DED1", "F02"));
                Assert.Equal("130.00", Text(f, "txtCurBatchTtl"));
                // Next, DED2's only line, F01 at 30, is opened in the popup.
                Tick(f, "gridView2", 1, 0);
                Click(f, "EditButtonListing");
                Click(f, "CloseButPop"); // the popup's Delete is off until the popup is first closed
                Click(f, "EditButtonListing");
                Click(f, "DeleteButPop");
                Assert.Equal("Data Succesfully Deleted!", Dialogs.Last);
                // Removing it leaves F01 at 130 - 30 = 100, DED2 at 0 and the batch at 100.
                Assert.Equal(new[] { 0m, 100m, 0m, 100m, 100m }, Stored(9105, "DED2", "F01"));
                Assert.Equal(0m, Ui.Get<GridView>(f, "gridView1").GetRowCellValue(1, "Amount"));
            });
        }

        [Fact]
        public void DeletingATickedDonor_RemovesAllHisLines()
        {
            Ui.Run(main =>
            {
                var f = Open(main, 9106, 6);
                // Ticks DED1's row in the donor grid itself, not one of his fund lines.
                Tick(f, "gridView1", 0, 0);
                Click(f, "DeleteButtonListing");
                // Both of DED1's lines are gone: F01 drops to DED2's 30, and the batch drops to
                // 30.
                Assert.Equal(new[] { 0m, 30m, 0m, 30m, 30m }, Stored(9106, "DED1", "F01"));
                // The rows are counted rather than summed, because a remaining DonDtl row with
                // amount 0 would also sum to 0.
                Assert.Equal(0L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM DonDtl WHERE Batch_No = 9106 AND Donor_MemberID = 'DED1'")));
                Assert.Equal(0m, Stored(9106, "DED1", "F02")[1]);
                // DED2 moves up to donor row 0.
                Assert.Equal("DED2", Ui.Get<GridView>(f, "gridView1").GetRowCellValue(0, "Donor_MemberID"));
            });
        }
    }
}
