using System.Drawing;

namespace SolvoRio.DonationSys.WebManagement.Properties
{
    /// <summary>The module's button images. The image files are missing: each is a blank 24x24 placeholder.</summary>
    internal static class Resources
    {
        internal static Bitmap Actions_dialog_ok_apply_icon => new Bitmap(24, 24);
        internal static Bitmap Close_2_icon => new Bitmap(24, 24);
        internal static Bitmap disk_blue => new Bitmap(24, 24);
        internal static Bitmap document_edit => new Bitmap(24, 24);
        internal static Bitmap exit24x24x => new Bitmap(24, 24);
        internal static Bitmap forbidden => new Bitmap(24, 24);
        internal static Bitmap refresh_icon => new Bitmap(24, 24);
    }
}
