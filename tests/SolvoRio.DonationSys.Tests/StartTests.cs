/*
 * Calls two static helpers of LoadMainPageRibbon directly on the open main window. The assembly
 * attribute turns off xUnit's parallel runs, so the tests of every class run one after another on
 * the one UI thread and database.
 */
using SolvoRio.DonationSys.MemberManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SolvoRio.DonationSys.Tests
{
    public class StartTests
    {
        [Fact]
        public void LoadRibbon_ShowsThePageOfTheKeyAndTheHomePageForNone()
        {
            Ui.Run(main =>
            {
                // With true the ribbon selects the page named by the key. With false the selected
                // page's name is empty, and an empty key with false goes back to the first page.
                LoadMainPageRibbon.LoadRibbon("WEBUSERLIST", true, main);
                Assert.Equal("WEBUSERLIST", main.ribbon.SelectedTab.Name);
                LoadMainPageRibbon.LoadRibbon("WEBUSERLIST", false, main);
                Assert.Equal("", main.ribbon.SelectedTab.Name);
                LoadMainPageRibbon.LoadRibbon("AMENDREQUEST", true, main);
                LoadMainPageRibbon.LoadRibbon("", false, main);
                Assert.Equal(0, main.ribbon.SelectedIndex);
            });
        }

        [Fact]
        public void EnableMainForm_TurnsTheMenusOffAndOn()
        {
            Ui.Run(main =>
            {
                LoadMainPageRibbon.EnableMainForm(false, main);
                Assert.False(main.mainMenu.Enabled);
                LoadMainPageRibbon.EnableMainForm(true, main);
                Assert.True(main.mainMenu.Enabled);
            });
        }
    }
}
