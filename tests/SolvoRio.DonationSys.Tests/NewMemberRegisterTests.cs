/*
 * These tests drive the member register form through the main window's menu, fill its controls by
 * name and click its buttons. Each test then checks the last dialog text and the rows written to
 * the database. Helpers open the form or pick a member from an Edit or Delete listing, fill the
 * mandatory fields, save, and read back the member ID the form shows. Database helpers seed rows
 * and count matches, with values bound positionally as @p0, @p1 and so on. Each test uses its own
 * IC and ID values, so counts filtered by them match only rows that test wrote.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using SolvoRio.DonationSys.MasterModule;
using Xunit;

namespace SolvoRio.DonationSys.Tests
{
    public class NewMemberRegisterTests
    {
        /// <summary>
        /// Opens the form through Master then New Member and returns the register instance that
        /// Ui.Child finds under the main window.
        /// </summary>
        static NewMemberRegister OpenNew(MainForm main)
        {
            Ui.Menu(main, "Master", "New Member");
            return Ui.Child<NewMemberRegister>(main);
        }

        /// <summary>
        /// Shortens Ui.Get for this form. The name strings must match the form's control names
        /// exactly.
        /// </summary>
        static T Get<T>(NewMemberRegister f, string name) { return Ui.Get<T>(f, name); }

        /// <summary>
        /// Sets only branch, name, IC and the first address line, which these tests treat as enough
        /// for a save. A null branch leaves the lookup empty, and the company test passes an empty
        /// IC and fills company fields separately.
        /// </summary>
        static void Fill(NewMemberRegister f, string branch, string name, string ic)
        {
            Get<LookUpEdit>(f, "lookUpBranch").EditValue = branch;
            Get<TextEdit>(f, "txtName").Text = name;
            Get<TextEdit>(f, "txtICNo").Text = ic;
            Get<TextEdit>(f, "txtAddress1").Text = "1 Jalan Ampang";
        }

        /// <summary>
        /// The ID is read from txtMemberID after the click. When a save is refused, the returned
        /// text is whatever the box already held, so the refusal tests ignore it and assert on the
        /// dialog and row counts instead.
        /// </summary>
        static string Save(NewMemberRegister f)
        {
            Get<SimpleButton>(f, "SaveButton").PerformClick();
            Ui.Pump();
            return Get<TextEdit>(f, "txtMemberID").Text;
        }

        static object Value(string sql, params object[] values) { return Db.Scalar(sql, values); }

        /// <summary>
        /// Table and where clause are joined into the SQL text, so only literal fragments from
        /// these tests go there, while values travel as parameters. Convert.ToInt32 accepts
        /// whatever numeric type COUNT returns.
        /// </summary>
        static int Count(string table, string where, params object[] values)
        {
            return Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM " + table + " WHERE " + where, values));
        }

        static void Member(string id, string ic, string category = "Donor", string joint = null)
        {
            Db.Exec("INSERT INTO Member_PersonalProfile (MemberID, Name, IC_No, MemberType, Status, Category, Branch_ID, DOB, Created_Date, joint_acct) VALUES (@p0, @p1, @p2, 'I', 'Active', @p3, 'KL', @p4, @p4, @p5)",
                id, "Member " + id, ic, category, new DateTime(1900, 1, 1), joint);
        }

        /// <summary>
        /// Drops the first two characters, the branch code, and parses the rest. For example,
        /// "KL0000042" gives 42. This assumes a two-letter prefix, as with KL, PG and MY here.
        /// </summary>
        static int Number(string id) { return int.Parse(id.Substring(2)); }

        /// <summary>Opens the Edit or Delete listing, picks the member and opens it.</summary>
        static NewMemberRegister Pick(MainForm main, string menu, string id, out MemberListingForm list)
        {
            Ui.Menu(main, "Master", menu);
            list = Ui.Child<MemberListingForm>(main);
            var view = Ui.Get<GridView>(list, "gridView1");
            // First throws if no grid row holds the ID, so a member missing from the listing fails
            // the test at this line. Row handles are tried from 0 up to RowCount minus one.
            view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(i => (string)view.GetRowCellValue(i, "MemberID") == id);
            Ui.Get<SimpleButton>(list, "OpenButton").PerformClick();
            Ui.Pump();
            return Ui.Child<NewMemberRegister>(main);
        }

        [Fact]
        public void NewIndividual_IsSavedWithTheBranchsNextNumberAndAnUploadRow()
        {
            // After the first save, NewButton resets the form for a second KL member, whose number
            // must be exactly one higher. For example, KL0000123 must be followed by KL0000124.
            Ui.Run(main =>
            {
                var f = OpenNew(main);
                Fill(f, "KL", "Tan Ah Kow", "NM-IC-1");
                string id = Save(f);
                Assert.Equal("Data Succesfully Save!", Dialogs.Last);
                Assert.StartsWith("KL", id);
                // The query also filters on IC, branch and type 'I', so the name is returned only
                // if all of them were saved together.
                Assert.Equal("Tan Ah Kow", Value("SELECT Name FROM Member_PersonalProfile WHERE MemberID = @p0 AND IC_No = 'NM-IC-1' AND Branch_ID = 'KL' AND MemberType = 'I'", id));
                Assert.Equal(1, Count("Upload_MemberProfile", "MemberID = @p0 AND Operation = 'ADD'", id));

                Get<SimpleButton>(f, "NewButton").PerformClick();
                Fill(f, "KL", "Lim Mei Ling", "NM-IC-2");
                Assert.Equal(Number(id) + 1, Number(Save(f)));
            });
        }

        [Fact]
        public void NewMember_WithoutBranch_SaysSoAndSavesNothing()
        {
            Ui.Run(main =>
            {
                var f = OpenNew(main);
                // A null branch must stop the save before any row exists for this IC.
                Fill(f, null, "No Branch", "NM-IC-3");
                Save(f);
                Assert.Equal("Branch is mandatory", Dialogs.Last);
                Assert.Equal(0, Count("Member_PersonalProfile", "IC_No = 'NM-IC-3'"));
            });
        }

        [Fact]
        public void NewBookHolder_AlsoGetsGroupHeaderOwnItemBookAndUploadBook()
        {
            Ui.Run(main =>
            {
                var f = OpenNew(main);
                // A book holder's own book is number '1'. The holder appears as both holder and
                // donor in the group item, and the upload row marks it as ADD.
                Fill(f, "PG", "Book Holder", "NM-IC-4");
                Get<CheckEdit>(f, "chkBookHolder").Checked = true;
                Get<TextEdit>(f, "txtVolunteerGroupNo").Text = "VG7";
                string id = Save(f);
                Assert.Equal("Data Succesfully Save!", Dialogs.Last);
                Assert.Equal(1, Count("MemberGroupHdr", "BookHolder_MemberID = @p0 AND Branch_ID = 'PG'", id));
                Assert.Equal(1, Count("MemberGroupItm", "BookHolder_MemberID = @p0 AND Donor_MemberID = @p0 AND Book_No = '1'", id));
                Assert.Equal(1, Count("Book", "Book_Owner = @p0 AND Book_No = '1' AND Book_Active = 'Y'", id));
                Assert.Equal(1, Count("Upload_Book", "BookHolder_MemberID = @p0 AND Book_No = '1' AND Operation = 'ADD'", id));
                Assert.Equal("VG7", Value("SELECT Volunteer_Group_No FROM Member_PersonalProfile WHERE MemberID = @p0", id));
            });
        }

        [Fact]
        public void NewBookHolder_WithAJointMemberJoinedElsewhere_IsRefused()
        {
            // NMJ0002's joint_acct already points at NMJ0001. Choosing NMJ0001 as the new holder's
            // joint member must therefore be refused, and nothing is saved for NM-IC-5.
            Member("NMJ0001", "NM-IC-J1", "Commissioner");
            Member("NMJ0002", "NM-IC-J2", "Donor", "NMJ0001");
            Ui.Run(main =>
            {
                var f = OpenNew(main);
                Fill(f, "KL", "Joint Try", "NM-IC-5");
                Get<CheckEdit>(f, "chkBookHolder").Checked = true;
                Get<TextEdit>(f, "txtVolunteerGroupNo").Text = "VG8";
                Get<LookUpEdit>(f, "lookUpMemID").EditValue = "NMJ0001";
                Save(f);
                Assert.Equal("Member NMJ0001 is already joined to other account!", Dialogs.Last);
                Assert.Equal(0, Count("Member_PersonalProfile", "IC_No = 'NM-IC-5'"));
            });
        }

        [Fact]
        public void NewCompany_IsSavedAsACompanyDonor()
        {
            Ui.Run(main =>
            {
                var f = OpenNew(main);
                // Index 1 switches the form to company. The ROC number is expected in IC_No and
                // the company address in Address1, with type "C", category Donor and not a book
                // holder.
                Get<RadioGroup>(f, "rdoMemberType").SelectedIndex = 1;
                Fill(f, "MY", "Syarikat Maju Sdn Bhd", "");
                Get<TextEdit>(f, "txtCO_ROC").Text = "NM-ROC-1";
                Get<TextEdit>(f, "txtCO_Add1").Text = "2 Jalan Tun Razak";
                string id = Save(f);
                Assert.Equal("Data Succesfully Save!", Dialogs.Last);
                var row = Db.Rows("SELECT MemberType, Category, IC_No, Address1, Is_BookHolder FROM Member_PersonalProfile WHERE MemberID = @p0", id).Rows[0];
                // ItemArray follows the column order of the SELECT above.
                Assert.Equal(new object[] { "C", "Donor", "NM-ROC-1", "2 Jalan Tun Razak", false }, row.ItemArray);
            });
        }

        [Fact]
        public void EditMember_PickedInTheEditListing_SavesTheProfileAndWebProfileAndReopensTheListing()
        {
            // The member is seeded with a null category, and a web profile row is added so the
            // save must also update its UserName.
            Member("NME0001", "NM-IC-E1", null);
            Db.Exec("INSERT INTO Web_UserProfile (MemberID, UserName, NRIC) VALUES ('NME0001', 'Member NME0001', 'NM-IC-E1')");
            Ui.Run(main =>
            {
                MemberListingForm list;
                var f = Pick(main, "Edit Member", "NME0001", out list);
                Assert.Equal("Edit Member Register", f.Text);
                Get<TextEdit>(f, "txtName").Text = "Wong Siew Lan";
                Get<SimpleButton>(f, "SaveButton").PerformClick();
                Ui.Pump();
                Assert.Equal("Data Succesfully Save!", Dialogs.Last);
                Assert.Equal("Wong Siew Lan", Value("SELECT Name FROM Member_PersonalProfile WHERE MemberID = 'NME0001'"));
                Assert.Equal("Wong Siew Lan", Value("SELECT UserName FROM Web_UserProfile WHERE MemberID = 'NME0001'"));
                // After an edit save, no register form may remain open.
                Assert.Empty(main.MdiChildren.OfType<NewMemberRegister>());
                // A fresh listing named EditMemberList must have replaced the instance the member
                // was picked from.
                Assert.NotSame(list, main.MdiChildren.OfType<MemberListingForm>().Single(l => l.Name == "EditMemberList"));
            });
        }

        [Fact]
        public void EditCompany_SavesTheCompanyFields()
        {
            // Mobile starts as '11'. After the edit it must read '22', the value typed into
            // txtCO_Extension, while txtCO_Fax lands in Fax.
            Db.Exec("INSERT INTO Member_PersonalProfile (MemberID, Name, IC_No, MemberType, Status, Category, Branch_ID, Mobile) VALUES ('NMC0001', 'Syarikat', 'NM-ROC-2', 'C', 'Active', 'Donor', 'KL', '11')");
            Ui.Run(main =>
            {
                MemberListingForm list;
                var f = Pick(main, "Edit Member", "NMC0001", out list);
                Get<TextEdit>(f, "txtCO_Add1").Text = "9 Jalan Sultan";
                Get<TextEdit>(f, "txtCO_Fax").Text = "03-5555";
                Get<TextEdit>(f, "txtCO_Extension").Text = "22";
                Get<SimpleButton>(f, "SaveButton").PerformClick();
                Ui.Pump();
                var row = Db.Rows("SELECT MemberType, IC_No, Address1, Fax, Mobile FROM Member_PersonalProfile WHERE MemberID = 'NMC0001'").Rows[0];
                Assert.Equal(new object[] { "C", "NM-ROC-2", "9 Jalan Sultan", "03-5555", "22" }, row.ItemArray);
            });
        }

        [Fact]
        public void DeleteMember_PickedInTheDeleteListing_RemovesProfileWebProfileGroupAndPhotoAndReopensTheListing()
        {
            Member("NMD0001", "NM-IC-D1");
            Db.Exec("INSERT INTO Web_UserProfile (MemberID, UserName) VALUES ('NMD0001', 'x')");
            // Seeds a group header, a group item and a photo so the delete must clear every
            // related table, not only the profile.
            Db.Exec("INSERT INTO MemberGroupHdr (BookHolder_MemberID, Active) VALUES ('NMD0001', 'Yes')");
            Db.Exec("INSERT INTO MemberGroupItm (BookHolder_MemberID, Donor_MemberID, Book_No) VALUES ('NMD0001', 'NMD0001', '1')");
            Db.Exec("INSERT INTO MPhoto (MemberID) VALUES ('NMD0001')");
            Ui.Run(main =>
            {
                MemberListingForm list;
                var f = Pick(main, "Delete Member", "NMD0001", out list);
                Get<SimpleButton>(f, "DeleteButton").PerformClick();
                Ui.Pump();
                Assert.Equal("Member Succesfully Deleted!", Dialogs.Last);
                foreach (var table in new[] { "Member_PersonalProfile", "Web_UserProfile", "MPhoto" })
                    Assert.Equal(0, Count(table, "MemberID = 'NMD0001'"));
                Assert.Equal(0, Count("MemberGroupHdr", "BookHolder_MemberID = 'NMD0001'"));
                Assert.Equal(0, Count("MemberGroupItm", "BookHolder_MemberID = 'NMD0001'"));
                // As with edit, the listing must be a new DeleteMemberList instance.
                Assert.NotSame(list, main.MdiChildren.OfType<MemberListingForm>().Single(l => l.Name == "DeleteMemberList"));
            });
        }

        [Fact]
        public void RunningNumber_ThatIsAlreadyAMember_IsSkippedForTheNextOne()
        {
            // Reads branch MY's member counter and treats a missing row as 0. For example, a
            // Last_No of 41 gives next 42, which seeds MY0000042. The save must then skip to 43,
            // with D7 padding the number to seven digits.
            var last = Value("SELECT Last_No FROM AutoRunNo WHERE Branch_ID = 'MY' AND Rec_Type = 'MEM'");
            int next = (last == null ? 0 : Convert.ToInt32(last)) + 1;
            Member("MY" + next.ToString("D7"), "NM-IC-R1");
            Ui.Run(main =>
            {
                var f = OpenNew(main);
                Fill(f, "MY", "Running Number", "NM-IC-6");
                Assert.Equal(next + 1, Number(Save(f)));
                // Messages[0] is the first dialog of the run, the notice that the ID was taken,
                // which comes before the success message.
                Assert.Equal("Member ID already Exist. New Member ID already generate ", Dialogs.Messages[0]);
                Assert.Equal("NM-IC-6", Value("SELECT IC_No FROM Member_PersonalProfile WHERE MemberID = @p0", "MY" + (next + 1).ToString("D7")));
            });
        }

        [Fact]
        public void NewMember_WithTheICOfAnotherMember_IsRefused()
        {
            // The seeded member holds the IC that the new form will reuse, so the save must be
            // refused and no row named 'Same IC' written.
            Member("NMI0001", "NM-IC-DUP");
            Ui.Run(main =>
            {
                var f = OpenNew(main);
                Fill(f, "KL", "Same IC", "NM-IC-DUP");
                Save(f);
                Assert.Equal("Member IC already Exist. Please check with the Administrator", Dialogs.Last);
                Assert.Equal(0, Count("Member_PersonalProfile", "Name = 'Same IC'"));
            });
        }
    }
}
