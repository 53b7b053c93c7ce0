/*
 * Fills the header of a donor's donation-entry form with the donor's names, the book holder's ID
 * and names, and the batch and last-modified dates. The lookups read the form's mID, BH_ID,
 * batchno, Month_ID and Year_ID fields, so these must be set before any of these methods run.
 * LoadBatchMas takes the batch date from Batches and LoadDonMas takes it from DonMas, so a later
 * call that finds a record overwrites the earlier value.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using SolvoRio.DonationSys.DBSystem_ApplClass;
using SolvoRio.DonationSys.MemberManagement;
using SolvoRio.SolvoLia.ApplClass;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;

namespace SolvoRio.DonationSys.DonationModule
{
    public partial class DonationEntries_byDonor : Form
    {
        private void LoadBatchMas()
        {
            if ( lookUpMemID.Text != "")
            {
                // Compares string forms: Month and Year are trimmed on both sides, but Batch_No is
                // not, so batchno must match Batch_No.ToString() exactly.
                Batch bm = db.Batches.Where ( id => id.Batch_No.ToString() == batchno 
                                              && id.BH_MemID == BH_ID
                                              && id.Month.ToString().Trim() == Month_ID.Trim()
                                              && id.Year.ToString().Trim() == Year_ID.Trim() ).FirstOrDefault();
                if (bm != null)
                {
                    DateTime dt = Convert.ToDateTime(bm.Created_Date);
                    txtBatchDate.Text = dt.ToString("dd/MM/yyyy");
                }
                else
                    txtBatchDate.Text = "";
            }
        }

        private void LoadControlHeader()
        {
            DataRow[] drMemberPersonal = null;
            DataRow[] drMemberGroup = null;

            try
            {
                // DataTable.Select returns an empty array, not null, when nothing matches.
                drMemberPersonal = DBDataSet.Tables["MemberPersonal"].Select("MemberID = '" + mID + "'");
                drMemberGroup = DBDataSet.Tables["MemberGroup"].Select("Donor_MemberID = '" + mID + "' AND BookHolder_MemberID = '" + BH_ID + "'");

                // An unknown member gets past this check, makes the [0] index below throw, and
                // sends control to the catch block.
                if (drMemberPersonal == null) return;

                txtName.Text = drMemberPersonal[0]["Name"].ToString().Trim();
                txtChineseName.Text = drMemberPersonal[0]["ChineseName"].ToString().Trim();

                // The book-holder ID is cleared when no group row links this donor to BH_ID, but
                // the name lookup below still searches by BH_ID.
                if (drMemberGroup.Length == 0)
                {
                    txtBookHolderID.Text = string.Empty;
                    txtBookHolderName.Text = string.Empty;
                    txtBookHolderCName.Text = string.Empty;
                }
                else
                    txtBookHolderID.Text = drMemberGroup[0]["BookHolder_MemberID"].ToString().Trim();

                DataRow[] drBookHolderPersonal = DBDataSet.Tables["MemberPersonal"].Select("MemberID = '" + BH_ID + "'");
                if (drBookHolderPersonal.Length == 0) 
                {
                    txtBookHolderName.Text = string.Empty;
                    txtBookHolderCName.Text = string.Empty;
                }
                else
                {
                    txtBookHolderName.Text = drBookHolderPersonal[0]["Name"].ToString().Trim();
                    txtBookHolderCName.Text = drBookHolderPersonal[0]["ChineseName"].ToString().Trim();
                }
            }
            catch (Exception)
            {
                // Retries with the typed lookUpMemID text instead of mID, and only when the first
                // Select had already returned before the exception.
                if (drMemberPersonal != null)
                {
                    drMemberPersonal = DBDataSet.Tables["MemberPersonal"].Select("MemberID = '" + lookUpMemID.Text + "'");
                    if (drMemberPersonal.Length > 0)
                    {
                        txtName.Text = drMemberPersonal[0]["Name"].ToString().Trim();
                        txtChineseName.Text = drMemberPersonal[0]["ChineseName"].ToString().Trim();
                    }
                }
                    
                if (drMemberGroup != null )
                {
                    // This fallback drops the BookHolder condition and takes the first group row
                    // for the donor.
                    drMemberGroup = DBDataSet.Tables["MemberGroup"].Select("Donor_MemberID = '" + lookUpMemID.Text + "'");
                    if (drMemberGroup.Length > 0)
                        txtBookHolderID.Text = drMemberGroup[0]["BookHolder_MemberID"].ToString().Trim();
                }
            }
        }

        private void LoadDonMas()
        {
            if ( lookUpMemID.Text != "")
            {
                // batchno, Month_ID and Year_ID must hold integer text for Convert.ToInt32 to
                // succeed.
                DonMa dm = db.DonMas.Where(  id => id.Batch_No == Convert.ToInt32(batchno) && id.BookHolder_MemberID == BH_ID 
                                               && id.Month_ID == Convert.ToInt32(Month_ID) && id.Year_ID == Convert.ToInt32(Year_ID) ).FirstOrDefault();
                // With no match, both date boxes keep their previous text, whereas LoadBatchMas
                // clears the batch date.
                if (dm == null)
                    return;

                DateTime dt1 = Convert.ToDateTime(dm.Batch_Date);
                txtBatchDate.Text = dt1.ToString("dd/MM/yyyy");

                DateTime dt2 = Convert.ToDateTime(dm.Last_Update);
                txtLastModifyDate.Text = dt2.ToString("dd/MM/yyyy");
            }
        }
    }
}
