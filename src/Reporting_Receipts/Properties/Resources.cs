using System.Drawing;

namespace SolvoRio.DonationSys.Reporting_Receipts.Properties
{
    /// <summary>The module's button images. The image files are missing: each is a blank 24x24 placeholder.</summary>
    internal static class Resources
    {
        internal static Bitmap exit24x24x => new Bitmap(24, 24);
    }
}
