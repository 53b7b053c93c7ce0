/*
 * Drives the Country/State Setting child window through its buttons, grid and editors, then checks
 * the message it shows and the CountryState rows it leaves behind. Each test seeds any rows it
 * needs before Ui.Run, then opens the screen from the Master menu, so the grid lists those rows
 * when it loads. Edit and Delete act on the row whose SELECT box is ticked, so Tick has to run
 * before either button is clicked. Enter fills the country, state and city fields after New or
 * Edit has been clicked.
 */
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using SolvoRio.DonationSys.MasterModule;
using Xunit;

namespace SolvoRio.DonationSys.Tests
{
    public class CountryStateSettingTests
    {
        /// <summary>
        /// Opens the screen through its Master menu entry, the way a user reaches it, and returns
        /// that child window of the main form.
        /// </summary>
        static Country_StateSetting Open(MainForm main)
        {
            Ui.Menu(main, "Master", "Country/State Setting");
            return Ui.Child<Country_StateSetting>(main);
        }

        /// <summary>
        /// Buttons are looked up by control name (NewButton, SaveButton, EditButton, DeleteButton,
        /// CancelButton, ExitButton), so renaming one on the form breaks these tests.
        /// </summary>
        static void Click(Country_StateSetting f, string button) { Ui.Get<SimpleButton>(f, button).PerformClick(); Ui.Pump(); }

        /// <summary>
        /// Returns the index of the first grid row whose City cell equals city exactly, or -1 when
        /// none does. The match is case-sensitive, so callers pass the stored upper-case form, for
        /// example CS KANGAR after 'cs kangar ' was typed.
        /// </summary>
        static int Row(Country_StateSetting f, string city)
        {
            var view = Ui.Get<GridView>(f, "gridView1");
            for (int i = 0; i < view.RowCount; i++) if ((string)view.GetRowCellValue(i, "City") == city) return i;
            return -1;
        }

        /// <summary>Ticks the row's Select box as a click on it does.</summary>
        static void Tick(Country_StateSetting f, string city)
        {
            var view = Ui.Get<GridView>(f, "gridView1");
            // The row and the SELECT column are focused first because ShowEditor opens the
            // in-place editor of the focused cell.
            view.FocusedRowHandle = Row(f, city);
            view.FocusedColumn = view.Columns["SELECT"];
            view.ShowEditor();
            ((CheckEdit)view.ActiveEditor).Checked = true;
            // CloseEditor ends editing, so the ticked value is held by the row rather than only by
            // the open editor.
            view.CloseEditor();
        }

        /// <summary>
        /// Null and empty strings are passed through as given, which lets the empty-field theory
        /// reach each 'cannot empty' message.
        /// </summary>
        static void Enter(Country_StateSetting f, string country, string state, string city)
        {
            Ui.Get<LookUpEdit>(f, "lookupCountry").EditValue = country;
            Ui.Get<LookUpEdit>(f, "lookupState").EditValue = state;
            Ui.Get<TextEdit>(f, "txtCity").Text = city;
        }

        static int Count(string state, string city)
        {
            // Matches state and city exactly, so callers pass the upper-cased values the screen
            // stores.
            return Db.Rows("SELECT ID FROM CountryState WHERE State = @p0 AND City = @p1", state, city).Rows.Count;
        }

        [Fact]
        public void Load_ListsTheSavedRowsAndOffersCountryAndStates()
        {
            // Seeded before the screen opens, so the row is present when the grid loads.
            Db.Exec("INSERT INTO CountryState (Country, State, City) VALUES ('MALAYSIA', 'JOHOR', 'CS MUAR')");
            Ui.Run(main =>
            {
                var f = Open(main);
                Assert.True(Row(f, "CS MUAR") >= 0);
                var country = (DataTable)Ui.Get<LookUpEdit>(f, "lookupCountry").Properties.DataSource;
                // The country list shows 'Malaysia' in mixed case even though saved rows hold
                // MALAYSIA, and the state list must hold 14 entries.
                Assert.Equal("Malaysia", country.Rows[0]["Country"]);
                Assert.Equal(14, ((DataTable)Ui.Get<LookUpEdit>(f, "lookupState").Properties.DataSource).Rows.Count);
            });
        }

        [Fact]
        public void NewSave_StoresTheRowUpperCasedWithItsStateCode()
        {
            Ui.Run(main =>
            {
                var f = Open(main);
                Click(f, "NewButton");
                Enter(f, "Malaysia", "PERLIS", "cs kangar ");
                Click(f, "SaveButton");
                Assert.Equal("Data Succesfully Save!", Dialogs.Last);
                Assert.Equal(1, Count("PERLIS", "CS KANGAR"));
                Assert.Equal("MALAYSIA", Db.Scalar("SELECT Country FROM CountryState WHERE City = 'CS KANGAR'"));
                // Saving also records the state in CountryState_Code with Type 'S', and the
                // country as 'Malaysia', each exactly once.
                Assert.Equal(1L, System.Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM CountryState_Code WHERE Descr = 'PERLIS' AND Type = 'S'")));
                Assert.Equal(1L, System.Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM CountryState_Code WHERE Descr = 'Malaysia'")));
                Assert.True(Row(f, "CS KANGAR") >= 0);
            });
        }

        [Theory]
        [InlineData("", "PAHANG", "CS KUANTAN", "Country cannot empty!!")]
        [InlineData(null, "PAHANG", "CS KUANTAN", "Country cannot empty!!")]   // the country lookup cleared
        [InlineData("Malaysia", "", "CS KUANTAN", "State cannot empty!!")]
        [InlineData("Malaysia", "PAHANG", "", "City cannot empty!!")]
        public void Save_WithAnEmptyField_SaysSoAndStoresNothing(string country, string state, string city, string message)
        {
            Ui.Run(main =>
            {
                var f = Open(main);
                Click(f, "NewButton");
                Enter(f, country, state, city);
                Click(f, "SaveButton");
                Assert.Equal(message, Dialogs.Last);
                // The query matches on state OR city, so any partial row left behind by a refused
                // save still fails the test.
                Assert.Equal(0, Db.Rows("SELECT ID FROM CountryState WHERE State = 'PAHANG' OR City = 'CS KUANTAN'").Rows.Count);
            });
        }

        [Fact]
        public void Save_OfARowThatExists_SaysSoAndStoresNoSecond()
        {
            Db.Exec("INSERT INTO CountryState (Country, State, City) VALUES ('MALAYSIA', 'KEDAH', 'CS ALOR STAR')");
            Ui.Run(main =>
            {
                var f = Open(main);
                Click(f, "NewButton");
                // The city is typed in lower case, so the duplicate check has to compare it with
                // the upper-cased stored value, and the existing row must still count once.
                Enter(f, "Malaysia", "KEDAH", "cs alor star");
                Click(f, "SaveButton");
                Assert.Equal("The Record is already exist!", Dialogs.Last);
                Assert.Equal(1, Count("KEDAH", "CS ALOR STAR"));
            });
        }

        [Fact]
        public void Edit_ChangesTheTickedRow()
        {
            Db.Exec("INSERT INTO CountryState (Country, State, City) VALUES ('MALAYSIA', 'PERAK', 'CS IPOH')");
            Ui.Run(main =>
            {
                var f = Open(main);
                // The row is ticked before Edit because Edit works on the ticked row. After the
                // save, only the upper-cased new city remains.
                Tick(f, "CS IPOH");
                Click(f, "EditButton");
                Ui.Get<TextEdit>(f, "txtCity").Text = "cs ipoh baru";
                Click(f, "SaveButton");
                Assert.Equal("Data Succesfully Save!", Dialogs.Last);
                Assert.Equal(0, Count("PERAK", "CS IPOH"));
                Assert.Equal(1, Count("PERAK", "CS IPOH BARU"));
            });
        }

        [Fact]
        public void Delete_RemovesTheTickedRowAfterConfirming()
        {
            Db.Exec("INSERT INTO CountryState (Country, State, City) VALUES ('MALAYSIA', 'SABAH', 'CS TAWAU')");
            Ui.Run(main =>
            {
                var f = Open(main);
                Tick(f, "CS TAWAU");
                Click(f, "DeleteButton");
                // Messages must hold exactly the confirmation followed by the result, in that
                // order, so any extra dialog fails the test.
                Assert.Equal(new[] { "Are you sure want to delete record?", "Data Succesfully Deleted!" }, Dialogs.Messages);
                Assert.Equal(0, Count("SABAH", "CS TAWAU"));
                // The row must also be gone from the grid, not only from the table.
                Assert.Equal(-1, Row(f, "CS TAWAU"));
            });
        }

        [Fact]
        public void EditOrDelete_WithNoRowTicked_SaysSo()
        {
            Ui.Run(main =>
            {
                var f = Open(main);
                Click(f, "EditButton");
                // With nothing ticked, each button has its own wording, and the delete message
                // keeps its capital D and ' !' ending, because the test matches the text exactly.
                Assert.Equal("Please select at least one record to edit.", Dialogs.Last);
                Click(f, "DeleteButton");
                Assert.Equal("Please select at least one record to Delete !", Dialogs.Last);
            });
        }

        [Fact]
        public void CancelAndExit_EndTheEntryAndCloseTheScreen()
        {
            Ui.Run(main =>
            {
                var f = Open(main);
                Click(f, "NewButton");
                // Cancel after New must return the screen to idle: Save disabled, New enabled and
                // the city field disabled.
                Click(f, "CancelButton");
                Assert.False(Ui.Get<SimpleButton>(f, "SaveButton").Enabled);
                Assert.True(Ui.Get<SimpleButton>(f, "NewButton").Enabled);
                Assert.False(Ui.Get<TextEdit>(f, "txtCity").Enabled);
                // Exit has to close the window, so the main form is left with no MDI children.
                Click(f, "ExitButton");
                Assert.Empty(main.MdiChildren);
            });
        }
    }
}
