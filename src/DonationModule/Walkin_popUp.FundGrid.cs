/*
 * Fills a walk-in donation popup's fund and donor controls from the database. initfundselection
 * builds the fund selection list for the batch identified by donselection, every row unchecked.
 * loadfundgrid rebuilds that list, binds the fund grid and totals the batch amounts into the
 * amount box. setDonorsource loads the distinct donors into the donor lookup.
 */
namespace SolvoRio.DonationSys.DonationModule
{
    using SolvoRio.DonationSys.MemberManagement;
    using System;
    using System.Data;
    using System.Data.Linq;
    using System.Linq;
    using System.Windows.Forms;

    public partial class Walkin_popUp : Form
    {
        private void initfundselection()
        {
            // Rows are matched on book holder, donor and batch number together, so the list holds
            // only one batch's funds.
            this.FundSelection = (from fsel in db.WALK_IN_DONDTLs
                                  where (fsel.BookHolder_MemberID == donselection.BookHolder_MemberID) && (fsel.Donor_MemberID == donselection.Donor_MemberID) && (fsel.Batch_No == donselection.Batch_No)
                                  let SELECTION = false
                                  select new selectionlistpop{ 
                Fund_Code = fsel.Fund_Code, 
                Fund_Desc = fsel.Fund_Desc, 
                Amount = fsel.Amount, 
                Remark = fsel.Remark, 
                SELECT = SELECTION
            }).ToList<selectionlistpop>();
        }

        private void loadfundgrid(string don, string bh, int? batchno)
        {
            decimal? nullable = new decimal(0);
            this.initfundselection();
                // When both lookups are blank, the grid and the total are left as they were.
                if ((this.lookBHID_Pop.EditValue.ToString() == "") && (this.lookDOnID_Pop.EditValue.ToString() == ""))
                {
                }
                else
                {
                    this.Fundgrid.DataSource = getfunddtl(don, bh, batchno);
                    // The total is read with donselection's keys, while the grid above uses the
                    // method's parameters.
                    var dbhid = donselection.BookHolder_MemberID;
                    var ddonid = donselection.Donor_MemberID;
                    var dbatchno = donselection.Batch_No;
                    foreach (WALK_IN_DONDTL wal in from donlis in db.WALK_IN_DONDTLs
                                                   where (donlis.BookHolder_MemberID == dbhid) && (donlis.Donor_MemberID == ddonid) && (donlis.Batch_No == dbatchno)
                                                   select donlis)
                    {
                        decimal? nullable2 = nullable;
                        decimal? nullable3 = wal.Amount;
                        // A null Amount makes the running total null, and it stays null for the
                        // rest of the loop. For example, 50 and 30 give 80, but 50, null and 30
                        // give null.
                        decimal? nullable4 = ((nullable2 != null) & (nullable3 != null)) ? new decimal?((decimal)(nullable2 + nullable3)) : null;
                        nullable = nullable4;
                    }
                    this.txtColAmt_Pop.EditValue = nullable;
                }
        }

        private void setDonorsource()
        {
            DataTable table = new DataTable();
            // The join keeps only members that appear as a donor in a group, and Distinct removes
            // repeats from members listed in several groups.
            var source = (from don in db.Member_PersonalProfiles
                          join g in db.MemberGroupItms on don.MemberID equals g.Donor_MemberID
                          select new
                          {
                              MemberID = don.MemberID,
                              Name = don.Name,
                              Chinese_Name = don.ChineseName
                          }).Distinct();
            // If no donors are found, the empty table from above is still passed to the lookup.
            if (source.Count() > 0)
            {
                table = ConvertDataTable.ToADOTable(source, rec => new object[] { source }, "Donor");
            }
            SetLookupEditor.MemberID(lookDOnID_Pop, ref table);
        }
    }
}
