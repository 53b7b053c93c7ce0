using System;
using System.Windows.Forms;

namespace SolvoRio.DonationSys
{
    static class Program
    {
        /// <summary>
        /// The start: opens the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // As the .NET Framework's own dialog does on Windows, an error left unhandled in a screen's
            // event handler is shown and the program goes on; Mono would end the program.
            Application.ThreadException += (s, e) => MessageBox.Show(e.Exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            Application.Run(new MainForm());
        }
    }
}
