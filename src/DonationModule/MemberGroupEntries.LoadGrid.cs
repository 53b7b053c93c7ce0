/*
 * Loads the data for the book holder whose member ID is in txtMemID. LoadTableGrid rebuilds
 * DBDataSetGrid from the group items and headers, adds an unticked SELECT column and binds the
 * items to gridListing, ordered by book, page and column. It also keeps the bound table in dTable
 * and its row count in total. LoadMemberPersonal refreshes that member's profile rows in
 * DBDataSet.
 */
using System;
using System.Data.Linq.SqlClient;
using System.Data.Linq;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using System.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using SolvoRio.DonationSys.MemberManagement;
namespace SolvoRio.DonationSys.DonationModule {
	public partial class MemberGroupEntries : Form {
		void LoadTableGrid() {
            DataTable Tablet = new DataTable();
            DataTable dtMemberGroup = new DataTable();
            // Emptying the set first means the Contains checks below find nothing, so each call
            // adds the freshly queried tables.
            DBDataSetGrid.Tables.Clear();

            // The group join with DefaultIfEmpty is a left join, so items whose donor has no
            // personal profile are still listed.
            var query2 = from p in this.db.MemberGroupItms
                     join itm in this.db.Member_PersonalProfiles on p.Donor_MemberID equals itm.MemberID into tempID
                     where p.BookHolder_MemberID == this.txtMemID.Text.Trim()
                     orderby p.ID
                     from itm in tempID.DefaultIfEmpty()
                     select new
                     {
                         p.ID,
                         p.Active,
                         p.Book_No,
                         p.Page_No,
                         p.Column_No,
                         p.Print_Receipt,
                         itm.MemberID,
                         itm.Name,
                         itm.ChineseName,
                         p.Collector,
                         p.Collector_Remark

                     };

            // Count() runs its own query before ToADOTable; with no items, Tablet stays the empty
            // local table and GetTable is called.
            if (query2.Count() > 0) Tablet = query2.ToADOTable(rec => new object[] { query2 }, "TableGrid"); else GetTable();
            var query3 = from p in this.db.MemberGroupHdrs
                         where p.BookHolder_MemberID == this.txtMemID.Text.Trim()
                         select p;
            if (query3.Count() > 0) dtMemberGroup = query3.ToADOTable(rec => new object[] { query3 }, "MemberGroupHdrs");

            if (!this.DBDataSetGrid.Tables.Contains("TableGrid")) this.DBDataSetGrid.Tables.Add(Tablet);
            if (!this.DBDataSetGrid.Tables.Contains("MemberGroupHdrs")) this.DBDataSetGrid.Tables.Add(dtMemberGroup);
            // SELECT is a grid-only tick flag with no database column, added after loading.
            if (!this.DBDataSetGrid.Tables["TableGrid"].Columns.Contains("SELECT")) {
                DataColumn SELECTED = new DataColumn("SELECT", System.Type.GetType("System.Boolean"));
                this.DBDataSetGrid.Tables["TableGrid"].Columns.Add(SELECTED);
            }

            DataRow[] dr = this.DBDataSetGrid.Tables["TableGrid"].Select();
            //重置記錄
            foreach (DataRow item in dr) {
                item["SELECT"] = false;
            }
            gridListing.DataSource = this.DBDataSetGrid.Tables["TableGrid"];
            gridView1.ClearSorting();
            gridView1.Columns["Book_No"].SortIndex = 0;
            gridView1.Columns["Page_No"].SortIndex = 1;
            gridView1.Columns["Column_No"].SortIndex = 2;

            // Sorts ascending by Book_No, then Page_No, then Column_No.
            gridView1.SortInfo.ClearAndAddRange(new GridColumnSortInfo[]{
            new GridColumnSortInfo(gridView1.Columns["Book_No"],DevExpress.Data.ColumnSortOrder.Ascending),
             new GridColumnSortInfo(gridView1.Columns["Page_No"],DevExpress.Data.ColumnSortOrder.Ascending),
            new GridColumnSortInfo(gridView1.Columns["Column_No"],DevExpress.Data.ColumnSortOrder.Ascending)
            });



            this.dTable = this.DBDataSetGrid.Tables["TableGrid"];
            // Counted once here, so total does not follow rows added or removed later.
            this.total = this.DBDataSetGrid.Tables["TableGrid"].Rows.Count;
        }
		void LoadMemberPersonal() {
			DataTable Tablet = new DataTable();
			// Clearing rows rather than removing the table keeps the same DataTable object, and
			// Merge below refills it.
			if (this.DBDataSet.Tables.Contains("MemberPersonal")) this.DBDataSet.Tables["MemberPersonal"].Clear();
			
			var q1 = from t in this.db.Member_PersonalProfiles
				   where t.MemberID == this.txtMemID.EditValue.ToString()
				   select t;
				   			
			if (q1.Count() > 0) Tablet = q1.ToADOTable(rec => new object[] { q1 }, "MemberPersonal");

			if (this.DBDataSet.Tables.Contains("MemberPersonal")) this.DBDataSet.Tables["MemberPersonal"].Merge(Tablet); else this.DBDataSet.Tables.Add(Tablet);
		}
	}
}
