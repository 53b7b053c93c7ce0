/*
 * Loads the walk-in pop-up's data and sets up its lookups. On load, NEW mode initializes the
 * pop-up lookups and the donor source. EDIT mode reads the donor and book holder from the first
 * row of dTable and preselects a fund code from Selection. Both modes then reload Master and
 * Selection and fill the book holder, fund and branch sources. Get_Batch_No builds a book holder's
 * next batch number for the current month, and setcontroldefaultvalue moves four lookups to their
 * first item.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using SolvoRio.Library.DBLayer;
using SolvoRio.DonationSys.MemberManagement;
using SolvoRio.DonationSys.RefTable_ApplClass;
using System.Linq.Expressions;
using System.Linq;
namespace SolvoRio.DonationSys.DonationModule
{
    public partial class Walkin_popUp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Master joins group items to personal profiles on the donor id, and Distinct drops
        /// duplicate rows. Selection is materialized with ToList, so each row carries its own
        /// SELECT flag, which starts false.
        /// </summary>
        private void loadmainlist()
        {
            //Donor MSTER
            Master = (from wim in db.MemberGroupItms
                      from mpp in db.Member_PersonalProfiles
                      where wim.Donor_MemberID == mpp.MemberID
                      select new
                      {
                          wim.Branch_ID,
                          wim.Donor_MemberID,
                          wim.BookHolder_MemberID,
                          mpp.Name,
                          mpp.ChineseName,
                          mpp.IC_No,
                      }).Distinct();
            //SELECTION == 

            Selection = (from wim in db.WALK_IN_DONDTLs
                         select new selectionlist
                         {
                             BookHolder_MemberID = wim.BookHolder_MemberID,
                             Donor_MemberID = wim.Donor_MemberID,
                             Batch_No = wim.Batch_No,
                             Fund_Code = wim.Fund_Code,
                             SELECT = false
                         }).ToList();
                          
        }

        private void Walkin_Load(object sender, System.EventArgs e)
        {
            
            //fetch dTable from wiform
            bool found = false;
            // Select() with no filter returns every row. EDIT mode reads only the first one, so it
            // needs at least one row or dr[0] throws IndexOutOfRangeException.
            DataRow[] dr = this.dTable.Select();
            var dn = new
                 {
                     Donor = ""
                 };
            
            // init mode and donor and bh pop source
            if (btnmode == "NEW")
            {
                
                initpopcontrol();
                setDonorsource();
                
                
            }
            else if (btnmode == "EDIT")
            {
                //query from wim list
                dn = new
                {
                    Donor = dr[0]["Donor_MemberID"].ToString()
                };
                // This query is deferred until FirstOrDefault below, which runs before
                // loadmainlist reloads Selection later in this method.
                var tmpselectlist = (from sf in Selection
                                     where sf.BookHolder_MemberID == dr[0]["BookHolder_MemberID"].ToString() && sf.Donor_MemberID == dn.Donor
                                     select sf);
                //init bh and donor pop based on bh and donor id

                setDonorsource();
                initpopcontrol();
                //set control based on query result

                string selectfundcode = (from sf in tmpselectlist
                                         select sf.Fund_Code).FirstOrDefault();
                // The first fund code among this donor's lines under this book holder becomes the
                // preselected fund. If there is none, the value is null.
                lookUpFundCode.EditValue = selectfundcode;

                
            }



            //load master 
                loadmainlist();
                // dn.Donor holds the donor id read in EDIT mode; in NEW mode its initial value is
                // passed unchanged.
                setbookholodersource(dn.Donor);
                SetFundCode();
                LoadLookupBranch();

               

        }

        private string Get_Batch_No(string BHID)
        {
            int number = 0;
            int check = 0;
            
            // Groups this book holder's batches for the current month and year by Batch_No in
            // descending order, so the first element enumerated has the highest Batch_No.
            var lastbatch = (from Batch in db.Batches
                             where Batch.Month == Convert.ToInt32(System.DateTime.Now.Month.ToString()) && Batch.Year == Convert.ToInt32(System.DateTime.Now.Year.ToString()) && Batch.BH_MemID == BHID
                             group Batch by Batch.Batch_No into grp
                             orderby grp.Key descending
                             select grp.OrderByDescending(g => g.Batch_No).First());


            string theyear = System.DateTime.Now.Year.ToString();
            string themonth = System.DateTime.Now.Month.ToString();
            if (lastbatch != null)
            {
                
                foreach (var i in lastbatch)
                {
                    if (check < 1)
                    {
                        string batchno = i.Batch_No.ToString();
                        // A batch number is the Year and Month text followed by a sequence. Month
                        // is not zero-padded, so the identifier length varies with the month. For
                        // example, a Batch_No equal to the identifier followed by 7 gives the
                        // identifier followed by 8.
                        string identifier = i.Year.ToString()+i.Month.ToString();
                        string substr = batchno.Substring(identifier.Length);
                        number = Convert.ToInt32(substr);
                        number++;
                        // Convert.ToInt32 throws OverflowException when the joined digits exceed
                        // the int range.
                        number = Convert.ToInt32(identifier+number.ToString());
                                           
                        check++;
                        break;
                    }
                    else
                    {
                        number = 1;
                        number = Convert.ToInt32(theyear+themonth + number.ToString());
                        break;
                    }
                  
                    
                   
                    
                }
                // number stays 0 when no batch matched, so the sequence starts at 1 after the
                // current year and month.
                if (number == 0)
                {
                    number = 1;
                    number = Convert.ToInt32(theyear+themonth + number.ToString());
                }
                

            }

            string batchnoforbh = number.ToString();
            return batchnoforbh;
           
        }

        private void setcontroldefaultvalue()
        {
            
       
            // ItemIndex 0 selects the first row of each lookup's data source.
            lookDOnID_Pop.ItemIndex = 0;
            lookBHID_Pop.ItemIndex = 0;
            lookUpFundCode.ItemIndex = 0;
            lookUpBranch.ItemIndex = 0;

        }
    }
}
