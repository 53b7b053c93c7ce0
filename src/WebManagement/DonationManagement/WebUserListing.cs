/*
 * Shows every row of Web_UserProfile in a grid with a tick box per row, and lets the user edit,
 * activate or deactivate the ticked members. gridlisting_load fills a shared DataSet through a
 * plain SqlDataAdapter query and adds the unbound SELECT column. Status changes go through a
 * long-lived LINQ to SQL context, db, which also queues each changed member in
 * Upload_MemberProfiles. The activate and deactivate handlers pass the current member to
 * Activate_User and Deactivate_User through the mID field, so it must be set before each call.
 * Edit opens the edit form as an MDI child of the listing's parent, and the form's Activated and
 * FormClosed events swap the parent's ribbon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SolvoRio.DonationSys.MemberManagement;
using EditWebUserProfile = SolvoRio.DonationSys.WebManagement.EditWebMember;

namespace SolvoRio.DonationSys.WebManagement.DonationManagement
{
    public partial class WebUserListing : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Read once, when the type is first used, and shared by the SqlConnection in
        /// gridlisting_load and the data context below. If the named entry is missing, the indexer
        /// yields null and ToString throws inside the static initializer, so the form cannot be
        /// created.
        /// </summary>
        static string SolvoLiaDB = System.Configuration.ConfigurationManager.ConnectionStrings["SolvoLia_DBConnectionString"].ToString();
        /// <summary>
        /// One context for the whole life of the form; Activate_User, Deactivate_User and
        /// addtoupload all submit through it, so each SubmitChanges call covers changes made by any
        /// of them.
        /// </summary>
        Member_DataClassesDataContext db = new Member_DataClassesDataContext(SolvoLiaDB);
        /// <summary>
        /// Holds the member currently being processed; the click handlers write it and
        /// Activate_User and Deactivate_User read it.
        /// </summary>
        string mID = "";
        /// <summary>
        /// Kept across loads so the grid stays bound to the same table object, and the click
        /// handlers read the ticks from it.
        /// </summary>
        DataSet ds = new DataSet();
        SqlDataAdapter ad = new SqlDataAdapter();

        /// <summary>
        /// Disposes the components container only when disposal is explicit and the container
        /// exists, then lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid inside the left panel and the four buttons inside the right panel, and
        /// wires the click handlers and form events. SELECT is the only column without AllowEdit
        /// set to false, so it is the only cell the user can change. The MemberID footer counts the
        /// displayed rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.gridListing = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SELECT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckSelect = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.MemberID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.UserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ChineseName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.isBookHolder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.NRIC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.UserCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Status = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridListing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.gridListing);
            this.groupControl1.Location = new System.Drawing.Point(1, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(1164, 772);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Web User Listing";
            // 
            // gridListing
            // 
            this.gridListing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridListing.Location = new System.Drawing.Point(2, 22);
            this.gridListing.MainView = this.gridView1;
            this.gridListing.Name = "gridListing";
            this.gridListing.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckSelect});
            this.gridListing.Size = new System.Drawing.Size(1160, 748);
            this.gridListing.TabIndex = 0;
            this.gridListing.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.SELECT,
            this.MemberID,
            this.UserName,
            this.ChineseName,
            this.isBookHolder,
            this.NRIC,
            this.UserCategory,
            this.Status});
            this.gridView1.GridControl = this.gridListing;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowFooter = true;
            // 
            // SELECT
            // 
            this.SELECT.Caption = "Select";
            this.SELECT.ColumnEdit = this.repositoryItemCheckSelect;
            this.SELECT.FieldName = "SELECT";
            this.SELECT.Name = "SELECT";
            this.SELECT.OptionsColumn.AllowMove = false;
            this.SELECT.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.SELECT.Visible = true;
            this.SELECT.VisibleIndex = 0;
            this.SELECT.Width = 39;
            // 
            // repositoryItemCheckSelect
            // 
            this.repositoryItemCheckSelect.AutoHeight = false;
            this.repositoryItemCheckSelect.Name = "repositoryItemCheckSelect";
            this.repositoryItemCheckSelect.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // MemberID
            // 
            this.MemberID.Caption = "Member ID";
            this.MemberID.FieldName = "MemberID";
            this.MemberID.Name = "MemberID";
            this.MemberID.OptionsColumn.AllowEdit = false;
            this.MemberID.SummaryItem.DisplayFormat = "Ttl Records : {0}";
            this.MemberID.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.MemberID.Visible = true;
            this.MemberID.VisibleIndex = 1;
            // 
            // UserName
            // 
            this.UserName.Caption = "User Name";
            this.UserName.FieldName = "UserName";
            this.UserName.Name = "UserName";
            this.UserName.OptionsColumn.AllowEdit = false;
            this.UserName.Visible = true;
            this.UserName.VisibleIndex = 2;
            // 
            // ChineseName
            // 
            this.ChineseName.Caption = "Chinese Name";
            this.ChineseName.FieldName = "ChineseName";
            this.ChineseName.Name = "ChineseName";
            this.ChineseName.OptionsColumn.AllowEdit = false;
            this.ChineseName.Visible = true;
            this.ChineseName.VisibleIndex = 3;
            // 
            // isBookHolder
            // 
            this.isBookHolder.Caption = "Book Holder";
            this.isBookHolder.FieldName = "isBookHolder";
            this.isBookHolder.Name = "isBookHolder";
            // 
            // NRIC
            // 
            this.NRIC.Caption = "IC NO";
            this.NRIC.FieldName = "NRIC";
            this.NRIC.Name = "NRIC";
            this.NRIC.OptionsColumn.AllowEdit = false;
            this.NRIC.Visible = true;
            this.NRIC.VisibleIndex = 4;
            // 
            // UserCategory
            // 
            this.UserCategory.Caption = "User Category";
            this.UserCategory.FieldName = "UserCategory";
            this.UserCategory.Name = "UserCategory";
            this.UserCategory.OptionsColumn.AllowEdit = false;
            this.UserCategory.Visible = true;
            this.UserCategory.VisibleIndex = 5;
            // 
            // Status
            // 
            this.Status.Caption = "Status";
            this.Status.FieldName = "Status";
            this.Status.Name = "Status";
            this.Status.OptionsColumn.AllowEdit = false;
            this.Status.Visible = true;
            this.Status.VisibleIndex = 6;
            // 
            // groupControl2
            // 
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl2.Controls.Add(this.btnRefresh);
            this.groupControl2.Controls.Add(this.simpleButton3);
            this.groupControl2.Controls.Add(this.simpleButton2);
            this.groupControl2.Controls.Add(this.simpleButton1);
            this.groupControl2.Location = new System.Drawing.Point(1173, 3);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(97, 219);
            this.groupControl2.TabIndex = 2;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = global::SolvoRio.DonationSys.WebManagement.Properties.Resources.refresh_icon;
            this.btnRefresh.Location = new System.Drawing.Point(6, 164);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(86, 40);
            this.btnRefresh.TabIndex = 8;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // simpleButton3
            // 
            this.simpleButton3.Image = global::SolvoRio.DonationSys.WebManagement.Properties.Resources.Close_2_icon;
            this.simpleButton3.Location = new System.Drawing.Point(5, 118);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(87, 40);
            this.simpleButton3.TabIndex = 2;
            this.simpleButton3.Text = "Deactivate";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Image = global::SolvoRio.DonationSys.WebManagement.Properties.Resources.Actions_dialog_ok_apply_icon;
            this.simpleButton2.Location = new System.Drawing.Point(5, 72);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(87, 40);
            this.simpleButton2.TabIndex = 1;
            this.simpleButton2.Text = "Activate";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Image = global::SolvoRio.DonationSys.WebManagement.Properties.Resources.document_edit;
            this.simpleButton1.Location = new System.Drawing.Point(6, 26);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(86, 40);
            this.simpleButton1.TabIndex = 0;
            this.simpleButton1.Text = "Edit";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // WebUserListing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1273, 787);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Name = "WebUserListing";
            this.Text = "Web User Listing";
            this.Activated += new System.EventHandler(this.WebUserListing_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WebUserListing_FormClosed);
            this.Load += new System.EventHandler(this.WebUserListing_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridListing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraGrid.GridControl gridListing;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        /// <summary>
        /// Bound to the SELECT DataColumn that gridlisting_load adds at run time, not to a database
        /// column.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn SELECT;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckSelect;
        private DevExpress.XtraGrid.Columns.GridColumn MemberID;
        private DevExpress.XtraGrid.Columns.GridColumn UserName;
        private DevExpress.XtraGrid.Columns.GridColumn ChineseName;
        /// <summary>
        /// Given no Visible or VisibleIndex, so this column starts hidden.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn isBookHolder;
        private DevExpress.XtraGrid.Columns.GridColumn NRIC;
        private DevExpress.XtraGrid.Columns.GridColumn UserCategory;
        private DevExpress.XtraGrid.Columns.GridColumn Status;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;

        /// <summary>
        /// Loads no data; the first fill happens in the Load event.
        /// </summary>
        public WebUserListing()
        {
            InitializeComponent();
        }

        private void WebUserListing_Load(object sender, EventArgs e)
        {
            gridlisting_load();
        }

        /// <summary>
        /// Runs on Load, on Refresh and after a successful activate or deactivate. It opens a fresh
        /// connection each time, refills ds, rebinds the grid, makes sure the tick column exists
        /// and unticks every row.
        /// </summary>
        void gridlisting_load()
        {
            using (SqlConnection connection = new SqlConnection(SolvoLiaDB))
            {
                // SELECT * brings back every column and every row, with no filter on status.
                String query = @"SELECT * FROM Web_UserProfile WU ORDER BY WU.MemberID";
                using (SqlCommand command = new SqlCommand(query, connection))
                {
                    using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                    {
                        // Clear runs inside the adapter block so the old rows are dropped just
                        // before the refill; without it, each refresh would append duplicate rows.
                        ds.Clear();
                    adapter.Fill(ds);
                    }
                }
            }
            // The grid is bound before the SELECT column is added, so the check column appears as
            // soon as the table gains it. On the first load Fill names the new table "Table";
            // later loads refill that same table because ds.Clear empties rows but keeps the
            // schema.
            gridListing.DataSource = ds.Tables["Table"];
            // The check matters because ds.Clear keeps the schema; adding SELECT again on a second
            // load would throw, since a table cannot hold two columns with one name.
            if (!ds.Tables["Table"].Columns.Contains("SELECT"))
            {
                // Type.GetType("System.Boolean") gives the same type as typeof(bool), so the
                // column holds true, false or DBNull.
                DataColumn col = new DataColumn("SELECT", System.Type.GetType("System.Boolean"));
                ds.Tables["Table"].Columns.Add(col);
            }
            
            // Every row is reset to unticked after each load, so a refresh clears all selections
            // and no ticks survive an activate or deactivate.
            DataRow[] rowarry = ds.Tables["Table"].Select();
            foreach (DataRow rw in rowarry)
            {
                rw["SELECT"] = false;
            }
        }

        /// <summary>
        /// Edit works from the ticked rows, not from the focused row.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            string field_id = "";
            // The filter compares the Boolean column against the string "True", which
            // DataTable.Select converts to a Boolean; rows whose SELECT is DBNull never match.
            // When several rows are ticked, only the first one returned here is edited.
            DataRow[] rw = ds.Tables["Table"].Select("SELECT = '" + true + "'");
            int no_rw = rw.Length;
            if (no_rw < 1)
            {
                MessageBox.Show("Please Select one record to edit.", "EDIT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                // Trim drops surrounding spaces, so " M1 " reaches the edit form as "M1".
                field_id = rw[0]["MemberID"].ToString().Trim();
                OpenEditMemberForm(field_id);
                return;
            }
        }

        /// <summary>
        /// This reads the focused grid row rather than the ticked ones. It returns false when no
        /// row has focus, and id then gets whatever mID held before.
        /// </summary>
        private bool getMemberID(ref string id)
        {
            bool retValue = false;
            // GetDataRow returns null for handles that are not data rows, such as the auto filter
            // row.
            int iRWNo = gridView1.FocusedRowHandle;
            DataRow row = gridView1.GetDataRow(iRWNo);
            if (row != null)
            {
                mID = row["MemberID"].ToString();
                retValue = true;
            }
            else { retValue = false; }
            id = mID;
            return retValue;
        }

        /// <summary>
        /// Returns true only when the edit form grants access and no exception is thrown while
        /// building it. An exception is shown with its Source and the method name and does not
        /// reach the caller.
        /// </summary>
        public bool OpenEditMemberForm(string id)
        {
            bool retValue = false;
            bool AccessAllowed = false;
            try
            {
                // The constructor reports through AccessAllowed whether the form may be shown; if
                // it is false, the form is built but never displayed.
                EditWebUserProfile emf = new EditWebUserProfile(id, ref AccessAllowed);

                if (AccessAllowed == false)
                {
                    retValue = false;
                }
                else
                {
                    Form childForm = emf;
                    // Passing true closes an edit form that is already open before this one is
                    // shown.
                    OpenSingleForm(ref childForm, this, true);
                    retValue = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Source + "\n" + ex.Message + "OpenEditMemberForm", "Open Form",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                retValue = false;
            }
            return retValue;
        }

        /// <summary>
        /// With ClosePreviousForm false, an existing form of the same Name is brought forward and
        /// the new one is dropped instead.
        /// </summary>
        public void OpenSingleForm(ref Form childForm, Form parentForm, bool ClosePreviousForm)
        {
            try
            {
                // Any open MDI child with the same Name is closed before the new one is shown, so
                // only one edit form stays open. This needs the listing to be an MDI child, since
                // MdiParent is dereferenced here.
                foreach (Form frm in parentForm.MdiParent.MdiChildren)
                {
                    if (frm.Name == childForm.Name)
                    {
                        if (ClosePreviousForm == true)
                        {
                            frm.Close();
                        }
                        else
                        {
                            frm.Activate();
                            // Setting the ref argument to null tells the caller the new form was
                            // not shown and the existing one was brought forward instead.
                            childForm = null;
                            return;
                        }
                    }
                }
                // Setting MdiParent before Show opens the form inside the same MDI container as
                // the listing.
                childForm.MdiParent = parentForm.MdiParent;
                childForm.Show();
            }
            catch (Exception exc)
            {
                // Errors are shown here and not rethrown, so the caller goes on as if the form had
                // opened.
                MessageBox.Show("Frm Error:\n" + exc.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds one Upload_MemberProfiles row holding the member ID and the operation text. The
        /// handlers call it only after a status change has saved. It does not catch exceptions, and
        /// neither does any click handler that calls it.
        /// </summary>
        private void addtoupload(string memberid, string operationmode)
        {
            Upload_MemberProfile uup = new Upload_MemberProfile
            {
                MemberID = memberid,
                Operation = operationmode
            };
            db.Upload_MemberProfiles.InsertOnSubmit(uup);
            // Submitting here also saves any other pending changes tracked by db.
            db.SubmitChanges();
        }

        /// <summary>
        /// Activates every ticked member. With one tick it reports the result directly; with
        /// several it counts passes and fails and shows one summary.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            string field_id = "";
            // Same tick filter as Edit, so a row left as DBNull is not counted as ticked.
            DataRow[] rw = ds.Tables["Table"].Select("SELECT = '" + true + "'");
            int no_rw = rw.Length;
            if (no_rw < 1)
            {
                MessageBox.Show("Please Select one record to Activate.", "EDIT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else if (no_rw == 1)
            {
                field_id = rw[0]["MemberID"].ToString().Trim();
                // Activate_User takes its member from the mID field rather than a parameter, so
                // mID must be set before each call.
                mID = field_id;
                bool res = Activate_User();
                if (res == false)
                {
                    MessageBox.Show("Fail to activate user!", "Error");
                }
                else
                {
                    // Each activated member is queued for upload, here and in the multi-row
                    // branch below. A failed single activation also skips the grid reload, so
                    // ticks stay in place.
                    addtoupload(mID, "UPDATE");
                    MessageBox.Show("Web User activated!");
                    gridlisting_load();
                    return;
                }
            }
            else if (no_rw > 1)
            {
                // Example: three ticked rows where the second fails to save give iPASS 2 and iFAIL
                // 1, which picks the mixed message below.
                int iFAIL = 0;
                int iPASS = 0;

                // Each member is saved in its own SubmitChanges, so a failure partway leaves
                // earlier members already changed. The counts only feed the summary message.
                for (int x = 0; x < no_rw; x++)
                {
                    field_id = rw[x]["MemberID"].ToString().Trim();
                    mID = field_id;
                    bool res = Activate_User();
                    if (res == false)
                    {
                        iFAIL++;
                    }
                    else
                    {
                        addtoupload(mID, "UPDATE");
                        iPASS++;
                    }
                }
                
                // With one or more ticked rows, iPASS + iFAIL equals no_rw, so exactly one of
                // these three branches runs.
                if (iPASS < 1)
                {
                    MessageBox.Show("Fail to activate user!", "Error");
                }
                else if (iPASS > 0 && iFAIL < 1)
                {
                    MessageBox.Show(iPASS + " Selected Web User has been activated!");
                }
                else if (iPASS > 0 && iFAIL > 0)
                {
                    MessageBox.Show(iPASS + " Web User has been activated! " + iFAIL + " Web User Fail to activate!");
                }

                gridlisting_load();
            }
        }

        /// <summary>
        /// Mirrors the activate handler, with Deactivate_User and messages about deactivation.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            string field_id = "";
            DataRow[] rw = ds.Tables["Table"].Select("SELECT = '" + true + "'");
            int no_rw = rw.Length;
            if (no_rw < 1)
            {
                MessageBox.Show("Please Select one record to Deactivate.", "EDIT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else if (no_rw == 1) 
            {
                field_id = rw[0]["MemberID"].ToString().Trim();
                mID = field_id;
                bool res = Deactivate_User();
                if (res == false)
                {
                    MessageBox.Show("Fail to Deactivate user!", "Error");
                }
                else
                {
                    // Deactivation queues the same "UPDATE" operation as activation; the new
                    // status is read from Web_UserProfile itself.
                    addtoupload(mID, "UPDATE");
                    MessageBox.Show("Web User Deactivated!");
                    gridlisting_load();
                    return;
                }
            }
            else if (no_rw > 1)
            {
                int iFAIL = 0;
                int iPASS = 0;

                for (int x = 0; x < no_rw; x++)
                {
                    field_id = rw[x]["MemberID"].ToString().Trim();
                    mID = field_id;
                    bool res = Deactivate_User();
                    if (res == false)
                    {
                        iFAIL++;
                    }
                    else
                    {
                        addtoupload(mID, "UPDATE");
                        iPASS++;
                    }
                }

                if (iPASS < 1)
                {
                    MessageBox.Show("Fail to Deactivate user!", "Error");
                }
                else if (iPASS > 0 && iFAIL < 1)
                {
                    MessageBox.Show(iPASS + " Selected Web User has been Deactivated!");
                }
                else if (iPASS > 0 && iFAIL > 0)
                {
                    MessageBox.Show(iPASS + " Web User has been Deactivated! " + iFAIL + " Web User Fail to Deactivate!");
                }

                gridlisting_load();
            }
        }

        /// <summary>
        /// Returns false only when SubmitChanges throws. The error is shown here, so the callers
        /// show just their own short message.
        /// </summary>
        private bool Activate_User()
        {
            bool retvalue = true;
            // The query is deferred: it runs when the foreach enumerates it and compares against
            // mID as it stands at that moment.
            var qryUserPro = from wups in db.Web_UserProfiles
                             where wups.MemberID == mID
                             select wups;
            // Every profile row with this MemberID gets the status, so zero matches still submit
            // nothing and count as success.
            foreach (Web_UserProfile wup in qryUserPro)
            {
                wup.Status = "Active";
            }
            try
            {
                // db lives as long as the form and keeps tracking changes; if a submit fails, the
                // pending change stays in the context and is retried with the next SubmitChanges.
                db.SubmitChanges();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                retvalue = false;
            }
            return retvalue;
        }

        /// <summary>
        /// Same steps as Activate_User, but it writes "Inactive"; it returns false only when the
        /// save throws.
        /// </summary>
        private bool Deactivate_User()
        {
            bool retvalue = true;
            var qryUserPro = from wups in db.Web_UserProfiles
                             where wups.MemberID == mID
                             select wups;
            foreach (Web_UserProfile wup in qryUserPro)
            {
                wup.Status = "Inactive";
            }
            try
            {
                db.SubmitChanges();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                retvalue = false;
            }
            return retvalue;
        }

        private void WebUserListing_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing clears the ribbon and activating restores this screen's ribbon, so switching
            // MDI children swaps the ribbon each time.
            LoadMainPageRibbon.LoadRibbon("", false, this.MdiParent);
        }

        /// <summary>
        /// Activated fires each time this form becomes the active MDI child, so the listing's
        /// ribbon is loaded again on every switch back.
        /// </summary>
        private void WebUserListing_Activated(object sender, EventArgs e)
        {
            LoadMainPageRibbon.LoadRibbon("WEBUSERLIST", true, this.MdiParent);
        }

        /// <summary>
        /// Reloading also unticks every row, so Refresh clears any selection that has not been
        /// acted on.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            gridlisting_load();
        }
    }
}
