/*
 * Drives the member group screen from seeded database rows to the rows it writes, and checks both
 * the messages shown and the tables. Each test seeds a book holder and donors with Seed. Inside
 * Ui.Run it opens the screen by answering the key dialog ahead of the Donation > Member Groups
 * menu click, then works its buttons, grid and donor popup. The helpers reach the screen's private
 * controls by field name through Ui.Get; Row and Tick both rely on the grid field gridView1 and
 * its SELECT checkbox column. Every test uses its own MGE- member IDs, so the WHERE filters in its
 * COUNT queries match only its own rows.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using SolvoRio.DonationSys.DonationModule;
using Xunit;

namespace SolvoRio.DonationSys.Tests
{
    public class MemberGroupEntriesTests
    {
        /// <summary>A book holder (volunteer group G-holder, branch KL) and donors, all active.</summary>
        static void Seed(string holder, params string[] donors)
        {
            // One statement serves holder and donors: @p2 fills Is_BookHolder and @p3 the
            // volunteer group. Holder "MGE-H1" is stored as a book holder in group "G-MGE-H1", and
            // every row gets branch KL and status Active.
            const string sql = "INSERT INTO Member_PersonalProfile (MemberID, Name, ChineseName, Status, Is_BookHolder, Branch_ID, Volunteer_Group_No) VALUES (@p0, @p1, 'CN', 'Active', @p2, 'KL', @p3)";
            Db.Exec(sql, holder, "Holder " + holder, true, "G-" + holder);
            // Donors pass false and a null group, so only the holder is a book holder with a
            // volunteer group.
            foreach (var d in donors) Db.Exec(sql, d, "Donor " + d, false, null);
        }

        /// <summary>
        /// Ui.Keys is registered before the menu click so the key dialog that the click shows finds
        /// its answer: txtKey0 holds the holder ID and the result is OK. The screen is then the
        /// newest MemberGroupEntries child. An empty ID opens it with no holder picked.
        /// </summary>
        static MemberGroupEntries Open(MainForm main, string holder)
        {
            Ui.Keys(holder);
            Ui.Menu(main, "Donation", "Member Groups");
            return Ui.Child<MemberGroupEntries>(main);
        }

        /// <summary>
        /// Pump after the click lets queued window messages run, so follow-up dialogs and grid
        /// reloads are done before the caller asserts.
        /// </summary>
        static void Click(MemberGroupEntries f, string button) { Ui.Get<SimpleButton>(f, button).PerformClick(); Ui.Pump(); }

        /// <summary>
        /// Linear scan of the view's rows comparing MemberID. It returns -1 when the member is not
        /// listed, which the delete test asserts directly.
        /// </summary>
        static int Row(MemberGroupEntries f, string member)
        {
            var view = Ui.Get<GridView>(f, "gridView1");
            for (int i = 0; i < view.RowCount; i++) if ((string)view.GetRowCellValue(i, "MemberID") == member) return i;
            return -1;
        }

        /// <summary>
        /// The edit and delete buttons act on ticked rows. The tick goes through the in-place
        /// editor: focus the row and the SELECT column, open the editor, check it, close it.
        /// </summary>
        static void Tick(MemberGroupEntries f, string member)
        {
            var view = Ui.Get<GridView>(f, "gridView1");
            view.FocusedRowHandle = Row(f, member);
            view.FocusedColumn = view.Columns["SELECT"];
            view.ShowEditor();
            ((CheckEdit)view.ActiveEditor).Checked = true;
            // Closing the editor posts the checked value to the row, so a button clicked next
            // reads the tick.
            view.CloseEditor();
        }

        /// <summary>Fills the donor popup (a remark makes the donor a collector) and clicks its Save.</summary>
        static void Donor(MemberGroupEntries f, string donor, string book, string page, string column, string remark = null)
        {
            // A null donor keeps the lookup as it is. Refused entries are retried this way on the
            // same popup, and so are edits, where the donor is already loaded.
            if (donor != null) Ui.Get<LookUpEdit>(f, "lookMemID_Pop").EditValue = donor;
            Ui.Get<TextEdit>(f, "txtBookNo_Pop").Text = book;
            Ui.Get<TextEdit>(f, "txtPageNo_Pop").Text = page;
            Ui.Get<TextEdit>(f, "txtColumn_Pop").Text = column;
            // The collector box follows the remark: null unchecks it, while an empty string checks
            // it with an empty remark, the case the screen refuses.
            Ui.Get<System.Windows.Forms.CheckBox>(f, "chckCollector").Checked = remark != null;
            if (remark != null) Ui.Get<TextEdit>(f, "txtCollRemark").Text = remark;
            Click(f, "SelectButPop");
        }

        /// <summary>
        /// Callers pass a table plus its WHERE clause after "FROM". Convert.ToInt64 makes the
        /// scalar a long, so asserts compare with 1L and 0L.
        /// </summary>
        static long Count(string sql, params object[] values) { return Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM " + sql, values)); }

        [Fact]
        public void PickingTheHolder_MakesTheHeaderAndOwnItemAndListsTheDonors()
        {
            Seed("MGE-H1", "MGE-D1");
            // A donor item stored ahead of time shows that opening the holder lists donors already
            // in the table.
            Db.Exec("INSERT INTO MemberGroupItm (Donor_MemberID, BookHolder_MemberID, Book_No, Page_No, Column_No) VALUES ('MGE-D1', 'MGE-H1', '7', '2', '3')");
            Ui.Run(main =>
            {
                // An ID with no book holder ends with a message and no child window.
                Ui.Keys("MGE-NONE");
                Ui.Menu(main, "Donation", "Member Groups");
                Assert.Equal("No book holder with member ID 'MGE-NONE'.", Dialogs.Last);
                Assert.Empty(main.MdiChildren);

                // An empty key opens the screen with the holder lookup editable. Picking H1 there
                // creates a header with the holder's branch KL and the holder's own item: donor
                // and holder both H1, book 1, Monthly receipts.
                var f = Open(main, "");
                Assert.False(Ui.Get<LookUpEdit>(f, "lookUpMemberID").Properties.ReadOnly);
                Ui.Get<LookUpEdit>(f, "lookUpMemberID").EditValue = "MGE-H1";
                Ui.Pump();
                Assert.Equal("KL", Db.Scalar("SELECT Branch_ID FROM MemberGroupHdr WHERE BookHolder_MemberID = 'MGE-H1'"));
                Assert.Equal(1L, Count("MemberGroupItm WHERE Donor_MemberID = 'MGE-H1' AND BookHolder_MemberID = 'MGE-H1' AND Book_No = '1' AND Print_Receipt = 'Monthly'"));
                // Both the holder's new own item and the seeded donor D1 are in the grid.
                Assert.True(Row(f, "MGE-H1") >= 0 && Row(f, "MGE-D1") >= 0);
                Assert.Equal("Holder MGE-H1", Ui.Get<TextEdit>(f, "txtName").Text);
            });
        }

        [Fact]
        public void AddDonor_StoresTheItemBookAndUploadsAndListsIt()
        {
            Seed("MGE-H2", "MGE-D2");
            Ui.Run(main =>
            {
                var f = Open(main, "MGE-H2");
                Click(f, "AddButGrid");
                // The remark "Leader" makes D2 a collector. One save writes the item, an active
                // Book row owned by the holder, and ADD rows in both upload tables.
                Donor(f, "MGE-D2", "12", "3", "4", "Leader");
                Assert.Equal("Successfully add donor into group", Dialogs.Last);
                Assert.Equal(1L, Count("MemberGroupItm WHERE Donor_MemberID = 'MGE-D2' AND BookHolder_MemberID = 'MGE-H2' AND Book_No = '12' AND Page_No = '3' AND Column_No = '4' AND Collector = 1 AND Collector_Remark = 'Leader'"));
                Assert.Equal(1L, Count("Book WHERE Book_No = '12' AND Book_Owner = 'MGE-H2' AND Book_Active = 'Y'"));
                Assert.Equal(1L, Count("Upload_MemberGroupItm WHERE Donor_MemberID = 'MGE-D2' AND BookHolder_MemberID = 'MGE-H2' AND Operation = 'ADD'"));
                Assert.Equal(1L, Count("Upload_Book WHERE Book_No = '12' AND BookHolder_MemberID = 'MGE-H2' AND Operation = 'ADD'"));
                Assert.True(Row(f, "MGE-D2") >= 0);
                // Saving the header while the donor list is unsaved is refused. The grid save then
                // keeps D2 as the one collector.
                Click(f, "SaveButton");
                Assert.Equal("Please save the donor list first to proceed.", Dialogs.Last);
                Click(f, "SaveButtonGrid");
                Assert.Equal(1L, Count("MemberGroupItm WHERE BookHolder_MemberID = 'MGE-H2' AND Collector = 1"));
            });
        }

        [Fact]
        public void AddDonor_RefusesMissingPlacesACollectorWithoutRemarkAndADonorAlreadyIn()
        {
            Seed("MGE-H3", "MGE-D3");
            Ui.Run(main =>
            {
                var f = Open(main, "MGE-H3");
                Click(f, "AddButGrid");
                // An empty book number is refused with the message that all three places are
                // required.
                Donor(f, "MGE-D3", "", "1", "1");
                Assert.Equal("Book No., Page No. and Column No. cannot be empty ", Dialogs.Last);
                // The same popup is filled again with an empty column; the null remark also
                // unchecks collector.
                Donor(f, null, "5", "1", "", null);
                Assert.Equal("Book No., Page No. and Column No. cannot be empty ", Dialogs.Last);
                // All places are filled but the collector remark is empty, so it is refused.
                Donor(f, null, "5", "1", "2", "");
                Assert.Equal("Collecter Remark is Mandatory !!", Dialogs.Last);
                // None of the refused entries reached the table.
                Assert.Equal(0L, Count("MemberGroupItm WHERE Donor_MemberID = 'MGE-D3'"));
                Click(f, "AddButGrid");
                // The holder's own item was created when the screen opened, so adding the holder
                // as a donor is refused and that item's count stays 1.
                Donor(f, "MGE-H3", "5", "1", "2");
                Assert.Equal("Donor is already exist under this book holder", Dialogs.Last);
                Assert.Equal(1L, Count("MemberGroupItm WHERE Donor_MemberID = 'MGE-H3'"));
            });
        }

        [Fact]
        public void EditAndDeleteDonor_StoreTheChangeAndAnUploadRowEach()
        {
            Seed("MGE-H4", "MGE-D4");
            // A stored Monthly item in book 8 is what the edit and delete below work on.
            Db.Exec("INSERT INTO MemberGroupItm (Donor_MemberID, BookHolder_MemberID, Book_No, Page_No, Column_No, Print_Receipt) VALUES ('MGE-D4', 'MGE-H4', '8', '1', '1', 'Monthly')");
            Ui.Run(main =>
            {
                var f = Open(main, "MGE-H4");
                Tick(f, "MGE-D4");
                Click(f, "EditButGrid");
                // Edit loads the ticked item into the popup; its book field shows the stored "8".
                Assert.Equal("8", Ui.Get<TextEdit>(f, "txtBookNo_Pop").Text);
                // Page 1 to 6 and column 1 to 2 land in the table, as an UPDATE upload row, and in
                // the grid.
                Donor(f, null, "8", "6", "2");
                Assert.Equal("Successfully update donor", Dialogs.Last);
                Assert.Equal(1L, Count("MemberGroupItm WHERE Donor_MemberID = 'MGE-D4' AND Page_No = '6' AND Column_No = '2'"));
                Assert.Equal(1L, Count("Upload_MemberGroupItm WHERE Donor_MemberID = 'MGE-D4' AND Operation = 'UPDATE'"));
                Assert.Equal("6", Ui.Get<GridView>(f, "gridView1").GetRowCellValue(Row(f, "MGE-D4"), "Page_No"));

                // The tick is set again before the delete.
                Tick(f, "MGE-D4");
                // Delete removes the item, writes a DELETE upload row, and drops it from the grid.
                Click(f, "DeleteButtonGrid");
                Assert.Equal("Data Succesfully Deleted!", Dialogs.Last);
                Assert.Equal(0L, Count("MemberGroupItm WHERE Donor_MemberID = 'MGE-D4'"));
                Assert.Equal(1L, Count("Upload_MemberGroupItm WHERE Donor_MemberID = 'MGE-D4' AND Operation = 'DELETE'"));
                Assert.Equal(-1, Row(f, "MGE-D4"));
            });
        }

        [Fact]
        public void SaveAndDeleteGroup_StoreTheHeaderThenRemoveItWithItsItems()
        {
            Seed("MGE-H5", "MGE-D5");
            // The holder's group number is cleared; the save below sets the group to the holder's
            // own ID.
            Db.Exec("UPDATE Member_PersonalProfile SET Volunteer_Group_No = NULL WHERE MemberID = 'MGE-H5'");
            Db.Exec("INSERT INTO MemberGroupItm (Donor_MemberID, BookHolder_MemberID, Book_No, Page_No, Column_No, Print_Receipt) VALUES ('MGE-D5', 'MGE-H5', '9', '1', '1', 'Yearly')");
            Ui.Run(main =>
            {
                var f = Open(main, "MGE-H5");
                // Opening by key with existing items does not create a header; here it only
                // appears on save.
                Assert.Equal(0L, Count("MemberGroupHdr WHERE BookHolder_MemberID = 'MGE-H5'"));
                Ui.Get<LookUpEdit>(f, "lookUpBranch").EditValue = "PG";
                // Saving with branch PG writes an active header whose group is the holder ID. It
                // copies branch and group onto the items, keeping their Print_Receipt, and sets
                // the donor profile's Group_No.
                Click(f, "SaveButton");
                Assert.Equal("Data Succesfully Save!", Dialogs.Last);
                Assert.Equal(1L, Count("MemberGroupHdr WHERE BookHolder_MemberID = 'MGE-H5' AND Branch_ID = 'PG' AND Group_No = 'MGE-H5' AND Active = 'Yes'"));
                Assert.Equal(1L, Count("MemberGroupItm WHERE Donor_MemberID = 'MGE-D5' AND Branch_ID = 'PG' AND Volunteer_Group_No = 'MGE-H5' AND Print_Receipt = 'Yearly'"));
                Assert.Equal("MGE-H5", Db.Scalar("SELECT Group_No FROM Member_PersonalProfile WHERE MemberID = 'MGE-D5'"));

                // Deleting the group removes the header and every item under the holder, and
                // empties the grid.
                Click(f, "DeleteButton");
                Assert.Equal("Data Succesfully Deleted!", Dialogs.Last);
                Assert.Equal(0L, Count("MemberGroupHdr WHERE BookHolder_MemberID = 'MGE-H5'"));
                Assert.Equal(0L, Count("MemberGroupItm WHERE BookHolder_MemberID = 'MGE-H5'"));
                Assert.Equal(0, Ui.Get<GridView>(f, "gridView1").RowCount);
            });
        }
    }
}
