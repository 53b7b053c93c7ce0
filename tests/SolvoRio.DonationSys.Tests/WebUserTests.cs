/*
 * Exercises web-user management through the UI. Each test seeds Member_PersonalProfile and
 * Web_UserProfile rows through Db, then drives forms opened from the main form's "Web" menu inside
 * Ui.Run, which hands it the main form. Each test then checks the last dialog text,
 * Web_UserProfile columns and the count of UPDATE rows in Upload_MemberProfile. Open keys a member
 * ID and then opens EditWebMember for it, while Listing opens WebUserListing and ticks rows by
 * member ID. Every test uses its own WU-prefixed IDs, so its upload counts see only its own rows.
 */
using System.Data;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using SolvoRio.DonationSys.WebManagement;
using SolvoRio.DonationSys.WebManagement.DonationManagement;
using Xunit;

namespace SolvoRio.DonationSys.Tests
{
    public class WebUserTests
    {
        /// <summary>
        /// Seeds an Active donor in branch KL. State and the book-holder flag are optional, so a
        /// test can pass a null IC or a state for the city lookup, and bookHolder decides the
        /// category that registration later stores.
        /// </summary>
        static void Member(string id, string ic, string state = null, bool bookHolder = false)
        {
            Db.Exec("INSERT INTO Member_PersonalProfile (MemberID, Name, IC_No, Category, Status, Branch_ID, State, Is_BookHolder) VALUES (@p0, @p1, @p2, 'Donor', 'Active', 'KL', @p3, @p4)",
                id, "Name " + id, ic, state, bookHolder);
        }

        /// <summary>
        /// Seeds both the profile and an existing web login whose NRIC equals the member's IC, so
        /// the ID opens as an already registered user. The password 'old' is the baseline tests
        /// compare against to prove nothing was overwritten.
        /// </summary>
        static void WebUser(string id, string status)
        {
            Member(id, "IC" + id);
            Db.Exec("INSERT INTO Web_UserProfile (MemberID, UserName, NRIC, Password, UserCategory, Status, Branch_ID) VALUES (@p0, @p1, @p2, 'old', 'Donor', @p3, 'KL')",
                id, "Name " + id, "IC" + id, status);
        }

        static EditWebMember Open(MainForm main, string id)
        {
            // The ID must be keyed before the menu command runs, because opening the form reads
            // it. For an unknown ID the command shows a message and opens no child form, as the
            // refusal test shows.
            Ui.Keys(id);
            Ui.Menu(main, "Web", "Web Member");
            return Ui.Child<EditWebMember>(main);
        }

        static void Click(object form, string button) { Ui.Get<SimpleButton>(form, button).PerformClick(); Ui.Pump(); }

        static void Type(object form, string box, string text) { Ui.Get<TextEdit>(form, box).Text = text; }

        /// <summary>
        /// Yields null when the member has no web login row, which the delete and refusal tests
        /// rely on.
        /// </summary>
        static object WebUserValue(string id, string column) { return Db.Scalar("SELECT " + column + " FROM Web_UserProfile WHERE MemberID = @p0", id); }

        /// <summary>
        /// Counts only UPDATE rows, so an expected 1 means exactly one change was recorded for that
        /// member.
        /// </summary>
        static int Uploads(string id) { return System.Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM Upload_MemberProfile WHERE MemberID = @p0 AND Operation = 'UPDATE'", id)); }

        [Fact]
        public void Register_StoresTheWebUserAndAnUploadRow()
        {
            // With bookHolder true the stored category becomes "Book Holder" instead of the seeded
            // "Donor", and the IC is copied into NRIC.
            Member("WU001", "800101-01-0001", bookHolder: true);
            Ui.Run(main =>
            {
                var form = Open(main, "WU001");
                Type(form, "txtRegisterPassword", "secret");
                Type(form, "txtRegisterPassword2", "secret");
                Click(form, "btnActivate");
                Assert.Equal("User successfully registered!", Dialogs.Last);
                Assert.Equal("Book Holder", WebUserValue("WU001", "UserCategory"));
                Assert.Equal("secret", WebUserValue("WU001", "Password"));
                Assert.Equal("800101-01-0001", WebUserValue("WU001", "NRIC"));
                Assert.Equal(1, Uploads("WU001"));
                Assert.Equal("YES", Ui.Get<TextEdit>(form, "txtWebUserBool").Text);
            });
        }

        [Fact]
        public void Register_RefusesUnknownMemberDifferentPasswordsEmptyIcAndARegisteredUser()
        {
            // A null IC makes registration stop with the IC message and write no login row, which
            // the null MemberID check at the end confirms.
            Member("WU002", null);
            WebUser("WU003", "Active");
            Ui.Run(main =>
            {
                Ui.Keys("WU999");
                Ui.Menu(main, "Web", "Web Member");
                Assert.Equal("No member with member ID 'WU999'.", Dialogs.Last);
                Assert.Empty(main.MdiChildren);

                var form = Open(main, "WU002");
                Type(form, "txtRegisterPassword", "a");
                Type(form, "txtRegisterPassword2", "a");
                Click(form, "btnActivate");
                Assert.Equal("Please key in IC No at Member Profile!", Dialogs.Last);

                form = Open(main, "WU003");
                Type(form, "txtRegisterPassword", "a");
                Type(form, "txtRegisterPassword2", "b");
                Click(form, "btnActivate");
                Assert.Equal("Different password detected!", Dialogs.Last);
                // Mismatched passwords are reported before the already-registered check. Only
                // after they match does WU003's existing login block registration and leave its
                // password at 'old'.
                Type(form, "txtRegisterPassword2", "a");
                Click(form, "btnActivate");
                Assert.Equal("User is already registered!", Dialogs.Last);
                Assert.Null(WebUserValue("WU002", "MemberID"));
                Assert.Equal("old", WebUserValue("WU003", "Password"));
            });
        }

        [Fact]
        public void ChangePassword_SavesTheNewOneAndRefusesAMismatch()
        {
            WebUser("WU010", "Active");
            Ui.Run(main =>
            {
                var form = Open(main, "WU010");
                var tabs = Ui.Get<DevExpress.XtraTab.XtraTabControl>(form, "xtraTabCtrl");
                tabs.SelectedTabPage = Ui.Get<DevExpress.XtraTab.XtraTabPage>(form, "xtraTabPage_Company");
                // A mismatch must leave the stored password at 'old', and only after the
                // confirmation matches does 'new1' replace it.
                Type(form, "txtNewPassword", "new1");
                Type(form, "txtNewPassword2", "new2");
                Click(form, "btnChangePassword");
                Assert.Equal("Different new password detected!", Dialogs.Last);
                Assert.Equal("old", WebUserValue("WU010", "Password"));
                Type(form, "txtNewPassword2", "new1");
                Click(form, "btnChangePassword");
                Assert.Equal("Password successfully updated!", Dialogs.Last);
                Assert.Equal("new1", WebUserValue("WU010", "Password"));
            });
        }

        [Fact]
        public void Delete_RemovesTheWebLogin()
        {
            WebUser("WU020", "Active");
            Ui.Run(main =>
            {
                var form = Open(main, "WU020");
                // Deactivate on this form deletes the login row rather than changing its status.
                // It also records one upload row and turns the web user indicator to NO.
                Click(form, "btnDeactivate");
                Assert.Equal("Member has been deleted from Web User Profile!", Dialogs.Last);
                Assert.Null(WebUserValue("WU020", "MemberID"));
                Assert.Equal(1, Uploads("WU020"));
                Assert.Equal("NO", Ui.Get<TextEdit>(form, "txtWebUserBool").Text);
            });
        }

        static WebUserListing Listing(MainForm main, params string[] tick)
        {
            // Each call opens a fresh listing, so ticks from an earlier call never carry over.
            Ui.Menu(main, "Web", "Web Users");
            var form = Ui.Child<WebUserListing>(main);
            var view = Ui.Get<GridView>(form, "gridView1");
            // Ticks by writing true into the SELECT column of each row whose MemberID is listed in
            // tick. With no IDs nothing is ticked, which the tests use to reach the "Please
            // Select" messages.
            for (int i = 0; i < view.RowCount; i++)
                if (tick.Contains(view.GetDataRow(i)["MemberID"].ToString()))
                    view.SetRowCellValue(i, view.Columns["SELECT"], true);
            return form;
        }

        [Fact]
        public void Listing_ActivatesTheTickedUsersAndSaysHowMany()
        {
            WebUser("WU101", "Inactive");
            WebUser("WU102", "Inactive");
            WebUser("WU103", "Inactive");
            Ui.Run(main =>
            {
                var form = Listing(main);
                // Inactive users appear in the grid, so the listing is not limited to active
                // logins.
                Assert.Contains(((DataTable)Ui.Get<DevExpress.XtraGrid.GridControl>(form, "gridListing").DataSource).Rows.Cast<DataRow>(),
                    r => r["MemberID"].ToString() == "WU101" && r["Status"].ToString() == "Inactive");
                Click(form, "simpleButton2");
                Assert.Equal("Please Select one record to Activate.", Dialogs.Last);
                // Ticking two rows yields "2 Selected ..." in the message. WU103 stays Inactive
                // with no upload row, so only ticked rows are touched.
                form = Listing(main, "WU101", "WU102");
                Click(form, "simpleButton2");
                Assert.Equal("2 Selected Web User has been activated!", Dialogs.Last);
                Assert.Equal("Active", WebUserValue("WU101", "Status"));
                Assert.Equal("Active", WebUserValue("WU102", "Status"));
                Assert.Equal("Inactive", WebUserValue("WU103", "Status"));
                Assert.Equal(new[] { 1, 1, 0 }, new[] { Uploads("WU101"), Uploads("WU102"), Uploads("WU103") });
            });
        }

        [Fact]
        public void Listing_DeactivatesOneTickedUserWithAnUploadRow()
        {
            WebUser("WU111", "Active");
            Ui.Run(main =>
            {
                var form = Listing(main, "WU111");
                // Unlike Deactivate on the edit form, this keeps the login row and sets its Status
                // to Inactive, with one upload row.
                Click(form, "simpleButton3");
                Assert.Equal("Web User Deactivated!", Dialogs.Last);
                Assert.Equal("Inactive", WebUserValue("WU111", "Status"));
                Assert.Equal(1, Uploads("WU111"));
            });
        }

        [Fact]
        public void Listing_EditOpensTheTickedMember()
        {
            WebUser("WU121", "Active");
            Ui.Run(main =>
            {
                Click(Listing(main), "simpleButton1");
                Assert.Equal("Please Select one record to edit.", Dialogs.Last);
                // With one row ticked, the edit form opens as an MDI child of the main form,
                // loaded with that member's ID and web user indicator.
                Click(Listing(main, "WU121"), "simpleButton1");
                var edit = Ui.Child<EditWebMember>(main);
                Assert.Same(main, edit.MdiParent);
                Assert.Equal("WU121", Ui.Get<TextEdit>(edit, "txtMemberID").Text);
                Assert.Equal("YES", Ui.Get<TextEdit>(edit, "txtWebUserBool").Text);
            });
        }

        [Fact]
        public void ChangingTheState_ReloadsTheCities()
        {
            // WU North has a single city and WU South has two, so the lookup contents tell the
            // selected state apart.
            Db.Exec("INSERT INTO CountryState (Country, State, City) VALUES ('WU Land', 'WU North', 'WU Alpha'), ('WU Land', 'WU South', 'WU Beta'), ('WU Land', 'WU South', 'WU Gamma')");
            Member("WU130", "IC130", "WU North");
            Ui.Run(main =>
            {
                var form = Open(main, "WU130");
                var city = Ui.Get<LookUpEdit>(form, "lookupCity");
                // The cities are sorted and joined, so the comparison does not depend on row order
                // in the lookup's table.
                string Cities() => string.Join(",", ((DataTable)city.Properties.DataSource).Rows.Cast<DataRow>().Select(r => r["City"]).OrderBy(c => c));
                Assert.Equal("WU Alpha", Cities());
                // Setting the state lookup's EditValue alone must reload the cities, with no
                // button click or pump in between.
                Ui.Get<LookUpEdit>(form, "lookupState").EditValue = "WU South";
                Assert.Equal("WU Beta,WU Gamma", Cities());
            });
        }
    }
}
