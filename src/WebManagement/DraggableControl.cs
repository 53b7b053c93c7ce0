using System.Drawing;
using System.Windows.Forms;

namespace SolvoRio.DonationSys.WebManagement
{
    /// <summary>Lets the user move a panel (ViewDonInfo's e-mail panel) by dragging it with the left mouse button.</summary>
    public static class DraggableControl
    {
        public static void Draggable(this Control control, bool enable)
        {
            if (!enable) return;
            Point start = Point.Empty;
            control.MouseDown += (s, e) => start = e.Location;
            control.MouseMove += (s, e) =>
            {
                if (e.Button == MouseButtons.Left) control.Location = new Point(control.Left + e.X - start.X, control.Top + e.Y - start.Y);
            };
        }
    }
}
