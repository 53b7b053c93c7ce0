using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Linq.Expressions;
using System.Linq;
using SolvoRio.DonationSys.MemberManagement;
using SolvoRio.Library.DBLayer;
using DevExpress.XtraGrid.Views.Grid;
using SolvoRio.Library.Resources;
using SolvoRio.SolvoLia.Donation_BaseClass;

namespace SolvoRio.DonationSys.DonationModule
{
    public partial class Walkin_popUp : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LookUpEdit lookDOnID_Pop;
        private DevExpress.XtraEditors.TextEdit txtRemark_Pop;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LookUpEdit lookUpBranch;
        private DevExpress.XtraEditors.TextEdit txtBatchNo_Pop;
        private DevExpress.XtraEditors.LabelControl lblbatch;
        private DevExpress.XtraEditors.LookUpEdit lookBHID_Pop;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.GridControl Fundgrid;
        private DevExpress.XtraGrid.Views.Grid.GridView donfundview;
        private DevExpress.XtraGrid.Columns.GridColumn FundSELECT;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn Fund_Desc;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn67;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn68;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn69;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn70;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn71;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn72;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn73;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn74;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn75;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn76;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn77;
        private DevExpress.XtraEditors.LookUpEdit lookUpFundCode;
        private DevExpress.XtraEditors.TextEdit txtCName_Pop;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.SimpleButton DeleteButPop;
        private DevExpress.XtraEditors.SimpleButton SaveButPop;
        private DevExpress.XtraEditors.SimpleButton CloseButPop;
        private DevExpress.XtraEditors.TextEdit txtColAmt_Pop;
        private DevExpress.XtraEditors.TextEdit txtAmt_Pop;
        private DevExpress.XtraEditors.TextEdit txtName_Pop;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl16;

        Walkin WalkinDon = new Walkin();
        public DataTable dTable;
        DataSet DBDataSet = new DataSet();
        /// <summary>
        /// Starts null; any code that compares or switches on this must handle the unset case as
        /// well as assigned modes.
        /// </summary>
        public string btnmode = null;
        public bool selection = false;
        public bool lClose = false;
        IQueryable<Object> Master;
        /// <summary>
        /// Selection and FundSelection differ from the public bool selection only by case; C#
        /// treats them as separate members, so a rename must keep each reference pointing at the
        /// intended one.
        /// </summary>
        List<selectionlist> Selection = new List<selectionlist>();
        List<selectionlistpop> FundSelection = new List<selectionlistpop>();
        /// <summary>
        /// Starts as an empty profile rather than null, so readers can dereference it before a
        /// donor is chosen but will see default field values.
        /// </summary>
        public Member_PersonalProfile selecteddonor = new Member_PersonalProfile();

        /// <summary>
        /// Static fields are shared by every instance of this form, so a value set by one pop-up
        /// stays visible to any later or concurrent pop-up until it is overwritten.
        /// </summary>
        public static WALK_IN_DONDTL donselection, fundselection;
        /// <summary>
        /// Static like the two fields above: one sequence shared across all instances of the form
        /// rather than held per window.
        /// </summary>
        public static IEnumerable<WALK_IN_DONDTL> dondeleteselection;

        /// <summary>
        /// Disposes the designer container only when called from Dispose() (disposing is true); on
        /// the finalizer path managed components are left alone, as the standard dispose pattern
        /// requires.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components may be null when no designer component registered with the container, so
            // the check avoids a NullReferenceException.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
