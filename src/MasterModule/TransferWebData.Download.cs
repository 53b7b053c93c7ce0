/*
 * Pulls pending records from the ws service in batches and hands each row to a per-type routine,
 * running as the BackgroundWorker's DoWork handler; the operation field picks which group of
 * record types is processed. Most record types follow the same sequence: ask the service for a
 * total count, fetch an XML batch whose ccount comes back by ref, parse it with ToDataSet, pass
 * each row to a type-specific method, send the batch's status back to the service, then fetch
 * again until ccount is zero. Form fields carry the shared state: DBDataSet and DBUpdate hold the
 * current batch, counter, tcounter and dcounter track rows, lblMsg accumulates the running log and
 * downloadStarted flags an active run. Progress is reported in a fixed percentage band per record
 * type, and every run finishes by resetting DBDataSet and logging completion.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.Linq;

using SolvoRio.DonationSys.DBSystem_ApplClass;

namespace SolvoRio.DonationSys.MasterModule
{
    public partial class TransferWebData : Form
    {
        /// <summary>
        /// Raised on a worker thread by the BackgroundWorker. The DoWorkEventArgs is never read. An
        /// operation value that matches no case skips straight to the shared tail, which only logs
        /// the finish message and resets DBDataSet. DBDataSet must already be non-null on entry,
        /// because every path, including the empty one, calls DBDataSet.Reset().
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            setlabelmessage2("Download Data in Progress...");
            Cursor.Current = Cursors.WaitCursor;
            // Assigning rather than appending restarts the log for each run; every later step
            // appends with += and hands the whole accumulated text to setlabelmessage, not just
            // the new line.
            lblMsg = "Download data started...\n";
            setlabelmessage(lblMsg);
            // Set back to false at the end of most cases and again unconditionally after the
            // switch.
            downloadStarted = true;
            // Starts the bar at zero before the first stage reports its own band.
            backgroundWorker1.ReportProgress(0);
            // Matching on a C# string switch is ordinal and case-sensitive, so values such as
            // "downloadWebNotify" and "downloadmember" must arrive with exactly this casing.
            switch (operation)
            {
                case "downloadmember":
                    // The first batch is fetched before the loop; the service writes ccount
                    // through ref, and only a zero ccount is treated as meaning there is nothing
                    // to process.
                    string downloadWebMemberXML = ws.DownloadMemberPersonalProfile(ref ccount);
                    // The total is held as a float so that counter divided by it is a
                    // floating-point fraction rather than an integer division.
                    float downloadMemberCount = ws.CountDownloadMemberPersonalProfile();
                    // Reset once before the loop, so in this stage counter accumulates across all
                    // batches and the progress fraction is overall, not per batch.
                    counter = 0;
                    // The branch is chosen by ccount from the first fetch, not by the total count.
                    if (ccount == 0)
                    {
                        lblMsg += "No member profile data needed to be transfer.\n";
                        setlabelmessage(lblMsg);
                    }
                    else
                    {
                        lblMsg += "Start transfering MemberProfile data.\n";
                        setlabelmessage(lblMsg);
                        // The first batch is already in hand, so each pass processes the current
                        // XML and then fetches the next; the loop stops only when a fetch sets
                        // ccount to 0, and the XML returned by that last call is never parsed.
                        do
                        {
                            // The previous batch's DataSet is reset before the field is pointed at
                            // a freshly parsed one.
                            DBDataSet.Reset();
                            DBDataSet = ToDataSet(downloadWebMemberXML);
                            // A second, independent parse of the same XML; because DBUpdate is
                            // never passed to the insert routine, the status sent back reflects
                            // the rows exactly as downloaded, whatever the insert calls do to
                            // DBDataSet.
                            DBUpdate = ToDataSet(downloadWebMemberXML);
                            // Select() with no filter returns every row. If the XML has no table
                            // of this name, the Tables indexer yields null and Select throws
                            // NullReferenceException.
                            DataRow[] drL1 = DBDataSet.Tables["Member_PersonalProfile"].Select();
                            tcounter = drL1.Count();
                            // dcounter is reset per batch and compared with tcounter after the
                            // inserts; nothing in this method increments it.
                            dcounter = 0;
                            if (tcounter > 0)
                            {
                                foreach (DataRow dr in drL1)
                                {
                                    counter++;
                                    // Passed by ref, so the insert routine may modify or replace
                                    // the DBDataSet reference for the rest of this batch.
                                    InsertMemberPersonalProfile(dr, ref DBDataSet);
                                }
                                // The download status goes back to the service only when dcounter
                                // equals the batch's row count after all inserts; otherwise the
                                // batch is left unreported and the loop just fetches again.
                                if (tcounter == dcounter)
                                {
                                    // Whatever text the service returns is appended to the log.
                                    lblMsg += ws.UpdateMemberPersonalProfileDownloadStatus(ToXml(DBUpdate));
                                    setlabelmessage(lblMsg);
                                }
                            }
                            // The fraction runs from 2 toward 51. Example: 100 profiles in total
                            // and 50 processed gives 2 + 0.5 * 49 = 26.5, which Convert.ToInt32
                            // rounds to the even value 26. If the count call returned 0 while
                            // ccount was non-zero, the division would give infinity or NaN and
                            // Convert.ToInt32 would throw OverflowException.
                            backgroundWorker1.ReportProgress(Convert.ToInt32(2 + counter / downloadMemberCount * 49));//+2 to account different between counter(Donation Count) and progress(progress bar always return one more result)
                            // This fetch decides whether the loop continues.
                            downloadWebMemberXML = ws.DownloadMemberPersonalProfile(ref ccount);
                        } while (ccount != 0);

                        // The success figure is the service's total count, not the number of rows
                        // actually handled in the loop.
                        lblMsg += downloadMemberCount.ToString() + " MemberPersonal Profile record successfully transfered.\n";
                        setlabelmessage(lblMsg);
                    }

                    // Marks the end of the profile band before the group header stage starts.
                    backgroundWorker1.ReportProgress(50);
                    // In this stage the total is requested before the first batch, the reverse of
                    // the profile stage; both calls still happen before any processing.
                    float downloadWebMemberGroupHdrRecociend = ws.CountDownloadMemberGroupHdrInfo();
                    string downloadWebMemberGroupHdr = ws.DownloadMemberGroupHdrInfo(ref ccount);
                    // Reset once here, so group header progress is cumulative across batches.
                    counter = 0;
                    if (ccount == 0)
                    {
                        lblMsg += "No member group header needed to be transfer.\n";
                        setlabelmessage(lblMsg);
                    }
                    else
                    {
                        lblMsg += "Start transfering member group header data.\n";
                        setlabelmessage(lblMsg);
                        do
                        {
                            DBDataSet.Reset();
                            DBDataSet = ToDataSet(downloadWebMemberGroupHdr);
                            DBUpdate = ToDataSet(downloadWebMemberGroupHdr);
                            DataRow[] drMemberGroupHdr = DBDataSet.Tables["MemberGroupHdr"].Select();
                            tcounter = drMemberGroupHdr.Count();
                            dcounter = 0;
                            if (tcounter > 0)
                            {
                                foreach (DataRow dr in drMemberGroupHdr)
                                {
                                    counter++;
                                    InsertMemberGroupHdr(dr, ref DBDataSet);
                                }
                                if (tcounter == dcounter)
                                {
                                    lblMsg += ws.UpdateMemberGroupHdrDownloadStatus(ToXml(DBUpdate));
                                    setlabelmessage(lblMsg);
                                }
                            }
                            // Spans 55 to 65. Example: 20 headers in total, 10 processed gives 55
                            // + 0.5 * 10 = 60.
                            backgroundWorker1.ReportProgress(Convert.ToInt32(55 + counter / downloadWebMemberGroupHdrRecociend * 10));
                            downloadWebMemberGroupHdr = ws.DownloadMemberGroupHdrInfo(ref ccount);
                        } while (ccount != 0);
                        // The float count is concatenated with its default formatting, so a whole
                        // number such as 20 prints as "20".
                        lblMsg += downloadWebMemberGroupHdrRecociend + " member group header record successfully transfered.\n";
                        setlabelmessage(lblMsg);
                    }

                    // Marks the end of the group header band.
                    backgroundWorker1.ReportProgress(75);
                    float downloadWebMemberGroupItmRecociend = ws.CountDownloadMemberGroupItmInfo();
                    string downloadWebMemberGroupItm = ws.DownloadMemberGroupItmInfo(ref ccount);
                    // Unlike the two stages before it, this one logs no start message and resets
                    // counter inside the loop rather than before it.
                    if (ccount == 0)
                    {
                        lblMsg += "No member group item data needed to be transfer.\n";
                        setlabelmessage(lblMsg);
                    }
                    else
                    {
                        do
                        {
                            DBDataSet.Reset();
                            DBDataSet = ToDataSet(downloadWebMemberGroupItm);
                            DBUpdate = ToDataSet(downloadWebMemberGroupItm);
                            DataRow[] drMemberGroupItm = DBDataSet.Tables["MemberGroupItm"].Select();
                            tcounter = drMemberGroupItm.Count();
                            // Reset for every batch, so the progress fraction below covers only
                            // the current batch's rows over the overall total.
                            counter = 0;
                            dcounter = 0;
                            if (tcounter > 0)
                            {
                                foreach (DataRow dr in drMemberGroupItm)
                                {
                                    counter++;
                                    InsertMemberGroupItm(dr, ref DBDataSet);
                                }
                                if (tcounter == dcounter)
                                {
                                    lblMsg += ws.UpdateMemberGroupItmDownloadStatus(ToXml(DBUpdate));
                                    setlabelmessage(lblMsg);
                                }
                            }
                            // Spans 55 to 69 per batch. Example: 50 items in total and a batch of
                            // 25 gives 55 + 0.5 * 14 = 62.
                            backgroundWorker1.ReportProgress(Convert.ToInt32(55 + counter / downloadWebMemberGroupItmRecociend * 14));
                            downloadWebMemberGroupItm = ws.DownloadMemberGroupItmInfo(ref ccount);
                        } while (ccount != 0);

                        lblMsg += downloadWebMemberGroupItmRecociend + " member group item record successfully transfered.\n";
                        setlabelmessage(lblMsg);
                    }
                    // Ends the member download; the three member stages above always run in
                    // sequence, each skipped only when its first fetch returns ccount 0.
                    backgroundWorker1.ReportProgress(100);
                    downloadStarted = false;
                    break;
                // Five stages run in a fixed order: Batch, Web_DonMas, Web_DonMFund, Web_DonDtl,
                // then Web_DonFund, each with its own progress band and the same
                // fetch-insert-report loop.
                case "downloaddonation":
                    // The float total is used only for the progress fraction and the final success
                    // message.
                    float downloadWebBatchInfo = ws.CountDownloadBatchInfo();
                    string downloadWebBatchInfoXML = ws.DownloadBatchInfo(ref ccount);
                    if (ccount == 0)
                    {
                        lblMsg += "No batch data needed to be transfer.\n";
                        setlabelmessage(lblMsg);
                    }
                    else
                    {
                        lblMsg += "Start to transferring batch info...\n";
                        setlabelmessage(lblMsg);
                        do
                        {
                            DBDataSet.Reset();
                            DBDataSet = ToDataSet(downloadWebBatchInfoXML);
                            DBUpdate = ToDataSet(downloadWebBatchInfoXML);
                            DataRow[] drL3 = DBDataSet.Tables["Batch"].Select();
                            tcounter = drL3.Count();
                            // Reset per batch in this and the following donation stages, so each
                            // progress value reflects the current batch only.
                            counter = 0;
                            dcounter = 0;
                            if (tcounter > 0)
                            {
                                foreach (DataRow dr in drL3)
                                {
                                    counter++;
                                    // Passed by ref, like the member inserts, so dcounter and
                                    // DBDataSet can be changed by the routine.
                                    InsertBatch(dr, ref DBDataSet);
                                }
                                if (tcounter == dcounter)
                                {
                                    lblMsg += ws.UpdateBatchDownloadStatus(ToXml(DBUpdate));
                                    setlabelmessage(lblMsg);
                                }
                            }
                            // Spans 3 to 6. Example: 4 batches in total and a batch of 2 gives 3 +
                            // 0.5 * 3 = 4.5, which Convert.ToInt32 rounds to the even value 4.
                            backgroundWorker1.ReportProgress(Convert.ToInt32(3 + (counter / downloadWebBatchInfo * 3)));
                            downloadWebBatchInfoXML = ws.DownloadBatchInfo(ref ccount);
                        } while (ccount != 0);

                        lblMsg += downloadWebBatchInfo.ToString() + " batch info records successfully transfered.\n";
                        setlabelmessage(lblMsg);
                    }

                    // Marks the end of the batch band.
                    backgroundWorker1.ReportProgress(7);
                    float downloadWebDonMasRecociend = ws.CountDownloadWeb_DonMasInfo();
                    string downloadWebDonMas = ws.DownloadWeb_DonMasInfo(ref ccount);
                    if (ccount == 0)
                    {
                        lblMsg += "No DonMas data needed to be transfer.\n";
                        setlabelmessage(lblMsg);
                    }
                    else
                    {
                        lblMsg += "Start to transferring DonMas Data...\n";
                        setlabelmessage(lblMsg);
                        do
                        {
                            DBDataSet.Reset();
                            DBDataSet = ToDataSet(downloadWebDonMas);
                            DBUpdate = ToDataSet(downloadWebDonMas);
                            // A missing Web_DonMas table in the XML makes the indexer return null
                            // and Select throw.
                            DataRow[] drWebDonMas = DBDataSet.Tables["Web_DonMas"].Select();
                            tcounter = drWebDonMas.Count();
                            counter = 0;
                            dcounter = 0;
                            if (tcounter > 0)
                            {
                                foreach (DataRow dr in drWebDonMas)
                                {
                                    counter++;
                                    InsertWeb_DonMas(dr, ref DBDataSet);
                                }
                                if (tcounter == dcounter)
                                {
                                    lblMsg += ws.UpdateWeb_DonMasDownloadStatus(ToXml(DBUpdate));
                                    setlabelmessage(lblMsg);
                                }
                            }
                            // Spans 10 to 24; a batch holding all 7 of 7 records reports 10 + 1 *
                            // 14 = 24.
                            backgroundWorker1.ReportProgress(Convert.ToInt32(10 + (counter / downloadWebDonMasRecociend * 14)));
                            downloadWebDonMas = ws.DownloadWeb_DonMasInfo(ref ccount);
                        } while (ccount != 0);

                        lblMsg += downloadWebDonMasRecociend.ToString() + " DonMas records successfully transfered.\n";
                        setlabelmessage(lblMsg);
                    }
                    // Marks the end of the DonMas band.
                    backgroundWorker1.ReportProgress(25);
                    float downloadWebDonMFundRecociend = ws.CountDownloadWeb_DonMFundInfo();
                    string downloadWebDonMFund = ws.DownloadWeb_DonMFundInfo(ref ccount);
                    if (ccount == 0)
                    {
                        lblMsg += "No DonMFund data needed to be transfer.\n";
                        setlabelmessage(lblMsg);
                    }
                    else
                    {
                        lblMsg += "Start to transferring DonMFund Data...\n";
                        setlabelmessage(lblMsg);
                        do
                        {
                            DBDataSet.Reset();
                            DBDataSet = ToDataSet(downloadWebDonMFund);
                            DBUpdate = ToDataSet(downloadWebDonMFund);
                            DataRow[] drWebDonMFund = DBDataSet.Tables["Web_DonMFund"].Select();
                            tcounter = drWebDonMFund.Count();
                            counter = 0;
                            dcounter = 0;
                            if (tcounter > 0)
                            {
                                foreach (DataRow dr in drWebDonMFund)
                                {
                                    counter++;
                                    InsertWeb_DonMFund(dr, ref DBDataSet);
                                }
                                if (tcounter == dcounter)
                                {
                                    lblMsg += ws.UpdateWeb_DonMFundDownloadStatus(ToXml(DBUpdate));
                                    setlabelmessage(lblMsg);
                                }
                            }
                            // Spans 30 to 48; half of the total in one batch reports 30 + 0.5 * 18
                            // = 39.
                            backgroundWorker1.ReportProgress(Convert.ToInt32(30 + (counter / downloadWebDonMFundRecociend * 18)));
                            downloadWebDonMFund = ws.DownloadWeb_DonMFundInfo(ref ccount);
                        } while (ccount != 0);

                        lblMsg += downloadWebDonMFundRecociend.ToString() + " DonMFund records successfully transfered.\n";
                        setlabelmessage(lblMsg);
                    }
                    // Marks the end of the DonMFund band.
                    backgroundWorker1.ReportProgress(49);
                    float downloadWebDonDtlRecociend = ws.CountDownloadWeb_DonDtlInfo();
                    string downloadWebDonDtl = ws.DownloadWeb_DonDtlInfo(ref ccount);
                    if (ccount == 0)
                    {
                        lblMsg += "No DonDtl data needed to be transfer.\n";
                        setlabelmessage(lblMsg);
                    }
                    else
                    {
                        lblMsg += "Start to transferring DonDtl Data...\n";
                        setlabelmessage(lblMsg);
                        do
                        {
                            DBDataSet.Reset();
                            DBDataSet = ToDataSet(downloadWebDonDtl);
                            DBUpdate = ToDataSet(downloadWebDonDtl);
                            DataRow[] drWebDonDtl = DBDataSet.Tables["Web_DonDtl"].Select();
                            tcounter = drWebDonDtl.Count();
                            counter = 0;
                            dcounter = 0;
                            if (tcounter > 0)
                            {
                                foreach (DataRow dr in drWebDonDtl)
                                {
                                    counter++;
                                    InsertWeb_DonDtl(dr, ref DBDataSet);
                                }
                                if (tcounter == dcounter)
                                {
                                    lblMsg += ws.UpdateWeb_DonDtlDownloadStatus(ToXml(DBUpdate));
                                    setlabelmessage(lblMsg);
                                }
                            }
                            // Spans 50 to 68 per batch.
                            backgroundWorker1.ReportProgress(Convert.ToInt32(50 + (counter / downloadWebDonDtlRecociend * 18)));
                            downloadWebDonDtl = ws.DownloadWeb_DonDtlInfo(ref ccount);
                        } while (ccount != 0);

                        lblMsg += downloadWebDonDtlRecociend.ToString() + " DonDtl records successfully transfered.\n";
                        setlabelmessage(lblMsg);
                    }
                    // Marks the end of the DonDtl band.
                    backgroundWorker1.ReportProgress(69);
                    float downloadWebDonFundRecociend = ws.CountDownloadWeb_DonFundInfo();
                    string downloadWebDonFund = ws.DownloadWeb_DonFundInfo(ref ccount);
                    if (ccount == 0)
                    {
                        lblMsg += "No DonFund data needed to be transfer.\n";
                        setlabelmessage(lblMsg);
                    }
                    else
                    {
                        lblMsg += "Start to transferring DonFund Data...\n";
                        setlabelmessage(lblMsg);
                        do
                        {
                            DBDataSet.Reset();
                            DBDataSet = ToDataSet(downloadWebDonFund);
                            DBUpdate = ToDataSet(downloadWebDonFund);
                            DataRow[] drWebDonFund = DBDataSet.Tables["Web_DonFund"].Select();
                            tcounter = drWebDonFund.Count();
                            counter = 0;
                            dcounter = 0;
                            if (tcounter > 0)
                            {
                                foreach (DataRow dr in drWebDonFund)
                                {
                                    counter++;
                                    InsertWeb_DonFund(dr, ref DBDataSet);
                                }
                                if (tcounter == dcounter)
                                {
                                    lblMsg += ws.UpdateWeb_DonFundDownloadStatus(ToXml(DBUpdate));
                                    setlabelmessage(lblMsg);
                                }
                            }
                            // Spans 70 to 82 per batch.
                            backgroundWorker1.ReportProgress(Convert.ToInt32(70 + (counter / downloadWebDonFundRecociend * 12)));
                            downloadWebDonFund = ws.DownloadWeb_DonFundInfo(ref ccount);
                        } while (ccount != 0);

                        lblMsg += downloadWebDonFundRecociend.ToString() + " DonFund records successfully transfered.\n";
                        setlabelmessage(lblMsg);
                    }
                    // Ends the donation download regardless of which stages had data.
                    backgroundWorker1.ReportProgress(100);
                    downloadStarted = false;
                    break;
                //*********************************************************************************************
                case "downloadWebNotify":
                        // Three passes run with StatusU set to "N", "U" and then "D"; each pass
                        // reports inside bands 2 to 32, 32 to 62 and 62 to 92, then jumps to 30,
                        // 60 and 100. Unlike the other cases, there is no DBUpdate copy and no
                        // dcounter check: the status goes back after every non-empty batch.
                        backgroundWorker1.ReportProgress(2);
                        counter = 0;
                        string StatusU = "";
                        StatusU = "N";
                        // The same StatusU value is passed to the count, download and status
                        // update calls, so all three calls in a pass refer to the same kind of
                        // notification.
                        float downloadNewRecociend = ws.CountDownloadWebNotify(StatusU);
                        string downloadWebNew = ws.DownloadWebNotify(ref ccount, StatusU);
                        // Entry depends on the count rather than ccount, which also guards the
                        // division below against a zero divisor. If the count is non-zero but the
                        // first fetch returns ccount 0, nothing is processed and no success line
                        // is logged.
                        if (downloadNewRecociend != 0)
                        {
                            lblMsg += downloadNewRecociend + " new Web Notify Records found.\n";
                            lblMsg += "Start transfering Web Notify data.\n";
                            setlabelmessage(lblMsg);
                            if (ccount != 0)
                            {
                                do
                                {
                                    DBDataSet.Reset();
                                    DBDataSet = ToDataSet(downloadWebNew);
                                    DataRow[] drWebNotify = DBDataSet.Tables["Web_Notify"].Select();
                                    tcounter = drWebNotify.Count();

                                    if (tcounter > 0)
                                    {
                                        foreach (DataRow dr in drWebNotify)
                                        {
                                            counter++;
                                            // Called without ref, so the routine cannot replace
                                            // the DBDataSet reference that is serialised
                                            // afterwards.
                                            InsertWebNotify(dr);
                                            // Reported per row rather than per batch. Example: 10
                                            // new records and the fourth processed gives 2 + 0.4 *
                                            // 30 = 14.
                                            backgroundWorker1.ReportProgress(Convert.ToInt32(2 + counter / downloadNewRecociend * 30));//+2 to account different between counter and progress(progress bar always return one more result)
                                        }
                                        // Sends the current DBDataSet, not a separate copy,
                                        // together with the status letter of this pass.
                                        lblMsg += ws.UpdateWebNotifyStatus(ToXml(DBDataSet), StatusU);
                                        setlabelmessage(lblMsg);
                                    }
                                    downloadWebNew = ws.DownloadWebNotify(ref ccount, StatusU);
                                } while (ccount != 0);
                                lblMsg += downloadNewRecociend + " new Web Notify records successfully transfered.\n";
                                setlabelmessage(lblMsg);
                            }

                        }
                        else
                        {
                            lblMsg += "No New Notify Data data needed to be transfer.\n";
                            setlabelmessage(lblMsg);
                        }

                        backgroundWorker1.ReportProgress(30);

                        // The "U" pass repeats the "N" pass with its own count and cumulative
                        // counter.
                        StatusU = "U";
                        float downloadUpdateRecociend = ws.CountDownloadWebNotify(StatusU);
                        string downloadWebUpdate = ws.DownloadWebNotify(ref ccount, StatusU);
                        // Reset after the first fetch but before the loop, so counter accumulates
                        // across all "U" batches.
                        counter = 0;
                        if (downloadUpdateRecociend != 0)
                        {
                            lblMsg += downloadUpdateRecociend + " update Web Notify Records found.\n";
                            lblMsg += "Start transfering Web Notify data.\n";
                            setlabelmessage(lblMsg);
                            if (ccount != 0)
                            {
                                do
                                {
                                    DBDataSet.Reset();
                                    DBDataSet = ToDataSet(downloadWebUpdate);
                                    DataRow[] drWebNotify = DBDataSet.Tables["Web_Notify"].Select();
                                    tcounter = drWebNotify.Count();

                                    if (tcounter > 0)
                                    {
                                        foreach (DataRow dr in drWebNotify)
                                        {
                                            counter++;
                                            InsertWebNotify(dr);
                                            // Offset by 30 into the second band. Example: 10
                                            // updates and the fifth processed gives 2 + 0.5 * 30 +
                                            // 30 = 47.
                                            backgroundWorker1.ReportProgress(Convert.ToInt32(2 + counter / downloadUpdateRecociend * 30 + 30));//+2 to account different between counter and progress(progress bar always return one more result)
                                        }
                                        lblMsg += ws.UpdateWebNotifyStatus(ToXml(DBDataSet), StatusU);
                                        setlabelmessage(lblMsg);
                                    }
                                    downloadWebUpdate = ws.DownloadWebNotify(ref ccount, StatusU);
                                } while (ccount != 0);
                                lblMsg += downloadUpdateRecociend + " update Web Notify records successfully transfered.\n";
                                setlabelmessage(lblMsg);
                            }
                        }
                        else
                        {
                            lblMsg += "No Update Notify Data data needed to be transfer.\n";
                            setlabelmessage(lblMsg);
                        }

                        backgroundWorker1.ReportProgress(60);
                        // The "D" pass sends rows to DeleteWebNotify instead of InsertWebNotify.
                        StatusU = "D";
                        float downloadDeleteRecociend = ws.CountDownloadWebNotify(StatusU);
                        string downloadWebDelete = ws.DownloadWebNotify(ref ccount, StatusU);
                        counter = 0;
                        if (downloadDeleteRecociend != 0)
                        {
                            lblMsg += downloadDeleteRecociend + " delete Web Notify Records found.\n";
                            lblMsg += "Start transfering Web Notify data.\n";
                            setlabelmessage(lblMsg);
                            if (ccount != 0)
                            {
                                do
                                {
                                    DBDataSet.Reset();
                                    DBDataSet = ToDataSet(downloadWebDelete);
                                    DataRow[] drWebNotify = DBDataSet.Tables["Web_Notify"].Select();
                                    tcounter = drWebNotify.Count();

                                    if (tcounter > 0)
                                    {
                                        foreach (DataRow dr in drWebNotify)
                                        {
                                            counter++;
                                            DeleteWebNotify(dr);
                                            // Offset by 60; the last row of the pass reports 2 +
                                            // 30 + 60 = 92.
                                            backgroundWorker1.ReportProgress(Convert.ToInt32(2 + counter / downloadDeleteRecociend * 30 + 60));//+2 to account different between counter and progress(progress bar always return one more result)
                                        }
                                        lblMsg += ws.UpdateWebNotifyStatus(ToXml(DBDataSet), StatusU);
                                        setlabelmessage(lblMsg);
                                    }
                                    downloadWebDelete = ws.DownloadWebNotify(ref ccount, StatusU);
                                } while (ccount != 0);
                                lblMsg += downloadDeleteRecociend + " delete Web Notify records successfully transfered.\n";
                                setlabelmessage(lblMsg);
                            }
                        }
                        else
                        {
                            lblMsg += "No Delete Notify Data data needed to be transfer.\n";
                            setlabelmessage(lblMsg);
                        }

                        // This case does not clear downloadStarted itself; the shared tail after
                        // the switch does.
                        backgroundWorker1.ReportProgress(100);
                    break;
                //*********************************************************************************************
                case "downloadBook":
                    // Book rows are handled by UpdateBookInfo and each row is logged individually
                    // with its holder, book number and operation.
                    float downloadWebBook = ws.CountDownloadBookInfo();
                    string downloadWebBookXML = ws.DownloadBookInfo(ref ccount);
                    if (ccount == 0)
                    {
                        lblMsg += "No book data needed to be transfer.\n";
                        setlabelmessage(lblMsg);
                    }
                    else
                    {
                        // Reset before the loop, so book progress is cumulative across batches.
                        counter = 0;
                        do
                        {
                            DBDataSet.Reset();
                            DBDataSet = ToDataSet(downloadWebBookXML);
                            DBUpdate = ToDataSet(downloadWebBookXML);
                            DataRow[] drL2 = DBDataSet.Tables["Book"].Select();
                            tcounter = drL2.Count();
                            dcounter = 0;
                            if (tcounter > 0)
                            {
                                setlabelmessage(lblMsg);
                                foreach (DataRow dr in drL2)
                                {
                                    counter++;
                                    // The row must carry BookHolder_MemberID, Book_No and
                                    // Operation columns; a missing column makes the DataRow
                                    // indexer throw ArgumentException.
                                    lblMsg += "Transfering Book Holder: " + dr["BookHolder_MemberID"].ToString() + " Book No:" + dr["Book_No"].ToString() + " Operation:" + dr["Operation"].ToString() +".\n";
                                    setlabelmessage(lblMsg);
                                    // Passed by ref, so the routine can change DBDataSet while the
                                    // rows of this batch are still being read.
                                    UpdateBookInfo(dr, ref DBDataSet);

                                }
                                if (tcounter == dcounter)
                                {
                                    lblMsg += ws.UpdateBookDownloadStatus(ToXml(DBUpdate));
                                    setlabelmessage(lblMsg);
                                }
                            }
                            // Covers the full 0 to 100 range. Example: 40 of 200 books processed
                            // gives 40 / 200 * 100 = 20.
                            backgroundWorker1.ReportProgress(Convert.ToInt32((counter / downloadWebBook) * 100));
                            downloadWebBookXML = ws.DownloadBookInfo(ref ccount);
                        } while (ccount != 0);

                        // Reports the service's total count, not the rows actually processed.
                        lblMsg += downloadWebBook.ToString() + " data record successfully transfered.\n";
                        setlabelmessage(lblMsg);
                    }
                    backgroundWorker1.ReportProgress(100);
                    downloadStarted = false;
                    break;
                // Templates arrive in a single fetch with no loop, and this is the only case that
                // checks for the table before selecting from it.
                case "downloadtemplate":
                    string downloadWebTemplateXML = ws.DownloadDonSaveTemplateInfo(ref ccount);
                    if (ccount == 0)
                    {
                        lblMsg += "No template data needed to be transfer.\n";
                        setlabelmessage(lblMsg);
                    }
                    else
                    {
                        DBDataSet.Reset();
                        DBDataSet = ToDataSet(downloadWebTemplateXML);
                        DBUpdate = ToDataSet(downloadWebTemplateXML);
                        // The failure message only records that the table is missing. When it is
                        // missing, no rows are selected below.
                        if (DBDataSet.Tables.Contains("DonSaveTemplate"))
                        {
                            lblMsg += "Successfully download template data.\n";
                        }
                        else
                        {
                            lblMsg += "Failed to download template data.\n";
                        }
                        setlabelmessage(lblMsg);
                        backgroundWorker1.ReportProgress(5);
                        // Falls back to an empty array so that a missing table yields zero rows
                        // instead of a null reference from the Tables indexer.
                        DataRow[] drL1 = DBDataSet.Tables.Contains("DonSaveTemplate") ? DBDataSet.Tables["DonSaveTemplate"].Select() : new DataRow[0];
                        
                        
                        tcounter = drL1.Count();
                        // Logged even when tcounter is 0, so the user sees an explicit zero.
                        lblMsg += "There is " + tcounter.ToString()+ " template data downloaded.\n";
                        setlabelmessage(lblMsg);
                        counter = 0;
                        dcounter = 0;
                        // With no rows, the insert and status steps are skipped and the case goes
                        // straight to 100.
                        if (tcounter > 0)
                        {
                            lblMsg += "Transfering " + tcounter.ToString() + " template data.\n";
                            setlabelmessage(lblMsg);
                            foreach (DataRow dr in drL1)
                            {
                                counter++;
                                InsertDonSaveTemplate(dr, ref DBDataSet);
                                // The tcounter > 0 guard keeps the divisor non-zero; progress
                                // starts near 10 and reaches 10 + 1 * 89 = 99 on the last row,
                                // before the final 100.
                                backgroundWorker1.ReportProgress(Convert.ToInt32(10 + ((counter / tcounter) * 89)));
                            }
                            lblMsg += "Finished transfering template data.\n";
                            setlabelmessage(lblMsg);
                            // As in the batched cases, the status update is sent only when
                            // dcounter matches the row count after all inserts.
                            if (tcounter == dcounter)
                            {
                                lblMsg += "Start to update downloaded template status.\n";
                                setlabelmessage(lblMsg);
                                lblMsg += ws.UpdateDonSaveTemplateDownloadStatus(ToXml(DBUpdate));
                                setlabelmessage(lblMsg);
                            }
                        }
                    }
                    // Reached both when there was nothing to download and after processing.
                    backgroundWorker1.ReportProgress(100);
                    downloadStarted = false;
                    break;
                // Amend requests are acknowledged with ClearAmendRequest after each non-empty
                // batch instead of a per-batch status XML.
                case "downloadAmendRequest":
                    backgroundWorker1.ReportProgress(2);
                    counter = 0;
                    // Checking this count before entering the loop keeps the progress division
                    // below from dividing by zero.
                    float count = ws.CountAmendRequest();
                    string downloadWebxml = ws.DownloadAmendRequest(ref ccount);
                    if (count != 0)
                    {
                        lblMsg += count + " AmendRequest Records found.\n";
                        lblMsg += "Start transfering AmendRequest data.\n";
                        setlabelmessage(lblMsg);
                        if (ccount != 0)
                        {
                            do
                            {
                                DBDataSet.Reset();
                                DBDataSet = ToDataSet(downloadWebxml);
                                // Only DBDataSet is parsed here; no DBUpdate copy is made for this
                                // case.
                                DataRow[] dr = DBDataSet.Tables["Web_Amend_Request"].Select();
                                tcounter = dr.Count();

                                if (tcounter > 0)
                                {
                                    foreach (DataRow d in dr)
                                    {
                                        counter++;
                                        // Called without ref, so DBDataSet keeps pointing at this
                                        // batch's parse.
                                        InsertAmendRequest(d);
                                        // Per-row progress from 2 to 99. Example: 50 requests and
                                        // the 25th processed gives 2 + 0.5 * 97 = 50.5, which
                                        // Convert.ToInt32 rounds to the even value 50.
                                        backgroundWorker1.ReportProgress(Convert.ToInt32(2 + counter / count * 97));//+2 to account different between counter and progress(progress bar always return one more result)
                                    }
                                    // Takes no argument, so nothing from this batch is sent with
                                    // the clear call; its returned text is appended to the log.
                                    lblMsg += ws.ClearAmendRequest();
                                    setlabelmessage(lblMsg);
                                }
                                downloadWebxml = ws.DownloadAmendRequest(ref ccount);
                            } while (ccount != 0);
                            lblMsg += count + " AmendRequest records successfully transfered.\n";
                            setlabelmessage(lblMsg);
                        }

                    }
                    else
                    {
                        lblMsg += "No AmendRequest data needed to be transfer.\n";
                        setlabelmessage(lblMsg);
                    }
                    backgroundWorker1.ReportProgress(100);
                    downloadStarted = false;
                    break;
                // Attachments use two downloads: a status XML fetched once, and the attachment XML
                // fetched in batches.
                case "downloadAttachments":
                    backgroundWorker1.ReportProgress(2);
                    counter = 0;
                    float downloadWebArrivalDocCount = ws.CountWeb_DocAttachmentsInfo();
                    // Both calls write ccount through ref, so after the second call ccount holds
                    // only the value the attachment download set.
                    string downloadWebArrivalDocstatusxml = ws.DownloadWeb_DocAttachmentsstatusinfo(ref ccount);
                    string downloadWebArrivalDocxml = ws.DownloadWeb_DocAttachmentsInfo(ref ccount);
                    lblMsg += "Start transfering DocAttachment data.\n";
                    setlabelmessage(lblMsg);

                    if (ccount == 0)
                    {
                        lblMsg += "No DocAttachment data needed to be transfer.\n";
                        setlabelmessage(lblMsg);
                    }
                    else
                    {
                        // A while loop rather than do-while, which behaves the same here because
                        // ccount was already checked to be non-zero.
                        while (ccount != 0)
                        {
                            DBDataSet.Reset();
                            DBDataSet = ToDataSet(downloadWebArrivalDocxml);
                            // Requires DBUpdate to be non-null from earlier use; its old contents
                            // are cleared before the field is reassigned.
                            DBUpdate.Clear();
                            // The status XML was fetched once before the loop, so every pass
                            // parses the same content.
                            DBUpdate = ToDataSet(downloadWebArrivalDocstatusxml);
                            setlabelmessage(lblMsg);
                            DataRow[] dr = DBDataSet.Tables["Web_DocAttachments"].Select();
                            tcounter = dr.Count();

                            if (tcounter > 0)
                            {
                                foreach (DataRow d in dr)
                                {
                                    counter++;
                                    // Called without ref, and counter is only advanced here;
                                    // dcounter plays no part in this case.
                                    InsertWeb_DocAttachments(d);
                                }
                                // Sends back the raw attachment XML string as downloaded, not a
                                // ToXml serialisation of a DataSet.
                                lblMsg += ws.UpdateWeb_DocAttachmentsDownloadStatus(downloadWebArrivalDocxml);
                                setlabelmessage(lblMsg);
                            }
                            // Per-batch progress from 2 to 99, cumulative across batches because
                            // counter is reset only before the loop.
                            backgroundWorker1.ReportProgress(Convert.ToInt32(2 + counter / downloadWebArrivalDocCount * 97));//+2 to account different between counter(Donation Count) and progress(progress bar always return one more result)
                            // The loop ends only when this call sets ccount to 0; that call's XML
                            // is not processed.
                            downloadWebArrivalDocxml = ws.DownloadWeb_DocAttachmentsInfo(ref ccount);
                        }
                        lblMsg += downloadWebArrivalDocCount.ToString() + " attachments record successfully transfered.\n";
                        setlabelmessage(lblMsg);
                    }
                    backgroundWorker1.ReportProgress(100);
                    downloadStarted = false;
                    break;
            }

            // Runs for every operation, including unmatched ones, so DBDataSet must be non-null
            // here; it releases the last batch's rows.
            DBDataSet.Reset();
            lblMsg += "Finished download data.\n";
            setlabelmessage(lblMsg);
            // Cleared for every path, which covers the web notify case and any unmatched operation
            // that never cleared it inside the switch.
            downloadStarted = false;
        }
    }
}
