/*
 * Runs one transfer job on backgroundWorker2, chosen by the string in operation. It moves pending
 * local rows out through ws calls, then deletes them or marks them done locally. The usual step
 * has a fixed order. It queries rows through db, turns them into a DataTable with ToDataTable,
 * Resets the shared DBDataSet, adds that one table, runs SetNullDB, serialises it with ToXml and
 * appends the ws reply to lblMsg. The systemsetting and discrepancy jobs first parse a string
 * returned by a ws Download call with ToDataSet, and systemsetting diffs that set against local
 * tables. Progress goes out through ReportProgress and the growing lblMsg text through
 * setlabelmessage, while downloadStarted brackets the job.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SolvoRio.DonationSys.MemberManagement;

namespace SolvoRio.DonationSys.MasterModule
{
    public partial class TransferWebData : Form
    {
        /// <summary>
        /// Every case ends in a break, including the early failure exits in systemsetting, so
        /// control always leaves the switch and reaches the closing "Finished Uploaded Data." line,
        /// even after a failed download.
        /// </summary>
        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        { 
           setlabelmessage2("Upload Data in Progress...");
            Cursor.Current = Cursors.WaitCursor;
            // lblMsg is assigned here rather than appended, so each run starts a fresh log. Every
            // later step appends to it, and each setlabelmessage call is passed the whole text
            // built so far, not just the newest line.
            lblMsg = "Upload data started...\n";
            setlabelmessage(lblMsg);
            // Each case sets downloadStarted back to false just before its break, on both the
            // normal path and the failure exits.
            downloadStarted = true;
            backgroundWorker2.ReportProgress(0);

            // A C# string switch compares exactly and case-sensitively, so operation must match
            // one of these labels character for character, e.g. "uploadWebNotify" with its
            // capitals.
            switch (operation)
            {
                case "uploadmember":
                    // This is a deferred query: Count() below runs it twice, and the foreach runs
                    // it again, each time against db.
                    var datas = from tightd in db.Upload_TightDonors select tightd;
                    // dcount is a double, so getcount / dcount inside the loop is a true fraction
                    // rather than an integer division.
                    double dcount = Convert.ToDouble(datas.Count());
                    double getcount = 0;

                    lblMsg += "updating TightDonor data.\n";


                    // With no rows in Upload_TightDonors, both the per-row loop and the single
                    // ClearuploadtightTable call are skipped, and only the "no data" line is
                    // logged.
                    if (datas.Count() > 0)
                    {
                        // Each pending row is sent on its own. It is re-read by ID through a new
                        // Member_DataClassesDataContext, so the table holds that one row only. The
                        // same XML then goes to six ws calls before the row is removed through db.
                        foreach (SolvoRio.DonationSys.MemberManagement.Upload_TightDonor tightdonorrec in datas)
                        {
                            
                            getcount += 1;
                            // gp is the share of rows handled, counting this one. The reports
                            // below scale it by 5 up to 40, so the loop covers 0 to 40 percent.
                            // With 4 rows, the second row has gp = 0.5, and its last report is
                            // Convert.ToInt32(0.5 * 40) = 20.
                            double gp = getcount / dcount;
                            Member_DataClassesDataContext meminsert = new Member_DataClassesDataContext();
                            var tg = from tightg in meminsert.Upload_TightDonors select tightg;
                            tg = tg.Where(tighti => tighti.ID == tightdonorrec.ID);
                            DataTable dt = ToDataTable(meminsert, tg, "Upload_TightDonor");
                            // Reset empties DBDataSet so the XML carries only the table added
                            // next. Every send in this method repeats this Reset, Add, SetNullDB,
                            // ToXml order.
                            DBDataSet.Reset();
                            DBDataSet.Tables.Add(dt);
                            SetNullDB();
                            setlabelmessage(lblMsg);
                            backgroundWorker2.ReportProgress(Convert.ToInt32(gp * 5));
                            // All six calls get the same one-row XML, each built fresh by ToXml.
                            // Each reply string is appended to the log, not shown until the next
                            // setlabelmessage.
                            lblMsg += ws.tight_Membergroupitm(ToXml(DBDataSet));
                            backgroundWorker2.ReportProgress(Convert.ToInt32(gp * 10));
                            lblMsg += ws.tight_Webdondtl(ToXml(DBDataSet));
                            backgroundWorker2.ReportProgress(Convert.ToInt32(gp * 15));
                            lblMsg += ws.tight_Webdonfund(ToXml(DBDataSet));
                            backgroundWorker2.ReportProgress(Convert.ToInt32(gp * 20));
                            lblMsg += ws.tight_DonSaveTemplate(ToXml(DBDataSet));
                            backgroundWorker2.ReportProgress(Convert.ToInt32(gp * 25));
                            lblMsg += ws.tight_Memberpersonalprofile(ToXml(DBDataSet));
                            backgroundWorker2.ReportProgress(Convert.ToInt32(gp * 30));
                            lblMsg += ws.tight_Webuserprofile(ToXml(DBDataSet));
                            backgroundWorker2.ReportProgress(Convert.ToInt32(gp * 35));

                            // The row is deleted and submitted straight after its six calls. If a
                            // later row's call throws, rows already sent are gone locally while
                            // the rest stay in Upload_TightDonors for the next run.
                            db.Upload_TightDonors.DeleteOnSubmit(tightdonorrec);
                            db.SubmitChanges();

                            backgroundWorker2.ReportProgress(Convert.ToInt32(gp * 40));
                        }

                        // Runs once, after the loop has sent and deleted every row, and only when
                        // there was at least one row to begin with.
                        lblMsg += ws.ClearuploadtightTable();
                    }
                    else
                    {
                        lblMsg += "No TightDonor data needed to be transfer.\n";
                        setlabelmessage(lblMsg);
                    }

                    backgroundWorker2.ReportProgress(50);

                    int downloadcount1 = 0;
                    // The inner join keeps only Member_PersonalProfile rows whose MemberID has an
                    // ADD row in Upload_MemberProfiles. A member with two ADD rows comes out
                    // twice.
                    var newmemberp = db.Member_PersonalProfiles.Join(db.Upload_MemberProfiles, memberp => memberp.MemberID, uploaddata => uploaddata.MemberID, (memberp, uploaddata) => new { memberp, uploaddata }).Where(up => up.uploaddata.Operation == "ADD").Select(h => h.memberp);
                    if (newmemberp.Count() != 0)
                    {
                        // All new profiles travel in one table through one ws call, unlike the
                        // one-row-at-a-time loop above.
                        DataTable dt = ToDataTable(db, newmemberp, "Member_PersonalProfile");
                        DBDataSet.Reset();
                        DBDataSet.Tables.Add(dt);
                        SetNullDB();
                        backgroundWorker2.ReportProgress(55);
                        lblMsg += "updating MemberPersonalProfile data.\n";
                        lblMsg += ws.newmemberprofile(ToXml(DBDataSet));
                        backgroundWorker2.ReportProgress(58);
                        // downloadcount1 counts sends, not rows, so it reaches at most 2 here: one
                        // for personal profiles, one for web profiles.
                        downloadcount1 += 1;
                    }
                    else
                    {
                        lblMsg += "No New MemberPersonalProfile data needed to be transfer.\n";
                        setlabelmessage(lblMsg);
                    }

                    // Same join as above, but against Web_UserProfiles. A member can appear in one
                    // result and not the other, e.g. with a personal profile but no web profile.
                    var newwebmemberp = db.Web_UserProfiles.Join(db.Upload_MemberProfiles, memberp => memberp.MemberID, uploaddata => uploaddata.MemberID, (memberp, uploaddata) => new { memberp, uploaddata }).Where(up => up.uploaddata.Operation == "ADD").Select(h => h.memberp);
                    backgroundWorker2.ReportProgress(60);
                    if (newwebmemberp.Count() != 0)
                    {
                        DataTable dt = ToDataTable(db, newwebmemberp, "Web_UserProfile");
                        DBDataSet.Reset();
                        DBDataSet.Tables.Add(dt);
                        SetNullDB();
                        backgroundWorker2.ReportProgress(65);
                        lblMsg += "updating webPersonalProfile data.\n";
                        lblMsg += ws.newwebmemberprofile(ToXml(DBDataSet));
                        backgroundWorker2.ReportProgress(67);
                        downloadcount1 += 1;
                    }
                    else
                    {
                        lblMsg += "No New WebPersonalProfile data needed to be transfer.\n";
                        setlabelmessage(lblMsg);
                    }

                    // ADD rows are cleared only when at least one of the two sends ran. If neither
                    // join matched, e.g. every ADD row names a MemberID with neither kind of
                    // profile, those rows stay for the next run.
                    if (downloadcount1 > 0)
                    {
                        // The local delete comes after both ADD sends because both joins read
                        // these Upload_MemberProfile rows. Running it earlier would leave the
                        // second join empty.
                        db.ExecuteCommand("DELETE FROM  Upload_MemberProfile WHERE (Operation = N'ADD')");
                        lblMsg += ws.Clearuploadmember();
                    }

                    //MemberPersonalProfile-------------------

                    int downloadcount2 = 0;
                    // Same join, now for UPDATE rows. Only personal profiles are sent in bulk
                    // here. Web profiles are handled member by member in the loop further down.
                    var updatememberp = db.Member_PersonalProfiles.Join(db.Upload_MemberProfiles, memberp => memberp.MemberID, uploaddata => uploaddata.MemberID, (memberp, uploaddata) => new { memberp, uploaddata }).Where(up => up.uploaddata.Operation == "UPDATE").Select(h => h.memberp);
                    if (updatememberp.Count() != 0)
                    {
                        DataTable dt = ToDataTable(db, updatememberp, "Member_PersonalProfile");
                        DBDataSet.Reset();
                        DBDataSet.Tables.Add(dt);
                        SetNullDB();
                        backgroundWorker2.ReportProgress(69);
                        lblMsg += "updating MemberPersonalProfile data.\n";
                        lblMsg += ws.updatememberprofile(ToXml(DBDataSet));
                        backgroundWorker2.ReportProgress(70);
                        // downloadcount2 also grows once for each member handled in the loop
                        // below, so the final UPDATE cleanup runs if either part did anything.
                        downloadcount2 += 1;
                    }
                    else
                    {
                        lblMsg += "No Update MemberPersonalProfile data needed to be transfer.\n";
                        setlabelmessage(lblMsg);
                    }

                    // ccount is passed by ref and read next to decide whether the returned string
                    // is parsed. When it comes back 0, DBDataSet keeps whatever table the last
                    // send left in it.
                    string getstr2 = ws.DownloadWebUserProfile(ref ccount);


                    if (ccount != 0)
                    {
                        DBDataSet.Reset();
                        DBDataSet = ToDataSet(getstr2);
             
                    }
                    // A Copy is needed because the loop below Resets DBDataSet. With ccount 0 or
                    // no Web_UserProfile table, remoteWebUp is null, every fdr is null, and each
                    // member with a local web profile is sent as new.
                    DataTable remoteWebUp = ccount != 0 && DBDataSet.Tables.Contains("Web_UserProfile") ? DBDataSet.Tables["Web_UserProfile"].Copy() : null;

                    var updatewebmemberp = db.Upload_MemberProfiles.Where(h => h.Operation == "UPDATE");
                    
                    // ToList materialises the UPDATE rows first, so the per-member DELETE commands
                    // run inside the loop don't change the sequence being iterated.
                    List<SolvoRio.DonationSys.MemberManagement.Upload_MemberProfile> getchange2 = updatewebmemberp.ToList<SolvoRio.DonationSys.MemberManagement.Upload_MemberProfile>();
                    foreach (var getchanges in getchange2)
                    {

                        // webup and userinlan apply the same filter. webup stays a query for
                        // ToDataTable, while update2 only tests whether a local web profile
                        // exists.
                        var webup = db.Web_UserProfiles.Where(h => h.MemberID == getchanges.MemberID);
                        var userinlan = db.Web_UserProfiles.Where(h => h.MemberID == getchanges.MemberID);
                        var update2 = userinlan.FirstOrDefault();
                        // This looks the member up in the copied table with a DataTable filter
                        // expression. If the copy holds two rows with the same MemberID,
                        // SingleOrDefault throws.
                        DataRow fdr = remoteWebUp == null ? null : remoteWebUp.Select("MemberID = '" + getchanges.MemberID + "'").SingleOrDefault();
                        // Three outcomes per member. No local web profile: delete on the ws side
                        // by MemberID. A local profile absent from remoteWebUp: send it as new.
                        // Present on both sides: send it as an update. E.g. a member found locally
                        // but not in remoteWebUp goes to newwebmemberprofile.
                        if (update2 == null)
                        {
                            if (getchanges != null)
                            {

                                lblMsg += "Deleting webuserprofile records.\n";
                                setlabelmessage(lblMsg);
                                // This delwebmemberprofile call passes a single MemberID, while
                                // the DELETE step further down passes XML of whole rows.
                                lblMsg += ws.delwebmemberprofile(getchanges.MemberID);
                                setlabelmessage(lblMsg);
                                downloadcount2 += 1;
                                // The command filters only on MemberID, so it also removes that
                                // member's ADD or DELETE rows in Upload_MemberProfile, not just
                                // the UPDATE row.
                                db.ExecuteCommand("DELETE FROM  Upload_MemberProfile WHERE (MemberID = {0})", getchanges.MemberID);
                              
                            }
                        }
                        else
                        {
                            if (fdr == null)
                            {
                                if (getchanges != null)
                                {
                                    // webup yields only this member's local Web_UserProfile, so
                                    // the table sent holds that one member.
                                    DataTable dt = ToDataTable(db, webup, "Web_UserProfile");
                                    // This reset discards the downloaded remote table. Later loop
                                    // iterations look up members in the copy taken before the loop.
                                    DBDataSet.Reset();
                                    DBDataSet.Tables.Add(dt);
                                    SetNullDB();
                                    lblMsg += "Adding New webuserprofile records.\n";
                                    setlabelmessage(lblMsg);
                                    lblMsg += ws.newwebmemberprofile(ToXml(DBDataSet));
                                    setlabelmessage(lblMsg);
                                    downloadcount2 += 1;
                                    db.ExecuteCommand("DELETE FROM  Upload_MemberProfile WHERE (MemberID = {0})", getchanges.MemberID);

                                }
                            }
                            else
                            {
                                if (getchanges != null)
                                {
                                    // Same one-member table as the branch above, but sent through
                                    // updatewebmemberprofile because remoteWebUp already holds
                                    // this MemberID.
                                    DataTable dt = ToDataTable(db, webup, "Web_UserProfile");
                                    DBDataSet.Reset();
                                    DBDataSet.Tables.Add(dt);
                                    SetNullDB();
                                    lblMsg += "updating webuserprofile records.\n";
                                    setlabelmessage(lblMsg);
                                    lblMsg += ws.updatewebmemberprofile(ToXml(DBDataSet));
                                    setlabelmessage(lblMsg);
                                    downloadcount2 += 1;
                                    db.ExecuteCommand("DELETE FROM  Upload_MemberProfile WHERE (MemberID = {0})", getchanges.MemberID);

                                }
                                
                            }
                        }
                        
                    }
                    backgroundWorker2.ReportProgress(80);

                    // Every member handled in the loop has already had its rows deleted. This bulk
                    // delete runs only when something was sent, and clears any UPDATE rows still
                    // left.
                    if (downloadcount2 > 0)
                    {
                        db.ExecuteCommand("DELETE FROM  Upload_MemberProfile WHERE (Operation = N'UPDATE')");
                    }

                    //-----------
                    int downloadcount3 = 0;
                    // For deletions, the Upload_MemberProfile rows themselves are sent, as table
                    // Upload_MemberProfile, rather than joined profile rows.
                    var deletewebmemberp = db.Upload_MemberProfiles.Where(webmemberp => webmemberp.Operation == "DELETE");
                    backgroundWorker2.ReportProgress(85);
                    if (deletewebmemberp.Count() != 0)
                    {
                        DataTable dt = ToDataTable(db, deletewebmemberp, "Upload_MemberProfile");
                        DBDataSet.Reset();
                        DBDataSet.Tables.Add(dt);
                        SetNullDB();
                        backgroundWorker2.ReportProgress(89);
                        lblMsg += "updating webPersonalProfile data.\n";
                        // This is the XML form of delwebmemberprofile. It carries every DELETE row
                        // at once.
                        lblMsg += ws.delwebmemberprofile(ToXml(DBDataSet));
                        backgroundWorker2.ReportProgress(90);
                        downloadcount3 += 1;
                    }
                    else
                    {
                        lblMsg += "No Delete WebPersonalProfile data needed to be transfer.\n";
                        setlabelmessage(lblMsg);
                    }

                    // This query selects the same rows as deletewebmemberp. They are still present
                    // because the local delete waits until both sends are done.
                    var deletememberp = db.Upload_MemberProfiles.Where(webmemberp => webmemberp.Operation == "DELETE");
                    
                    if (deletememberp.Count() != 0)
                    {
                        DataTable dt = ToDataTable(db, deletememberp, "Upload_MemberProfile");
                        DBDataSet.Reset();
                        DBDataSet.Tables.Add(dt);
                        SetNullDB();
                        backgroundWorker2.ReportProgress(97);
                        lblMsg += "updating MemberPersonalProfile data.\n";
                        lblMsg += ws.delmemberprofile(ToXml(DBDataSet));
                        backgroundWorker2.ReportProgress(98);
                        // downloadcount3 counts the two sends. Either one alone is enough to clear
                        // the DELETE rows below.
                        downloadcount3 += 1;
                        setlabelmessage(lblMsg);
                    }
                    else
                    {
                        lblMsg += "No Delete MemberPersonalProfile data needed to be transfer.\n";
                        setlabelmessage(lblMsg);
                    }
                    if (downloadcount3 > 0)
                    {
                        // The DELETE rows are removed last, after both ws calls have read them.
                        db.ExecuteCommand("DELETE FROM  Upload_MemberProfile WHERE (Operation = N'DELETE')");
                    }


                    backgroundWorker2.ReportProgress(100);
                    downloadStarted = false;
                    break;


                // Sends Batch rows not yet marked "C", then the Upload_WebDonMas rows. The
                // WebDonMas rows are also replayed locally one by one through Updatedonmas.
                case "uploaddonation": //donation process
                    // The explicit null test is needed because in SQL a NULL Download_Status fails
                    // a <> 'C' comparison. The UPDATE below repeats the same two-part condition so
                    // it marks the same rows.
                    var batches = from batch in db.Batches
                                  where batch.Download_Status != "C" || batch.Download_Status == null
                                  select batch;
                    int count3 = 0;
                    // count3 is taken before the rows are marked "C", so the success message
                    // reports how many were sent.
                    count3 = batches.Count();

                    if (batches.Count() > 0)
                    {
                        lblMsg += "Transfering Batch Records...\n";
                        backgroundWorker2.ReportProgress(10);
                        setlabelmessage(lblMsg);
                        // Rows come from Batch but are labelled Upload_Batch, the name used for
                        // the DataTable inside DBDataSet.
                        DataTable dt = ToDataTable(db, batches, "Upload_Batch");
                        DBDataSet.Reset();
                        DBDataSet.Tables.Add(dt);
                        SetNullDB();
                        lblMsg += ws.Insert_Update_BatchInfo(ToXml(DBDataSet));


                        // All pending batches are marked "C" in one command, so the next run
                        // selects none of them unless their status changes again.
                        string strsql1 = "UPDATE Batch SET Download_Status = N'C' WHERE Download_Status <> N'C' OR Download_Status is null";
                        db.ExecuteCommand(strsql1);
                        backgroundWorker2.ReportProgress(15);
                        lblMsg += "Successfully update '" + count3.ToString() + "' Batch Records.\n";
                        setlabelmessage(lblMsg);
                        backgroundWorker2.ReportProgress(20);
                    } else 
                    {
                        lblMsg += "No Batch Record to be Transfered...\n";
                        setlabelmessage(lblMsg);
                    }

                    // Deferred query, run by Count() and again by ToDataTable.
                    var transductiondata = from dmastd in db.Upload_WebDonMas select dmastd;

                    backgroundWorker2.ReportProgress(24);
                    if (transductiondata.Count() != 0)
                    {
                        DataTable dt = ToDataTable(db, transductiondata, "Upload_WebDonMas");
                        DBDataSet.Reset();
                        DBDataSet.Tables.Add(dt);
                        SetNullDB();
                        backgroundWorker2.ReportProgress(27);
                        lblMsg += ws.UploadWeb_DonMasInfo(ToXml(DBDataSet));
                        // The ws clear call follows the upload directly. The local pass below then
                        // works from DBDataSet, not from db.
                        lblMsg += ws.ClearuploaddonmasTable();
                        // The rows are read back out of the table that was just sent, so the local
                        // pass works on exactly what was uploaded.
                        DataRow[] getdonmas = DBDataSet.Tables["Upload_WebDonMas"].Select();

                        // tcounter, counter and dcounter are fields set outside this method's
                        // locals, and they are reset here before each pass.
                        tcounter = getdonmas.Count();
                        counter = 0;
                        dcounter = 0;
                        lblMsg += "There is " + tcounter.ToString() + " Upload_WebDonMas data updated.\n";
                        setlabelmessage(lblMsg);
                        if (tcounter > 0)
                        {
                            lblMsg += "Transfering " + tcounter.ToString() + " Upload_WebDonMas data.\n";
                            setlabelmessage(lblMsg);
                            foreach (DataRow wdm in getdonmas)
                            {
                                counter++;
                                // Updatedonmas gets DBDataSet by ref, so it may replace or change
                                // the shared set. The rows being iterated were already taken into
                                // getdonmas.
                                Updatedonmas(wdm, ref DBDataSet);

                                // The expression aims at 30 for the first rows and 30 + 69 = 99
                                // when counter reaches tcounter. The final 100 is reported after
                                // the block.
                                backgroundWorker2.ReportProgress(Convert.ToInt32(30 + ((counter / tcounter) * 69)));
                            }

                            lblMsg += "Finished transfering Upload_WebDonMas data.\n";
                            setlabelmessage(lblMsg);

                        }

                        // This is the class's own ClearuploaddonmasTable, separate from the ws
                        // call of the same name above. It runs whenever there were
                        // Upload_WebDonMas rows.
                        ClearuploaddonmasTable();
                    }
                    else
                    {
                        lblMsg += "No Donation data needed to be transfer.\n";
                        setlabelmessage(lblMsg);
                    }

                    backgroundWorker2.ReportProgress(100);
                    downloadStarted = false;
                    break;

                // Four reference sets are processed in order: CountryState, TableID, FundCode and
                // Branch. Each set is fetched from ws, checked for its table and diffed with the
                // local table. Rows only on the ws side are removed there by key, and local rows
                // missing from the ws set are sent as new. A failed fetch breaks out and skips
                // every later set.
                case "systemsetting":

                    //step1 - download countrystate,update
                    backgroundWorker2.ReportProgress(1);
                    // ccount is passed by ref here, but this case never reads it. Success is
                    // judged only by whether the parsed set has the expected table.
                    string strcsdata = ws.DownloadCountrySetting(ref ccount);
                    lblMsg += "Downloading Country Setting...\n";
                    setlabelmessage(lblMsg);
                    backgroundWorker2.ReportProgress(5);
                    DBDataSet.Reset();
                    // DBDataSet is replaced by the parsed download. After the "Failed" message
                    // below is logged, the case stops.
                    DBDataSet = ToDataSet(strcsdata);

                    // A missing CountryState table means the returned string didn't parse into
                    // that table. The whole case then stops, before bank, fund or branch codes are
                    // touched.
                    if (DBDataSet.Tables.Contains("CountryState"))
                    {
                        lblMsg += "Successfully download Web Records.\n";
                    }
                    else
                    {
                        lblMsg += "Failed to download Web Records.\n";
                        setlabelmessage(lblMsg);
                        downloadStarted = false;
                        break;
                    }

                    setlabelmessage(lblMsg);

                    DataRow[] cstates = DBDataSet.Tables["CountryState"].Select();
                    lblMsg += "Searching for Updates...\n";
                    setlabelmessage(lblMsg);
                    backgroundWorker2.ReportProgress(10);
                    // Each row is projected to an anonymous type with City, State and Country.
                    // Anonymous types compare by value over all their properties, which is what
                    // Except relies on.
                    var csa = from wcs in cstates select new { City = wcs.Field<string>("City"), State = wcs.Field<string>("State"), Country = wcs.Field<string>("Country") };




                    backgroundWorker2.ReportProgress(15);

                    var update = db.CountryStates;
                    // The property names, types and order match csa exactly. Otherwise the two
                    // anonymous types would differ and Except would find no equal rows.
                    var except = from lcs in update select new { City = lcs.City, State = lcs.State, Country = lcs.Country };
                    // This keeps rows the ws set has and the local table lacks. csa is in memory,
                    // so Except runs as LINQ to Objects and enumerates the whole local table.
                    var finalresult = csa.Except(except);


                    backgroundWorker2.ReportProgress(17);
                    lblMsg += "Updating for Deleted Records...\n";
                    setlabelmessage(lblMsg);
                    // reccount is taken before the loop for the message below. finalresult is
                    // deferred, so Count() and the foreach each recompute the diff.
                    int reccount = finalresult.Count();

                    if (finalresult.Count() > 0)
                    {
                        backgroundWorker2.ReportProgress(20);


                        foreach (var cf in finalresult)
                        {
                            // Removal is keyed only on City. If a ws-side City is null, ToString
                            // throws before the call is made.
                            lblMsg += ws.delcountrysetting(cf.City.ToString());


                        }

                        lblMsg += "Success Updates " + reccount + " Deleted Records...\n";


                        setlabelmessage(lblMsg);

                    }
                    else
                    {
                        lblMsg += "No Updates for Deleted Records...\n";
                        setlabelmessage(lblMsg);
                    }

                    // This is the reverse diff: local rows missing from the ws set. Example: local
                    // (A, S1, X) against ws (A, S2, X) lands in both diffs. City A is removed on
                    // the ws side above and resent here, which is how a changed row gets pushed.
                    var newrec = except.ToList().Except(csa);

                    backgroundWorker2.ReportProgress(30);
                    // Whole local rows are selected when their City appears in the diff. So every
                    // local row sharing such a City is sent, not only the changed one.
                    var newCountryStates = db.CountryStates.Where(getnewobj => newrec.Select(a => a.City).Contains(getnewobj.City));

                    if (newCountryStates.Count() > 0)
                    {

                        DataTable dt1 = ToDataTable(db, newCountryStates, "CountryState");
                        DBDataSet.Reset();
                        DBDataSet.Tables.Add(dt1);
                        lblMsg += "Updating for New Records...\n";
                        setlabelmessage(lblMsg);
                        lblMsg += ws.newcountrystate(ToXml(DBDataSet));

                    }
                    else
                    {
                        lblMsg += "No Updates for New Records...\n";
                        setlabelmessage(lblMsg);
                    }

                    backgroundWorker2.ReportProgress(40);

                    // Same pattern for TableID rows, compared on CODE, DESCRIPTION and TYPE. The
                    // parsed set replaces DBDataSet again.
                    string getstr = ws.DownloadBankCode(ref ccount);
                    backgroundWorker2.ReportProgress(42);
                    lblMsg += "Downloading Bank Codes...\n";
                    setlabelmessage(lblMsg);
                    DBDataSet.Reset();
                    DBDataSet = ToDataSet(getstr);
                    backgroundWorker2.ReportProgress(45);
                    if (DBDataSet.Tables.Contains("TableID"))
                    {
                        lblMsg += "Successfully download Web Records.\n";
                    }
                    else
                    {
                        lblMsg += "Failed to download Web Records.\n";
                        setlabelmessage(lblMsg);
                        downloadStarted = false;
                        break;
                    }

                    setlabelmessage(lblMsg);

                    DataRow[] banks = DBDataSet.Tables["TableID"].Select();

                    lblMsg += "Searching for Updates...\n";
                    setlabelmessage(lblMsg);
                    backgroundWorker2.ReportProgress(47);
                    var bank = from wbc in banks select new { CODE = wbc.Field<string>("CODE"), DESCRIPTION = wbc.Field<string>("DESCRIPTION"), TYPE = wbc.Field<string>("TYPE") };
                    backgroundWorker2.ReportProgress(50);
                    var banktemp = db.TableIDs;

                    var banker = from lbc in banktemp select new { CODE = lbc.CODE, DESCRIPTION = lbc.DESCRIPTION, TYPE = lbc.TYPE };



                    backgroundWorker2.ReportProgress(55);

                    // Only the three projected columns take part in the comparison. A TableID
                    // column outside CODE, DESCRIPTION and TYPE can differ without being detected.
                    var result = bank.Except(banker);

                    reccount = result.Count();
                    backgroundWorker2.ReportProgress(57);
                    if (result.Count() > 0)
                    {
                        lblMsg += "Updating for Deleted Records...\n";
                        setlabelmessage(lblMsg);
                        foreach (var bc in result)
                        {
                            // TableID rows are removed on the ws side by DESCRIPTION, not by CODE.
                            lblMsg += ws.delbankcode(bc.DESCRIPTION.ToString());


                        }

                        lblMsg += "Success Updates " + reccount + " Deleted Records...\n";


                        setlabelmessage(lblMsg);
                    }
                    else
                    {
                        lblMsg += "No Updates for Deleted Records...\n";
                        setlabelmessage(lblMsg);
                    }

                    backgroundWorker2.ReportProgress(60);

                    var newbcrec = banker.ToList().Except(bank);

                    // Local rows are chosen by DESCRIPTION, so all rows sharing a changed
                    // DESCRIPTION are sent.
                    var branka = db.TableIDs.Where(getnewobj => newbcrec.Select(a => a.DESCRIPTION).Contains(getnewobj.DESCRIPTION));


                    backgroundWorker2.ReportProgress(65);
                    if (branka.Count() > 0)
                    {

                        DataTable dt2 = ToDataTable(db, branka, "TableID");
                        DBDataSet.Reset();
                        DBDataSet.Tables.Add(dt2);
                        lblMsg += "Updating for New Records...\n";
                        setlabelmessage(lblMsg);
                        lblMsg += ws.newbankcode(ToXml(DBDataSet));

                    }
                    else
                    {
                        lblMsg += "No Updates for New Records...\n";
                        setlabelmessage(lblMsg);
                    }
                    backgroundWorker2.ReportProgress(70);

                    //step2-download fundcode, update
                    backgroundWorker2.ReportProgress(72);
                    // Fund codes follow the same fetch, check and diff pattern, and a missing
                    // FundCode table ends the case here.
                    string getfstr = ws.DownloadFundCode(ref ccount);
                    lblMsg += "Downloading Fund Codes...\n";
                    setlabelmessage(lblMsg);
                    DBDataSet.Reset();
                    DBDataSet = ToDataSet(getfstr);
                    if (DBDataSet.Tables.Contains("FundCode"))
                    {
                        lblMsg += "Successfully download Web Records.\n";
                    }
                    else
                    {
                        lblMsg += "Failed to download Web Records.\n";
                        setlabelmessage(lblMsg);
                        downloadStarted = false;
                        break;
                    }
                    backgroundWorker2.ReportProgress(74);
                    setlabelmessage(lblMsg);
                    DataRow[] fcdata = DBDataSet.Tables["FundCode"].Select();



                    lblMsg += "Searching for Updates...\n";
                    setlabelmessage(lblMsg);
                    backgroundWorker2.ReportProgress(75);
                    // The two Nullable<bool> flags take part in the comparison. A flag that is
                    // null on one side and false on the other counts as a difference and triggers
                    // a delete and a resend.
                    var fcd = from wfc in fcdata select new { DESCRIPTION = wfc.Field<string>("DESCRIPTION"), IS_TAXEXEMPTION = wfc.Field<Nullable<bool>>("IS_TAXEXEMPTION"), IS_VOLUNTEERFUND = wfc.Field<Nullable<bool>>("IS_VOLUNTEERFUND") };
                    backgroundWorker2.ReportProgress(78);
                    var fundCodes = db.FundCodes;


                    var fcd2 = from lfc in fundCodes select new { DESCRIPTION = lfc.DESCRIPTION, IS_TAXEXEMPTION = lfc.IS_TAXEXEMPTION, IS_VOLUNTEERFUND = lfc.IS_VOLUNTEERFUND };

                    var result2 = fcd.Except(fcd2);

                    backgroundWorker2.ReportProgress(80);

                    reccount = result2.Count();
                    if (result2.Count() > 0)
                    {
                        lblMsg += "Updating for Deleted Records...\n";
                        setlabelmessage(lblMsg);
                        foreach (var fc in result2)
                        {
                            // Fund codes are removed on the ws side by DESCRIPTION.
                            lblMsg += ws.delfundcode(fc.DESCRIPTION.ToString());

                        }

                        lblMsg += "Success Updates " + reccount + " Deleted Records...\n";

                        setlabelmessage(lblMsg);
                    }
                    else
                    {
                        lblMsg += "No updates for Deleted Records...\n";
                        setlabelmessage(lblMsg);
                    }

                    backgroundWorker2.ReportProgress(82);

                    var newfcrec = fcd2.ToList().Except(fcd);

                    // fundCodes is the same db.FundCodes table. Rows are picked by DESCRIPTION
                    // from the local-only diff.
                    var fundcr = fundCodes.Where(getnewobj => newfcrec.Select(a => a.DESCRIPTION).Contains(getnewobj.DESCRIPTION));

                    backgroundWorker2.ReportProgress(83);
                    if (fundcr.Count() > 0)
                    {

                        DataTable dt3 = ToDataTable(db, fundcr, "FundCode");
                        DBDataSet.Reset();
                        DBDataSet.Tables.Add(dt3);
                        lblMsg += "Updating for New Records...\n";
                        setlabelmessage(lblMsg);
                        lblMsg += ws.newfundcode(ToXml(DBDataSet));

                    }
                    else
                    {
                        lblMsg += "No Updates for New Records...\n";
                        setlabelmessage(lblMsg);
                    }

                    backgroundWorker2.ReportProgress(85);


                    //step3-branch download, update


                    string getstr3 = ws.DownloadBranch(ref ccount);
                    backgroundWorker2.ReportProgress(87);
                    lblMsg += "Downloading Branch Setting...\n";
                    setlabelmessage(lblMsg);
                    DBDataSet.Reset();
                    // Branch is the last set. A missing Branch table still leaves the three
                    // earlier sets already processed.
                    DBDataSet = ToDataSet(getstr3);
                    backgroundWorker2.ReportProgress(88);
                    if (DBDataSet.Tables.Contains("Branch"))
                    {
                        lblMsg += "Successfully download Web Records.\n";
                    }
                    else
                    {
                        lblMsg += "Failed to download Web Records.\n";
                        setlabelmessage(lblMsg);
                        downloadStarted = false;
                        break;
                    }

                    setlabelmessage(lblMsg);


                    DataRow[] branchs = DBDataSet.Tables["Branch"].Select();
                    backgroundWorker2.ReportProgress(90);

                    lblMsg += "Searching for Updates...\n";
                    setlabelmessage(lblMsg);
                    // Branches are compared on Code and Description only.
                    var branch = from wbranch in branchs select new { Code = wbranch.Field<string>("Code"), Description = wbranch.Field<string>("Description") };
                    backgroundWorker2.ReportProgress(93);
                    var branchtemp = db.Branches;

                    var banchtales = from lbranch in branchtemp select new { Code = lbranch.Code, Description = lbranch.Description };



                    backgroundWorker2.ReportProgress(95);

                    var result3 = branch.Except(banchtales);
                    reccount = result3.Count();

                    backgroundWorker2.ReportProgress(97);
                    if (result3.Count() > 0)
                    {
                        lblMsg += "Updating for Deleted Records...\n";
                        setlabelmessage(lblMsg);
                        foreach (var bc in result3)
                        {
                            // Branches are removed by Code, while the new-row selection below
                            // matches local rows by Description.
                            lblMsg += ws.delbranch(bc.Code.ToString());


                        }

                        lblMsg += "Success Updates " + reccount + " Deleted Records...\n";


                        setlabelmessage(lblMsg);
                    }
                    else
                    {
                        lblMsg += "No Updates for Deleted Records...\n";
                        setlabelmessage(lblMsg);
                    }
                    backgroundWorker2.ReportProgress(98);

                    var newbranch = banchtales.ToList().Except(branch);

                    // Local Branch rows are picked when their Description is in the local-only
                    // diff.
                    var brancht2 = db.Branches.Where(getnewobj => newbranch.Select(a => a.Description).Contains(getnewobj.Description));


                    backgroundWorker2.ReportProgress(99);
                    if (brancht2.Count() > 0)
                    {

                        DataTable dt4 = ToDataTable(db, brancht2, "Branch");
                        DBDataSet.Reset();
                        DBDataSet.Tables.Add(dt4);
                        lblMsg += "Updating for New Records...\n";
                        setlabelmessage(lblMsg);
                        lblMsg += ws.newbranch(ToXml(DBDataSet));

                    }
                    else
                    {
                        lblMsg += "No Updates for New Records...\n";
                        setlabelmessage(lblMsg);
                    }
                    backgroundWorker2.ReportProgress(100);
                    lblMsg += "Finish data transfer for System Setting.\n";
                    setlabelmessage(lblMsg);
                    downloadStarted = false;
                    break;


                // Parses the DonDiscrepancy set returned by ws. It then sends local
                // DonDiscrepancies with status "N" as new and "U" as updated, marking each group
                // "C" once its call returns.
                case "discrepancy":

                    //upgrade discrepancy
                    backgroundWorker2.ReportProgress(9);
                    string getdiscstr = ws.DownloadDonDiscrepancy(ref ccount);

                    lblMsg += "Downloading Discrepancy Records...\n";
                    setlabelmessage(lblMsg);
                    DBDataSet.Reset();
                    DBDataSet = ToDataSet(getdiscstr);
                    backgroundWorker2.ReportProgress(19);
                    setlabelmessage(lblMsg);
                    // Unlike systemsetting, a missing table doesn't stop this case. The local
                    // sends below run either way.
                    if (DBDataSet.Tables.Contains("DonDiscrepancy"))
                    {
                        lblMsg += "Successfully download Web Records.\n";
                    }
                    else
                    {
                        lblMsg += "Failed to download Web Records.\n";
                    }


                    // This falls back to an empty array, so Select is never called on a table that
                    // isn't in the set.
                    DataRow[] discs = DBDataSet.Tables.Contains("DonDiscrepancy") ? DBDataSet.Tables["DonDiscrepancy"].Select() : new DataRow[0];

                    lblMsg += "Searching for Updates...\n";
                    setlabelmessage(lblMsg);
                    backgroundWorker2.ReportProgress(29);
                    backgroundWorker2.ReportProgress(39);

                    backgroundWorker2.ReportProgress(49);

                    var discrepancy = db.DonDiscrepancies;
                    var newDiscrepancies = from gn in discrepancy where gn.Download_Status == "N" select gn;
                    backgroundWorker2.ReportProgress(59);

                    // Statuses change only on the tracked objects. The database still holds "N"
                    // until SubmitChanges, so gupddisc below, which the database evaluates, still
                    // finds these rows.
                    foreach (var iniddisc in newDiscrepancies)
                    {
                        iniddisc.Download_Status = "C";

                    }
                    backgroundWorker2.ReportProgress(69);

                    // gupddisc selects the same rows as newDiscrepancies, expressed as a Contains
                    // test against that query.
                    var gupddisc = db.DonDiscrepancies.Where(getupddisc => newDiscrepancies.Contains(getupddisc));


                    backgroundWorker2.ReportProgress(79);
                    if (gupddisc.Count() > 0)
                    {
                        DataTable dt = ToDataTable(db, gupddisc, "DonDiscrepancy");
                        DBDataSet.Reset();
                        DBDataSet.Tables.Add(dt);
                        lblMsg += "Updating for New Records...\n";
                        setlabelmessage(lblMsg);
                        SetNullDB();
                        lblMsg += ws.newdiscrepancy(ToXml(DBDataSet));

                        // SubmitChanges runs only after the ws call returns. If that call throws,
                        // the rows stay "N" in the database and are picked up again on the next
                        // run.
                        db.SubmitChanges();

                    }
                    else
                    {
                        lblMsg += "No Updates for New Records...\n";
                        setlabelmessage(lblMsg);
                    }

                    backgroundWorker2.ReportProgress(89);
                    var discrepancy2 = db.DonDiscrepancies;
                    // The same pattern applies to "U" rows. The "N" rows were already submitted as
                    // "C" above, so they don't show up here.
                    var updatedDiscrepancies = from gn in discrepancy2 where gn.Download_Status == "U" select gn;
                    foreach (var iniddisc1 in updatedDiscrepancies)
                    {
                        iniddisc1.Download_Status = "C";

                    }
                    var gupddisc1 = db.DonDiscrepancies.Where(getupddisc => updatedDiscrepancies.Contains(getupddisc));
                    if (gupddisc1.Count() > 0)
                    {
                        DataTable dt1 = ToDataTable(db, gupddisc1, "DonDiscrepancy");
                        DBDataSet.Reset();
                        DBDataSet.Tables.Add(dt1);
                        lblMsg += "Updating for New Records...\n";
                        setlabelmessage(lblMsg);
                        SetNullDB();
                        lblMsg += ws.Updatediscrepancy(ToXml(DBDataSet));

                        // This submit writes the "C" status for the updated rows. It also saves
                        // any other pending changes tracked by db.
                        db.SubmitChanges();


                    }
                    else
                    {
                        lblMsg += "No Updates for Current Records...\n";

                        setlabelmessage(lblMsg);
                    }

                    backgroundWorker2.ReportProgress(100);
                    downloadStarted = false;
                    break;



                // Handles MemberGroupItm changes queued in Upload_MemberGroupItm as ADD, UPDATE
                // and DELETE, one send per operation. Each operation's pending rows are deleted
                // after its send.
                case "uploadmembergroupitm":

                    backgroundWorker2.ReportProgress(5);
                    //transfer membergroup

                    var addItm = db.Upload_MemberGroupItms.Where(nmg => nmg.Operation == "ADD");

                    // The cross join plus the Where below act as an inner join on Donor_MemberID
                    // and BookHolder_MemberID. Two ADD rows for one pair yield that MemberGroupItm
                    // twice.
                    var newmemberg = from nmg in addItm
                                     from nmi in db.MemberGroupItms
                                     select new { nmg, nmi };
                    newmemberg = newmemberg.Where(h => h.nmg.Donor_MemberID == h.nmi.Donor_MemberID && h.nmg.BookHolder_MemberID == h.nmi.BookHolder_MemberID);
                    // The live MemberGroupItm rows are sent, not the Upload_MemberGroupItm rows
                    // that flagged them.
                    var longlisted = newmemberg.Select(h => h.nmi);

                    if (longlisted.Count() > 0)
                    {
                        lblMsg += "Transfering New MemberGroups Records...\n";
                        setlabelmessage(lblMsg);
                        DataTable dt = ToDataTable(db, longlisted, "MemberGroupItm");
                        DBDataSet.Reset();
                        DBDataSet.Tables.Add(dt);
                        SetNullDB();
                        lblMsg += ws.newmembergrpitm(ToXml(DBDataSet));
                        // This removes every ADD row, including any that matched no live
                        // MemberGroupItm. It only runs when at least one row matched.
                        string strsql = "DELETE FROM Upload_MemberGroupItm WHERE (Operation = N'ADD')";
                        db.ExecuteCommand(strsql);
                        lblMsg += "Successfully update New MemberGroups Records.\n";
                        setlabelmessage(lblMsg);

                    }
                    else
                    {
                        lblMsg += "No New MemberGroups Record to be Transfered...\n";
                        setlabelmessage(lblMsg);
                    }
                    backgroundWorker2.ReportProgress(35);

                    //Update membergroup

                    var upItm = db.Upload_MemberGroupItms.Where(nmg => nmg.Operation == "UPDATE");

                    var upmemberg = from nmg in upItm
                                    from nmi in db.MemberGroupItms
                                    select new { nmg, nmi };
                    // This is the same pair match as for ADD, applied to the UPDATE rows.
                    upmemberg = upmemberg.Where(h => h.nmg.Donor_MemberID == h.nmi.Donor_MemberID && h.nmg.BookHolder_MemberID == h.nmi.BookHolder_MemberID);
                    var updatelisted = upmemberg.Select(h => h.nmi);

                    if (updatelisted.Count() > 0)
                    {
                        lblMsg += "Updating Changes on MemberGroups Records...\n";
                        setlabelmessage(lblMsg);


                        DataTable dt = ToDataTable(db, updatelisted, "MemberGroupItm");
                        DBDataSet.Reset();
                        DBDataSet.Tables.Add(dt);
                        SetNullDB();
                        lblMsg += ws.Updatemembergrpitm(ToXml(DBDataSet));
                        // This clears all UPDATE rows once the matched live rows have been sent.
                        string strsql = "DELETE FROM Upload_MemberGroupItm WHERE (Operation = N'UPDATE')";
                        db.ExecuteCommand(strsql);
                        lblMsg += "Successfully update changes on MemberGroups Records.\n";
                        setlabelmessage(lblMsg);

                    }
                    else
                    {
                        lblMsg += "No Updates for MemberGroups Record found...\n";
                        setlabelmessage(lblMsg);
                    }

                    backgroundWorker2.ReportProgress(75);

                    //delete membergroup

                    var delItm = db.Upload_MemberGroupItms.Where(nmg => nmg.Operation == "DELETE");

                    if (delItm.Count() > 0)
                    {
                        lblMsg += "Processing Deleted MemberGroups Records...\n";
                        setlabelmessage(lblMsg);

                        // Deletions send the Upload_MemberGroupItm rows themselves, labelled with
                        // that table name.
                        DataTable dt = ToDataTable(db, delItm, "Upload_MemberGroupItm");
                        DBDataSet.Reset();
                        DBDataSet.Tables.Add(dt);
                        SetNullDB();
                        lblMsg += ws.delmembergrpitm(ToXml(DBDataSet));
                        string strsql = "DELETE FROM Upload_MemberGroupItm WHERE (Operation = N'DELETE')";
                        db.ExecuteCommand(strsql);
                        lblMsg += "Successfully update Deleted MemberGroups Records.\n";
                        setlabelmessage(lblMsg);
                    }
                    else
                    {
                        lblMsg += "No Deleted MemberGroups Record found...\n";
                        setlabelmessage(lblMsg);
                    }

                    backgroundWorker2.ReportProgress(100);
                    downloadStarted = false;

                    break;


                // Web_Notify rows carry their own Download_Status: "N" new, "U" changed, "D"
                // deleted. No separate upload table is used, and rows are marked or deleted in
                // place after each send.
                case "uploadWebNotify":
                    backgroundWorker2.ReportProgress(5);
                    //transfer notify

                    var newnotify = from web_notify in db.Web_Notifies where web_notify.Download_Status == "N" select web_notify;
                    // The count is taken before the status update, so the success message reports
                    // how many were sent.
                    var newnotifycount = newnotify.Count();

                    if (newnotify.Count() > 0)
                    {
                        lblMsg += "Transfering New Web Notify Records...\n";
                        setlabelmessage(lblMsg);



                        DataTable dt = ToDataTable(db, newnotify, "Web_Notify");
                        DBDataSet.Reset();
                        DBDataSet.Tables.Add(dt);
                        SetNullDB();
                        // New and changed rows both go through Insert_Update_WebNotify.
                        lblMsg += ws.Insert_Update_WebNotify(ToXml(DBDataSet));

                        // Only "N" rows are marked "C", so the "U" rows are still there for the
                        // next step.
                        string strsql = "UPDATE Web_Notify SET Download_Status = N'C' WHERE Download_Status = N'N'";
                        db.ExecuteCommand(strsql);
                        lblMsg += "Successfully update '" + newnotifycount.ToString() + "' New Web Notify Records.\n";
                        setlabelmessage(lblMsg);

                    }
                    else
                    {
                        lblMsg += "No New Web Notify Record to be Transfered...\n";
                        setlabelmessage(lblMsg);
                    }
                    backgroundWorker2.ReportProgress(35);

                    //Update notify

                    var updatenotify = from web_notify in db.Web_Notifies where web_notify.Download_Status == "U" select web_notify;
                    var updatecount = updatenotify.Count();

                    if (updatenotify.Count() > 0)
                    {
                        lblMsg += "Updating Changes on Web Notify Records...\n";
                        setlabelmessage(lblMsg);



                        DataTable dt = ToDataTable(db, updatenotify, "Web_Notify");
                        DBDataSet.Reset();
                        DBDataSet.Tables.Add(dt);
                        SetNullDB();
                        lblMsg += ws.Insert_Update_WebNotify(ToXml(DBDataSet));

                        // This marks just the "U" rows as "C". Rows that were "N" became "C" in
                        // the step before.
                        string strsql = "UPDATE Web_Notify SET Download_Status = N'C' WHERE Download_Status = N'U'";
                        db.ExecuteCommand(strsql);
                        lblMsg += "Successfully update '" + updatecount.ToString() + "' changes on Web Notify Records.\n";
                        setlabelmessage(lblMsg);

                    }
                    else
                    {
                        lblMsg += "No Updates for Web Notify Record found...\n";
                        setlabelmessage(lblMsg);
                    }

                    backgroundWorker2.ReportProgress(75);

                    //delete notify

                    var delnotify = from web_notify in db.Web_Notifies where web_notify.Download_Status == "D" select web_notify;
                    var delcount = delnotify.Count();

                    if (delnotify.Count() > 0)
                    {
                        lblMsg += "Processing Deleted Web Notify Records...\n";
                        setlabelmessage(lblMsg);


                        DataTable dt = ToDataTable(db, delnotify, "Web_Notify");
                        DBDataSet.Reset();
                        DBDataSet.Tables.Add(dt);
                        SetNullDB();
                        lblMsg += ws.delWebNotify(ToXml(DBDataSet));
                        // "D" rows are deleted locally after being sent, not marked, so they don't
                        // come back on later runs.
                        string strsql = "DELETE FROM Web_Notify WHERE (Download_Status = N'D')";
                        db.ExecuteCommand(strsql);
                        lblMsg += "Successfully update '" + delcount.ToString() + "' Deleted Web Notify Records.\n";
                        setlabelmessage(lblMsg);
                    }
                    else
                    {
                        lblMsg += "No Deleted Web Notify Record found...\n";
                        setlabelmessage(lblMsg);
                    }

                    backgroundWorker2.ReportProgress(100);
                    setlabelmessage(lblMsg);
                    downloadStarted = false;

                    break;

                // Handles Book changes queued in Upload_Book as ADD, UPDATE and DELETE. The
                // matching live Books rows are sent for ADD and UPDATE, and the pending rows for
                // DELETE.
                case "uploadBook":
                    backgroundWorker2.ReportProgress(5);
                    //transfer book

                    var addBook = db.Upload_Books.Where(up_book => up_book.Operation == "ADD");

                    var newbook = from up_book in addBook
                                     from new_book in db.Books
                                     select new { up_book, new_book };
                    // An upload row's BookHolder_MemberID is matched to a book's Book_Owner,
                    // together with Book_No. Duplicate upload rows for one book yield that book
                    // twice.
                    newbook = newbook.Where( a => a.up_book.BookHolder_MemberID == a.new_book.Book_Owner && a.up_book.Book_No == a.new_book.Book_No );
                    var longlisted2 = newbook.Select(h => h.new_book);
                     
                    if (longlisted2.Count() > 0)
                    {
                        lblMsg += "Transfering New books Records...\n";
                        setlabelmessage(lblMsg);
                        // Live Books rows are sent under the table name Upload_Book.
                        DataTable dt = ToDataTable(db, longlisted2, "Upload_Book");
                        DBDataSet.Reset();
                        DBDataSet.Tables.Add(dt);
                        SetNullDB();
                        lblMsg += ws.Insert_Update_BookInfo(ToXml(DBDataSet));
                        // This removes every ADD row, including any without a matching book, once
                        // at least one matched.
                        string strsql = "DELETE FROM Upload_Book WHERE (Operation = N'ADD')";
                        db.ExecuteCommand(strsql);
                        lblMsg += "Successfully update New Book Records.\n";
                        setlabelmessage(lblMsg);

                    }
                    else
                    {
                        lblMsg += "No New Book Record to be Transfered...\n";
                        setlabelmessage(lblMsg);
                    }

                    backgroundWorker2.ReportProgress(35);

                    //Update book

                    var upBook = db.Upload_Books.Where(up_book => up_book.Operation == "UPDATE");

                    var updatebook = from up_book in upBook
                                     from update_book in db.Books
                                     select new { up_book, update_book };
                    updatebook = updatebook.Where(a => a.up_book.BookHolder_MemberID == a.update_book.Book_Owner && a.up_book.Book_No == a.update_book.Book_No);
                    var updatelisted2 = updatebook.Select(h => h.update_book);

                    if (updatelisted2.Count() > 0)
                    {
                        lblMsg += "Updating Changes on Book Records...\n";
                        setlabelmessage(lblMsg);


                        DataTable dt = ToDataTable(db, updatelisted2, "Upload_Book");
                        DBDataSet.Reset();
                        DBDataSet.Tables.Add(dt);
                        SetNullDB();
                        // Updated books use the same Insert_Update_BookInfo call as new ones.
                        lblMsg += ws.Insert_Update_BookInfo(ToXml(DBDataSet));
                        // This clears all UPDATE rows after the send, matched or not.
                        string strsql = "DELETE FROM Upload_Book WHERE (Operation = N'UPDATE')";
                        db.ExecuteCommand(strsql);
                        lblMsg += "Successfully update changes on Book Records.\n";
                        setlabelmessage(lblMsg);

                    }
                    else
                    {
                        lblMsg += "No Updates for Book Record found...\n";
                        setlabelmessage(lblMsg);
                    }

                    backgroundWorker2.ReportProgress(75);

                    //delete book

                    var delBook = db.Upload_Books.Where(up_book => up_book.Operation == "DELETE");
                    // Deleted books no longer exist locally, so the staging rows themselves are sent,
                    // keyed as Books are (holder as Book_Owner, and Book_No).
                    var delLsited2 = from up_book in delBook
                                     select new { Book_Owner = up_book.BookHolder_MemberID, up_book.Book_No };

                    if (delLsited2.Count() > 0)
                    {
                        lblMsg += "Processing Deleted Book Records...\n";
                        setlabelmessage(lblMsg);

                        DataTable dt = ToDataTable(db, delLsited2, "Upload_Book");
                        DBDataSet.Reset();
                        DBDataSet.Tables.Add(dt);
                        SetNullDB();
                        lblMsg += ws.delBookInfo(ToXml(DBDataSet));
                        // The DELETE rows are removed only after delBookInfo has received them.
                        string strsql = "DELETE FROM Upload_Book WHERE (Operation = N'DELETE')";
                        db.ExecuteCommand(strsql);
                        lblMsg += "Successfully update Deleted Book Records.\n";
                        setlabelmessage(lblMsg);
                    }
                    else
                    {
                        lblMsg += "No Deleted Book Record found...\n";
                        setlabelmessage(lblMsg);
                    }

                    backgroundWorker2.ReportProgress(100);
                    downloadStarted = false;

                    break;
            }
            // This line is appended after every case, including early breaks after a failed
            // download. The final setlabelmessage then shows the complete log.
            lblMsg += "Finished Uploaded Data.\n";
            setlabelmessage(lblMsg);



        }        
    }
}
