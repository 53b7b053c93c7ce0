using System.Web;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using System.Data.SqlClient;
using SolvoRio.Library.DBLayer;
using SolvoRio.Library.Resources;
using SolvoRio.DonationSys.Master_ApplClass;
using SolvoRio.DonationSys.Master_BaseClass;
using SolvoRio.DonationSys.DBSystem_ApplClass;
using SolvoRio.DonationSys.SolvoLia_ClassLib;
using SolvoRio.DonationSys.MemberManagement;
using System.Windows.Forms;
using Lib = SolvoRio.Library.DBLayer.LibDBOperation;
using System.Data.OleDb;
using SolvoRio.Library.GeneralFunc;
using System.ComponentModel;
using System.Threading;
using SolvoRio.DonationSys.DonationModule;
using SolvoRio.DonationSys.SolvoLia_BaseClass;
using SolvoRio.DonationSys.Donation_LookupForm;
using SolvoRio.Library.PubClass;


namespace SolvoRio.DonationSys.MasterModule
{
    public partial class TransferWebData : System.Windows.Forms.Form
    {
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        /// <summary>
        /// Setting Value outside the Minimum to Maximum range throws ArgumentOutOfRangeException,
        /// so any derived percentage must be clamped before it is assigned.
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBar1;
        /// <summary>
        /// Each BackgroundWorker runs its DoWork handler on a thread-pool thread, so that handler
        /// must not touch progressBar1, lblstatus or ErrMsg directly. Updates belong in
        /// ProgressChanged or RunWorkerCompleted, which run back on the UI thread, or must go
        /// through Invoke.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private DevExpress.XtraEditors.LabelControl ErrMsg;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private BackgroundWorker backgroundWorker2;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button4;
        private DevExpress.XtraEditors.PanelControl downloadtemplate;
        private DevExpress.XtraEditors.PanelControl downloadmember;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.PanelControl downloaddonation;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button7;
        private DevExpress.XtraEditors.PanelControl uploaddonation;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label13;
        private DevExpress.XtraEditors.PanelControl uploadmember;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblstatus;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private System.ComponentModel.BackgroundWorker backgroundWorker3;
        /// <summary>
        /// This field is public, so code outside the form can start or stop it. A Windows Forms
        /// timer raises Tick on the UI thread, so its handler can touch controls but must return
        /// quickly to keep the window responsive.
        /// </summary>
        public System.Windows.Forms.Timer timer1;
        private DevExpress.XtraEditors.PanelControl discrepancy;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.PanelControl membergroup;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.PanelControl SystemSetting;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.PanelControl download_attachments;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.PanelControl downloadamend;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraEditors.PanelControl NotifyCenter;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnNotifyCenter;
        private DevExpress.XtraEditors.PanelControl DownloadWebNotify;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnDownloadWebNotify;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.Button btnDownloadBook;
        private System.Windows.Forms.Label label12;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private System.Windows.Forms.Button btnUploadBook;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only for an explicit Dispose call. On the finalizer path other
            // managed objects may already be finalized, so they are left alone there.
            if (disposing)
            {
                // components stays null when the designer created no component that needs a
                // container, hence the check before use.
                if (components != null)
                {
                    // This disposes every component that was registered in the container. Controls
                    // placed on the form are not in it; the base Form disposes those through its
                    // Controls collection.
                    components.Dispose();
                }
            }
            // This must run on both paths, so that the base form still releases its window handle
            // and child controls.
            base.Dispose(disposing);
        }
}
}
