/*
 * Looks up stored walk-in donation detail records that match what the pop-up is showing, keeps the
 * match in form fields and returns whether anything was found. refreshselectionobject matches on
 * the book holder, donor and batch number in the pop-up editors. setselectionobject works from
 * dTable's rows and the Selection collection and, depending on btnmode, fills donselection or
 * dondeleteselection.
 */
using SolvoRio.DonationSys.MemberManagement;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;


namespace SolvoRio.DonationSys.DonationModule {
    public partial class Walkin_popUp : Form {
        private bool refreshselectionobject()
        {
            bool score = false;
            // FirstOrDefault yields the first matching record or null, so score stays false when
            // nothing matches.
            donselection = db.WALK_IN_DONDTLs
                        .Where(walkindon => walkindon.BookHolder_MemberID == lookBHID_Pop.EditValue.ToString()
                        && walkindon.Donor_MemberID == lookDOnID_Pop.EditValue.ToString() && walkindon.Batch_No == Convert.ToInt32(txtBatchNo_Pop.EditValue))
                        .FirstOrDefault();
            if(donselection != null)
            { 
                score = true;
            }
            return score;
        }

        private bool setselectionobject()
        {
            bool score = false;
            System.Data.DataRow[] dr = dTable.Select();
            // Only selections sharing the donor and book holder of the first table row (the
            // listing's line) are used, so this assumes dTable has at least one row.
            var v = new { Donor = dr[0]["Donor_MemberID"].ToString(), selectedlist = Selection.Where(x=> x.Donor_MemberID == dr[0]["Donor_MemberID"].ToString() && x.BookHolder_MemberID == dr[0]["BookHolder_MemberID"].ToString()) };

            // Any btnmode other than EDIT or DELETE leaves both fields unchanged and returns
            // false.
            if(btnmode == "EDIT")
            {
                // Donor, book holder and batch are each tested on their own against the values in
                // selectedlist, so one record may match values taken from different selections.
                donselection = db.WALK_IN_DONDTLs
                         .Where(walkindon => v.selectedlist.Select(x => x.Donor_MemberID).Contains(walkindon.Donor_MemberID) &&
                         v.selectedlist.Select(y => y.BookHolder_MemberID).Contains(walkindon.BookHolder_MemberID) &&
                         v.selectedlist.Select(z=>z.Batch_No).Contains(walkindon.Batch_No))
                         .FirstOrDefault();
                if (donselection != null)
                {
                    score = true;
                }
            }
            else if(btnmode == "DELETE")
            {
                // DELETE also limits the match to fund codes found in any dTable row; the query is
                // kept unexecuted, and Count() below runs it.
                dondeleteselection = db.WALK_IN_DONDTLs
                         .Where(walkindon => v.selectedlist.Select(x => x.Donor_MemberID).Contains(walkindon.Donor_MemberID) &&
                         v.selectedlist.Select(y => y.BookHolder_MemberID).Contains(walkindon.BookHolder_MemberID) &&
                         v.selectedlist.Select(z=>z.Batch_No).Contains(walkindon.Batch_No) && dr.Select(f => f["Fund_Code"].ToString()).Contains(walkindon.Fund_Code));
                if (dondeleteselection.Count() != 0)
                {
                    score = true;
                }
            }

            return score;
        }
    }
}
