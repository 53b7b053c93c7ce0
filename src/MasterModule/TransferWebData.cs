/*
 * Lays out the data transfer window: a download group and an upload group, each with seven
 * operation panels built by AddOperation and its own Download or Upload button, plus a progress
 * group below them. The progress group holds a progress bar, a status label and a scrolling error
 * label. Each operation button keeps its operation key in Tag, and all of them share one Click
 * handler, operation_Click. InitializeComponent also wires two background workers, both reporting
 * progress, to their DoWork, ProgressChanged and RunWorkerCompleted handlers. Dispose releases the
 * component container before handing off to the base form.
 */
using System.Web;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using System.Data.SqlClient;
using SolvoRio.Library.DBLayer;
using SolvoRio.DonationSys.DBSystem_ApplClass;
using SolvoRio.DonationSys.MemberManagement;
using System.Windows.Forms;
using System.Data.OleDb;
using System.ComponentModel;
using System.Threading;
using SolvoRio.DonationSys.DonationModule;


namespace SolvoRio.DonationSys.MasterModule
{
    public partial class TransferWebData : System.Windows.Forms.Form
    {
        /// <summary>
        /// Left-hand group holding the seven download operations in rows 0 to 6, plus
        /// simpleButton4.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl1;
        /// <summary>
        /// Right-hand group at x 386, holding the seven upload operations and simpleButton1.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl2;
        /// <summary>
        /// Spans both columns below them at 750 pixels wide, and holds progressBar1, lblstatus and
        /// the scrolling error area.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl3;
        /// <summary>
        /// Download button, wired to simpleButton4_Click; at y 364 it sits just below the last
        /// operation panel, which ends at 26 + 6 × 48 + 44 = 358.
        /// </summary>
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
        /// <summary>
        /// Sits inside xtraScrollableControl1, which is only 70 pixels high, so longer messages are
        /// reached by scrolling.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl ErrMsg;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        /// <summary>
        /// Like backgroundWorker1 it has WorkerReportsProgress set, which ReportProgress requires;
        /// without it that call throws InvalidOperationException.
        /// </summary>
        private BackgroundWorker backgroundWorker2;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button4;
        /// <summary>
        /// Row 4 of the download group, so this panel starts at y 26 + 4 × 48 = 218.
        /// </summary>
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
        /// <summary>
        /// Status line between the progress bar and the error area, at y 54 in the progress group.
        /// </summary>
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Controls are built with layout suspended, and ResumeLayout(false) turns layout back on
        /// at the end without forcing an immediate pass. The operation panels, buttons and labels
        /// are created inside AddOperation, so their fields get values only through its out
        /// parameters.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblstatus = new System.Windows.Forms.Label();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.ErrMsg = new DevExpress.XtraEditors.LabelControl();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Location = new System.Drawing.Point(8, 8);
            this.groupControl1.Size = new System.Drawing.Size(372, 400);
            this.groupControl1.Text = "Download from Web Site";
            AddOperation(this.groupControl1, 0, out this.downloadmember, out this.button5, out this.label5, "downloadmember", "Members", "Member profiles, member groups and group items registered on the web site.");
            AddOperation(this.groupControl1, 1, out this.downloaddonation, out this.button1, out this.label1, "downloaddonation", "Donations", "Batches and the donations entered on the web site.");
            AddOperation(this.groupControl1, 2, out this.DownloadWebNotify, out this.btnDownloadWebNotify, out this.label11, "downloadWebNotify", "Web Notify", "Notices added, changed or deleted on the web site.");
            AddOperation(this.groupControl1, 3, out this.panelControl1, out this.btnDownloadBook, out this.label12, "downloadBook", "Books", "Books added, changed or deleted on the web site.");
            AddOperation(this.groupControl1, 4, out this.downloadtemplate, out this.button4, out this.label4, "downloadtemplate", "Templates", "Donation templates saved on the web site.");
            AddOperation(this.groupControl1, 5, out this.downloadamend, out this.button13, out this.label8, "downloadAmendRequest", "Amend Requests", "Donors' requests to amend their details.");
            AddOperation(this.groupControl1, 6, out this.download_attachments, out this.button12, out this.label7, "downloadAttachments", "Attachments", "Documents attached to the web donations.");
            this.groupControl1.Controls.Add(this.simpleButton4);
            // 
            // simpleButton4
            // 
            this.simpleButton4.Location = new System.Drawing.Point(266, 364);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new System.Drawing.Size(100, 28);
            this.simpleButton4.Text = "Download";
            this.simpleButton4.Click += new System.EventHandler(this.simpleButton4_Click);
            // 
            // groupControl2
            // 
            this.groupControl2.Location = new System.Drawing.Point(386, 8);
            this.groupControl2.Size = new System.Drawing.Size(372, 400);
            this.groupControl2.Text = "Upload to Web Site";
            AddOperation(this.groupControl2, 0, out this.uploadmember, out this.button6, out this.label14, "uploadmember", "Members", "New, changed and deleted members and web users.");
            AddOperation(this.groupControl2, 1, out this.uploaddonation, out this.button3, out this.label13, "uploaddonation", "Donations", "Batches and the status of the web donations handled here.");
            AddOperation(this.groupControl2, 2, out this.SystemSetting, out this.button11, out this.label6, "systemsetting", "System Setting", "Countries, states and cities, bank codes, fund codes and branches.");
            AddOperation(this.groupControl2, 3, out this.discrepancy, out this.button9, out this.label2, "discrepancy", "Discrepancies", "New and changed donation discrepancies.");
            AddOperation(this.groupControl2, 4, out this.membergroup, out this.button10, out this.label3, "uploadmembergroupitm", "Member Groups", "Donors added to, changed in or removed from the groups.");
            AddOperation(this.groupControl2, 5, out this.NotifyCenter, out this.btnNotifyCenter, out this.label10, "uploadWebNotify", "Notify Center", "Notices written, changed or deleted here.");
            AddOperation(this.groupControl2, 6, out this.panelControl2, out this.btnUploadBook, out this.label15, "uploadBook", "Books", "Books added, changed or deleted here.");
            this.groupControl2.Controls.Add(this.simpleButton1);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(266, 364);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(100, 28);
            this.simpleButton1.Text = "Upload";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.progressBar1);
            this.groupControl3.Controls.Add(this.lblstatus);
            this.groupControl3.Controls.Add(this.xtraScrollableControl1);
            this.groupControl3.Location = new System.Drawing.Point(8, 414);
            this.groupControl3.Size = new System.Drawing.Size(750, 150);
            this.groupControl3.Text = "Progress";
            this.progressBar1.Location = new System.Drawing.Point(8, 28);
            this.progressBar1.Size = new System.Drawing.Size(734, 22);
            this.lblstatus.Location = new System.Drawing.Point(8, 54);
            this.lblstatus.Size = new System.Drawing.Size(734, 18);
            this.xtraScrollableControl1.Controls.Add(this.ErrMsg);
            this.xtraScrollableControl1.Location = new System.Drawing.Point(8, 74);
            this.xtraScrollableControl1.Size = new System.Drawing.Size(734, 70);
            this.ErrMsg.Location = new System.Drawing.Point(4, 4);
            // 
            // backgroundWorker1, backgroundWorker2
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            this.backgroundWorker2.WorkerReportsProgress = true;
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
            this.backgroundWorker2.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker2_ProgressChanged);
            this.backgroundWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker2_RunWorkerCompleted);
            // 
            // TransferWebData
            // 
            this.ClientSize = new System.Drawing.Size(766, 572);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl3);
            this.Name = "TransferWebData";
            this.Text = "Transfer Web Data";
            this.Load += new System.EventHandler(this.TransferWebData_Load);
            this.ResumeLayout(false);
        }

        /// <summary>One operation's panel in a group: its button chooses the operation, its label tells what it moves.</summary>
        private void AddOperation(DevExpress.XtraEditors.GroupControl group, int row, out DevExpress.XtraEditors.PanelControl panel, out System.Windows.Forms.Button button, out System.Windows.Forms.Label label, string op, string caption, string text)
        {
            // Rows are 48 pixels apart and panels 44 high, leaving a 4 pixel gap between them; row
            // 0 starts at y 26 inside the group.
            panel = new DevExpress.XtraEditors.PanelControl { Location = new System.Drawing.Point(6, 26 + row * 48), Size = new System.Drawing.Size(360, 44) };
            // Tag keeps the op key, such as "downloadmember", while Text shows the caption, so
            // buttons with the same caption, like the two "Members" buttons, differ only by Tag.
            button = new System.Windows.Forms.Button { Location = new System.Drawing.Point(6, 7), Size = new System.Drawing.Size(120, 30), Tag = op, Text = caption };
            label = new System.Windows.Forms.Label { Location = new System.Drawing.Point(132, 2), Size = new System.Drawing.Size(222, 40), Text = text };
            // All fourteen operation buttons share this one handler.
            button.Click += new System.EventHandler(this.operation_Click);
            panel.Controls.Add(button);
            panel.Controls.Add(label);
            // The panel goes into the group passed in, so the row index only positions it within
            // that group; the download and upload groups both use rows 0 to 6.
            group.Controls.Add(panel);
        }

        #endregion
}
}
