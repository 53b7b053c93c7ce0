/*
 * Tests the screen that reviews a donation batch submitted on the web and confirms, progresses or
 * rejects it. Seed stores a holder with an email, a book and three donors, and a web batch:
 * header, detail and fund lines for donors A and B, a monthly fund total, and one bank-in slip
 * whose amount the test picks. Open goes through the Submitted Donations listing and opens the
 * holder's row. Popups are driven by Dialogs.On handlers registered before the button that shows
 * them is clicked. In every case shown, the discrepancy box is slip total minus batch total, e.g.
 * 95 − 80 shows "15.00".
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using SolvoRio.DonationSys.WebManagement;
using SolvoRio.DonationSys.WebManagement.DonationManagement;
using Xunit;

namespace SolvoRio.DonationSys.Tests
{
    /// <summary>Each test's holder h submits batch 1 of 5/2024 on the web: donors hA (F01 50) and hB (F01 30)
    /// and one bank-in slip; hC is in the holder's book but not in the batch.</summary>
    public class ViewDonInfoTests
    {
        /// <summary>
        /// Status defaults to "I", which the screen shows as In Progress. The progress and reject
        /// tests pass "S".
        /// </summary>
        static void Seed(string h, decimal slip, string status = "I")
        {
            const string profile = "MemberID, Name, ChineseName, Email, Branch_ID";
            var day = new DateTime(2024, 5, 20);
            // The holder's email is its lower-cased ID at a fixed domain, which the discrepancy
            // email panel fills in later. Donors get an empty email.
            Db.Insert("Member_PersonalProfile", profile, h, "Holder " + h, "持", h.ToLower() + "@example.com", "KL");
            Db.Insert("Book", "Book_No, Book_Owner", h + "K", h);
            foreach (var d in new[] { "A", "B", "C" })
            {
                Db.Insert("Member_PersonalProfile", profile, h + d, "Donor " + h + d, "捐", "", "KL");
                // Each donor's column number is its letter, so picking donor C in the add-donor
                // popup fills column "C".
                Db.Insert("MemberGroupItm", "Donor_MemberID, BookHolder_MemberID, Book_No, Page_No, Column_No", h + d, h, h + "K", "1", d);
            }
            Db.Insert("Web_DonMas", "BookHolder_MemberID, OwnerName, Book_No, Book_Owner, Batch_No, Month_ID, Year_ID, Amount, Batch_Amt, Donation_Date, Last_Update, SubmittedDate, Status",
                h, "Holder " + h, h + "K", h, 1, 5, "2024", 80m, 80m, day, day, day, status);
            // Donor C gets no web lines, so the batch lists two donors.
            foreach (var d in new[] { Tuple.Create("A", 50m), Tuple.Create("B", 30m) })
            {
                Db.Insert("Web_DonDtl", "BookHolder_MemberID, Donor_MemberID, Month_ID, Year_ID, Batch_No, Amount, Branch_ID, Name, ReceiptNo, Remark", h, h + d.Item1, 5, "2024", 1, d.Item2, "KL", "Donor " + h + d.Item1, "", "");
                Db.Insert("Web_DonFund", "BookHolder_MemberID, Donor_MemberID, Fund_Code, Fund_Desc, Tax, Remark, Amount, Batch_No, Year_ID, Month_ID", h, h + d.Item1, "F01", "General Fund", "False", "", d.Item2, 1, "2024", 5);
            }
            Db.Insert("Web_DonMFund", "BookHolder_MemberID, Batch_No, Year_ID, Month_ID, Fund_Code, Fund_Desc, Month_Remark, Fund_Amt", h, 1, "2024", 5, "F01", "General Fund", "", 80m);
            // The single slip S1 carries the test's amount; the slips grid shows its bank by name.
            Db.Insert("Web_DocAttachments", "Book_Owner, Month_ID, Year_ID, Batch_No, Amount, Type, Doc_No, Bank_ID, BankIn_DateTime, Remark", h, 5, "2024", 1, slip, "Bank", "S1", "MBB", day, "");
        }

        /// <summary>Web > Submitted Donations, the holder's batch focused, Open.</summary>
        static ViewDonInfo Open(MainForm main, string h)
        {
            Ui.Menu(main, "Web", "Submitted Donations");
            var list = Ui.Child<SubmittedDonList>(main);
            var view = Ui.Get<GridView>(list, "gridView1");
            // Focusing the listing row of this holder is what Open loads.
            view.FocusedRowHandle = Row(view, "BookHolder_MemberID", h);
            Click(list, "btnOpen");
            return Ui.Child<ViewDonInfo>(main);
        }

        static int Row(GridView view, string field, object value)
        {
            // First throws when no row matches, failing the test at once. Equals compares the
            // boxed values, so the value's type must match the column's: a decimal 5 does not
            // equal an int 5.
            return Enumerable.Range(0, view.RowCount).First(i => Equals(view.GetRowCellValue(i, field), value));
        }

        /// <summary>Clicks the button, on its tab page.</summary>
        static void Click(Form f, string button)
        {
            var b = Ui.Get<SimpleButton>(f, button);
            // Each tab page found on the button's parent chain is selected before the click.
            for (Control c = b; c != null; c = c.Parent) if (c is XtraTabPage) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
            b.PerformClick();
            Ui.Pump();
        }

        static void Tick(Form f, string grid, string field, object value)
        {
            var view = Ui.Get<GridView>(f, grid);
            view.FocusedRowHandle = Row(view, field, value);
            view.FocusedColumn = view.Columns["SELECT"];
            // The tick goes through the in-place editor and is posted back by closing it, so the
            // next button reads the ticked row.
            view.ShowEditor();
            ((CheckEdit)view.ActiveEditor).Checked = true;
            view.CloseEditor();
        }

        /// <summary>
        /// The discrepancy is read as display text: two decimals with a leading minus when
        /// negative.
        /// </summary>
        static string Discrepancy(ViewDonInfo f) { return Ui.Get<TextEdit>(f, "txtdiscpamt").Text; }

        static object Value(string sql, params object[] values) { return Db.Scalar(sql, values); }

        /// <summary>
        /// Returns int here, so asserts compare with plain int counts.
        /// </summary>
        static int Count(string sql, params object[] values) { return Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM " + sql, values)); }

        [Fact]
        public void OpenFromListing_ShowsHeaderDonorsWithFundsSlipsAndDiscrepancy()
        {
            // A slip of 95 against the batch's 80 shows a discrepancy of "15.00".
            Seed("VDH1", 95m);
            Ui.Run(main =>
            {
                var f = Open(main, "VDH1");
                Assert.Equal("Holder VDH1", Ui.Get<TextEdit>(f, "txtBH_Name").Text);
                Assert.Equal("VDH1K", Ui.Get<TextEdit>(f, "txtBookNo").Text);
                Assert.Equal("80.00", Ui.Get<TextEdit>(f, "txtTotalCollected").Text);
                Assert.Equal("In Progress", Ui.Get<TextEdit>(f, "txtStatus").Text);
                var donors = Ui.Get<GridView>(f, "gridView1");
                Assert.Equal(2, donors.RowCount);
                // Focusing donor B switches the fund grid to B's one F01 line of 30.
                donors.FocusedRowHandle = Row(donors, "Donor_MemberID", "VDH1B");
                Assert.Equal(30m, Ui.Get<GridView>(f, "gridView3").GetRowCellValue(0, "Amount"));
                Assert.Equal("Maybank", Ui.Get<GridView>(f, "gridView2").GetRowCellValue(0, "Bank_Name"));
                Assert.Equal("15.00", Discrepancy(f));
                // The screen opens with the btncontrol2 group of buttons visible.
                Assert.True(Ui.Get<GroupControl>(f, "btncontrol2").Visible);
            });
        }

        [Fact]
        public void DonorLines_AddAndEditThroughThePopup()
        {
            Seed("VDH2", 80m);
            // Donor A's detail amount becomes 7 while its fund line stays 50.
            Db.Exec("UPDATE Web_DonDtl SET Amount = 7 WHERE Donor_MemberID = 'VDH2A'");
            Ui.Run(main =>
            {
                var f = Open(main, "VDH2");
                // Picking C fills its column from the book item; the save adds C's detail line to
                // the batch.
                Dialogs.On<AddDonor_PopUp>(d =>
                {
                    Ui.Get<LookUpEdit>(d, "lookUpDonorMemID").EditValue = "VDH2C";
                    Assert.Equal("C", Ui.Get<TextEdit>(d, "txtPopColumnNo").Text);
                    Click(d, "btnSaveDonorPop");
                });
                Click(f, "btnAddDonar");
                Assert.Equal("Donor VDH2C", Value("SELECT Name FROM Web_DonDtl WHERE Donor_MemberID = 'VDH2C' AND Batch_No = 1"));
                Assert.Equal(3, Ui.Get<GridView>(f, "gridView1").RowCount);

                Tick(f, "gridView1", "Donor_MemberID", "VDH2A");
                // The popup is saved unchanged, and A's detail amount becomes 50 again, its fund
                // line total.
                Dialogs.On<AddDonor_PopUp>(d => Click(d, "btnSaveDonorPop"));
                Click(f, "btnEditDonar");
                Assert.Equal("Record saved successully!", Dialogs.Last);
                Assert.Equal(50m, Value("SELECT Amount FROM Web_DonDtl WHERE Donor_MemberID = 'VDH2A'"));
                // Slips 80 against batch 80 gives "0.00".
                Assert.Equal("0.00", Discrepancy(f));
            });
        }

        [Fact]
        public void FundLines_AddAndEditThroughThePopup_DonorAndBatchAmountsFollow()
        {
            Seed("VDH3", 80m);
            Ui.Run(main =>
            {
                var f = Open(main, "VDH3");
                Tick(f, "gridView1", "Donor_MemberID", "VDH3B");
                Dialogs.On<AddFund_PopUp>(d =>
                {
                    // The fund description stored for F02 is "Medical Aid Fund". With 20 on it,
                    // donor B goes 30 + 20 = 50, the header 80 + 20 = 100, and the discrepancy 80
                    // − 100 = −20.
                    Ui.Get<LookUpEdit>(d, "lookupFund_Pop").EditValue = "F02";
                    Ui.Get<TextEdit>(d, "txtAmt_PopDonFund").Text = "20.00";
                    Click(d, "btnSave_DonFund");
                });
                Click(f, "btnAddDonFund");
                Assert.Equal("Medical Aid Fund", Value("SELECT Fund_Desc FROM Web_DonFund WHERE Donor_MemberID = 'VDH3B' AND Fund_Code = 'F02'"));
                Assert.Equal(50m, Value("SELECT Amount FROM Web_DonDtl WHERE Donor_MemberID = 'VDH3B'"));
                Assert.Equal(100m, Value("SELECT Amount FROM Web_DonMas WHERE BookHolder_MemberID = 'VDH3'"));
                Assert.Equal("-20.00", Discrepancy(f));

                // B is focused again so the fund grid lists B's lines before F02 is ticked.
                Ui.Get<GridView>(f, "gridView1").FocusedRowHandle = Row(Ui.Get<GridView>(f, "gridView1"), "Donor_MemberID", "VDH3B");
                Tick(f, "gridView3", "Fund_Code", "F02");
                Dialogs.On<AddFund_PopUp>(d =>
                {
                    Ui.Get<TextEdit>(d, "txtAmt_PopDonFund").Text = "5.00";
                    Click(d, "btnSave_DonFund");
                });
                Click(f, "btnEditDonFund");
                // F02 at 5 leaves B at 30 + 5 = 35 and the batch at 85, so 80 − 85 = −5.
                Assert.Equal(5m, Value("SELECT Amount FROM Web_DonFund WHERE Donor_MemberID = 'VDH3B' AND Fund_Code = 'F02'"));
                Assert.Equal(35m, Value("SELECT Amount FROM Web_DonDtl WHERE Donor_MemberID = 'VDH3B'"));
                Assert.Equal("-5.00", Discrepancy(f));
            });
        }

        [Fact]
        public void Slips_AddEditDeleteThroughThePopup_AmountZeroOrNoBankRefused()
        {
            Seed("VDH4", 80m);
            // A real temporary file is the scanned slip's path; it is deleted after the run.
            string scan = Path.GetTempFileName();
            Ui.Run(main =>
            {
                var f = Open(main, "VDH4");
                // Both refusals are checked inside the handler while the popup is still open:
                // first no amount, then no bank. The third save stores S2 for 20 at PBB.
                Dialogs.On<Attachment_popup>(d =>
                {
                    Ui.Get<TextEdit>(d, "txtImagePath").Text = scan;
                    Click(d, "SaveButPop");
                    Assert.Equal("Please key in an amount", Dialogs.Last);
                    Ui.Get<TextEdit>(d, "txtAmount").Text = "20";
                    Ui.Get<LookUpEdit>(d, "lookBankID").EditValue = null;
                    Click(d, "SaveButPop");
                    Assert.Equal("Please select a bank", Dialogs.Last);
                    Ui.Get<LookUpEdit>(d, "lookBankID").EditValue = "PBB";
                    Ui.Get<TextEdit>(d, "txtDocNo").Text = "S2";
                    Click(d, "SaveButPop");
                });
                Click(f, "btnAddAttach");
                Assert.Equal(20m, Value("SELECT Amount FROM Web_DocAttachments WHERE Book_Owner = 'VDH4' AND Doc_No = 'S2' AND Bank_ID = 'PBB'"));
                // Slips 80 + 20 = 100 against 80 gives 20.
                Assert.Equal("20.00", Discrepancy(f));

                Tick(f, "gridView2", "Doc_No", "S2");
                Dialogs.On<Attachment_popup>(d => { Ui.Get<TextEdit>(d, "txtAmount").Text = "12"; Click(d, "SaveButPop"); });
                Click(f, "btnEditAttach");
                Assert.Equal(12m, Value("SELECT Amount FROM Web_DocAttachments WHERE Book_Owner = 'VDH4' AND Doc_No = 'S2'"));
                // Editing S2 to 12 gives 80 + 12 − 80 = 12.
                Assert.Equal("12.00", Discrepancy(f));

                Tick(f, "gridView2", "Doc_No", "S2");
                Click(f, "Btndeleteattach");
                Assert.Equal(0, Count("Web_DocAttachments WHERE Book_Owner = 'VDH4' AND Doc_No = 'S2'"));
                // Deleting S2 brings the slips back to 80 and the discrepancy to 0.
                Assert.Equal("0.00", Discrepancy(f));
            });
            File.Delete(scan);
        }

        [Fact]
        public void Confirm_NoDiscrepancy_CopiesTheBatchMarksItAndOpensTheListing()
        {
            Seed("VDH5", 80m);
            Ui.Run(main =>
            {
                // With no discrepancy, Confirm copies the batch into the desk tables: two FromWeb
                // fund lines with branch KL, a monthly total of 80 under the book, two detail
                // lines, and a header with status A. The web header and its upload row are marked
                // A, and the view closes, leaving one listing.
                Click(Open(main, "VDH5"), "ButConfirm");
                Assert.Contains("Data succesfully transfered!", Dialogs.Messages);
                Assert.Equal(2, Count("DonFund WHERE BookHolder_MemberID = 'VDH5' AND FromWeb = 1 AND Branch_ID = 'KL'"));
                Assert.Equal(80m, Value("SELECT Fund_Amt FROM DonMFund WHERE BookHolder_MemberID = 'VDH5' AND Book_No = 'VDH5K'"));
                Assert.Equal(2, Count("DonDtl WHERE BookHolder_MemberID = 'VDH5' AND FromWeb = 1"));
                Assert.Equal("A", Value("SELECT Status FROM DonMas WHERE BookHolder_MemberID = 'VDH5' AND Amount = 80"));
                Assert.Equal("A", Value("SELECT Status FROM Web_DonMas WHERE BookHolder_MemberID = 'VDH5'"));
                Assert.Equal("A", Value("SELECT Updated_Status FROM Upload_WebDonMas WHERE BookHolder_MemberID = 'VDH5'"));
                Assert.Empty(main.MdiChildren.OfType<ViewDonInfo>());
                Assert.Single(main.MdiChildren.OfType<SubmittedDonList>());
            });
        }

        [Fact]
        public void Confirm_Discrepancy_EmailPanelSendsTheNoticeToTheMailServer()
        {
            // A slip of 100 against 80 gives 20, so Confirm first asks about a discrepancy.
            Seed("VDH6", 100m);
            Ui.Run(main =>
            {
                var f = Open(main, "VDH6");
                Click(f, "ButConfirm");
                Assert.Equal("There is discrepancy amount from previous batch , do you want to continue ?", Dialogs.Messages[0]);
                // The batch is stored as A, and the 20 is kept as an undownloaded N row.
                Assert.Equal("A", Value("SELECT Status FROM DonMas WHERE BookHolder_MemberID = 'VDH6'"));
                Assert.Equal(20m, Value("SELECT Amount FROM DonDiscrepancy WHERE BookHolder_MemberID = 'VDH6' AND Download_Status = 'N'"));
                // The email panel opens with the main menu off until a mail is sent. The recipient
                // is the holder's email, and the message carries the amount.
                Assert.True(Ui.Get<PanelControl>(f, "emailpanel").Visible);
                Assert.False(main.mainMenu.Enabled);
                var to = Ui.Get<TextEdit>(f, "txtemailto");
                Assert.Equal("vdh6@example.com", to.Text);
                Assert.Contains("Discrepancy Amount : 20.00", Ui.Get<MemoEdit>(f, "txtmsg").Text);
                to.Text = "vdh6 at example";
                // An address without '@' form is refused before any mail is written.
                Click(f, "btnsendmail");
                Assert.Equal("Please enter a valid email address!", Dialogs.Last);
                to.Text = "vdh6@example.com";
                Click(f, "btnsendmail");
                Assert.Equal("Mail Succesfully Send !", Dialogs.Last);
                // Sent mail is read from the .eml files in the SMTP_OUTBOX folder; Single fails
                // unless exactly one file is addressed to the holder.
                string mail = Directory.GetFiles(Environment.GetEnvironmentVariable("SMTP_OUTBOX"), "*.eml").Select(File.ReadAllText).Single(t => t.Contains("To: vdh6@example.com"));
                Assert.Contains("Subject:  Previous Discrepancy Notification - Harbor Light Charity Society", mail);
                Assert.Contains("Member ID          : VDH6", mail);
                // A notice row with the subject is stored for download, and the menu comes back on
                // with a single listing open.
                Assert.Equal(" Previous Discrepancy Notification ", Value("SELECT Notify_Subject FROM Web_Notify WHERE BookHolder_MemberID = 'VDH6' AND Download_Status = 'N'"));
                Assert.True(main.mainMenu.Enabled);
                Assert.Single(main.MdiChildren.OfType<SubmittedDonList>());
            });
        }

        /// <summary>The popups write their rows beside the screen's own context; Confirm then still stores everything once.</summary>
        [Fact]
        public void Confirm_AfterAFundAndASlipEdit_StoresTheBatchOnceWithItsNewTotal()
        {
            // Raising B's F01 line from 30 to 45 lifts the batch to 95; the slip edited to 100
            // then leaves 100 − 95 = 5.
            Seed("VDHA", 80m);
            Ui.Run(main =>
            {
                var f = Open(main, "VDHA");
                Ui.Get<GridView>(f, "gridView1").FocusedRowHandle = Row(Ui.Get<GridView>(f, "gridView1"), "Donor_MemberID", "VDHAB");
                Tick(f, "gridView3", "Fund_Code", "F01");
                Dialogs.On<AddFund_PopUp>(d => { Ui.Get<TextEdit>(d, "txtAmt_PopDonFund").Text = "45.00"; Click(d, "btnSave_DonFund"); });
                Click(f, "btnEditDonFund");
                Assert.Equal(95m, Value("SELECT Amount FROM Web_DonMas WHERE BookHolder_MemberID = 'VDHA'"));
                Tick(f, "gridView2", "Doc_No", "S1");
                Dialogs.On<Attachment_popup>(d => { Ui.Get<TextEdit>(d, "txtAmount").Text = "100"; Click(d, "SaveButPop"); });
                Click(f, "btnEditAttach");
                Click(f, "ButConfirm");
                Assert.Contains("Data succesfully transfered!", Dialogs.Messages);
                // No message may contain "Exception". Only one desk header with 95 is stored, and
                // the discrepancy of 5 is kept.
                Assert.DoesNotContain(Dialogs.Messages, m => m.Contains("Exception"));
                Assert.Equal("A", Value("SELECT Status FROM Web_DonMas WHERE BookHolder_MemberID = 'VDHA'"));
                Assert.Equal(1, Count("DonMas WHERE BookHolder_MemberID = 'VDHA' AND Amount = 95"));
                Assert.Equal(5m, Value("SELECT Amount FROM DonDiscrepancy WHERE BookHolder_MemberID = 'VDHA'"));
            });
        }

        /// <summary>The question comes first: No writes nothing; Yes keeps the amount (a downloaded row becomes U), and Skip records the notice unmailed.</summary>
        [Fact]
        public void Confirm_Discrepancy_NoStops_YesStoresTheAmount_SkipNotifiesWithoutMail()
        {
            // The slip is 70 against 80, so the screen shows −10. A discrepancy of 5 already
            // marked D is stored for the holder.
            Seed("VDH7", 70m);
            Db.Insert("DonDiscrepancy", "BookHolder_MemberID, Amount, Download_Status, Branch_ID", "VDH7", 5m, "D", "KL");
            Ui.Run(main =>
            {
                var f = Open(main, "VDH7");
                Assert.Equal("-10.00", Discrepancy(f));
                // Answering No leaves no desk header and the web status at I.
                Dialogs.Answer(DialogResult.No);
                Click(f, "ButConfirm");
                Assert.Equal(0, Count("DonMas WHERE BookHolder_MemberID = 'VDH7'"));
                Assert.Equal("I", Value("SELECT Status FROM Web_DonMas WHERE BookHolder_MemberID = 'VDH7'"));
                // The second Confirm stores −10 on the existing row, which now reads U.
                Click(f, "ButConfirm");
                Assert.Equal("U", Value("SELECT Download_Status FROM DonDiscrepancy WHERE BookHolder_MemberID = 'VDH7' AND Amount = -10"));
                // Skip writes one notice row, but no mail file is addressed to this holder.
                Click(f, "btnskipsend");
                Assert.Equal(1, Count("Web_Notify WHERE BookHolder_MemberID = 'VDH7'"));
                Assert.DoesNotContain(Directory.GetFiles(Environment.GetEnvironmentVariable("SMTP_OUTBOX"), "*.eml"), p => File.ReadAllText(p).Contains("vdh7@"));
            });
        }

        [Theory]
        [InlineData("btnProgress", "VDH8", "I")]
        [InlineData("ButReject", "VDH9", "R")]
        public void ProgressAndReject_SetTheBatchStatusAndWriteTheUploadRow(string button, string h, string status)
        {
            Seed(h, 80m, "S");
            Ui.Run(main =>
            {
                Click(Open(main, h), button);
                Assert.Equal(status, Value("SELECT Status FROM Web_DonMas WHERE BookHolder_MemberID = @p0", h));
                Assert.Equal(status, Value("SELECT Updated_Status FROM Upload_WebDonMas WHERE BookHolder_MemberID = @p0", h));
                Assert.Empty(main.MdiChildren.OfType<ViewDonInfo>());
            });
        }
    }
}
