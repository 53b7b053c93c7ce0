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
            this.mnuDonation.DropDownItems.Add("Member Groups", null, (s, e) => OpenMemberGroups());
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

        /// <summary>
        /// Opens a screen as an MDI child of the main window.
        /// </summary>
        public void OpenChild(Form form)
        {
            form.MdiParent = this;
            form.Show();
        }

        private void OpenMemberGroups()
        {
            string[] keys = AskKeys("Member Groups", "Book holder member ID :");
            if (keys == null) return;
            if (keys[0] == "") OpenChild(new DonationModule.MemberGroupEntries());
            else if (IsBookHolder(keys[0])) OpenChild(new DonationModule.MemberGroupEntries(keys[0]));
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
