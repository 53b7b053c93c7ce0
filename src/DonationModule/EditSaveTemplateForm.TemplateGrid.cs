using System.Data;
using System.Linq;
using SolvoRio.DonationSys.MemberManagement;

namespace SolvoRio.DonationSys.DonationModule
{
    public partial class EditSaveTemplateForm
    {
        private string bhID;
        private DonationTemplate_PopUp popUpDialog;

        /// <summary>Reloads the template's donors ("Level1") and fund lines ("Level2") and shows them.</summary>
        private void Loadgrid2()
        {
            LoadLevels(db, bhID, DBDataSet);
            gridListing.DataSource = DBDataSet.Tables["Level1"];
            gridFund.DataSource = DBDataSet.Tables["Level2"];
        }

        /// <summary>
        /// Fills ds with the book holder's template: "Level1" one row per donor (Donor_MemberID, Name,
        /// ChineseName, Category), "Level2" one row per donor and fund (with Fund_Code, Fund_Desc,
        /// Amount); both with an unticked SELECT. Tables already in ds keep their object.
        /// </summary>
        internal static void LoadLevels(Member_DataClassesDataContext db, string bhID, DataSet ds)
        {
            var lines = (from t in db.DonSaveTemplates
                         join p in db.Member_PersonalProfiles on t.Donor_MemberID equals p.MemberID
                         where t.BookHolder_MemberID == bhID
                         orderby t.Donor_MemberID, t.Fund_Code
                         select new { t.Donor_MemberID, p.Name, p.ChineseName, p.Category, t.Fund_Code, t.Fund_Desc, t.Amount }).ToList();
            Put(ds, lines.Select(l => new { l.Donor_MemberID, l.Name, l.ChineseName, l.Category }).Distinct().ToADOTable("Level1"));
            Put(ds, lines.Select(l => new { l.Donor_MemberID, l.Name, l.ChineseName, l.Fund_Code, l.Fund_Desc, l.Amount }).ToADOTable("Level2"));
        }

        private static void Put(DataSet ds, DataTable t)
        {
            t.Columns.Add(new DataColumn("SELECT", typeof(bool)) { DefaultValue = false });
            if (!ds.Tables.Contains(t.TableName)) { ds.Tables.Add(t); return; }
            ds.Tables[t.TableName].Clear();
            ds.Tables[t.TableName].Merge(t);
        }
    }
}
