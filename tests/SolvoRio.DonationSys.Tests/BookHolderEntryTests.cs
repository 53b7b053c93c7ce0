/*
 * Drives the book-holder donation entry form and its donor and attachment popups from the main
 * window, then reads the database and grids back to check the batch bookkeeping. Seed sets up a
 * holder with a book and two donors. NewBatch opens the entry form for a new batch and saves it,
 * and TwoDonors adds two donors' fund lines through the donor popup. Popups are handled by
 * callbacks registered with Dialogs.On before the button that opens them is clicked, and Tick
 * selects grid rows through the check column. The checks follow one amount through fund lines,
 * per-fund totals, donor details, master and batch totals and the discrepancy. In each case here,
 * the discrepancy equals attachment amounts minus donations.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using SolvoRio.DonationSys.DonationModule;
using Xunit;

namespace SolvoRio.DonationSys.Tests
{
    public class BookHolderEntryTests
    {
        /// <summary>
        /// These are the current month and year, which a new batch takes. The edit-mode test keys
        /// them to reopen a saved batch.
        /// </summary>
        static readonly string Month = DateTime.Today.Month.ToString(), Year = DateTime.Today.Year.ToString();

        /// <summary>A book holder h (branch KL) with book h+"K" and its donors h+"1" and h+"2".</summary>
        static void Seed(string h)
        {
            // Every profile gets branch KL and group G1, matching the group header below.
            foreach (var m in new[] { new[] { h, "Holder " + h }, new[] { h + "1", "Donor One" }, new[] { h + "2", "Donor Two" } })
                Db.Exec("INSERT INTO Member_PersonalProfile (MemberID, Name, ChineseName, Branch_ID, Volunteer_Group_No, Group_No) VALUES (@p0, @p1, @p2, 'KL', 'G1', 'G1')", m[0], m[1], "C" + m[0]);
            Db.Exec("INSERT INTO MemberGroupHdr (BookHolder_MemberID, Active, Group_No, Branch_ID) VALUES (@p0, 'Yes', 'G1', 'KL')", h);
            // Row 0 lists the holder as its own donor on book "1". Rows 1 and 2 put h1 and h2 on
            // book h+"K", in columns 2 and 3.
            for (int i = 0; i < 3; i++)
                Db.Exec("INSERT INTO MemberGroupItm (BookHolder_MemberID, Donor_MemberID, Book_No, Page_No, Column_No, Active) VALUES (@p0, @p1, @p2, '1', @p3, 'Yes')",
                    h, i == 0 ? h : h + i, i == 0 ? "1" : h + "K", (i + 1).ToString());
            // Registering the book to the holder is what lets h+"K" be picked in the entry form's
            // book lookup.
            Db.Exec("INSERT INTO Book (Book_No, Book_Owner) VALUES (@p0, @p1)", h + "K", h);
        }

        static T Get<T>(object form, string name) { return Ui.Get<T>(form, name); }
        static void Click(object form, string button) { Get<SimpleButton>(form, button).PerformClick(); Ui.Pump(); }
        static object Scalar(string sql, params object[] v) { return Db.Scalar(sql, v); }
        /// <summary>
        /// Count takes the table and its WHERE clause as one string and prefixes it with SELECT
        /// COUNT(*) FROM.
        /// </summary>
        static int Count(string sql, params object[] v) { return Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM " + sql, v)); }
        /// <summary>
        /// Discrepancy rows are looked up by holder alone, with no batch in the filter.
        /// </summary>
        static decimal Discrepancy(string h) { return Convert.ToDecimal(Scalar("SELECT Amount FROM DonDiscrepancy WHERE BookHolder_MemberID = @p0", h)); }

        /// <summary>Ticks the row of the grid view whose field holds the value, through the check column's editor.</summary>
        internal static void Tick(GridView view, string field, object value)
        {
            // Values are compared by ToString, so a string argument matches the text of whatever
            // the column holds. Only the first matching row is ticked.
            for (int i = 0; i < view.RowCount; i++)
                if (view.GetDataRow(i)[field].ToString() == value.ToString())
                {
                    view.FocusedRowHandle = i;
                    // The SELECT column must use a CheckEdit editor, or the cast below throws
                    // InvalidCastException.
                    view.FocusedColumn = view.Columns["SELECT"];
                    view.ShowEditor();
                    ((CheckEdit)view.ActiveEditor).Checked = true;
                    // CloseEditor commits the Checked value to the row, so the form's buttons see
                    // the row as ticked.
                    view.CloseEditor();
                    return;
                }
            // A missing value fails the test at once, before any button can act on no row.
            throw new ArgumentException(value + " not in the grid");
        }

        /// <summary>Opens a new batch of h from the main window, picks the book and saves it.</summary>
        static NewDonationEntries_BH NewBatch(MainForm main, string h)
        {
            // NewBatch seeds h itself, so its callers pass a fresh holder and do not call Seed
            // first.
            Seed(h);
            // The four keys are holder, batch, month and year, the order the edit-mode test uses.
            // Empty batch, month and year open a new batch.
            Ui.Keys(h, "", "", "");
            Ui.Menu(main, "Donation", "Book Holder Donation Entry");
            var f = Ui.Child<NewDonationEntries_BH>(main);
            Get<LookUpEdit>(f, "lookUpBookNo").EditValue = h + "K";
            // Saving with the book picked writes the batch, its batch-total row and a master row
            // in status S, as the first test shows.
            Click(f, "SaveButton");
            return f;
        }

        /// <summary>In the donor dialog: picks the donor, then saves each fund with its amount.</summary>
        static void Funds(DonationEntries_PopUp p, string donor, params object[] fundAmounts)
        {
            // A null donor keeps the donor already chosen. The edit test relies on this for a
            // popup opened on a ticked donor.
            if (donor != null) Get<LookUpEdit>(p, "lookMemID_Pop").EditValue = donor;
            // fundAmounts alternate code and amount, so ("F01", 30, "F04", 20) saves two lines. An
            // odd count reads past the end and throws.
            for (int i = 0; i < fundAmounts.Length; i += 2)
            {
                Get<LookUpEdit>(p, "lookUpFundCode").EditValue = fundAmounts[i];
                Get<TextEdit>(p, "txtAmt_Pop").EditValue = Convert.ToDecimal(fundAmounts[i + 1]);
                Click(p, "SaveButPop");
            }
        }

        /// <summary>A saved batch with two donors of two funds each: h1 F01 30, F04 20; h2 F01 40, F02 10.</summary>
        static NewDonationEntries_BH TwoDonors(MainForm main, string h)
        {
            var f = NewBatch(main, h);
            // The callback runs when AddButtonListing opens the popup. NewButPop is clicked
            // between the two donors so the second set is entered for a new donor. h1 gives 30 +
            // 20 = 50, h2 gives 40 + 10 = 50, and F01 across both is 70.
            Dialogs.On<DonationEntries_PopUp>(p =>
            {
                Funds(p, h + "1", "F01", 30, "F04", 20);
                Click(p, "NewButPop");
                Funds(p, h + "2", "F01", 40, "F02", 10);
                p.Close();
            });
            Click(f, "AddButtonListing");
            return f;
        }

        static string Batch(NewDonationEntries_BH f) { return Get<TextEdit>(f, "txtBatchNo").Text; }

        static decimal Sum(string table, string column, string h, string batch, string and = "")
        {
            // BatchMas names the holder column Book_Owner, while the other tables use
            // BookHolder_MemberID. The and text is appended as raw SQL and must begin with AND.
            return Convert.ToDecimal(Scalar("SELECT SUM(" + column + ") FROM " + table + " WHERE " + (table == "BatchMas" ? "Book_Owner" : "BookHolder_MemberID")
                + " = @p0 AND Batch_No = @p1" + and, h, batch));
        }

        [Fact]
        public void NewBatch_SavesTheBatchItsMasterAndTheNextNumber_AndAsksForTheBook()
        {
            Ui.Run(main =>
            {
                Seed("BHEA");
                Ui.Keys("BHEA", "", "", "");
                Ui.Menu(main, "Donation", "Book Holder Donation Entry");
                var f = Ui.Child<NewDonationEntries_BH>(main);
                // A new batch number is the current year and month followed by a running count, 1
                // for the first batch. The second opening below expects 2.
                string first = DateTime.Now.ToString("yyyyMM") + "1";
                Assert.Equal(first, Batch(f));
                Assert.Equal("Holder BHEA", Get<TextEdit>(f, "txtBookOwner").Text);
                // Saving without a book is refused and writes no batch row.
                Click(f, "SaveButton");
                Assert.Equal("Book no cannot be empty", Dialogs.Last);
                Assert.Equal(0, Count("Batch WHERE BH_MemID = 'BHEA'"));

                Get<LookUpEdit>(f, "lookUpBookNo").EditValue = "BHEAK";
                Click(f, "SaveButton");
                Assert.Equal("BHEAK", Scalar("SELECT Book_No FROM Batch WHERE BH_MemID = 'BHEA' AND Batch_No = @p0 AND Month = @p1 AND Year = @p2", first, Month, Year));
                Assert.Equal("BHEAK", Scalar("SELECT Book_No FROM BatchMas WHERE Book_Owner = 'BHEA' AND Batch_No = @p0", first));
                Assert.Equal("S", Scalar("SELECT Status FROM DonMas WHERE BookHolder_MemberID = 'BHEA' AND Batch_No = @p0", first));
                // Once the batch is saved, its Save button is hidden.
                Assert.False(Get<SimpleButton>(f, "SaveButton").Visible);

                Ui.Keys("BHEA", "", "", "");
                Ui.Menu(main, "Donation", "Book Holder Donation Entry");
                // A second opening for the same holder in the same month takes the next count.
                Assert.Equal(DateTime.Now.ToString("yyyyMM") + "2", Batch(Ui.Child<NewDonationEntries_BH>(main)));
            });
        }

        [Fact]
        public void DonorDialog_StoresTwoDonorsFundsWithTotals_TheGridAndTheDiscrepancy()
        {
            Ui.Run(main =>
            {
                var f = TwoDonors(main, "BHEB");
                string b = Batch(f);
                Assert.Equal(4, Count("DonFund WHERE BookHolder_MemberID = 'BHEB' AND Batch_No = @p0", b));
                // F01's total is 70 (h1's 30 + h2's 40). All funds together make 100, and the
                // master and batch totals match.
                Assert.Equal(70m, Sum("DonMFund", "Fund_Amt", "BHEB", b, " AND Fund_Code = 'F01'"));
                Assert.Equal(50m, Sum("DonDtl", "Amount", "BHEB", b, " AND Donor_MemberID = 'BHEB1'"));
                Assert.Equal(100m, Sum("DonMFund", "Fund_Amt", "BHEB", b));
                Assert.Equal(100m, Sum("DonMas", "Amount", "BHEB", b));
                Assert.Equal(100m, Sum("BatchMas", "Amount", "BHEB", b));
                // No attachment exists, so the discrepancy is 0 - 100.
                Assert.Equal(-100m, Discrepancy("BHEB"));
                // The donor's Chinese name is copied from the profile into the detail row.
                Assert.Equal("CBHEB1", Scalar("SELECT ChineseName FROM DonDtl WHERE Donor_MemberID = 'BHEB1'"));
                var grid = Get<GridView>(f, "gridView1");
                // The grid has one row per donor, each at that donor's 50. The form's own running
                // total and the two-decimal discrepancy box agree with the database.
                Assert.Equal(2, grid.RowCount);
                Assert.Equal(50m, Convert.ToDecimal(grid.GetRowCellValue(0, "Amount")));
                Assert.Equal("Donor Two", grid.GetRowCellValue(1, "Name"));
                Assert.Equal(100m, Get<decimal>(f, "TotalFundAmount"));
                Assert.Equal("-100.00", Get<TextEdit>(f, "txtdiscpamt").Text);
            });
        }

        [Fact]
        public void DonorDialog_RefusesAZeroAmountAndAMissingFund()
        {
            Ui.Run(main =>
            {
                var f = NewBatch(main, "BHEC");
                Dialogs.On<DonationEntries_PopUp>(p =>
                {
                    // The first save has amount 0 and the second has 5 with no fund. Each is
                    // refused with its own message, and no line is written.
                    Funds(p, "BHEC1", "F01", 0);
                    Get<LookUpEdit>(p, "lookUpFundCode").EditValue = null;
                    Get<TextEdit>(p, "txtAmt_Pop").EditValue = 5m;
                    Click(p, "SaveButPop");
                    p.Close();
                });
                Click(f, "AddButtonListing");
                Assert.Equal(new[] { "Please key in new amount", "Fund Code cannot empty" }, Dialogs.Messages);
                Assert.Equal(0, Count("DonFund WHERE BookHolder_MemberID = 'BHEC'"));

                // the database fails while the fund rows are written (DonMFund is gone): the save stops with an error
                Dialogs.On<DonationEntries_PopUp>(p =>
                {
                    // Renaming the per-fund total table makes the fund write fail part way. The
                    // finally restores the table even when Funds throws, so later tests still find
                    // it.
                    Db.Exec("ALTER TABLE DonMFund RENAME TO DonMFund_off");
                    try { Funds(p, "BHEC1", "F01", 5m); }
                    finally { Db.Exec("ALTER TABLE DonMFund_off RENAME TO DonMFund"); }
                    p.Close();
                });
                Click(f, "AddButtonListing");
                // Only the error appears; the success message is never shown.
                Assert.Equal("Error saving data!", Dialogs.Last);
                Assert.DoesNotContain("Data Succesfully Save!", Dialogs.Messages);
            });
        }

        [Fact]
        public void EditAnAmount_DeleteAFundLine_DeleteADonor_TheTotalsAndTheDiscrepancyFollow()
        {
            Ui.Run(main =>
            {
                var f = TwoDonors(main, "BHED");
                string b = Batch(f);
                var grid = Get<GridView>(f, "gridView1");
                // raise h1's F01 from 30 to 55 in the dialog opened on the ticked donor
                Tick(grid, "Donor_MemberID", "BHED1");
                // Opening the popup from a ticked donor loads that donor's fund lines, and ticking
                // F01 fills the amount box with its stored 30.
                Dialogs.On<DonationEntries_PopUp>(p =>
                {
                    Tick(Get<GridView>(p, "gridView4"), "Fund_Code", "F01");
                    Assert.Equal(30m, Convert.ToDecimal(Get<TextEdit>(p, "txtAmt_Pop").EditValue));
                    Funds(p, null, "F01", 55);
                    p.Close();
                });
                // Raising F01 by 25 adds 25 everywhere: F01 total 70 to 95, h1's detail 50 to 75,
                // master and batch 100 to 125, discrepancy -125.
                Click(f, "EditButtonListing");
                Assert.Equal(55m, Sum("DonFund", "Amount", "BHED", b, " AND Donor_MemberID = 'BHED1' AND Fund_Code = 'F01'"));
                Assert.Equal(95m, Sum("DonMFund", "Fund_Amt", "BHED", b, " AND Fund_Code = 'F01'"));
                Assert.Equal(75m, Sum("DonDtl", "Amount", "BHED", b, " AND Donor_MemberID = 'BHED1'"));
                Assert.Equal(125m, Sum("DonMas", "Amount", "BHED", b));
                Assert.Equal(125m, Sum("BatchMas", "Amount", "BHED", b));
                Assert.Equal(-125m, Discrepancy("BHED"));

                // delete h2's F02 line in the dialog
                Tick(grid, "Donor_MemberID", "BHED2");
                // Deleting h2's F02 10 takes 10 off: h2 goes from 50 to 40, the batch from 125 to
                // 115 and the discrepancy to -115. The F02 fund total sums to 0.
                Dialogs.On<DonationEntries_PopUp>(p =>
                {
                    Tick(Get<GridView>(p, "gridView4"), "Fund_Code", "F02");
                    Click(p, "DeleteButPop");
                    p.Close();
                });
                Click(f, "EditButtonListing");
                Assert.Equal(0, Count("DonFund WHERE BookHolder_MemberID = 'BHED' AND Fund_Code = 'F02'"));
                Assert.Equal(0m, Sum("DonMFund", "Fund_Amt", "BHED", b, " AND Fund_Code = 'F02'"));
                Assert.Equal(40m, Sum("DonDtl", "Amount", "BHED", b, " AND Donor_MemberID = 'BHED2'"));
                Assert.Equal(115m, Sum("BatchMas", "Amount", "BHED", b));
                Assert.Equal(-115m, Discrepancy("BHED"));

                // delete donor h1 (two funds) from the listing
                Tick(grid, "Donor_MemberID", "BHED1");
                // Deleting h1 removes both its lines (55 + 20 = 75). Fund totals, master and batch
                // drop from 115 to 40, and one grid row remains.
                Click(f, "DeleteButtonListing");
                Assert.Equal("Data Succesfully Deleted!", Dialogs.Last);
                Assert.Equal(0, Count("DonFund WHERE Donor_MemberID = 'BHED1'"));
                Assert.Equal(0, Count("DonDtl WHERE Donor_MemberID = 'BHED1'"));
                Assert.Equal(40m, Sum("DonMFund", "Fund_Amt", "BHED", b));
                Assert.Equal(40m, Sum("DonMas", "Amount", "BHED", b));
                Assert.Equal(40m, Sum("BatchMas", "Amount", "BHED", b));
                Assert.Equal(-40m, Discrepancy("BHED"));
                Assert.Equal(1, grid.RowCount);
            });
        }

        [Fact]
        public void AFundTheDonorHas_AsksToReplace_NoKeepsIt_YesReplacesTheAmountByTheDifference()
        {
            Ui.Run(main =>
            {
                var f = TwoDonors(main, "BHEE");
                Dialogs.On<DonationEntries_PopUp>(p =>
                {
                    // The No answers the first replace question, so F01 stays at 30 in the
                    // database while the popup is still open.
                    Dialogs.Answer(DialogResult.No);
                    Funds(p, "BHEE1", "F01", 45);
                    Assert.Equal(30m, Scalar("SELECT Amount FROM DonFund WHERE Donor_MemberID = 'BHEE1' AND Fund_Code = 'F01'"));
                    // The second save, with F01 45 still in the fields, asks again. This time the
                    // line ends at 45, a change of +15, so the discrepancy goes from -100 to -115.
                    Click(p, "SaveButPop");
                    p.Close();
                });
                Click(f, "AddButtonListing");
                Assert.Equal(2, Dialogs.Messages.Count(m => m.StartsWith("Fund Code already exist")));
                Assert.Equal(45m, Scalar("SELECT Amount FROM DonFund WHERE Donor_MemberID = 'BHEE1' AND Fund_Code = 'F01'"));
                Assert.Equal(-115m, Discrepancy("BHEE"));
            });
        }

        [Fact]
        public void LoadTemplate_FillsTheGridWithTheBookHoldersTemplate()
        {
            Ui.Run(main =>
            {
                Seed("BHEF");
                // The template gives h1 F01 10 and F04 5, and h2 F01 8. Tax is stored as the text
                // False.
                Db.Exec("INSERT INTO DonSaveTemplate (BookHolder_MemberID, Donor_MemberID, Fund_Code, Fund_Desc, Amount, Tax) VALUES ('BHEF', 'BHEF1', 'F01', 'General Fund', 10, 'False'), ('BHEF', 'BHEF1', 'F04', 'Disaster Relief Fund', 5, 'False'), ('BHEF', 'BHEF2', 'F01', 'General Fund', 8, 'False')");
                Ui.Keys("BHEF", "", "", "");
                Ui.Menu(main, "Donation", "Book Holder Donation Entry");
                var f = Ui.Child<NewDonationEntries_BH>(main);
                Click(f, "btnLoadTemplate");
                var grid = Get<GridView>(f, "gridView1");
                // Loading groups the template by donor into two rows: h1 at 10 + 5 = 15 and h2 at
                // 8.
                Assert.Equal(2, grid.RowCount);
                Assert.Equal(15m, Convert.ToDecimal(grid.GetRowCellValue(0, "Amount")));
                Assert.Equal(8m, Convert.ToDecimal(grid.GetRowCellValue(1, "Amount")));
            });
        }

        [Fact]
        public void Attachments_AddEditViewDelete_MoveTheDiscrepancy_AndAZeroAmountIsRefused()
        {
            Ui.Run(main =>
            {
                var f = NewBatch(main, "BHEG");
                string file = Path.Combine(Path.GetTempPath(), "bheg-slip.txt");
                File.WriteAllText(file, "bank-in slip 150");
                // fill sets type, bank, document number and amount, then saves. The callers that
                // need a file set its path first.
                Action<Attachment_PopUp, decimal> fill = (p, amount) =>
                {
                    Get<LookUpEdit>(p, "cmbType").EditValue = "Cheque";
                    Get<LookUpEdit>(p, "lookBankID").EditValue = "MBB";
                    Get<TextEdit>(p, "txtDocNo").Text = "CHQ1";
                    Get<TextEdit>(p, "txtAmountAttach").EditValue = amount;
                    Click(p, "SaveAttachButton");
                };
                // The 0 amount is refused, and Cancel closes the popup without writing a row.
                Dialogs.On<Attachment_PopUp>(p => { fill(p, 0); Click(p, "CancelAttachButton"); });
                Click(f, "AddAttachButton");
                Assert.Equal("Please key in an amount", Dialogs.Last);
                Dialogs.On<Attachment_PopUp>(p => { Get<TextEdit>(p, "txtImagePath").Text = file; fill(p, 150); });
                Click(f, "AddAttachButton");
                DataTable row = Db.Rows("SELECT * FROM Web_DocAttachments WHERE Book_Owner = 'BHEG'");
                Assert.Equal(1, row.Rows.Count);
                Assert.Equal(150m, row.Rows[0]["Amount"]);
                Assert.Equal("Cheque", row.Rows[0]["Type"]);
                // With no donations, the discrepancy is the attachment's 150.
                Assert.Equal(150m, Discrepancy("BHEG"));
                var view = Get<GridView>(f, "gridView3");
                // The grid shows the bank name looked up from the code MBB, not the code itself.
                Assert.Equal("Maybank", view.GetRowCellValue(0, "Bank_Name"));

                Tick(view, "Doc_No", "CHQ1");
                Dialogs.On<Attachment_PopUp>(p => fill(p, 120));
                // Editing to 120 moves the discrepancy by the same -30.
                Click(f, "EditAttachButton");
                Assert.Equal(120m, Scalar("SELECT Amount FROM Web_DocAttachments WHERE Book_Owner = 'BHEG'"));
                Assert.Equal(120m, Discrepancy("BHEG"));

                // View writes the stored file beside the program and opens it (opening needs a
                // desktop handler for .txt files, which this machine may lack)
                string written = Path.Combine(Application.StartupPath, "attachment.txt");
                File.Delete(written);
                // ProcessRequest takes the attachment's ID and writes the stored content out. The
                // file's text shows it comes back unchanged.
                try { f.ProcessRequest(row.Rows[0]["ID"]); } catch (System.ComponentModel.Win32Exception) { }
                Assert.Equal("bank-in slip 150", File.ReadAllText(written));
                File.Delete(written);

                Tick(view, "Doc_No", "CHQ1");
                // Deleting the only slip brings the discrepancy back to 0.
                Click(f, "DeleteAttachButton");
                Assert.Equal(0, Count("Web_DocAttachments WHERE Book_Owner = 'BHEG'"));
                Assert.Equal(0m, Discrepancy("BHEG"));

                // a slip removed at another desk while it is edited here: the edit fails and the discrepancy stays
                Dialogs.On<Attachment_PopUp>(p => { Get<TextEdit>(p, "txtImagePath").Text = file; fill(p, 150); });
                Click(f, "AddAttachButton");
                Tick(view, "Doc_No", "CHQ1");
                // The row is deleted inside the popup callback, after the edit has started and
                // before it saves.
                Dialogs.On<Attachment_PopUp>(p => { Db.Exec("DELETE FROM Web_DocAttachments WHERE Book_Owner = 'BHEG'"); fill(p, 90); });
                Click(f, "EditAttachButton");
                Assert.Equal("Error uploading document, please try again later!", Dialogs.Last);
                // The failed edit leaves the discrepancy at the new slip's 150, not 90.
                Assert.Equal(150m, Discrepancy("BHEG"));
            });
        }

        [Fact]
        public void EditConstructor_ShowsTheBatchAsEntered()
        {
            Ui.Run(main =>
            {
                string b = Batch(TwoDonors(main, "BHEH"));
                // Earlier forms are closed so that the only MDI child left is the one the next
                // menu command opens.
                foreach (Form child in main.MdiChildren) child.Close();
                // The keys now carry the saved batch number, month and year, so the form opens
                // that batch for editing.
                Ui.Keys("BHEH", b, Month, Year);
                Ui.Menu(main, "Donation", "Book Holder Donation Entry");
                var f = Ui.Child<NewDonationEntries_BH>(main);
                Assert.Equal(b, Batch(f));
                // The book, both donors' 50s and the -100 discrepancy are reloaded from the
                // database.
                Assert.Equal("BHEHK", Get<LookUpEdit>(f, "lookUpBookNo").EditValue);
                var grid = Get<GridView>(f, "gridView1");
                Assert.Equal(new[] { 50m, 50m }, Enumerable.Range(0, grid.RowCount).Select(i => Convert.ToDecimal(grid.GetRowCellValue(i, "Amount"))));
                Assert.Equal("-100.00", Get<TextEdit>(f, "txtdiscpamt").Text);
                // A batch number that does not exist for this holder gives a not-found message.
                Ui.Keys("BHEH", "999", Month, Year);
                Ui.Menu(main, "Donation", "Book Holder Donation Entry");
                Assert.Equal("Batch 999 of member BHEH not found.", Dialogs.Last);
            });
        }
    }
}
