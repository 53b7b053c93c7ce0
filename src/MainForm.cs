using System;
using System.Linq;
using System.Windows.Forms;

namespace SolvoRio.DonationSys
{
    /// <summary>
    /// The main window: an MDI container with a menu per area and an item per screen, and a
    /// page strip (the ribbon) that shows the page of the active screen or the home page.
    /// </summary>
    public class MainForm : Form
    {
        public MenuStrip mainMenu;
        public ToolStripMenuItem mnuMaster, mnuDonation, mnuReceipts, mnuWeb;
        public TabControl ribbon;

        public MainForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.mainMenu = new MenuStrip();
            this.mnuMaster = new ToolStripMenuItem("&Master");
            this.mnuDonation = new ToolStripMenuItem("&Donation");
            this.mnuReceipts = new ToolStripMenuItem("&Receipts");
            this.mnuWeb = new ToolStripMenuItem("&Web");
            this.ribbon = new TabControl();
            this.mainMenu.Items.AddRange(new ToolStripItem[] { mnuMaster, mnuDonation, mnuReceipts, mnuWeb });
            this.mnuMaster.DropDownItems.Add("Country/State Setting", null, (s, e) => OpenChild(new MasterModule.Country_StateSetting()));
            this.mnuMaster.DropDownItems.Add("New Member", null, (s, e) => OpenNewMember());
            this.mnuMaster.DropDownItems.Add("Edit Member", null, (s, e) => OpenMemberListing("EDIT"));
            this.mnuMaster.DropDownItems.Add("Delete Member", null, (s, e) => OpenMemberListing("DELETE"));
            this.mnuMaster.DropDownItems.Add("Transfer Web Data", null, (s, e) => OpenChild(new MasterModule.TransferWebData()));
            this.mnuDonation.DropDownItems.Add("Member Groups", null, (s, e) => OpenMemberGroups());
            this.mnuDonation.DropDownItems.Add("Book Holder Donation Entry", null, (s, e) => OpenBookHolderEntry());
            this.mnuDonation.DropDownItems.Add("Donation Entries", null, (s, e) => OpenChild(new DonationModule.DonationEntries()));
            this.mnuDonation.DropDownItems.Add("Donation Entries by Donor", null, (s, e) => OpenDonationByDonor());
            this.mnuDonation.DropDownItems.Add("Donation Templates", null, (s, e) => OpenTemplates());
            this.mnuDonation.DropDownItems.Add("Walk-in Donations", null, (s, e) => OpenChild(new DonationModule.Walkin()));
            this.mnuReceipts.DropDownItems.Add("Amend Receipt", null, (s, e) => OpenAmendReceipt());
            this.mnuReceipts.DropDownItems.Add("Print Receipt", null, (s, e) => OpenReceiptReport());
            this.mnuWeb.DropDownItems.Add("Web Users", null, (s, e) => OpenChild(new WebManagement.DonationManagement.WebUserListing()));
            this.mnuWeb.DropDownItems.Add("Web Member", null, (s, e) => OpenWebMember());
            this.mnuWeb.DropDownItems.Add("Amend Requests", null, (s, e) => OpenChild(new WebManagement.AmendRequest.AmendRequest_Listing()));
            this.mnuWeb.DropDownItems.Add("Submitted Donations", null, (s, e) => OpenChild(new WebManagement.SubmittedDonList()));
            this.ribbon.Dock = DockStyle.Top;
            this.ribbon.Height = 60;
            AddPage("", "Home", "SolvoLia Donation System");
            AddPage("WEBUSERLIST", "Web Users", "Web users: activate, deactivate or edit the ticked users.");
            AddPage("WEBMEMBERLIST", "Web Member", "Web member: register, delete or change the password of a web login.");
            AddPage("AMENDREQUEST", "Amend Request", "Amend request: confirm or reject the donor's requested change.");
            AddPage("DONINFOLIST", "Donation Info", "Donation info: review a batch submitted on the web.");
            AddPage("SUBMITTEDDONLIST", "Submitted Donations", "Submitted donations: confirm, reject or set in progress.");
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mainMenu;
            this.Controls.Add(this.ribbon);
            this.Controls.Add(this.mainMenu);
            this.Text = "SolvoLia Donation System";
            this.ClientSize = new System.Drawing.Size(1100, 760);
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        private void AddPage(string key, string caption, string text)
        {
            var page = new TabPage(caption) { Name = key };
            page.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill });
            this.ribbon.TabPages.Add(page);
        }

        /// <summary>
        /// Shows the ribbon page for the key; an empty or unknown key shows the home page.
        /// </summary>
        public void ShowPage(string key)
        {
            int index = string.IsNullOrEmpty(key) ? -1 : this.ribbon.TabPages.IndexOfKey(key);
            this.ribbon.SelectedIndex = index < 0 ? 0 : index;
        }

        private void OpenNewMember()
        {
            bool lTrue = false;
            var form = new MasterModule.NewMemberRegister(ref lTrue);
            if (lTrue) OpenChild(form);
            else MessageBox.Show("The database cannot be reached.", "New Member");
        }

        private void OpenMemberListing(string mode)
        {
            bool found = false;
            var form = new MasterModule.MemberListingForm(mode, ref found);
            if (found) OpenChild(form);
            else MessageBox.Show("There is no member yet.", form.Text);
        }

        /// <summary>
        /// Asks for the book holder and, for an existing batch, its batch number, month and year,
        /// and opens the book holder's donation entry: a new batch when no batch number is given.
        /// </summary>
        void OpenBookHolderEntry()
        {
            string[] k = AskKeys("Book Holder Donation Entry", "Member ID :", "Batch No (existing batch) :", "Month :", "Year :");
            if (k == null) return;
            int batch;
            if (!IsMember(k[0])) return;
            if (k[1] != "" && !(int.TryParse(k[1], out batch) && new MemberManagement.Member_DataClassesDataContext().Batches.Any(b => b.BH_MemID == k[0] && b.Batch_No == batch)))
            { MessageBox.Show("Batch " + k[1] + " of member " + k[0] + " not found.", this.Text); return; }
            OpenChild(k[1] == "" ? new DonationModule.NewDonationEntries_BH(k[0]) : new DonationModule.NewDonationEntries_BH(k[0], k[1], k[2], k[3]));
        }

        /// <summary>
        /// Asks for a receipt number and opens the receipt's amendment with the receipt's row.
        /// </summary>
        void OpenAmendReceipt()
        {
            System.Data.DataRow r = AskReceipt("Amend Receipt");
            if (r != null) OpenChild(new Reporting_Receipts.Forms.AmendReceiptForm(r));
        }

        /// <summary>
        /// Asks for a receipt number and reads that receipt's row; null when cancelled or unknown (and says so).
        /// </summary>
        System.Data.DataRow AskReceipt(string title)
        {
            string[] k = AskKeys(title, "Receipt No :");
            if (k == null) return null;
            var db = Library_Resources.Appl_TableKey.Get_DBConnect_Global();
            if (Report_DBClass.Receipt_LoadTable.GetReceiptByReceiptNo(k[0], ref db) && db.DBDataset.Tables["CheckReceiptNo"].Rows.Count > 0)
                return db.DBDataset.Tables["CheckReceiptNo"].Rows[0];
            MessageBox.Show("Receipt " + k[0] + " not found.", this.Text);
            return null;
        }

        /// <summary>
        /// Asks for a receipt number and shows the receipt report's preview of that receipt: collector
        /// from the book holder, name and IC from the receipt, donor ID with the branch.
        /// </summary>
        void OpenReceiptReport()
        {
            System.Data.DataRow r = AskReceipt("Print Receipt");
            if (r == null) return;
            var ds = new Reporting_Receipts.rptDataSet.dsReceipt();
            string ic = r["IC_No"].ToString();
            ds.Receipts.Rows.Add(r["IS_TAXEXEMPTION"], r["Printed_Counter"], r["BookHolder_MemberID"], r["Generated_Date"],
                r["Donor_MemberID"] + " / " + r["Branch_ID"], r["Name"] + (ic == "" ? "" : " (" + ic + ")"), r["ReceiptNo"], r["Amount"]);
            using (var report = new Reporting_Receipts.Reports.rptReceipt(ds)) report.ShowPreviewDialog();
        }

        /// <summary>
        /// Opens a screen as an MDI child of the main window.
        /// </summary>
        public void OpenChild(Form form)
        {
            form.MdiParent = this;
            form.Show();
        }

        private void OpenWebMember()
        {
            string[] keys = AskKeys("Web Member", "Member ID :");
            if (keys == null) return;
            bool allowed = false;
            if (IsMember(keys[0])) OpenChild(new WebManagement.EditWebMember(keys[0], ref allowed));
        }

        /// <summary>
        /// An empty batch number is a new entry, of this month unless a month and year are given.
        /// </summary>
        private void OpenDonationByDonor()
        {
            string[] keys = AskKeys("Donation Entries by Donor", "Donor Member ID :", "Book Holder Member ID :", "Batch No (existing) :", "Month :", "Year :");
            if (keys == null) return;
            if (IsMember(keys[0])) OpenChild(new DonationModule.DonationEntries_byDonor(keys[0], keys[1], keys[2], "", keys[3] != "" ? keys[3] : DateTime.Today.Month.ToString(),
                keys[4] != "" ? keys[4] : DateTime.Today.Year.ToString()));
        }

        private void OpenMemberGroups()
        {
            string[] keys = AskKeys("Member Groups", "Book holder member ID :");
            if (keys == null) return;
            if (keys[0] == "") OpenChild(new DonationModule.MemberGroupEntries());
            else if (IsBookHolder(keys[0])) OpenChild(new DonationModule.MemberGroupEntries(keys[0]));
        }

        private void OpenTemplates()
        {
            string[] keys = AskKeys("Donation Templates", "Book holder member ID :");
            if (keys != null && IsBookHolder(keys[0])) OpenChild(new DonationModule.EditSaveTemplateForm(keys[0]));
        }

        /// <summary>
        /// True when the member ID is a member's; otherwise says so.
        /// </summary>
        private bool IsMember(string id)
        {
            if (new MemberManagement.Member_DataClassesDataContext().Member_PersonalProfiles.Any(p => p.MemberID == id)) return true;
            MessageBox.Show("No member with member ID '" + id + "'.", this.Text);
            return false;
        }

        /// <summary>
        /// True when the member ID is a book holder's; otherwise says so.
        /// </summary>
        private bool IsBookHolder(string id)
        {
            if (new MemberManagement.Member_DataClassesDataContext().Member_PersonalProfiles.Any(p => p.MemberID == id && p.Is_BookHolder == true)) return true;
            MessageBox.Show("No book holder with member ID '" + id + "'.", this.Text);
            return false;
        }

        /// <summary>
        /// Asks for the key values a screen is opened with; null when cancelled.
        /// </summary>
        public string[] AskKeys(string title, params string[] labels)
        {
            using (var dialog = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false })
            {
                var boxes = new TextBox[labels.Length];
                for (int i = 0; i < labels.Length; i++)
                {
                    dialog.Controls.Add(new Label { Text = labels[i], Left = 10, Top = 14 + i * 30, Width = 150 });
                    boxes[i] = new TextBox { Name = "txtKey" + i, Left = 165, Top = 10 + i * 30, Width = 180 };
                    dialog.Controls.Add(boxes[i]);
                }
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 185, Top = 14 + labels.Length * 30 };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 270, Top = 14 + labels.Length * 30 };
                dialog.Controls.Add(ok);
                dialog.Controls.Add(cancel);
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                dialog.ClientSize = new System.Drawing.Size(360, 50 + labels.Length * 30);
                if (dialog.ShowDialog(this) != DialogResult.OK) return null;
                return Array.ConvertAll(boxes, b => b.Text.Trim());
            }
        }
    }
}
