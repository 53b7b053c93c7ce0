/*
 * Tests drive the walk-in donations screen through its UI and check both the database and the
 * grid. Seed writes the member, group and walk-in rows a case needs. Open opens the screen from
 * the menu, focuses a grid row, registers the pop-up handler and clicks a button. The handler then
 * fills and saves the pop-up, and Listed reads back what the grid shows. Dialogs.Messages keeps
 * the message texts in the order they appear, so later asserts can index them.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using SolvoRio.DonationSys.DonationModule;
using Xunit;

namespace SolvoRio.DonationSys.Tests
{
    public class WalkinTests
    {
        /// <summary>A donor in a book holder's group (branch KL, the holder made when new), optionally with walk-in lines (fund, amount) in a batch.</summary>
        static void Seed(string donor, string bh, int batch = 0, params object[] lines)
        {
            Db.Exec("INSERT INTO Member_PersonalProfile (MemberID, Name, ChineseName, Status) VALUES (@p0, @p1, @p2, 'Active')", donor, "Donor " + donor, "捐者");
            if (Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM Member_PersonalProfile WHERE MemberID = @p0", bh)) == 0)
                Db.Exec("INSERT INTO Member_PersonalProfile (MemberID, Name, ChineseName, Status) VALUES (@p0, @p1, '', 'Active')", bh, "Holder " + bh);
            // Branch KL is given only here, on the group row; the first test expects that branch
            // to be copied onto a new line.
            Db.Exec("INSERT INTO MemberGroupItm (Donor_MemberID, BookHolder_MemberID, Branch_ID) VALUES (@p0, @p1, 'KL')", donor, bh);
            // The extra arguments are read as pairs: "F01", 30m, "F03", 20m gives two rows, F01 at
            // 30 and F03 at 20.
            for (int i = 0; i < lines.Length; i += 2)
                Db.Exec("INSERT INTO WALK_IN_DONDTL (BookHolder_MemberID, Donor_MemberID, Batch_No, Name, ChineseName, Fund_Code, Fund_Desc, Amount, Remark, Branch_ID) " +
                    "VALUES (@p0, @p1, @p2, 'n', 'c', @p3, 'd', @p4, '', 'KL')", bh, donor, batch, lines[i], lines[i + 1]);
        }

        /// <summary>Opens Donation > Walk-in Donations, focuses the donor's (fund's) line, runs the action on the pop-up that the button opens.</summary>
        static Walkin Open(MainForm main, string donor, string button, Action<Walkin_popUp> action, string fund = null)
        {
            Ui.Menu(main, "Donation", "Walk-in Donations");
            var walkin = Ui.Child<Walkin>(main);
            var view = Ui.Get<GridView>(walkin, "gridView1");
            // Each matching row overwrites the focus, so the last match in grid order wins. With a
            // null fund, any of the donor's lines can match.
            for (int i = 0; i < view.RowCount; i++) if ((string)view.GetRowCellValue(i, "Donor_MemberID") == donor && (fund == null || (string)view.GetRowCellValue(i, "Fund_Code") == fund)) view.FocusedRowHandle = i;
            // The handler is registered before the click because the click is what opens the
            // pop-up.
            Dialogs.On(action);
            Ui.Get<SimpleButton>(walkin, button).PerformClick();
            return walkin;
        }

        static void Pick(Walkin_popUp p, string donor, string fund, decimal amount)
        {
            Ui.Get<LookUpEdit>(p, "lookDOnID_Pop").EditValue = donor;
            Ui.Get<LookUpEdit>(p, "lookUpFundCode").EditValue = fund;
            Ui.Get<TextEdit>(p, "txtAmt_Pop").EditValue = amount;
            Ui.Get<SimpleButton>(p, "SaveButPop").PerformClick();
        }

        static List<object> Listed(Walkin walkin, string donor, string field)
        {
            var view = Ui.Get<GridView>(walkin, "gridView1");
            var values = new List<object>();
            for (int i = 0; i < view.RowCount; i++) if ((string)view.GetRowCellValue(i, "Donor_MemberID") == donor) values.Add(view.GetRowCellValue(i, field));
            return values;
        }

        [Fact]
        public void NewLine_IsStoredWithItsBatchAndBranchAndListed()
        {
            Seed("WKD01", "WKB01");
            Ui.Run(main =>
            {
                var walkin = Open(main, "", "NewButton", p => Pick(p, "WKD01", "F02", 50m));
                var row = Db.Rows("SELECT BookHolder_MemberID, Batch_No, Branch_ID, Fund_Desc, Amount FROM WALK_IN_DONDTL WHERE Donor_MemberID = 'WKD01'");
                Assert.Equal(1, row.Rows.Count);
                Assert.Equal("WKB01", row.Rows[0]["BookHolder_MemberID"]);
                // The expected batch joins the year, the unpadded month and a 1. Month 3 appends
                // "31" and month 11 appends "111", so the number's length varies with the month.
                Assert.Equal(int.Parse(DateTime.Now.Year + "" + DateTime.Now.Month + "1"), row.Rows[0]["Batch_No"]);
                Assert.Equal("KL", row.Rows[0]["Branch_ID"]);
                // The description is looked up from fund F02 and is not typed in the pop-up.
                Assert.Equal("Medical Aid Fund", row.Rows[0]["Fund_Desc"]);
                Assert.Equal(new object[] { 50m }, Listed(walkin, "WKD01", "Amount"));
            });
        }

        [Fact]
        public void NewLine_IsRefusedForAPairWithAWalkInOrWithNothingPicked()
        {
            // This existing line makes WKD05/WKB05 a pair that already has walk-ins.
            Seed("WKD05", "WKB05", 77705, "F01", 10m);
            Ui.Run(main =>
            {
                // Both saves happen in one pop-up. The first is refused for the existing pair, and
                // the second is refused because nothing is picked.
                Open(main, "", "NewButton", p => { Pick(p, "WKD05", "F03", 5m); Pick(p, null, null, 0m); });
                Assert.StartsWith("This donor already has walk-in donations", Dialogs.Messages[0]);
                Assert.Equal("The walk-in donation could not be saved.", Dialogs.Messages[1]);
                // A count of 1 means neither refused save wrote a row.
                Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM WALK_IN_DONDTL WHERE Donor_MemberID = 'WKD05'")));
            });
        }

        [Fact]
        public void EditLine_ShowsTheDonorsFundLinesAndStoresTheNewAmountOnce()
        {
            Seed("WKD02", "WKB02", 77702, "F01", 30m, "F03", 20m);
            // WKD06 shares the holder and fund F03 with WKD02, so an edit of one donor must not
            // touch the other's line.
            Seed("WKD06", "WKB02", 77702, "F03", 40m);   // a second donor of the same holder
            Ui.Run(main =>
            {
                object shown = null, otherFund = null, otherShown = null;
                var funds = new List<string>();
                var walkin = Open(main, "WKD02", "EditButton", p =>
                {
                    var view = Ui.Get<GridView>(p, "donfundview");
                    // The display text carries two decimals, so 30m appears as "30.00".
                    for (int i = 0; i < view.RowCount; i++) funds.Add(view.GetRowCellValue(i, "Fund_Code") + " " + view.GetRowCellDisplayText(i, "Amount"));
                    shown = Ui.Get<TextEdit>(p, "txtAmt_Pop").EditValue;
                    Ui.Get<TextEdit>(p, "txtAmt_Pop").EditValue = 45.5m;
                    Ui.Get<SimpleButton>(p, "SaveButPop").PerformClick();
                    Pick(p, "WKD02", "F02", 25m);   // a new line, then saved again with another amount
                    Ui.Get<TextEdit>(p, "txtAmt_Pop").EditValue = 30m;
                    Ui.Get<SimpleButton>(p, "SaveButPop").PerformClick();
                });
                Assert.Equal(new[] { "F01 30.00", "F03 20.00" }, funds);
                Assert.Equal(30m, Convert.ToDecimal(shown));
                Assert.Equal(45.5m, Convert.ToDecimal(Db.Scalar("SELECT Amount FROM WALK_IN_DONDTL WHERE Donor_MemberID = 'WKD02' AND Fund_Code = 'F01'")));
                Assert.Contains(45.5m, Listed(walkin, "WKD02", "Amount"));
                // A sum of 30 means only one F02 row exists, holding the last amount.
                Assert.Equal(30m, Convert.ToDecimal(Db.Scalar("SELECT SUM(Amount) FROM WALK_IN_DONDTL WHERE Donor_MemberID = 'WKD02' AND Fund_Code = 'F02'")));

                Open(main, "WKD06", "EditButton", p =>
                {
                    // WKD06 has a single line, so the pop-up should load F03 with 40.
                    otherFund = Ui.Get<LookUpEdit>(p, "lookUpFundCode").EditValue;
                    otherShown = Ui.Get<TextEdit>(p, "txtAmt_Pop").EditValue;
                    Ui.Get<TextEdit>(p, "txtAmt_Pop").EditValue = 45m;
                    Ui.Get<SimpleButton>(p, "SaveButPop").PerformClick();
                });
                Assert.Equal("F03", otherFund);
                Assert.Equal(40m, Convert.ToDecimal(otherShown));
                var other = Db.Rows("SELECT Fund_Code, Amount FROM WALK_IN_DONDTL WHERE Donor_MemberID = 'WKD06'");
                Assert.Equal(1, other.Rows.Count);
                // The "0.##" format drops trailing zeros, so 45.00 compares as "45".
                Assert.Equal("F03 45", other.Rows[0]["Fund_Code"] + " " + Convert.ToDecimal(other.Rows[0]["Amount"]).ToString("0.##"));
            });
        }

        [Fact]
        public void DeleteLine_RemovesItFromTheDatabaseAndTheList()
        {
            // the donor's walk-in under another book holder, with the same fund, stays
            Db.Exec("INSERT INTO WALK_IN_DONDTL (BookHolder_MemberID, Donor_MemberID, Batch_No, Fund_Code, Amount) VALUES ('WKB04', 'WKD03', 77704, 'F04', 6)");
            Seed("WKD03", "WKB03", 77703, "F04", 12m, "F01", 8m);
            Ui.Run(main =>
            {
                var walkin = Open(main, "WKD03", "DeleteButton", p => Ui.Get<SimpleButton>(p, "DeleteButPop").PerformClick(), "F04");
                // Only F01 should remain under WKB03 after its F04 line is deleted.
                Assert.Equal("F01", Db.Scalar("SELECT Fund_Code FROM WALK_IN_DONDTL WHERE Donor_MemberID = 'WKD03' AND BookHolder_MemberID = 'WKB03'"));
                // The grid still lists the WKB04 line at 6 ahead of the F01 line at 8.
                Assert.Equal(new object[] { 6m, 8m }, Listed(walkin, "WKD03", "Amount"));
            });
        }
    }
}
