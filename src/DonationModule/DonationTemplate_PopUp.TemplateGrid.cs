namespace SolvoRio.DonationSys.DonationModule
{
    public partial class DonationTemplate_PopUp
    {
        /// <summary>Reloads the book holder's template donors and fund lines into DBDataSetGrid.</summary>
        private void Loadgrid2()
        {
            EditSaveTemplateForm.LoadLevels(db, BookHolderID, DBDataSetGrid);
        }
    }
}
