/*
 * Runs the upload on a background worker and reports its progress, and also provides helpers that
 * empty the upload staging tables and fill null cells in a dataset. The button handler creates a
 * new data context and checks the web service. It starts backgroundWorker2 only if downloadStarted
 * is false. The progress and completion handlers reset the cursor, update progressBar1 and show a
 * status message. SetNullDB replaces DBNull cells in the first table of DBDataSet with a default
 * chosen by column type.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.Utils;
using SolvoRio.DonationSys.MemberManagement;

namespace SolvoRio.DonationSys.MasterModule
{
    public partial class TransferWebData : Form
    {
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Each click assigns a new context to the shared db field, which the table-clearing
            // methods also use.
            db = new Member_DataClassesDataContext();
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            String ServiceErrString = "";
            try
            {
                // The worker starts only when ServiceExists returns true; this handler does not
                // display the message it returns in ServiceErrString.
                if (ServiceExists(ws.Url, true, out ServiceErrString))
                {
                    if (!downloadStarted) backgroundWorker2.RunWorkerAsync();
                }
            }
            catch (Exception)
            {
                // Any exception from the service check or from starting the worker ends up here,
                // so every such failure shows the same connection message.
                System.Windows.Forms.Cursor.Current = Cursors.Arrow;
                MessageBox.Show(this, "Cannot Establish Connection to web server", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void updateprogress(String progressstatus)
        {
            // A call from a worker thread is sent to the UI thread through Invoke and re-enters
            // this method, because only the creating thread may touch progressBar1; ErrMsg is used
            // as the thread check.
            if(ErrMsg.InvokeRequired)
            {
                StringDelegate progvalue = new StringDelegate(updateprogress);
                this.Invoke(progvalue, new object[] { progressstatus });
                return;
            }
            // progressstatus must parse as an integer within the bar's range; for example, "40"
            // sets the bar to 40.
            int progvalue2 = Convert.ToInt32(progressstatus);
            progressBar1.Value = progvalue2;
        }

        private void backgroundWorker2_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The wait cursor is reapplied on every report except the one at 100.
            if(e.ProgressPercentage != 100) Cursor.Current = Cursors.WaitCursor;
            progressBar1.Value = e.ProgressPercentage;
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Cursor.Current = Cursors.Arrow;
            setlabelmessage2("Download Completed !");
        }

        private void backgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Cursor.Current = Cursors.Arrow;
            setlabelmessage2("Upload Completed !");
        }

        public void ClearuploadtightTable()
        {
            // Deletes every row, since there is no WHERE clause.
            db.ExecuteCommand("DELETE FROM Upload_TightDonor");
        }

        public void ClearuploaddonmasTable()
        {
            db.ExecuteCommand("DELETE FROM Upload_WebDonMas");
        }

        public void SetNullDB()
        {
            Type vtype;
            string str;
            DateTime date;
            string typestring;

                // Only Tables[0] is processed, and its rows are modified in place.
                foreach(DataRow drw in DBDataSet.Tables[0].Rows)
                {
                    foreach(DataColumn cln in drw.Table.Columns)
                    {
                        vtype = drw[cln].GetType();
                        // An exception while writing a cell is swallowed, so that cell keeps its
                        // value and the loop continues.
                        try
                        {
                            if(drw[cln].GetType().Name == "DBNull" && cln.DataType.Name == "String")
                            {
                                str = drw[cln].GetType().Name;
                                // A DBNull in a String column becomes an empty string.
                                drw[cln] = "";
                            }
                            else if(drw[cln].GetType().Name == "DBNull" && cln.DataType.Name == "DateTime")
                            {
                                str = drw[cln].GetType().Name;
                                date = new DateTime();
                                date = Convert.ToDateTime("1/1/1991");
                                // A DBNull in a DateTime column becomes the text "01/01/1991".
                                drw[cln] = date.ToString("MM/dd/yyyy");
                            }
                            else if(cln.DataType.Name == "Boolean")
                            {
                                str = drw[cln].GetType().Name;
                                typestring = drw[cln].ToString();
                                if(str == "DBNull")
                                {
                                    drw[cln] = 0;
                                }
                            }
                            
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

        }
    }
}
