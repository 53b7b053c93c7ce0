/*
 * Runs each Transfer Web Data operation against the web service at Site.Url, seeding rows on the
 * site and in the local tables, then checking where rows ended up on both sides. Open points the
 * form's ws proxy at that address. Run clicks the operation's panel button, then the shared start
 * button for its direction, and pumps until the matching background worker stops. Run then
 * requires no error, a full progress bar and the completed status text. The download tests expect
 * site rows copied locally and then marked WS_Downloaded or removed on the site. The upload tests
 * expect local rows sent, and the local staging rows cleared or set to status C.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using SolvoRio.DonationSys.MasterModule;
using SolvoRio.DonationSys.MasterModule.localhost;
using Xunit;

namespace SolvoRio.DonationSys.Tests
{
    /// <summary>Master > Transfer Web Data: each download and upload against the web site's stand-in (keys TW…).</summary>
    public class TransferWebDataTests
    {
        /// <summary>
        /// Overrides the Url of the form's DownloadWebDonorData proxy, named ws, so every call the
        /// form makes goes to the address read first.
        /// </summary>
        static TransferWebData Open(MainForm main)
        {
            string url = Site.Url; // before the form makes its proxy (see Site)
            Ui.Menu(main, "Master", "Transfer Web Data");
            var form = Ui.Child<TransferWebData>(main);
            Ui.Get<DownloadWebDonorData>(form, "ws").Url = url;
            return form;
        }

        /// <summary>Chooses the operation by its panel's button, starts it and pumps until its worker is done.</summary>
        static void Run(TransferWebData form, string operationButton, bool upload)
        {
            Ui.Get<Button>(form, operationButton).PerformClick();
            // simpleButton1 starts an upload and simpleButton4 a download. They run on
            // backgroundWorker2 and backgroundWorker1 respectively, so the upload flag picks the
            // button and the worker together.
            Ui.Get<SimpleButton>(form, upload ? "simpleButton1" : "simpleButton4").PerformClick();
            var worker = Ui.Get<BackgroundWorker>(form, upload ? "backgroundWorker2" : "backgroundWorker1");
            Exception error = null;
            // e.Error carries any exception thrown in the worker's DoWork; without this handler
            // such a failure would never reach the test.
            RunWorkerCompletedEventHandler done = (s, e) => error = e.Error;
            worker.RunWorkerCompleted += done;
            var clock = Stopwatch.StartNew();
            while (worker.IsBusy && clock.Elapsed.TotalSeconds < 120) Ui.Pump();
            // The handler is removed so that repeated Runs on the same form, as in the members
            // test, do not stack handlers.
            worker.RunWorkerCompleted -= done;
            Assert.False(worker.IsBusy);
            Assert.Null(error);
            // Completion is judged by the progress bar standing at exactly 100 and by label text
            // that differs between upload and download.
            Assert.Equal(100, Ui.Get<ProgressBar>(form, "progressBar1").Value);
            Assert.Equal(upload ? "Upload Completed !" : "Download Completed !", Ui.Get<Label>(form, "lblstatus").Text);
        }

        static int Count(string from)
        {
            // The argument is placed right after FROM, so callers pass a table name plus any WHERE
            // clause, for example "Batch WHERE BH_MemID = 'TWD01'".
            return Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM " + from));
        }

        static int SiteCount(string from)
        {
            // Same shape as Count but on the site's data: the count is the first cell of the first
            // returned row.
            return Convert.ToInt32(Site.Rows("SELECT COUNT(*) FROM " + from).Rows[0][0]);
        }

        #region Downloads

        [Fact]
        public void DownloadMembers_StoresProfilesGroupsAndItems_TheSiteMarksThem_ASecondRunFindsNothing()
        {
            // Each Site.Add call gives the table, then one space-separated column list, then one
            // value per column in the same order.
            Site.Add("Member_PersonalProfile", "MemberID Name Status Is_BookHolder Created_Date", "TWM01", "Web Member", "Active", "true", "2024-03-01T10:00:00");
            Site.Add("MemberGroupHdr", "BookHolder_MemberID Group_No Active", "TWM01", "TWM01", "Yes");
            Site.Add("MemberGroupItm", "Donor_MemberID BookHolder_MemberID Book_No Active", "TWM02", "TWM01", "1", "Yes");
            Ui.Run(main =>
            {
                var form = Open(main);
                // The download runs twice on the same form. The first run must store one profile,
                // one header and one item, and mark all three site rows downloaded. The second run
                // must find nothing new, so the counts stay at 1 instead of doubling.
                for (int run = 1; run <= 2; run++)
                {
                    Run(form, "button5", false);
                    // The site's 'true' for Is_BookHolder must be stored locally as 1.
                    Assert.Equal(1, Count("Member_PersonalProfile WHERE MemberID = 'TWM01' AND Name = 'Web Member' AND Is_BookHolder = 1"));
                    Assert.Equal(1, Count("MemberGroupHdr WHERE BookHolder_MemberID = 'TWM01' AND Group_No = 'TWM01'"));
                    Assert.Equal(1, Count("MemberGroupItm WHERE BookHolder_MemberID = 'TWM01' AND Donor_MemberID = 'TWM02'"));
                    foreach (string table in new[] { "Member_PersonalProfile WHERE MemberID", "MemberGroupHdr WHERE BookHolder_MemberID", "MemberGroupItm WHERE BookHolder_MemberID" })
                        Assert.Equal(0, SiteCount(table + " = 'TWM01' AND WS_Downloaded = 0"));
                }
                // Checked after the loop, so the no-data text comes from the second run.
                Assert.Contains("No member profile data needed to be transfer.", Ui.Get<LabelControl>(form, "ErrMsg").Text);
            });
        }

        [Fact]
        public void DownloadDonations_StoresTheBatchAndItsWebDonations()
        {
            // The four web donation tables share this key. The site's Batch row uses BH_MemID,
            // Month and Year instead, with the same member, batch, month and year values.
            const string key = "BookHolder_MemberID Batch_No Year_ID Month_ID";
            Site.Add("Batch", "BH_MemID Batch_No Month Year Created_Date Book_No", "TWD01", "7", "3", "2024", "2024-03-05T00:00:00", "1");
            Site.Add("Web_DonMas", key + " Amount Status", "TWD01", "7", "2024", "3", "150.00", "O");
            Site.Add("Web_DonMFund", key + " Fund_Code Fund_Amt", "TWD01", "7", "2024", "3", "F01", "150.00");
            Site.Add("Web_DonDtl", key + " Donor_MemberID Amount", "TWD01", "7", "2024", "3", "TWD02", "150.00");
            Site.Add("Web_DonFund", key + " Donor_MemberID Fund_Code Amount", "TWD01", "7", "2024", "3", "TWD02", "F01", "150.00");
            // button1 is the panel button for the donation download.
            Ui.Run(main => Run(Open(main), "button1", false));
            Assert.Equal(1, Count("Batch WHERE BH_MemID = 'TWD01' AND Batch_No = 7 AND Month = 3"));
            Assert.Equal(0, SiteCount("Batch WHERE BH_MemID = 'TWD01' AND WS_Downloaded = 0"));
            foreach (string table in new[] { "Web_DonMas", "Web_DonMFund", "Web_DonDtl", "Web_DonFund" })
            {
                Assert.Equal(1, Count(table + " WHERE BookHolder_MemberID = 'TWD01' AND Batch_No = 7 AND Month_ID = 3"));
                Assert.Equal(0, SiteCount(table + " WHERE BookHolder_MemberID = 'TWD01' AND WS_Downloaded = 0"));
            }
            // The amount must come back as a decimal equal to 150, so the site's '150.00' text has
            // to be stored as a number.
            Assert.Equal(150m, Db.Scalar("SELECT Amount FROM Web_DonFund WHERE Donor_MemberID = 'TWD02' AND Fund_Code = 'F01'"));
        }

        [Fact]
        public void DownloadWebNotify_AddsNewChangesUpdatedAndRemovesDeletedNotices()
        {
            // Download_Status on each site notice selects the action. N adds the notice, U
            // replaces the local one's fields, and D removes the local one.
            const string cols = "BookHolder_MemberID Branch_ID Notify_Subject Notify_Message Created_Date Download_Status";
            // TWN02 and TWN03 already exist locally, with the same created date as the site rows,
            // so the update and the delete have a row to act on.
            foreach (string id in new[] { "TWN02", "TWN03" })
                Db.Exec("INSERT INTO Web_Notify (BookHolder_MemberID, Branch_ID, Notify_Subject, Download_Status, Created_Date) VALUES (@p0, 'MY', 'Old', 'C', @p1)", id, new DateTime(2024, 4, 1, 9, 0, 0));
            Site.Add("Web_Notify", cols, "TWN01", "MY", "New", "Hello", "2024-04-01T09:00:00", "N");
            Site.Add("Web_Notify", cols, "TWN02", "MY", "Changed", "Hello again", "2024-04-01T09:00:00", "U");
            Site.Add("Web_Notify", cols, "TWN03", "MY", "Old", "", "2024-04-01T09:00:00", "D");
            Ui.Run(main => Run(Open(main), "btnDownloadWebNotify", false));
            // The added notice is stored with status C, not the site's N.
            Assert.Equal(1, Count("Web_Notify WHERE BookHolder_MemberID = 'TWN01' AND Notify_Subject = 'New' AND Download_Status = 'C'"));
            Assert.Equal("Changed", Db.Scalar("SELECT Notify_Subject FROM Web_Notify WHERE BookHolder_MemberID = 'TWN02'"));
            Assert.Equal(0, Count("Web_Notify WHERE BookHolder_MemberID = 'TWN03'"));
            Assert.Equal(0, SiteCount("Web_Notify WHERE BookHolder_MemberID LIKE 'TWN%' AND WS_Downloaded = 0"));
        }

        [Fact]
        public void DownloadBooks_AddsUpdatesAndDeletesByTheRowsOperation()
        {
            // B2 and B3 exist locally for UPDATE and DELETE to act on, while B1 is new.
            foreach (string no in new[] { "B2", "B3" })
                Db.Exec("INSERT INTO Book (Book_Owner, Book_No, Name) VALUES ('TWB01', @p0, 'Old')", no);
            foreach (var b in new[] { new[] { "ADD", "B1" }, new[] { "UPDATE", "B2" }, new[] { "DELETE", "B3" } })
                Site.Add("Book", "Operation BookHolder_MemberID Book_No Branch_ID Group_No Name ChineseName Inform_BH Book_Active Activated_Date",
                    b[0], "TWB01", b[1], "MY", "TWB01", "Book " + b[1], "", "N", "Y", "");
            // The books the office uploaded come back without an Operation: the site offers them no more.
            Site.Exec("UPDATE Book SET WS_Downloaded = 1 WHERE Operation IS NULL");
            Ui.Run(main => Run(Open(main), "btnDownloadBook", false));
            // An added book must arrive active with an activation date set, even though the site
            // sends an empty Activated_Date.
            Assert.Equal(1, Count("Book WHERE Book_Owner = 'TWB01' AND Book_No = 'B1' AND Book_Active = 'Y' AND Activated_Date IS NOT NULL"));
            Assert.Equal("Book B2", Db.Scalar("SELECT Name FROM Book WHERE Book_Owner = 'TWB01' AND Book_No = 'B2'"));
            Assert.Equal(0, Count("Book WHERE Book_Owner = 'TWB01' AND Book_No = 'B3'"));
            Assert.Equal(0, SiteCount("Book WHERE BookHolder_MemberID = 'TWB01' AND WS_Downloaded = 0"));
        }

        [Fact]
        public void DownloadTemplates_StoresTheTemplateWithTheBookHoldersBranch()
        {
            // The local profile puts TWT01 in branch KL, and the stored template must take that
            // branch rather than come without one.
            Db.Exec("INSERT INTO Member_PersonalProfile (MemberID, Name, Branch_ID) VALUES ('TWT01', 'Holder', 'KL')");
            Site.Add("DonSaveTemplate", "BookHolder_MemberID Donor_MemberID Fund_Code Fund_Desc Tax Year_ID Amount Batch_No", "TWT01", "TWT02", "F01", "General Fund", "Y", "2024", "30.00", "1");
            Ui.Run(main => Run(Open(main), "button4", false));
            Assert.Equal(30m, Db.Scalar("SELECT Amount FROM DonSaveTemplate WHERE BookHolder_MemberID = 'TWT01' AND Donor_MemberID = 'TWT02' AND Fund_Code = 'F01' AND Branch_ID = 'KL'"));
            Assert.Equal(0, SiteCount("DonSaveTemplate WHERE BookHolder_MemberID = 'TWT01' AND WS_Downloaded = 0"));
        }

        [Fact]
        public void DownloadAmendRequests_StoresTheRequestAndClearsTheSites()
        {
            Site.Add("Web_Amend_Request", "BookHolder_MemberID Donor_MemberID Branch_ID Name ChineseName IC_No Address1 Address2 Address3 Post_Code City State Country " +
                "Mobile Email Tel Tel_No_O Fax Remark Donor_Type Print_Receipt Collector Collector_Remark Amendment_Remark Created_Date",
                "TWA01", "TWA02", "MY", "Amended Name", "", "800101-14-5555", "1 Jalan Baru", "", "", "50000", "Kuala Lumpur", "WP", "Malaysia",
                "012-3456789", "donor@example.com", "", "", "", "", "P", "None", "True", "", "New address", "2024-04-02T00:00:00");
            Ui.Run(main => Run(Open(main), "button13", false));
            // The site's 'True' for Collector must be stored locally as 1, and the address must
            // come through unchanged.
            Assert.Equal(1, Count("Web_Amend_Request WHERE BookHolder_MemberID = 'TWA01' AND Donor_MemberID = 'TWA02' AND Name = 'Amended Name' AND Collector = 1 AND Address1 = '1 Jalan Baru'"));
            // Here the site row must be removed rather than marked, so the count has no
            // WS_Downloaded filter.
            Assert.Equal(0, SiteCount("Web_Amend_Request WHERE BookHolder_MemberID = 'TWA01'"));
        }

        [Fact]
        public void DownloadAttachments_StoresTheDocumentWithItsBytes()
        {
            Site.Add("Web_DocAttachments", "Attachments Year_ID Batch_No Doc_No Book_Owner Remark Month_ID FileType Amount Bank_ID Type BankIn_DateTime",
                new byte[] { 1, 2, 3 }, "2024", "9", "TWX-D1", "TWX01", "slip", "4", "jpg", "50.00", "MBB", "BANKIN", "2024-04-03T10:00:00");
            Ui.Run(main => Run(Open(main), "button12", false));
            // The stored bytes must equal the three sent, and Batch_No and Amount must match as
            // numbers.
            Assert.Equal(new byte[] { 1, 2, 3 }, Db.Scalar("SELECT Attachments FROM Web_DocAttachments WHERE Doc_No = 'TWX-D1' AND Book_Owner = 'TWX01' AND Batch_No = 9 AND Amount = 50"));
            Assert.Equal(0, SiteCount("Web_DocAttachments WHERE Doc_No = 'TWX-D1' AND WS_Downloaded = 0"));
        }

        #endregion

        #region Uploads

        [Fact]
        public void UploadMembers_SendsNewChangedAndDeletedMembers_AndClearsTheStaging()
        {
            // TWU01 and TWU02 exist locally, each with a web user profile. TWU03 exists only on
            // the site, for the DELETE staging row to remove.
            foreach (string id in new[] { "TWU01", "TWU02" })
            {
                Db.Exec("INSERT INTO Member_PersonalProfile (MemberID, Name, Status) VALUES (@p0, @p1, 'Active')", id, "Name of " + id);
                Db.Exec("INSERT INTO Web_UserProfile (MemberID, UserName) VALUES (@p0, @p0)", id);
            }
            // Upload_MemberProfile stages one operation per member. Upload_TightDonor gets a row
            // of defaults, which the upload must clear as well.
            Db.Exec("INSERT INTO Upload_MemberProfile (MemberID, Operation) VALUES ('TWU01', 'ADD'), ('TWU02', 'UPDATE'), ('TWU03', 'DELETE')");
            Db.Exec("INSERT INTO Upload_TightDonor DEFAULT VALUES");
            Site.Add("Member_PersonalProfile", "MemberID Name", "TWU02", "Before");
            Site.Add("Member_PersonalProfile", "MemberID Name", "TWU03", "Gone");
            Site.Add("Web_UserProfile", "MemberID UserName", "TWU03", "gone");
            Ui.Run(main => Run(Open(main), "button6", true));
            Assert.Equal("Name of TWU01", Site.Rows("SELECT Name FROM Member_PersonalProfile WHERE MemberID = 'TWU01'").Rows[0][0]);
            // TWU02's site name 'Before' must be overwritten by the local name.
            Assert.Equal("Name of TWU02", Site.Rows("SELECT Name FROM Member_PersonalProfile WHERE MemberID = 'TWU02'").Rows[0][0]);
            Assert.Equal(2, SiteCount("Web_UserProfile WHERE MemberID IN ('TWU01', 'TWU02')"));
            // The two counts are summed, so a leftover row in either site table fails the test.
            Assert.Equal(0, SiteCount("Member_PersonalProfile WHERE MemberID = 'TWU03'") + SiteCount("Web_UserProfile WHERE MemberID = 'TWU03'"));
            Assert.Equal(0, Count("Upload_MemberProfile WHERE MemberID LIKE 'TWU%'") + Count("Upload_TightDonor"));
        }

        [Fact]
        public void UploadDonations_SendsTheBatches_AndGivesTheWebDonationsTheirStagedStatus()
        {
            Db.Exec("INSERT INTO Batch (BH_MemID, Batch_No, Month, Year) VALUES ('TWP01', 5, 4, 2024)");
            Db.Exec("INSERT INTO Web_DonMas (BookHolder_MemberID, Batch_No, Month_ID, Year_ID, Status) VALUES ('TWP01', 5, 4, '2024', 'I')");
            // The staging row's Updated_Status A must replace the local Web_DonMas status I, and
            // the sent batch must be set to C locally.
            Db.Exec("INSERT INTO Upload_WebDonMas (BookHolder_MemberID, Batch_No, Updated_Status) VALUES ('TWP01', 5, 'A')");
            Ui.Run(main => Run(Open(main), "button3", true));
            Assert.Equal(1, SiteCount("Batch WHERE BH_MemID = 'TWP01' AND Batch_No = '5'"));
            Assert.Equal("C", Db.Scalar("SELECT Download_Status FROM Batch WHERE BH_MemID = 'TWP01'"));
            Assert.Equal("A", Db.Scalar("SELECT Status FROM Web_DonMas WHERE BookHolder_MemberID = 'TWP01'"));
            // The staging row for this batch must be cleared after the upload.
            Assert.Equal(0, Count("Upload_WebDonMas WHERE BookHolder_MemberID = 'TWP01'"));
        }

        [Fact]
        public void UploadSystemSetting_SendsTheLocalSettings_AndRemovesTheSiteOnlyOnes()
        {
            Db.Exec("INSERT INTO CountryState (Country, State, City) VALUES ('Malaysia', 'TWSTATE', 'TWCITY')");
            Db.Exec("INSERT INTO TableID (TYPE, CODE, DESCRIPTION) VALUES ('BC', 'TWB', 'TW Bank')");
            Db.Exec("INSERT INTO FundCode (CODE, DESCRIPTION, IS_TAXEXEMPTION, IS_VOLUNTEERFUND) VALUES ('TWF', 'TW Fund', 1, 0)");
            Db.Exec("INSERT INTO Branch (Code, Description) VALUES ('TWBR', 'TW Branch')");
            // A site-only country row that no local row matches. The upload must remove it.
            Site.Add("CountryState", "Country State City", "Nowhere", "TWGONE", "TWGONE");
            Ui.Run(main => Run(Open(main), "button11", true));
            Assert.Equal(1, SiteCount("CountryState WHERE City = 'TWCITY' AND State = 'TWSTATE'"));
            Assert.Equal(0, SiteCount("CountryState WHERE City = 'TWGONE'"));
            Assert.Equal(1, SiteCount("TableID WHERE CODE = 'TWB' AND DESCRIPTION = 'TW Bank'"));
            // IS_TAXEXEMPTION, stored as 1 locally, must read 'true' on the site.
            Assert.Equal(1, SiteCount("FundCode WHERE CODE = 'TWF' AND IS_TAXEXEMPTION = 'true'"));
            Assert.Equal(1, SiteCount("Branch WHERE Code = 'TWBR' AND Description = 'TW Branch'"));
        }

        [Fact]
        public void UploadDiscrepancies_SendsNewAndChangedOnes_AndMarksThemSent()
        {
            // One new (N) row and one changed (U) row. Both must be sent and then set to C
            // locally.
            Db.Exec("INSERT INTO DonDiscrepancy (BookHolder_MemberID, Amount, Download_Status, Branch_ID) VALUES ('TWQ01', 12.5, 'N', 'MY'), ('TWQ02', 3, 'U', 'MY')");
            Ui.Run(main => Run(Open(main), "button9", true));
            Assert.Equal(2, SiteCount("DonDiscrepancy WHERE BookHolder_MemberID IN ('TWQ01', 'TWQ02')"));
            Assert.Equal(2, Count("DonDiscrepancy WHERE BookHolder_MemberID IN ('TWQ01', 'TWQ02') AND Download_Status = 'C'"));
        }

        [Fact]
        public void UploadMemberGroups_SendsAddedAndChangedItems_RemovesDeletedOnes_AndClearsTheStaging()
        {
            // TWG02 and TWG04 exist locally for ADD and UPDATE to send. TWG03 exists only on the
            // site for DELETE to remove.
            foreach (string donor in new[] { "TWG02", "TWG04" })
                Db.Exec("INSERT INTO MemberGroupItm (Donor_MemberID, BookHolder_MemberID, Book_No, Active) VALUES (@p0, 'TWG01', '1', 'Yes')", donor);
            Db.Exec("INSERT INTO Upload_MemberGroupItm (Donor_MemberID, BookHolder_MemberID, Operation) VALUES ('TWG02', 'TWG01', 'ADD'), ('TWG04', 'TWG01', 'UPDATE'), ('TWG03', 'TWG01', 'DELETE')");
            Site.Add("MemberGroupItm", "Donor_MemberID BookHolder_MemberID", "TWG03", "TWG01");
            Ui.Run(main => Run(Open(main), "button10", true));
            Assert.Equal(2, SiteCount("MemberGroupItm WHERE BookHolder_MemberID = 'TWG01' AND Donor_MemberID IN ('TWG02', 'TWG04') AND Active = 'Yes'"));
            Assert.Equal(0, SiteCount("MemberGroupItm WHERE Donor_MemberID = 'TWG03'"));
            // The staging rows for this book holder must be cleared once sent.
            Assert.Equal(0, Count("Upload_MemberGroupItm WHERE BookHolder_MemberID = 'TWG01'"));
        }

        [Fact]
        public void UploadWebNotify_SendsNewAndChangedNotices_RemovesDeletedOnes()
        {
            var date = new DateTime(2024, 4, 5, 9, 0, 0);
            foreach (var n in new[] { new[] { "TWW01", "N" }, new[] { "TWW02", "U" }, new[] { "TWW03", "D" } })
                Db.Exec("INSERT INTO Web_Notify (BookHolder_MemberID, Branch_ID, Notify_Subject, Download_Status, Created_Date) VALUES (@p0, 'MY', 'Notice', @p1, @p2)", n[0], n[1], date);
            // The site row for TWW03 carries the same moment, written as an XML local-time string,
            // so the delete has a matching site row to remove.
            Site.Add("Web_Notify", "BookHolder_MemberID Created_Date", "TWW03", XmlConvert.ToString(date, XmlDateTimeSerializationMode.Local));
            Ui.Run(main => Run(Open(main), "btnNotifyCenter", true));
            Assert.Equal(2, SiteCount("Web_Notify WHERE BookHolder_MemberID IN ('TWW01', 'TWW02') AND Notify_Subject = 'Notice'"));
            Assert.Equal(0, SiteCount("Web_Notify WHERE BookHolder_MemberID = 'TWW03'"));
            // Sent notices become C locally, and the deleted notice must be gone from both sides.
            Assert.Equal(2, Count("Web_Notify WHERE BookHolder_MemberID IN ('TWW01', 'TWW02') AND Download_Status = 'C'"));
            Assert.Equal(0, Count("Web_Notify WHERE BookHolder_MemberID = 'TWW03'"));
        }

        [Fact]
        public void UploadBooks_SendsAddedAndChangedBooks_RemovesDeletedOnes_AndClearsTheStaging()
        {
            foreach (var b in new[] { new[] { "K1", "ADD" }, new[] { "K2", "UPDATE" }, new[] { "K3", "DELETE" } })
            {
                if (b[1] != "DELETE")   // a deleted book is gone here
                    Db.Exec("INSERT INTO Book (Book_Owner, Book_No, Name) VALUES ('TWK01', @p0, @p1)", b[0], "Book " + b[0]);
                Db.Exec("INSERT INTO Upload_Book (Book_No, BookHolder_MemberID, Operation) VALUES (@p0, 'TWK01', @p1)", b[0], b[1]);
            }
            // K2 exists on the site under an old name to be overwritten, and K3 is there to be
            // removed.
            Site.Add("Book", "Book_Owner Book_No Name", "TWK01", "K2", "Before");
            Site.Add("Book", "Book_Owner Book_No Name", "TWK01", "K3", "Book K3");
            Ui.Run(main => Run(Open(main), "btnUploadBook", true));
            Assert.Equal(2, SiteCount("Book WHERE Book_Owner = 'TWK01' AND Name IN ('Book K1', 'Book K2')"));
            Assert.Equal(0, SiteCount("Book WHERE Book_Owner = 'TWK01' AND Book_No = 'K3'"));
            Assert.Equal(0, Count("Upload_Book WHERE BookHolder_MemberID = 'TWK01'"));
        }

        #endregion

        [Fact]
        public void WithoutTheWebSite_DownloadAndUploadSayNoConnectionAndStartNothing()
        {
            Ui.Run(main =>
            {
                var form = Open(main);
                // Port 1 on the loopback address, where the connection attempt fails, so both
                // directions take their no-connection path.
                Ui.Get<DownloadWebDonorData>(form, "ws").Url = "http://127.0.0.1:1/DownloadWebDonorData.asmx";
                // Each entry names the panel button, the start button and the worker for one
                // direction: upload first, then download.
                foreach (var b in new[] { new[] { "button6", "simpleButton1", "backgroundWorker2" }, new[] { "button5", "simpleButton4", "backgroundWorker1" } })
                {
                    Ui.Get<Button>(form, b[0]).PerformClick();
                    Ui.Get<SimpleButton>(form, b[1]).PerformClick();
                    Ui.Pump();
                    Assert.Equal("Cannot Establish Connection to web server", Dialogs.Last);
                    // The worker must not have started, so the connection check happens before any
                    // work is queued.
                    Assert.False(Ui.Get<BackgroundWorker>(form, b[2]).IsBusy);
                }
                // Exactly two dialogs in all, one for each refused attempt.
                Assert.Equal(2, Dialogs.Messages.Count);
                // Progress stays at 0, and the status label starts with the connection error.
                Assert.Equal(0, Ui.Get<ProgressBar>(form, "progressBar1").Value);
                Assert.StartsWith("Cannot Connect to Web_Service", Ui.Get<Label>(form, "lblstatus").Text);
            });
        }
    }
}
