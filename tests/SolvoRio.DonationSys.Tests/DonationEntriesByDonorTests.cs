/*
 * Tests the donation-entry-by-donor screen for holder DDH1 and donor DDD1, with a separate batch
 * number per test: Seed inserts the three members and DDD1's group item only on its first call,
 * then the batch and its master rows when a batch number is given. Open passes the key answers to
 * Ui.Keys before choosing the menu item and returns the last such form open, or null. Line, Tick
 * and Click drive the fund popup and the grid's SELECT column. Grid and Stored each flatten their
 * source into one string, so a single Assert.Equal checks the grid and footer, or the amounts in
 * DonFund, DonMFund, DonDtl, DonMas and BatchMas together.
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
    /// <summary>Holder DDH1 (book DDB1) with donor DDD1; DDD2 belongs to no holder. Batches of 2012 month m numbered b.</summary>
    public class DonationEntriesByDonorTests
    {
        /// <summary>
        /// Static, so it outlives the per-test instances xUnit creates: the member rows are
        /// inserted only by the first Seed call in the process.
        /// </summary>
        static bool members;

        /// <summary>The members, and a batch b of month m with its master rows and DDD1's F01 line of 40 when b is given.</summary>
        static void Seed(int b, int m)
        {
            if (!members)
            {
                const string cols = "MemberID, Name, ChineseName, Status, Group_No, Category, Branch_ID";
                Db.Insert("Member_PersonalProfile", cols, "DDH1", "DD Holder", "持", "Active", "G8", "Book Holder", "PG");
                Db.Insert("Member_PersonalProfile", cols, "DDD1", "DD Donor", "捐", "Active", "G8", "Donor", "PG");
                Db.Insert("Member_PersonalProfile", cols, "DDD2", "DD Alone", "獨", "Active", "G8", "Donor", "PG");
                Db.Insert("MemberGroupItm", "Donor_MemberID, BookHolder_MemberID, Book_No", "DDD1", "DDH1", "DDB1");
                members = true;
            }
            // A batch of 0 seeds only the members, for the tests that open with no existing batch.
            if (b == 0) return;
            // The batch is created on day 3 of month m, which the opening test expects to show as
            // 03/08/2012 for m = 8.
            Db.Insert("Batch", "Batch_No, Month, Year, BH_MemID, Created_Date", b, m, 2012, "DDH1", new DateTime(2012, m, 3));
            // Every master row holds 40, matching the single F01 line of 40, so the seeded totals
            // agree.
            Db.Insert("BatchMas", "Batch_No, Book_Owner, Amount, Batch_Amt", b, "DDH1", 40m, 40m);
            Db.Insert("DonMas", "Batch_No, BookHolder_MemberID, Month_ID, Year_ID, Amount, Batch_Amt", b, "DDH1", m, 2012, 40m, 40m);
            Db.Insert("DonFund", "Batch_No, BookHolder_MemberID, Donor_MemberID, Fund_Code, Fund_Desc, Amount, Month_ID, Year_ID", b, "DDH1", "DDD1", "F01", "General Fund", 40m, m, "2012");
            Db.Insert("DonMFund", "Batch_No, BookHolder_MemberID, Fund_Code, Fund_Amt", b, "DDH1", "F01", 40m);
            Db.Insert("DonDtl", "Batch_No, BookHolder_MemberID, Donor_MemberID, Amount", b, "DDH1", "DDD1", 40m);
        }

        /// <summary>Opens the form from the main window with the keys asked for.</summary>
        static DonationEntries_byDonor Open(MainForm main, params string[] keys)
        {
            Ui.Keys(keys);
            Ui.Menu(main, "Donation", "Donation Entries by Donor");
            Ui.Pump();
            return main.MdiChildren.OfType<DonationEntries_byDonor>().LastOrDefault();
        }

        static void Click(Form f, string button) { Ui.Get<SimpleButton>(f, button).PerformClick(); Ui.Pump(); }

        static void Line(Form f, string fund, string amount)
        {
            Ui.Get<LookUpEdit>(f, "lookUpFundCode").EditValue = fund;
            Ui.Get<TextEdit>(f, "txtAmt_Pop").Text = amount;
            Click(f, "SaveButPop");
        }

        static void Tick(Form f, string fund)
        {
            var v = Ui.Get<GridView>(f, "gridView1");
            // First throws when no grid row has that fund code, failing the test at this point.
            v.FocusedRowHandle = Enumerable.Range(0, v.RowCount).First(i => (string)v.GetRowCellValue(i, "Fund_Code") == fund);
            v.FocusedColumn = v.Columns["SELECT"];
            // The SELECT tick goes through the cell editor, and CloseEditor posts the ticked value
            // back into the focused row.
            v.ShowEditor();
            ((CheckEdit)v.ActiveEditor).Checked = true;
            v.CloseEditor();
        }

        /// <summary>The grid's fund lines ("F01 40.00 ...") and its footer total.</summary>
        static string Grid(Form f)
        {
            var v = Ui.Get<GridView>(f, "gridView1");
            // The amounts use the grid's display text, e.g. "40.00", and the footer summary is
            // formatted to two places, giving "F01 40.00 = 40.00".
            return string.Join(" ", Enumerable.Range(0, v.RowCount).Select(i => v.GetRowCellValue(i, "Fund_Code") + " " + v.GetRowCellDisplayText(i, "Amount")))
                + " = " + Convert.ToDecimal(v.Columns["Amount"].SummaryItem.SummaryValue).ToString("0.00");
        }

        /// <summary>DonFund lines of the batch, DonMFund sums, DonDtl, DonMas and BatchMas amounts, as text.</summary>
        static string Stored(int b)
        {
            // ORDER BY 1 sorts on the first selected column so the text is stable; numbers print
            // as "0.##", so 40.00 reads "40" and 30.50 reads "30.5".
            Func<string, string> rows = sql => string.Join(" ", Db.Rows(sql + " WHERE Batch_No = @p0 ORDER BY 1", b).Rows.Cast<System.Data.DataRow>()
                .Select(r => string.Join(" ", r.ItemArray.Select(x => x is decimal || x is double ? Convert.ToDecimal(x).ToString("0.##") : x.ToString()))));
            return rows("SELECT Fund_Code, Amount FROM DonFund") + " | " + rows("SELECT Fund_Code, Fund_Amt FROM DonMFund") + " | " + rows("SELECT Donor_MemberID, Amount FROM DonDtl")
                + " | " + rows("SELECT Amount FROM DonMas") + " | " + rows("SELECT Amount FROM BatchMas");
        }

        [Fact]
        public void Opening_ShowsTheDonorsHeaderAndFundLinesOfTheBatch()
        {
            Seed(9201, 8);
            Ui.Run(main =>
            {
                var f = Open(main, "DDD1", "DDH1", "9201", "8", "2012");
                Assert.Equal(new[] { "DD Donor", "DDH1", "DD Holder", "DDB1", "9201", "03/08/2012" },
                    new[] { "txtName", "txtBookHolderID", "txtBookHolderName", "txtBookNo", "lookUpBatchNo", "txtBatchDate" }.Select(e => Ui.Get<TextEdit>(f, e).Text));
                Assert.Equal("F01 40.00 = 40.00", Grid(f));
            });
        }

        [Fact]
        public void OpeningForAnUnknownMemberOrADonorWithoutBookHolder_IsToldSo()
        {
            Seed(0, 0);
            Ui.Run(main =>
            {
                // DDD2 has no group item row, so no holder is found for it.
                Open(main, "DDD2", "DDH1", "", "", "");
                Ui.Pump();
                Assert.Equal("Bookholder ID not found! , donor is not belong to any bookholder.", Dialogs.Last);
                // After the message no entry form may remain open.
                Assert.Empty(main.MdiChildren.OfType<DonationEntries_byDonor>());
            });
        }

        [Fact]
        public void AddingTwoLinesEditingOneDeletingOne_StoredRowsGridAndFooterFollow()
        {
            Seed(9202, 9);
            Ui.Run(main =>
            {
                var f = Open(main, "DDD1", "DDH1", "9202", "9", "2012");
                Click(f, "AddButtonListing");
                Line(f, null, "20");
                // A line with no fund code is refused with this message.
                Assert.Equal("Fund Code cannot empty", Dialogs.Last);
                Line(f, "F02", "");
                Assert.Equal("Please key in new amount", Dialogs.Last);
                // Neither refused line may change any stored row; every table still holds the
                // seeded 40.
                Assert.Equal("F01 40 | F01 40 | DDD1 40 | 40 | 40", Stored(9202));
                Line(f, "F02", "20");
                Click(f, "NewButPop");
                Line(f, "F03", "30.50");
                // Footer 40.00 + 20.00 + 30.50 = 90.50 after the two new lines.
                Assert.Equal("F01 40.00 F02 20.00 F03 30.50 = 90.50", Grid(f));
                Click(f, "CloseButPop");
                Tick(f, "F02");
                Click(f, "EditButtonListing");
                Line(f, "F02", "25");
                Click(f, "CloseButPop");
                Tick(f, "F03");
                Click(f, "DeleteButtonListing");
                // With F02 edited to 25 and F03 deleted, DonFund keeps F01 and F02 while DonMFund
                // keeps F03 at 0; DonDtl, DonMas and BatchMas all hold 40 + 25 = 65.
                Assert.Equal("F01 40 F02 25 | F01 40 F02 25 F03 0 | DDD1 65 | 65 | 65", Stored(9202));
                Assert.Equal("F01 40.00 F02 25.00 = 65.00", Grid(f));
            });
        }

        [Fact]
        public void Submit_WritesTheMasterRowsAndRecordsANewBatchOnceOrRefreshesTheExistingOne()
        {
            Seed(0, 0);
            Ui.Run(main =>
            {
                // With the batch number left empty, the test expects the submit for month 10 of
                // 2012 to be stored under batch 2012101.
                var f = Open(main, "DDD1", "DDH1", "", "10", "2012");
                Click(f, "AddButtonListing");
                Line(f, "F01", "15");
                Click(f, "SaveButton");
                Assert.Equal("Data Succesfully Submitted!", Dialogs.Last);
                Assert.Equal("F01 15 | F01 15 | DDD1 15 | 15 | 15", Stored(2012101));
                // After a submit the Save button stays disabled.
                Assert.False(Ui.Get<SimpleButton>(f, "SaveButton").Enabled);
                var first = Convert.ToDateTime(Db.Scalar("SELECT Created_Date FROM Batch WHERE Batch_No = 2012101"));
                f.Close();
                f = Open(main, "DDD1", "DDH1", "", "10", "2012");
                Click(f, "AddButtonListing");
                Line(f, "F02", "5");
                Click(f, "SaveButton");
                // The second submit adds F02 5 to the same batch, so every total becomes 15 + 5 =
                // 20.
                Assert.Equal("F01 15 F02 5 | F01 15 F02 5 | DDD1 20 | 20 | 20", Stored(2012101));
                var batch = Db.Rows("SELECT Created_Date FROM Batch WHERE Month = 10 AND Year = 2012 AND BH_MemID = 'DDH1'");
                // The second submit must not add a Batch row for the same month, year and holder,
                // but must move its Created_Date later.
                Assert.Equal(1, batch.Rows.Count);
                Assert.True(Convert.ToDateTime(batch.Rows[0][0]) > first);
            });
        }
    }
}
