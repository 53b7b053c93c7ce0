/*
 * Lists every row of Web_Amend_Requests, ordered by ID, in a read-only grid, and opens the focused
 * request in its own form under the same MDI parent.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SolvoRio.DonationSys.MemberManagement;

namespace SolvoRio.DonationSys.WebManagement.AmendRequest
{
    /// <summary>
    /// The open amend requests from the web site; Open shows the focused one in AmendRequest_Form.
    /// </summary>
    public partial class AmendRequest_Listing : XtraForm
    {
        public AmendRequest_Listing()
        {
            InitializeComponent();
        }

        private void AmendRequest_Listing_Load(object sender, EventArgs e)
        {
            // The query is turned into a DataTable so that GetFocusedDataRow in btnOpen_Click gets
            // a DataRow carrying the ID column.
            gridListing.DataSource = new Member_DataClassesDataContext().Web_Amend_Requests.OrderBy(r => r.ID).ToADOTable("Web_Amend_Request");
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            var row = gridView1.GetFocusedDataRow();
            if (row == null)
            {
                MessageBox.Show("Please select a request to open.", "Amend Request");
                return;
            }
            // lTrue is only passed by reference; its value after the constructor is not checked
            // here.
            bool lTrue = false;
            var form = new AmendRequest_Form(Convert.ToInt32(row["ID"]), ref lTrue);
            form.MdiParent = this.MdiParent;
            form.Show();
        }
    }
}
