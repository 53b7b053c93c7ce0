/*
 * Drives the amend-receipt form from the main window's menu against a seeded batch, then checks
 * what the form shows and what it writes to the database. Seed builds one book holder's batch with
 * a single receipt. Open keys the receipt number and opens the form. EditFund changes one fund
 * line through the form's popup. The tests then read the receipt, fund, detail, master,
 * discrepancy and amendment-log tables back. They check that an amount change moves every total by
 * the same difference, and that a donor change moves the receipt's lines to the new donor.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using SolvoRio.DonationSys.Reporting_Receipts.Forms;
using Xunit;

namespace SolvoRio.DonationSys.Tests
{
    public class AmendReceiptTests
    {
        /// <summary>
        /// Every seeded batch shares this number. The holder prefix passed to Seed keeps each
        /// test's rows apart, so the checks filter by holder, donor or receipt rather than by
        /// batch.
        /// </summary>
        const int Batch = 2025011;

        /// <summary>
        /// Book holder h's batch: donor h1 gives F01 30 and F04 20 (receipt h+"R1", not tax-exempt,
        /// 50), donor h2 gives V01 10; the discrepancy stands at -60.
        /// </summary>
        static string Seed(string h)
        {
            // The holder and both donors get profiles, so names ("Name " + id), Chinese names ("C"
            // + id) and IC numbers can be checked on the form later.
            foreach (var m in new[] { h, h + "1", h + "2" })
                Db.Exec("INSERT INTO Member_PersonalProfile (MemberID, Name, ChineseName, IC_No, Branch_ID) VALUES (@p0, @p1, @p2, @p3, 'KL')", m, "Name " + m, "C" + m, "IC" + m);
            Db.Exec("INSERT INTO Batch (Batch_No, Month, Year, BH_MemID, Book_No, Status) VALUES (@p0, 1, 2025, @p1, 'K', 'S')", Batch, h);
            // Each triple is donor, fund and amount. It writes the donor's group line, the
            // per-donor fund line and the per-fund total. F01 and F04 go to h1 and make up its 50;
            // V01 goes to h2.
            foreach (var f in new[] { new object[] { h + "1", "F01", 30 }, new object[] { h + "1", "F04", 20 }, new object[] { h + "2", "V01", 10 } })
            {
                Db.Exec("INSERT INTO MemberGroupItm (BookHolder_MemberID, Donor_MemberID, Book_No) VALUES (@p0, @p1, 'K')", h, f[0]);
                Db.Exec("INSERT INTO DonFund (Batch_No, BookHolder_MemberID, Donor_MemberID, Fund_Code, Amount, Month_ID, Year_ID) VALUES (@p0, @p1, @p2, @p3, @p4, 1, '2025')", Batch, h, f[0], f[1], f[2]);
                Db.Exec("INSERT INTO DonMFund (Batch_No, BookHolder_MemberID, Fund_Code, Fund_Amt) VALUES (@p0, @p1, @p2, @p3)", Batch, h, f[1], f[2]);
            }
            // Detail rows hold each donor's sum of fund lines: 30 + 20 = 50 for h1 and 10 for h2.
            // The master row below holds their total of 60.
            Db.Exec("INSERT INTO DonDtl (Batch_No, BookHolder_MemberID, Donor_MemberID, Amount, Month_ID, Year_ID) VALUES (@p0, @p1, @p2, 50, 1, '2025'), (@p0, @p1, @p3, 10, 1, '2025')", Batch, h, h + "1", h + "2");
            Db.Exec("INSERT INTO DonMas (Batch_No, BookHolder_MemberID, Amount, Month_ID, Year_ID) VALUES (@p0, @p1, 60, 1, 2025)", Batch, h);
            // -60 is minus the master's 60, since no attachment amount is seeded.
            Db.Exec("INSERT INTO DonDiscrepancy (BookHolder_MemberID, Amount, Download_Status) VALUES (@p0, -60, 'N')", h);
            // The receipt covers only h1's 50, so the V01 line is not part of it until an edit
            // adds one for h1.
            Db.Exec("INSERT INTO Receipt (ReceiptNo, Batch_No, BookHolder_MemberID, Donor_MemberID, Name, IC_No, Amount, IS_TAXEXEMPTION, Branch_ID, Printed_Counter) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, 50, 0, 'KL', 0)",
                h + "R1", Batch, h, h + "1", "Name " + h + "1", "IC" + h + "1");
            return h + "R1";
        }

        static AmendReceiptForm Open(MainForm main, string receiptNo)
        {
            // The receipt number reaches the form through Ui.Keys, ahead of the menu command. The
            // NOSUCH case below shows that a number matching nothing ends in a not-found message.
            Ui.Keys(receiptNo);
            Ui.Menu(main, "Receipts", "Amend Receipt");
            return Ui.Child<AmendReceiptForm>(main);
        }

        static T Get<T>(object form, string name) { return Ui.Get<T>(form, name); }
        static void Click(object form, string button) { Get<SimpleButton>(form, button).PerformClick(); Ui.Pump(); }
        static decimal Amount(string sql, params object[] v) { return Convert.ToDecimal(Db.Scalar(sql, v)); }

        /// <summary>Ticks the fund line in the lower grid, opens it with Edit and saves the amount in the popup.</summary>
        static void EditFund(AmendReceiptForm f, string fund, decimal amount)
        {
            // Tick selects the fund row by Fund_Code before Edit, so the popup opens on that line.
            // The amount is then overwritten and saved with SelectButPop.
            BookHolderEntryTests.Tick(Get<GridView>(f, "gridView2"), "Fund_Code", fund);
            Click(f, "btnEdit");
            Get<TextEdit>(f, "txtAmount_Pop").EditValue = amount;
            Click(f, "SelectButPop");
        }

        [Fact]
        public void TheFormShowsTheReceiptItsDonorAndFundLines_TheSameAmountIsRefused()
        {
            Ui.Run(main =>
            {
                var f = Open(main, Seed("ARA"));
                Assert.Equal("ARAR1", Get<TextEdit>(f, "txtReceiptNo").Text);
                Assert.Equal("ARA1", Get<TextEdit>(f, "txtDonorMemID").Text);
                Assert.Equal("Name ARA1", Get<TextEdit>(f, "txtName").Text);
                Assert.Equal("CARA1", Get<TextEdit>(f, "txtChineseName").Text);
                Assert.Equal(50m, Convert.ToDecimal(Get<TextEdit>(f, "txtAmount").EditValue));
                // The upper grid has two rows and the fund grid three. h2's V01 is listed beside
                // h1's F01 and F04.
                Assert.Equal(2, Get<GridView>(f, "gridView1").RowCount);
                var funds = Get<GridView>(f, "gridView2");
                Assert.Equal(new object[] { "F01", "F04", "V01" }, new[] { 0, 1, 2 }.Select(i => funds.GetRowCellValue(i, "Fund_Code")));
                // txtNewAmount starts at the receipt's 50, the sum of its F01 30 and F04 20.
                Assert.Equal(50m, Convert.ToDecimal(Get<TextEdit>(f, "txtNewAmount").EditValue));
                // Saving F01 at its current 30 changes nothing, so the form refuses it.
                EditFund(f, "F01", 30);
                Assert.Equal("Please enter new Amount", Dialogs.Last);
                // A second lookup with an unknown number only shows the not-found message. The
                // form already open is still used in the steps that follow.
                Ui.Keys("NOSUCH");
                Ui.Menu(main, "Receipts", "Amend Receipt");
                Assert.Equal("Receipt NOSUCH not found.", Dialogs.Last);
                Db.Exec("UPDATE Receipt SET ReceiptNo = 'ARAR1-A' WHERE ReceiptNo = 'ARAR1'");   // amended meanwhile at another desk
                // The receipt was renamed in the database, so the save finds no row under the
                // number the form holds. It shows the error, and the form stays open instead of
                // closing as it does after a good save.
                Click(f, "simpleButton3");
                Assert.Equal("Error updating receipt amount!", Dialogs.Last);
                Assert.False(f.IsDisposed);
            });
        }

        [Theory]
        [InlineData("ARB", "2", true)]    // the donor holds a second, tax-exempt receipt; the new donor has a detail row
        [InlineData("ARG", "3", false)]   // the donor's one receipt goes to a donor with no row in the batch
        public void ChangeTheDonor_MovesTheReceiptAndItsOwnLinesToTheNewDonor_AndLogsIt(string h, string to, bool secondReceipt)
        {
            Ui.Run(main =>
            {
                string no = Seed(h), donor = h + to;
                // h3 is added in both cases, with an empty Chinese name and IC, so the lookup can
                // offer it. Only the ARG case picks it.
                Db.Exec("INSERT INTO Member_PersonalProfile (MemberID, Name, ChineseName, IC_No, Branch_ID) VALUES (@p0, @p1, '', '', 'KL')", h + "3", "Name " + h + "3");
                if (secondReceipt)
                {
                    Db.Exec("INSERT INTO DonFund (Batch_No, BookHolder_MemberID, Donor_MemberID, Fund_Code, Amount, Month_ID, Year_ID) VALUES (@p0, @p1, @p2, 'F02', 200, 1, '2025')", Batch, h, h + "1");
                    // h1's detail becomes 50 + 200 = 250, so it still matches its fund lines once
                    // F02 is added.
                    Db.Exec("UPDATE DonDtl SET Amount = 250 WHERE Donor_MemberID = @p0", h + "1");
                    Db.Exec("INSERT INTO Receipt (ReceiptNo, Batch_No, BookHolder_MemberID, Donor_MemberID, Name, Amount, IS_TAXEXEMPTION, Branch_ID) VALUES (@p0, @p1, @p2, @p3, 'n', 200, 1, 'KL')", h + "R2", Batch, h, h + "1");
                }
                var f = Open(main, no);
                // Setting the lookup fills the new name straight away, before any save.
                Get<LookUpEdit>(f, "lookUpMemberID").EditValue = donor;
                Assert.Equal("Name " + donor, Get<TextEdit>(f, "txtNewName").Text);
                Click(f, "simpleButton3");
                Assert.Equal("Receipt updated successful!", Dialogs.Last);
                Assert.Equal(donor, Db.Scalar("SELECT Donor_MemberID FROM Receipt WHERE ReceiptNo = @p0", no));
                Assert.Equal("Name " + donor, Db.Scalar("SELECT Name FROM Receipt WHERE ReceiptNo = @p0", no));
                // This is the MIN over h1's remaining fund lines. It is F02 when the second
                // receipt's line stays behind, and null when every line has moved away.
                Assert.Equal(secondReceipt ? "F02" : null, Db.Scalar("SELECT MIN(Fund_Code) FROM DonFund WHERE Donor_MemberID = @p0", h + "1") as string);
                var details = Db.Rows("SELECT Donor_MemberID, Amount FROM DonDtl WHERE BookHolder_MemberID = @p0 ORDER BY Donor_MemberID", h).Rows.Cast<System.Data.DataRow>();
                // ARB: h1 keeps 250 - 50 = 200 and h2 grows from 10 to 60. ARG: h1's row is gone,
                // h2 stays at 10 and a new row for h3 holds the 50. Rows are ordered by donor ID.
                Assert.Equal(secondReceipt ? new[] { h + "1 200", donor + " 60" } : new[] { h + "2 10", donor + " 50" }, details.Select(r => r[0] + " " + Convert.ToDecimal(r[1]).ToString("0.##")));
                Assert.Equal("Name " + donor, Db.Scalar("SELECT Name FROM DonDtl WHERE Donor_MemberID = @p0", donor));
                // The amendment log marks this save as a donor change.
                Assert.Equal(true, Db.Scalar("SELECT Is_ChangeDonor FROM Amend_Receipt WHERE Receipt_No = @p0", no));
                // A successful save closes the form.
                Assert.True(f.IsDisposed);
                if (!secondReceipt) return;
                // Opening R2 afterwards shows its 200, so moving R1's lines left the F02 line with
                // h1.
                var other = Open(main, h + "R2");   // the other receipt keeps its line
                Assert.Equal(200m, Convert.ToDecimal(Get<TextEdit>(other, "txtNewAmount").EditValue));
            });
        }

        /// <summary>
        /// ARC raises F01 from 30 to 45 (+15). ARD puts V01 10 on h1, who had no V01 line, so the
        /// whole 10 is the difference. ARE lowers F01 to 10 (-20). ARF sets F04 to 0 (-20).
        /// </summary>
        [Theory]
        [InlineData("ARC", "F01", 45, 15)]
        [InlineData("ARD", "V01", 10, 10)]
        [InlineData("ARE", "F01", 10, -20)]
        [InlineData("ARF", "F04", 0, -20)]
        public void AFundAmountChange_MovesEveryTotalByTheDifference_RenamesTheReceiptInItsBranch_AndLogsIt_ThenSaves(string h, string fund, int after, int differ)
        {
            Ui.Run(main =>
            {
                string no = Seed(h);
                // The per-fund total is read before the edit, because V01 starts at h2's 10 while
                // F01 and F04 start at h1's amounts.
                decimal fundBefore = Amount("SELECT Fund_Amt FROM DonMFund WHERE BookHolder_MemberID = @p0 AND Fund_Code = @p1", h, fund);
                var f = Open(main, no);
                EditFund(f, fund, after);
                // The fund edit is stored as soon as the popup saves. The receipt already sits
                // under no + "-A" in branch KL before the form's own save.
                Assert.Equal("Successfully update record", Dialogs.Last);
                Assert.Equal("KL", Db.Scalar("SELECT Branch_ID FROM Receipt WHERE ReceiptNo = @p0", no + "-A"));
                // Only messages shown after this count are compared, so a single success message
                // proves the save raised no other dialog.
                int shown = Dialogs.Messages.Count;
                Click(f, "simpleButton3");
                Assert.Equal(new[] { "Receipt updated successful!" }, Dialogs.Messages.Skip(shown));
                Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT Amended_Counter FROM Receipt WHERE ReceiptNo = @p0", no + "-A")));
                // With ARC's +15, the receipt and h1's detail become 65, the F01 total 45, the
                // master 75 and the discrepancy -45.
                Assert.Equal(50m + differ, Amount("SELECT Amount FROM Receipt WHERE ReceiptNo = @p0", no + "-A"));
                // The old number no longer exists, because the receipt was renamed rather than
                // copied.
                Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM Receipt WHERE ReceiptNo = @p0", no)));
                // An amount of 0, as in ARF, removes the fund line instead of storing 0.
                Assert.Equal(after == 0 ? 0 : 1, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM DonFund WHERE Donor_MemberID = @p0 AND Fund_Code = @p1", h + "1", fund)));
                if (after != 0) Assert.Equal(after, Amount("SELECT Amount FROM DonFund WHERE Donor_MemberID = @p0 AND Fund_Code = @p1", h + "1", fund));
                Assert.Equal(50m + differ, Amount("SELECT Amount FROM DonDtl WHERE Donor_MemberID = @p0", h + "1"));
                Assert.Equal(fundBefore + differ, Amount("SELECT Fund_Amt FROM DonMFund WHERE BookHolder_MemberID = @p0 AND Fund_Code = @p1", h, fund));
                Assert.Equal(60m + differ, Amount("SELECT Amount FROM DonMas WHERE BookHolder_MemberID = @p0", h));
                Assert.Equal(-60m + differ, Amount("SELECT Amount FROM DonDiscrepancy WHERE BookHolder_MemberID = @p0", h));
                // Each amendment adds one log row, keyed by the old number, with the new number,
                // the signed difference and the fund.
                var log = Db.Rows("SELECT * FROM Amend_Receipt WHERE Receipt_No = @p0", no);
                Assert.Equal(1, log.Rows.Count);
                Assert.Equal(no + "-A", log.Rows[0]["NewReceipt_No"]);
                Assert.Equal((decimal)differ, log.Rows[0]["Amended_Amount"]);
                Assert.Equal(fund, log.Rows[0]["Fund_Code"]);
            });
        }
    }
}
