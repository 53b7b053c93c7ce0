using System;
using System.Linq;
using System.Windows.Forms;
using SolvoRio.DonationSys.MemberManagement;

namespace SolvoRio.DonationSys.DonationModule
{
    public partial class Walkin_popUp : Form
    {
        #region Save / Delete
        /// <summary>
        /// Clears the entry; in EDIT mode shows the stored walk-in of the listing's donor (donor, book
        /// holder, batch) with its fund lines in the grid. Delete serves the DELETE mode only.
        /// </summary>
        private void initpopcontrol()
        {
            fundselection = null;
            txtAmt_Pop.EditValue = 0m;
            txtRemark_Pop.EditValue = "";
            DeleteButPop.Enabled = false;
            if (btnmode == "EDIT" && setselectionobject())
            {
                lookDOnID_Pop.EditValue = donselection.Donor_MemberID;
                lookBHID_Pop.EditValue = donselection.BookHolder_MemberID;
                txtBatchNo_Pop.EditValue = donselection.Batch_No;
                loadfundgrid(donselection.Donor_MemberID, donselection.BookHolder_MemberID, donselection.Batch_No);
            }
        }

        /// <summary>
        /// In EDIT mode picks the walk-in's line of the chosen fund (none: a new line) and shows its amount and remark.
        /// </summary>
        private void lookUpFundCode_EditValueChanged(object sender, EventArgs e)
        {
            if (btnmode != "EDIT" || donselection == null) return;
            string fund = Convert.ToString(lookUpFundCode.EditValue);
            fundselection = db.WALK_IN_DONDTLs.FirstOrDefault(w => w.BookHolder_MemberID == donselection.BookHolder_MemberID
                && w.Donor_MemberID == donselection.Donor_MemberID && w.Batch_No == donselection.Batch_No && w.Fund_Code == fund);
            txtAmt_Pop.EditValue = fundselection == null ? 0m : fundselection.Amount;
            txtRemark_Pop.EditValue = fundselection == null ? "" : fundselection.Remark;
        }

        /// <summary>
        /// NEW: a donor and book holder with no walk-in yet get a line in a new batch. EDIT: the chosen
        /// fund's line takes the amount and remark, or a new line joins the walk-in's batch and is chosen.
        /// </summary>
        private void SaveButPop_Click(object sender, EventArgs e)
        {
            string bh = Convert.ToString(lookBHID_Pop.EditValue), don = Convert.ToString(lookDOnID_Pop.EditValue);
            if (btnmode == "DELETE") return;
            if (btnmode == "NEW")
            {
                if (walkdonorrecordexist(bh, don))
                {
                    Fundgrid.DataSource = getdtlrow(don, bh);
                    MessageBox.Show("This donor already has walk-in donations under this book holder (listed below); please edit them.", this.Text);
                    return;
                }
                txtBatchNo_Pop.EditValue = Get_Batch_No(bh);
            }
            if (fundselection != null)
            {
                fundselection.Amount = Convert.ToDecimal(txtAmt_Pop.EditValue);
                fundselection.Remark = Convert.ToString(txtRemark_Pop.EditValue);
                fundselection.LastUpdate = DateTime.Now;
                db.SubmitChanges();
            }
            else if (!insertnewdonation())
            {
                MessageBox.Show("The walk-in donation could not be saved.", this.Text);
                return;
            }
            else lookUpFundCode_EditValueChanged(sender, e);   // the new line becomes the chosen one
            resetmainselection();
            if (refreshselectionobject()) loadfundgrid(don, bh, donselection.Batch_No);
        }

        /// <summary>
        /// Deletes the walk-in lines that setselectionobject finds for the listing's line, and closes.
        /// </summary>
        private void DeleteButPop_Click(object sender, EventArgs e)
        {
            if (!setselectionobject())
            {
                MessageBox.Show("No walk-in donation found to delete.", this.Text);
                return;
            }
            db.WALK_IN_DONDTLs.DeleteAllOnSubmit(dondeleteselection);
            db.SubmitChanges();
            resetmainselection();
            this.Close();
        }
        #endregion
    }
}
