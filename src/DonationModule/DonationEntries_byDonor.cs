/*
 * Loads a donor's member and book data into a Windows Forms dialog for donation entries. The
 * constructor that takes IDs stores the donor ID, bookholder ID, batch, mode and month/year in
 * private fields. The Load handler then fills the lookups, sets defaults, copies the donor and
 * batch IDs into their editors and fetches the book number for the donor–bookholder pair. It
 * closes the form when the bookholder ID box is empty. LoadTable, LoadBookHolderInfo and
 * LoadTableMember each refill a named table in DBDataSet from the shared data context db, clearing
 * old rows first so repeated calls replace rather than accumulate.
 */
using System;
using System.Linq;



namespace SolvoRio.DonationSys.DonationModule
{
	public partial class DonationEntries_byDonor :System.Windows.Forms.Form
	{

		private string newBatch_No;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.TextEdit txtBookHolderID;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.SimpleButton SaveButton;
		private DevExpress.XtraEditors.SimpleButton ExitButton;
		private DevExpress.XtraEditors.SimpleButton EditButtonListing;
		private DevExpress.XtraEditors.SimpleButton NewButton;
		private DevExpress.XtraEditors.TextEdit txtChineseName;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.TextEdit txtName;
		private DevExpress.XtraEditors.GroupControl groupControl3;
		private DevExpress.XtraEditors.SimpleButton AddButtonListing;
		private DevExpress.XtraEditors.SimpleButton DeleteButtonListing;
		private DevExpress.XtraEditors.DateEdit txtBatchDate;
		private DevExpress.XtraEditors.GroupControl groupControl5;
		private DevExpress.XtraEditors.DateEdit txtLastModifyDate;
		private DevExpress.XtraEditors.GroupControl groupControl6;
		private DevExpress.XtraEditors.GroupControl groupControlListing;
		private DevExpress.XtraEditors.GroupControl groupControl4;
		private DevExpress.XtraEditors.LookUpEdit lookUpMemID;
		private DevExpress.XtraEditors.TextEdit txtBookHolderName;
		private DevExpress.XtraEditors.LabelControl labelControl11;
		private DevExpress.XtraEditors.TextEdit txtBookHolderCName;
		private DevExpress.XtraEditors.LabelControl labelControl10;
		private DevExpress.XtraBars.PopupControlContainer popupContainer;
		private DevExpress.XtraEditors.PanelControl panelControl4;
		private DevExpress.XtraEditors.LookUpEdit lookUpFundCode;
		private DevExpress.XtraEditors.LookUpEdit lookMemID_Pop;
		private DevExpress.XtraEditors.TextEdit txtCName_Pop;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private DevExpress.XtraEditors.SimpleButton DeleteButPop;
		private DevExpress.XtraEditors.SimpleButton SaveButPop;
		private DevExpress.XtraEditors.SimpleButton NewButPop;
		private DevExpress.XtraEditors.DateEdit txtDateCol_Pop;
		private DevExpress.XtraEditors.SimpleButton CloseButPop;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.TextEdit txtColAmt_Pop;
		private DevExpress.XtraEditors.TextEdit txtAmt_Pop;
		private DevExpress.XtraEditors.TextEdit txtName_Pop;
		private DevExpress.XtraEditors.TextEdit txtMemID_Pop;
		private DevExpress.XtraEditors.LabelControl labelControl22;
		private DevExpress.XtraEditors.LabelControl labelControl19;
		private DevExpress.XtraEditors.LabelControl labelControl21;
		private DevExpress.XtraEditors.LabelControl labelControl17;
		private DevExpress.XtraEditors.LabelControl labelControl16;
		private DevExpress.XtraEditors.PanelControl panelControl5;
		private DevExpress.XtraGrid.GridControl gridListing;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn SELECT;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckSelect;
		private DevExpress.XtraGrid.Columns.GridColumn FundCode;
		private DevExpress.XtraGrid.Columns.GridColumn FundDesc;
		private DevExpress.XtraGrid.Columns.GridColumn Amount;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckSelectChildGrid;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
		private DevExpress.XtraEditors.TextEdit lookUpBatchNo;
		private DevExpress.XtraEditors.TextEdit txtBookNo;
		private DevExpress.XtraEditors.LabelControl labelControl12;
		
		/// <summary>
		/// Holds the named tables MemberPersonal and MemberGroup that the loaders below rebuild;
		/// LoadTable and LoadBookHolderInfo both write MemberPersonal, so whichever ran last
		/// decides its rows.
		/// </summary>
		private System.Data.DataSet DBDataSet = new System.Data.DataSet(); 
		private System.Data.DataSet DBDataSetGrid = new System.Data.DataSet(); 
		private int[] mP = new int[1];
		private string CheckSelect = "False";
		private string book_no = "";
		private string eMode = "";
		/// <summary>
		/// Set to "Edit" by the ID constructor when a batch ID is given, otherwise left empty.
		/// </summary>
		private string mMode = "";
		private string sMode = "";
		private string batchno = "";public int batch_saved = 0;
		private string Month_ID = "";
		private string Year_ID = "";
		private string mID = "";
		private string BH_ID = "";
		/// <summary>
		/// Shared data context for every query in this file; LINQ queries on it run only when
		/// Count, FirstOrDefault or the table conversion enumerates them.
		/// </summary>
		private MemberManagement.Member_DataClassesDataContext db = new MemberManagement.Member_DataClassesDataContext(SolvoLiaDB);
		private System.ComponentModel.IContainer components = null;

		public DonationEntries_byDonor()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Sets the caller's flag to true before building the controls; the flag is not used any
		/// further here.
		/// </summary>
		public DonationEntries_byDonor(ref bool lTrue)
		{
			lTrue = true;
			InitializeComponent();
		}

		/// <summary>
		/// Stores the arguments before InitializeComponent; the Load handler later reads mID, BH_ID
		/// and batchno. Only a batch ID that is neither null nor empty switches mMode to Edit.
		/// </summary>
		public DonationEntries_byDonor(string memID,string BHID,string batchid,string smode,string MonthID,string YearID)
		{
			sMode = smode;
			batchno = batchid;
			mID = memID;
			Month_ID = MonthID;
			Year_ID = YearID;
			if (batchid != "" && batchid != null)
			{
				mMode = "Edit";
			}
			BH_ID = BHID;
			InitializeComponent();
		}

		/// <summary>
		/// Order matters: the lookups are loaded before set_EditValue assigns their EditValue, and
		/// checkbookholder runs last so it judges txtBookHolderID as all earlier steps left it.
		/// </summary>
		private void DonationEntries_Load(object sender,System.EventArgs e)
		{
			LoadLookupMemID();
			LoadLookupFundCode();
			Set_DefaultValue();
			set_EditValue();
			GetBookNo();
			checkbookholder();
		}
		private void GetBookNo()
		{
			// Takes at most one group row for this donor–bookholder pair; when none matches,
			// book_no and txtBookNo keep their previous values.
			MemberManagement.MemberGroupItm getbookno = db.MemberGroupItms.Where(id => id.Donor_MemberID == mID && id.BookHolder_MemberID == BH_ID).FirstOrDefault();
			if (getbookno != null)
			{
				book_no = getbookno.Book_No;
				txtBookNo.Text = getbookno.Book_No;
			}
		}
		private void checkbookholder()
		{
			// An empty bookholder box disables saving and listing edits. BeginInvoke queues Close,
			// so the form closes from the message loop after the Load handler has returned, not
			// from inside Load.
			if (txtBookHolderID.Text == "")
			{ 
				System.Windows.Forms.MessageBox.Show("Bookholder ID not found! , donor is not belong to any bookholder.","Bookholder does not exist",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
				SaveButton.Enabled = false;
				AddButtonListing.Enabled = false;
				EditButtonListing.Enabled = false;
				DeleteButtonListing.Enabled = false;
				gridListing.Enabled = false;
				this.BeginInvoke(new System.Windows.Forms.MethodInvoker(this.Close));
			}
			else
			{ 
				// Re-enables the same controls, so a later call with a filled box undoes an
				// earlier disable.
				SaveButton.Enabled = true;
				AddButtonListing.Enabled = true;
				EditButtonListing.Enabled = true;
				DeleteButtonListing.Enabled = true;
				gridListing.Enabled = true;
			}
		}
		private void set_EditValue()
		{
			// The batch number is copied only when a donor ID is present; with mID empty, both
			// editors keep whatever they held.
			if (mID != "")
			{
				lookUpMemID.Text = mID;
				lookUpMemID.EditValue = mID;
				if (batchno != "")
				{
					lookUpBatchNo.Text = batchno;
					lookUpBatchNo.EditValue = batchno;		
				}

			}
		}
		private void Set_DefaultValue()
		{
			// InitControl(true) runs before the popup is hidden; the popup's Delete button starts
			// disabled and its collection date defaults to today.
			InitControl(true);
			popupContainer.Visible = false;
			DeleteButPop.Enabled = false;
			txtDateCol_Pop.DateTime = System.DateTime.Today;
		}
		private void LoadTable()
		{
			// Clearing first keeps rows from an earlier call from surviving the merge below.
			if (DBDataSet.Tables.Contains("MemberPersonal"))
				DBDataSet.Tables["MemberPersonal"].Clear();
			System.Data.DataTable dtm = new System.Data.DataTable();
			System.Data.DataTable dtm2 = new System.Data.DataTable();
			// The guard checks the lookup editor, but both queries filter by mID, the donor ID
			// given to the constructor.
			if (lookUpMemID.EditValue != null)
			{
				var query = from p in db.Member_PersonalProfiles
					where p.MemberID == mID
					select p;
				if (query.Count() > 0)
					dtm = MemberManagement.ConvertDataTable.ToADOTable<MemberManagement.Member_PersonalProfile>(query,rec => new object[] { query },"MemberPersonal");

				// Selects the profile of every bookholder whose group lists mID as donor. A donor
				// listed under two bookholders thus adds two bookholder rows after the donor's own
				// row.
				var query2 = from p in db.MemberGroupItms
					join m in db.Member_PersonalProfiles on p.BookHolder_MemberID equals m.MemberID
					where p.Donor_MemberID == mID
					select m;
				if (query2.Count() > 0)
					dtm2 = MemberManagement.ConvertDataTable.ToADOTable<MemberManagement.Member_PersonalProfile>(query2,rec => new object[] { query2 },"MemberPersonal");
			}

			if (DBDataSet.Tables.Contains("MemberPersonal"))
			{
				DBDataSet.Tables["MemberPersonal"].Merge(dtm); 
				DBDataSet.Tables["MemberPersonal"].Merge(dtm2);
			}
			else
			{
				// The table is added under the name "MemberPersonal", also when the donor query
				// returned nothing and dtm is a fresh DataTable, since the lookup by
				// "MemberPersonal" on the next line depends on that name.
				dtm.TableName = "MemberPersonal";
				DBDataSet.Tables.Add(dtm); 
				DBDataSet.Tables["MemberPersonal"].Merge(dtm2);
			}
		}
		private void LoadBookHolderInfo()
		{
			if (DBDataSet.Tables.Contains("MemberPersonal"))
				DBDataSet.Tables["MemberPersonal"].Clear();
			System.Data.DataTable dtm = new System.Data.DataTable();
			if (lookUpMemID.EditValue != null)
			{
				// Unlike LoadTable, this filters by the trimmed lookup editor value rather than
				// mID, so it follows whatever donor the editor currently shows.
				var query = from p in db.Member_PersonalProfiles
					where p.MemberID == lookUpMemID.EditValue.ToString().Trim()
					select p;
				if (query.Count() > 0)
					dtm = MemberManagement.ConvertDataTable.ToADOTable<MemberManagement.Member_PersonalProfile>(query,rec => new object[] { query },"MemberPersonal");
			}
			// Existing rows were cleared above, so merging here replaces the table's contents with
			// the single profile found, or none.
			if (DBDataSet.Tables.Contains("MemberPersonal"))
				DBDataSet.Tables["MemberPersonal"].Merge(dtm); 
			else
				DBDataSet.Tables.Add(dtm);
		}
		private void LoadTableMember()
		{
			if (DBDataSet.Tables.Contains("MemberGroup"))
				DBDataSet.Tables["MemberGroup"].Clear();
			System.Data.DataTable dtm = new System.Data.DataTable();
			if (lookUpMemID.EditValue != null)
			{
				// Reads every group entry where mID is the donor, the same link that GetBookNo
				// narrows to one bookholder.
				var query = from p in db.MemberGroupItms
					where p.Donor_MemberID == mID
					select p;
				if (query.Count() > 0)
					dtm = MemberManagement.ConvertDataTable.ToADOTable<MemberManagement.MemberGroupItm>(query,rec => new object[] { query },"MemberGroup");
			}

			// An empty result still merges harmlessly into a cleared table, leaving MemberGroup
			// with no rows.
			if (DBDataSet.Tables.Contains("MemberGroup"))
				DBDataSet.Tables["MemberGroup"].Merge(dtm); 
			else
				DBDataSet.Tables.Add(dtm);
		}
	}
}
