/*
 * Drives the amendment-request screens through the main window: Seed's SQL gives one donor an old
 * profile, web profile and group item under holder ARBH, plus a request holding different new
 * values, and returns that request's ID. Open goes through the menu to the listing, focuses the
 * grid row with that ID and presses Open, after which a test reads the request form's editors or
 * presses Confirm or Reject. The assertions then check table contents, the messages found in
 * Dialogs and which MDI children remain, and Listed checks whether the ID is still in the listing.
 * Each test uses its own member ID, and its queries filter on it.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using SolvoRio.DonationSys.WebManagement.AmendRequest;
using Xunit;

namespace SolvoRio.DonationSys.Tests
{
    public class AmendRequestTests
    {
        /// <summary>A donor with a web profile and a group item, and the donor's request to change them.</summary>
        static int Seed(string id)
        {
            // Every field the tests check differs between these old values and the request's new
            // ones, so each assertion shows which side a value came from.
            Db.Exec("INSERT INTO Member_PersonalProfile (MemberID, Name, IC_No, Address1, City, State, Country, Email, Category, Status, Branch_ID, Donor_Type) VALUES (@p0, 'Old Name', 'IC-OLD', 'Old Street', 'Old Town', 'Old State', 'Malaysia', 'old@x.my', 'Donor', 'Active', 'KL', 'P')", id);
            Db.Exec("INSERT INTO Web_UserProfile (MemberID, UserName, NRIC, Password, Status, Branch_ID) VALUES (@p0, 'Old Name', 'IC-OLD', 'pw', 'Active', 'KL')", id);
            Db.Exec("INSERT INTO MemberGroupItm (BookHolder_MemberID, Donor_MemberID, Print_Receipt, Collector) VALUES ('ARBH', @p0, 'Monthly', 0)", id);
            // Donor_Type 'A' and Collector 1 are what the first test expects to see as radio index
            // 1 and a ticked collector box.
            Db.Exec("INSERT INTO Web_Amend_Request (BookHolder_MemberID, Donor_MemberID, Branch_ID, Name, ChineseName, IC_No, Address1, City, State, Country, Email, Donor_Type, Print_Receipt, Collector, Collector_Remark, Amendment_Remark, Created_Date) " +
                "VALUES ('ARBH', @p0, 'PG', 'New Name', '新名', 'IC-NEW', '9 New Road', 'George Town', 'Penang', 'Malaysia', 'new@x.my', 'A', 'Yearly', 1, 'collects', 'moved house', @p1)", id, new DateTime(2024, 3, 5));
            // MAX(ID) picks the newest request of this donor; that ID is what Open and Listed
            // match against the listing grid's ID column.
            return Convert.ToInt32(Db.Scalar("SELECT MAX(ID) FROM Web_Amend_Request WHERE Donor_MemberID = @p0", id));
        }

        /// <summary>Opens the listing from the menu, picks the request and opens it.</summary>
        static AmendRequest_Form Open(MainForm main, int id)
        {
            Ui.Menu(main, "Web", "Amend Requests");
            var view = Ui.Get<GridView>(Ui.Child<AmendRequest_Listing>(main), "gridView1");
            // Single throws when the ID is missing from the grid or appears twice, so the test
            // stops here instead of opening the wrong request.
            view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(i => Convert.ToInt32(view.GetDataRow(i)["ID"]) == id);
            Ui.Get<SimpleButton>(Ui.Child<AmendRequest_Listing>(main), "btnOpen").PerformClick();
            Ui.Pump();
            return Ui.Child<AmendRequest_Form>(main);
        }

        static object Value(string sql, string id) { return Db.Scalar(sql, id); }

        /// <summary>
        /// Scans every row of the listing grid for the ID; the Confirm and Reject tests use it to
        /// show the request has left the listing.
        /// </summary>
        static bool Listed(MainForm main, int id)
        {
            var view = Ui.Get<GridView>(Ui.Child<AmendRequest_Listing>(main), "gridView1");
            return Enumerable.Range(0, view.RowCount).Any(i => Convert.ToInt32(view.GetDataRow(i)["ID"]) == id);
        }

        [Fact]
        public void Listing_ShowsTheRequestAndOpeningItShowsTheRequestedValues()
        {
            int id = Seed("AR001");
            Ui.Run(main =>
            {
                var form = Open(main, id);
                // The request form must open as an MDI child of the main window, not as a separate
                // window.
                Assert.Same(main, form.MdiParent);
                Assert.Equal("AR001", Ui.Get<TextEdit>(form, "txtMemberID").Text);
                Assert.Equal("New Name", Ui.Get<TextEdit>(form, "txtName").Text);
                Assert.Equal("9 New Road", Ui.Get<TextEdit>(form, "txtAddress1").Text);
                Assert.Equal("Penang", Ui.Get<LookUpEdit>(form, "lookupState").Text);
                Assert.Equal("Yearly", Ui.Get<ComboBoxEdit>(form, "txtPrintReceipt").EditValue);
                Assert.Equal(1, Ui.Get<RadioGroup>(form, "rdoDonorType").SelectedIndex);
                Assert.True(Ui.Get<CheckEdit>(form, "chkCollector").Checked);
                Assert.Equal("moved house", Ui.Get<TextEdit>(form, "txtAmendRemark").Text);
            });
        }

        [Fact]
        public void Confirm_AppliesTheRequestWritesUploadRowsAndDeletesIt()
        {
            int id = Seed("AR002");
            Ui.Run(main =>
            {
                var form = Open(main, id);
                Ui.Get<SimpleButton>(form, "btnConfirm").PerformClick();
                Ui.Pump();
                // Comparing the whole array asserts that Confirm shows exactly one message.
                Assert.Equal(new[] { "Record Updated successfully!" }, Dialogs.Messages);
                var profile = Db.Rows("SELECT Name, IC_No, Address1, City, State, Email, Branch_ID, Donor_Type FROM Member_PersonalProfile WHERE MemberID = 'AR002'").Rows[0];
                // Joining ItemArray with | compares all eight columns in one assertion, in the
                // SELECT's order.
                Assert.Equal("New Name|IC-NEW|9 New Road|George Town|Penang|new@x.my|PG|A", string.Join("|", profile.ItemArray));
                var web = Db.Rows("SELECT UserName, ChineseName, NRIC, Branch_ID FROM Web_UserProfile WHERE MemberID = 'AR002'").Rows[0];
                Assert.Equal("New Name|新名|IC-NEW|PG", string.Join("|", web.ItemArray));
                var item = Db.Rows("SELECT Print_Receipt, Collector, Collector_Remark FROM MemberGroupItm WHERE Donor_MemberID = 'AR002'").Rows[0];
                // Collector was seeded as 0, so reading back True shows Confirm copied the
                // request's collector flag.
                Assert.Equal("Yearly|True|collects", string.Join("|", item.ItemArray));
                // Confirm must queue UPDATE operations in both upload tables, the group item keyed
                // by donor and holder ARBH.
                Assert.Equal("UPDATE", Value("SELECT Operation FROM Upload_MemberProfile WHERE MemberID = @p0", "AR002"));
                Assert.Equal("UPDATE", Value("SELECT Operation FROM Upload_MemberGroupItm WHERE Donor_MemberID = @p0 AND BookHolder_MemberID = 'ARBH'", "AR002"));
                Assert.Null(Value("SELECT ID FROM Web_Amend_Request WHERE Donor_MemberID = @p0", "AR002"));
                // After Confirm the request form must be closed and the listing must no longer
                // show the ID.
                Assert.Empty(main.MdiChildren.OfType<AmendRequest_Form>());
                Assert.False(Listed(main, id));
            });
        }

        [Fact]
        public void Reject_DeletesTheRequestAndChangesNothingElse()
        {
            int id = Seed("AR003");
            Ui.Run(main =>
            {
                var form = Open(main, id);
                Ui.Get<SimpleButton>(form, "btnReject").PerformClick();
                Ui.Pump();
                // The message text is compared verbatim, spelling included.
                Assert.Equal("Data succesfully deleted!", Dialogs.Last);
                Assert.Null(Value("SELECT ID FROM Web_Amend_Request WHERE Donor_MemberID = @p0", "AR003"));
                // Each old value must survive a Reject untouched.
                Assert.Equal("Old Name", Value("SELECT Name FROM Member_PersonalProfile WHERE MemberID = @p0", "AR003"));
                Assert.Equal("Old Name", Value("SELECT UserName FROM Web_UserProfile WHERE MemberID = @p0", "AR003"));
                Assert.Equal("Monthly", Value("SELECT Print_Receipt FROM MemberGroupItm WHERE Donor_MemberID = @p0", "AR003"));
                // Reject must queue no upload row for the donor.
                Assert.Null(Value("SELECT ID FROM Upload_MemberProfile WHERE MemberID = @p0", "AR003"));
                // Reject leaves exactly one listing open.
                Assert.Single(main.MdiChildren.OfType<AmendRequest_Listing>());
                Assert.False(Listed(main, id));
            });
        }
    }
}
