using System.Windows.Forms;

namespace SolvoRio.DonationSys.MemberManagement
{
    /// <summary>
    /// Shows the main window's ribbon page for a screen and turns the main window's menus on or off.
    /// </summary>
    public static class LoadMainPageRibbon
    {
        public static void LoadRibbon(string key, bool show, Form mdiParent)
        {
            MainForm main = mdiParent as MainForm;
            if (main != null) main.ShowPage(show ? key : "");
        }

        public static void EnableMainForm(bool enable, Form mdiParent)
        {
            MainForm main = mdiParent as MainForm;
            if (main == null) return;
            main.mainMenu.Enabled = enable;
            main.ribbon.Enabled = enable;
        }
    }
}
