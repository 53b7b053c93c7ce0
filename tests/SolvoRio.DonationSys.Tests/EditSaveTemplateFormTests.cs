/*
 * UI tests for EditSaveTemplateForm, the donation template screen opened from the Donation menu
 * for one book holder. Each test seeds its own holder, donors and DonSaveTemplate lines under
 * distinct EST- IDs, so the form lists only that test's rows. The donors grid carries each donor's
 * total and the fund-line grid carries the lines; ticking a row in either grid and pressing a
 * button acts on that row. Adding and editing go through the modal DonationTemplate_PopUp, which
 * Popup hands to Dialogs so an action can fill it while the click waits. Results are checked in
 * the grids and, through Amount, in the database.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using SolvoRio.DonationSys.DonationModule;
using Xunit;

namespace SolvoRio.DonationSys.Tests
{
    public class EditSaveTemplateFormTests
    {
        /// <summary>A book holder, donors in the holder's group, and template lines "donor:fund:amount".</summary>
        static void Seed(string holder, string[] donors, params string[] lines)
        {
            // One statement serves both holder and donors; only @p2, Is_BookHolder, tells them
            // apart, and it is true for the holder.
            const string sql = "INSERT INTO Member_PersonalProfile (MemberID, Name, ChineseName, Status, Is_BookHolder, Branch_ID, Category) VALUES (@p0, @p1, 'CN', 'Active', @p2, 'KL', 'Donor')";
            Db.Exec(sql, holder, "Holder " + holder, true);
            foreach (var d in donors)
            {
                Db.Exec(sql, d, "Donor " + d, false);
                // The group item ties each donor to the holder, with book, page and column fixed
                // at '1'.
                Db.Exec("INSERT INTO MemberGroupItm (Donor_MemberID, BookHolder_MemberID, Book_No, Page_No, Column_No) VALUES (@p0, @p1, '1', '1', '1')", d, holder);
            }
            foreach (var l in lines)
            {
                // A line such as "EST-D1:F04:20.5" gives donor EST-D1, fund F04, description "Fund
                // F04" and amount 20.5, read with decimal.Parse.
                var f = l.Split(':');
                Db.Exec("INSERT INTO DonSaveTemplate (BookHolder_MemberID, Donor_MemberID, Fund_Code, Fund_Desc, Amount, Branch_ID, Tax, Year_ID) VALUES (@p0, @p1, @p2, @p3, @p4, 'KL', 'false', '2026')", holder, f[0], f[1], "Fund " + f[1], decimal.Parse(f[2]));
            }
        }

        static EditSaveTemplateForm Open(MainForm main, string holder)
        {
            // The holder ID is given through Ui.Keys before the menu is chosen, and the opened
            // form then shows that holder, as txtBookOwner confirms in the first test.
            Ui.Keys(holder);
            Ui.Menu(main, "Donation", "Donation Templates");
            return Ui.Child<EditSaveTemplateForm>(main);
        }

        static void Click(Form f, string button) { Ui.Get<SimpleButton>(f, button).PerformClick(); Ui.Pump(); }

        static int Row(GridView view, string donor, string fund = null)
        {
            // Returns the first row whose donor matches and, when a fund is given, whose Fund_Code
            // matches too, or -1 when no row does. With fund null, it finds a donor's row in the
            // donor grid.
            for (int i = 0; i < view.RowCount; i++)
                if ((string)view.GetRowCellValue(i, "Donor_MemberID") == donor && (fund == null || (string)view.GetRowCellValue(i, "Fund_Code") == fund)) return i;
            return -1;
        }

        static void Tick(EditSaveTemplateForm f, string view, string donor, string fund = null)
        {
            var v = Ui.Get<GridView>(f, view);
            // A donor or fund that is not in the view gives handle -1.
            v.FocusedRowHandle = Row(v, donor, fund);
            v.FocusedColumn = v.Columns["SELECT"];
            v.ShowEditor();
            ((CheckEdit)v.ActiveEditor).Checked = true;
            v.CloseEditor();
        }

        /// <summary>Clicks the form's button and runs the action on the template dialog it opens, then closes it.</summary>
        static void Popup(EditSaveTemplateForm f, string button, Action<DonationTemplate_PopUp> action)
        {
            // The handler is registered before the click because the popup is modal: Click does
            // not return until Dialogs has run the action and closed the popup.
            Dialogs.On(action);
            Click(f, button);
        }

        /// <summary>Fills the template dialog (a null leaves that editor as it is) and clicks its Save.</summary>
        static void Save(DonationTemplate_PopUp p, string donor, string fund, string amount)
        {
            // A null leaves the editor alone, but an empty string is set, which is how a blank
            // fund is tried.
            if (donor != null) Ui.Get<LookUpEdit>(p, "lookupMemID").EditValue = donor;
            if (fund != null) Ui.Get<LookUpEdit>(p, "lookUpFundCode").EditValue = fund;
            if (amount != null) Ui.Get<TextEdit>(p, "txtAmtPop").Text = amount;
            Click(p, "btSavePop");
        }

        static decimal? Amount(string holder, string donor, string fund)
        {
            var v = Db.Scalar("SELECT Amount FROM DonSaveTemplate WHERE BookHolder_MemberID = @p0 AND Donor_MemberID = @p1 AND Fund_Code = @p2", holder, donor, fund);
            // When no line matches, Scalar returns null and so does this method; that is how
            // deleted lines are checked.
            return v == null ? (decimal?)null : Convert.ToDecimal(v);
        }

        [Fact]
        public void Open_ListsTheDonorsWithTheirTotalsAndTheFundLines()
        {
            Seed("EST-H1", new[] { "EST-D1", "EST-D2" }, "EST-D1:F01:50", "EST-D1:F04:20.5", "EST-D2:F01:30");
            Ui.Run(main =>
            {
                var f = Open(main, "EST-H1");
                var donors = Ui.Get<GridView>(f, "gridView1");
                Assert.Equal(2, donors.RowCount);
                // EST-D1's total is 50 + 20.5 = 70.50. Only the end of the display text is
                // checked, so a prefix in the display format does not matter.
                Assert.EndsWith("70.50", donors.GetRowCellDisplayText(Row(donors, "EST-D1"), "Amount"));
                Assert.EndsWith("30.00", donors.GetRowCellDisplayText(Row(donors, "EST-D2"), "Amount"));
                var lines = Ui.Get<GridView>(f, "gridView2");
                Assert.Equal(3, lines.RowCount);
                Assert.Equal(20.5m, lines.GetRowCellValue(Row(lines, "EST-D1", "F04"), "Amount"));
                Assert.Equal("Holder EST-H1", Ui.Get<TextEdit>(f, "txtBookOwner").Text);
            });
        }

        [Fact]
        public void Add_StoresTheLineAndTheSameFundAgainReplacesTheAmount()
        {
            Seed("EST-H2", new[] { "EST-D3" });
            Ui.Run(main =>
            {
                var f = Open(main, "EST-H2");
                Popup(f, "btAdd", p =>
                {
                    Ui.Get<LookUpEdit>(p, "lookupMemID").EditValue = "EST-D3";
                    // Once the donor is picked, the fund lookup lists F03 exactly once.
                    Assert.Single(((System.Data.DataTable)Ui.Get<LookUpEdit>(p, "lookUpFundCode").Properties.DataSource).Select("CODE = 'F03'"));
                    Save(p, null, "F03", "25");
                    Assert.Equal("Record succesfully saved !", Dialogs.Last);
                    Assert.Equal(1, Ui.Get<GridView>(p, "gridView4").RowCount);
                    Click(p, "btNewPop");
                    // Saving F03 again for the same donor raises the replace question. Dialogs
                    // answers Yes because no answer is queued, so 40 replaces 25.
                    Save(p, null, "F03", "40");
                });
                Assert.Contains("Fund Code already exist. Do you want to replace with new Amount?", Dialogs.Messages);
                Assert.Equal(40m, Amount("EST-H2", "EST-D3", "F03"));
                // Tax comes back as the text "true", written by the popup rather than by Seed.
                Assert.Equal("true", Db.Scalar("SELECT Tax FROM DonSaveTemplate WHERE Donor_MemberID = 'EST-D3'"));
                Assert.True(Row(Ui.Get<GridView>(f, "gridView2"), "EST-D3", "F03") >= 0);
            });
        }

        [Fact]
        public void Save_IsRefusedWithoutFundOrAmount()
        {
            Seed("EST-H3", new[] { "EST-D4" });
            Ui.Run(main =>
            {
                var f = Open(main, "EST-H3");
                Popup(f, "btAdd", p =>
                {
                    // All three saves are refused: nothing entered, a blank fund, and an amount of
                    // 0. The donor chosen in the second save stays in place for the third.
                    Save(p, null, null, null);
                    Assert.Equal("Invalid Amount! Please key-in a valid amount", Dialogs.Last);
                    Save(p, "EST-D4", "", "10");
                    Save(p, null, "F01", "0");
                });
                // Exactly one message is shown per refused save.
                Assert.Equal(3, Dialogs.Messages.Count);
                Assert.Equal(0L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM DonSaveTemplate WHERE BookHolder_MemberID = 'EST-H3'")));
            });
        }

        [Fact]
        public void EditFundLine_StoresTheNewAmount()
        {
            Seed("EST-H4", new[] { "EST-D5" }, "EST-D5:F01:50", "EST-D5:F04:20");
            Ui.Run(main =>
            {
                var f = Open(main, "EST-H4");
                Tick(f, "gridView2", "EST-D5", "F04");
                Popup(f, "btEdit", p =>
                {
                    Assert.Equal("F04", Ui.Get<LookUpEdit>(p, "lookUpFundCode").EditValue);
                    // When editing, the fund is fixed and only the amount can change.
                    Assert.False(Ui.Get<LookUpEdit>(p, "lookUpFundCode").Enabled);
                    Save(p, null, null, "35");
                });
                Assert.Equal(35m, Amount("EST-H4", "EST-D5", "F04"));
                // The donor's other line is left untouched.
                Assert.Equal(50m, Amount("EST-H4", "EST-D5", "F01"));
                Assert.Equal(35m, Ui.Get<GridView>(f, "gridView2").GetRowCellValue(Row(Ui.Get<GridView>(f, "gridView2"), "EST-D5", "F04"), "Amount"));
            });
        }

        [Fact]
        public void Delete_RemovesTheTickedFundLineOrAllLinesOfTheTickedDonor()
        {
            Seed("EST-H5", new[] { "EST-D6", "EST-D7" }, "EST-D6:F01:50", "EST-D6:F04:20", "EST-D7:F01:30", "EST-D7:F04:10");
            Ui.Run(main =>
            {
                var f = Open(main, "EST-H5");
                Tick(f, "gridView2", "EST-D6", "F04");
                // Ticking a fund line deletes only that line.
                Click(f, "btDel");
                Assert.Equal("Record succesfully deleted!", Dialogs.Last);
                Assert.Null(Amount("EST-H5", "EST-D6", "F04"));
                Assert.Equal(50m, Amount("EST-H5", "EST-D6", "F01"));

                Tick(f, "gridView1", "EST-D7");
                // Ticking a donor row deletes all of his lines.
                Click(f, "btDel");
                Assert.Null(Amount("EST-H5", "EST-D7", "F01"));
                Assert.Null(Amount("EST-H5", "EST-D7", "F04"));
                Assert.Equal(-1, Row(Ui.Get<GridView>(f, "gridView1"), "EST-D7"));
                // Of the four seeded lines, only EST-D6's F01 is left.
                Assert.Equal(1, Ui.Get<GridView>(f, "gridView2").RowCount);
            });
        }
    }
}
