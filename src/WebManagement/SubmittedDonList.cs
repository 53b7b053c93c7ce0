/*
 * Loads the Web_DonMas batches awaiting review into a grid whose read-only columns are built in
 * code, and opens the focused batch in ViewDonInfo, keyed by book holder, month, year and batch.
 * While the form is active the main ribbon shows the SUBMITTEDDONLIST set, and closing the form
 * clears it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using SolvoRio.DonationSys.MemberManagement;

namespace SolvoRio.DonationSys.WebManagement
{
    /// <summary>
    /// The batches submitted on the web that wait for review (Web_DonMas status S, new, or I, in progress);
    /// Open shows the focused batch in ViewDonInfo to confirm, set in progress or reject, as an MDI child.
    /// </summary>
    public class SubmittedDonList : XtraForm
    {
        private GridControl gridListing;
        private GridView gridView1;
        private GroupControl btncontrol;
        private SimpleButton btnOpen;

        public SubmittedDonList()
        {
            InitializeComponent();
        }

        /// <summary>lTrue tells the caller that the listing may be shown.</summary>
        public SubmittedDonList(ref bool lTrue) : this()
        {
            lTrue = true;
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.gridView1 = new GridView { OptionsView = { ShowGroupPanel = false } };
            this.gridView1.Columns.AddRange(new GridColumn[] { Column("Book Holder", "BookHolder_MemberID", 90), Column("Name", "OwnerName", 200), Column("Book No", "Book_No", 70),
                Column("Month", "Month_ID", 50), Column("Year", "Year_ID", 50), Column("Batch", "Batch_No", 50), Column("Amount", "Amount", 90, FormatType.Numeric, "N2"),
                Column("Submitted", "SubmittedDate", 90, FormatType.DateTime, "dd/MM/yyyy"), Column("Status", "Status", 90) });
            this.gridListing = new GridControl { Dock = DockStyle.Fill, MainView = this.gridView1 };
            this.btnOpen = new SimpleButton { Text = "Open", Location = new Point(10, 24), Size = new Size(95, 26) };
            this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
            this.btncontrol = new GroupControl { Text = "Action", Dock = DockStyle.Bottom, Height = 58 };
            this.btncontrol.Controls.Add(this.btnOpen);
            this.ClientSize = new Size(900, 500);
            this.StartPosition = FormStartPosition.Manual;
            this.Controls.AddRange(new Control[] { this.gridListing, this.btncontrol });
            this.Name = "SubmittedDonList";
            this.Text = "Submitted Donations";
            this.Load += new EventHandler(this.SubmittedDonList_Load);
            this.Activated += new EventHandler(this.SubmittedDonList_Activated);
            this.FormClosed += new FormClosedEventHandler(this.SubmittedDonList_FormClosed);
        }

        /// <summary>
        /// The defaults leave values unformatted; Amount passes "N2", so 1234.5 shows as 1,234.50.
        /// </summary>
        private static GridColumn Column(string caption, string field, int width, FormatType type = FormatType.None, string format = "")
        {
            var c = new GridColumn { Caption = caption, FieldName = field, Width = width, Visible = true, OptionsColumn = { AllowEdit = false } };
            c.DisplayFormat.FormatType = type;
            c.DisplayFormat.FormatString = format;
            return c;
        }
        #endregion

        private void SubmittedDonList_Load(object sender, EventArgs e)
        {
            // The first ToList fetches the rows, so the anonymous projection with its status label
            // runs in memory. The grid therefore holds a plain list that outlives the disposed
            // context. The oldest submission comes first.
            using (var db = new Member_DataClassesDataContext(SolvoLiaGeneric.SolvoLiaDB))
                gridListing.DataSource = db.Web_DonMas.Where(m => m.Status == "S" || m.Status == "I").OrderBy(m => m.SubmittedDate).ToList()
                    .Select(m => new { m.BookHolder_MemberID, m.OwnerName, m.Book_No, m.Month_ID, m.Year_ID, m.Batch_No, m.Amount, m.SubmittedDate, Status = m.Status == "I" ? "In Progress" : "New" })
                    .ToList();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, and the click then does nothing.
            int row = gridView1.FocusedRowHandle;
            if (row < 0) return;
            // The field names match the projection's property names, and the key reaches
            // ViewDonInfo as strings in the order book holder, month, year, batch.
            string[] key = Array.ConvertAll(new[] { "BookHolder_MemberID", "Month_ID", "Year_ID", "Batch_No" }, f => Convert.ToString(gridView1.GetRowCellValue(row, f)));
            bool lTrue = false;
            Form form = new ViewDonInfo(key, ref lTrue, "CONFIRM");
            form.MdiParent = this.MdiParent;
            form.Show();
        }

        private void SubmittedDonList_Activated(object sender, EventArgs e)
        {
            // Activated fires each time this child regains focus, so the ribbon is reset whenever
            // the user switches back to it.
            LoadMainPageRibbon.LoadRibbon("SUBMITTEDDONLIST", true, this.MdiParent);
        }

        private void SubmittedDonList_FormClosed(object sender, FormClosedEventArgs e)
        {
            LoadMainPageRibbon.LoadRibbon("", false, this.MdiParent);
        }
    }
}
