/*
 * Supports a form that downloads donor data from a web service and loads it into the local
 * database. A button click first probes the service URL with ServiceExists and, if it answers,
 * starts backgroundWorker1, whose progress reports drive progressBar1. The setlabelmessage helpers
 * let worker-thread code update labels by marshalling onto the UI thread. ToXml, ToDataSet and
 * ToDataTable convert data between DataSet XML strings, LINQ to SQL queries and DataTables, and
 * report failure through their return values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Xml;
using System.Data;
using System.Data.Linq;
using System.Data.SqlClient;
using SolvoRio.DonationSys.MemberManagement;
using System.Linq;
using System.Diagnostics;
using DevExpress.XtraEditors;


namespace SolvoRio.DonationSys.MasterModule
{
    public partial class TransferWebData : Form
    {
        string lblMsg = "";
        WebClient client = new WebClient();
        DataSet DBDataSet = new DataSet();
        DataSet DBDataSeq = new DataSet();
        DataSet DBUpdate = new DataSet();
        /// <summary>
        /// Client proxy for the web service; its Url is the address that the button click probes
        /// before any download starts.
        /// </summary>
        private localhost.DownloadWebDonorData ws = new localhost.DownloadWebDonorData();
        /// <summary>
        /// Replaced on every button click, so each run starts from a new LINQ to SQL context rather
        /// than one holding entities cached by an earlier run.
        /// </summary>
        Member_DataClassesDataContext db = new Member_DataClassesDataContext();
        float ccount = 0f;
        float tcounter = 0f;
        float counter = 0f;
        float dcounter = 0f;
        string msgtxt = "";
        /// <summary>
        /// Checked before RunWorkerAsync so that a click does not start the worker while a download
        /// is flagged as running.
        /// </summary>
        Boolean downloadStarted = false;
        private string operation="";
        private string transfermode = "";
        public TransferWebData()
        {
           InitializeComponent();
        }

        void TransferWebData_Load(object sender, EventArgs e)
        {
            ErrMsg.Text = "";
        }

        /// <summary>
        /// Serializes the DataSet's data through WriteXml and returns it as a string, or an empty
        /// string if writing fails.
        /// </summary>
        public string ToXml(DataSet xmlDS)
        {
            XmlTextWriter Writer = null;

            try
            {
                StringWriter Content = new StringWriter();
                xmlDS.WriteXml(Content);
                return Content.ToString();
            }
            catch
            {
                return string.Empty;
            }
            finally
            {
                if (Writer != null)
                    Writer.Close();
            }
        }
        /// <summary>
        /// Parses an XML string into a new DataSet; ReadXml infers tables and columns from the XML
        /// when no schema is given. Any failure, including malformed or empty XML, returns null
        /// instead of throwing.
        /// </summary>
        public DataSet ToDataSet(string XMLString)
        {
            TextReader SReader = null;
            XmlReader tReader = null;
            try
            {
                DataSet tDS = new DataSet();
                SReader = new StringReader(XMLString);
                tReader = new XmlTextReader(SReader);
                tDS.ReadXml(tReader);
                return tDS;
            }
            catch
            {
                return null;
            }
            finally
            {
                if (tReader != null)
                    tReader.Close();
            }
        }

        /// <summary>
        /// Returns true only when an HTTP request to the URL gets a 200 OK response within the
        /// timeout.
        /// </summary>
        public static bool ServiceExists(string url, bool throwExceptions, out string errorMessage)
        {
            // An Exception will be thrown if the server is not found or if there is no service at the specified URL.

            try
            {
                errorMessage = string.Empty;
                var http = (HttpWebRequest)WebRequest.Create(url);
                // The timeout is in milliseconds, so 30000 waits up to 30 seconds.
                http.Timeout = 30000;
                using (var response = (HttpWebResponse)http.GetResponse())
                {
                    // A response that arrives with any status other than OK is turned into an
                    // exception, and the general catch below handles it like a connection failure.
                    if (response.StatusCode != HttpStatusCode.OK)
                        throw new Exception("Error locating web service");
                }
            }
            catch (WebException ex)
            {
                errorMessage = string.Format("Error testing connection to web service at \"{0}\":\r\n{1}", url, ex);
                Trace.TraceError(errorMessage);
                // With throwExceptions set, the error is rethrown with the original as the inner
                // exception; otherwise the caller reads errorMessage and gets false.
                if (throwExceptions)
                    throw new Exception(errorMessage, ex);
                return false;
            }
            catch (Exception ex)
            {
                errorMessage = string.Format("Error testing connection to web service at \"{0}\":\r\n{1}", url, ex);
                Trace.TraceError(errorMessage);
                if (throwExceptions)
                    throw new Exception(errorMessage, ex);
                return false;
            }

            return true;
        }

        private void simpleButton4_Click(object sender, EventArgs e)
        {
            db = new Member_DataClassesDataContext();
            Cursor.Current = Cursors.WaitCursor; 
            // check internet connection
            string outError;
            try
            {
                // Passing true for throwExceptions means an unreachable service lands in the catch
                // below rather than returning false.
                if (ServiceExists(ws.Url, true, out outError))
                {
                    if (!downloadStarted)
                    {
                        backgroundWorker1.RunWorkerAsync();
                    }
                }
            }
            catch(Exception)
            {
                // The wait cursor is reset only on failure; on success the cursor is left for the
                // worker's progress handling.
                Cursor.Current = Cursors.Arrow;
                lblstatus.Text =  "Cannot Connect to Web_Service , Please check your internet connection and try again...";
                MessageBox.Show(this, "Cannot Establish Connection to web server", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage != 100)
            {
                Cursor.Current = Cursors.WaitCursor;
            }
            // The reported percentage must lie within the bar's Minimum and Maximum, or setting
            // Value throws.
            progressBar1.Value = e.ProgressPercentage;
        }
        public delegate void StringDelegate(string lblMsgIn);
        /// <summary>
        /// When called from a worker thread, this marshals itself to the UI thread. After the
        /// Invoke returns, it returns without assigning on the calling thread.
        /// </summary>
        private void setlabelmessage(string lblMsg)
        {
            if (ErrMsg.InvokeRequired)
            {
                StringDelegate sd = new StringDelegate(setlabelmessage);
                this.Invoke(sd, new object[] { lblMsg });
                return;
            }
            ErrMsg.Text = lblMsg;
        }
        /// <summary>
        /// Same marshalling as setlabelmessage, but the text goes to lblstatus, not ErrMsg.
        /// </summary>
        private void setlabelmessage2(string lblMsg)
        {
            if (ErrMsg.InvokeRequired)
            {
                StringDelegate sd = new StringDelegate(setlabelmessage2);
                this.Invoke(sd, new object[] { lblMsg });
                return;
            }
            lblstatus.Text = lblMsg ;
        }

        private void setlabelmessage3(string lblMsg)
        {
            if (ErrMsg.InvokeRequired)
            {
                StringDelegate sd = new StringDelegate(setlabelmessage3);
                this.Invoke(sd, new object[] { lblMsg });
                return;
            }
            lblstatus.Text = lblMsg;
        }

        /// <summary>
        /// Runs a LINQ to SQL query and copies its rows into a DataTable with the given name. The
        /// query must be an IQueryable from ctx, and the command must be a SqlCommand, or the casts
        /// throw.
        /// </summary>
        public DataTable ToDataTable(DataContext ctx, object query, string tablename)
        {
            if (query == null)
            {
                throw new ArgumentNullException("query");
            }
            IDbCommand command = ctx.GetCommand((IQueryable)query);
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = (SqlCommand )command;
            DataTable dt = new DataTable(tablename);
            try
            {
                command.Connection.Open();
                // FillSchema runs before Fill so the table gets the source column types and key
                // information before rows are added.
                adapter.FillSchema(dt, SchemaType.Source);
                adapter.Fill(dt);
            }
            catch (Exception)
            {
            }
            finally
            {
                // The connection is closed in finally whether the fill succeeded or not.
                command.Connection.Close();
            }
            return dt;
        }
    }
}
