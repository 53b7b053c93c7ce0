/*
 * Holds one connection string for the ViewDonInfo form, read from application configuration and
 * shared by every instance.
 */
namespace SolvoRio.DonationSys.WebManagement
{
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using SolvoRio.DonationSys.MemberManagement;
    using SolvoRio.Library;
    using System.Configuration;
    using System.Data.Linq;
    using System.Windows.Forms;

    public partial class ViewDonInfo : Form
    {
        /// <summary>
        /// If the named entry is missing, the lookup returns null and ToString throws, so the form
        /// type fails to initialize.
        /// </summary>
        private static string SolvoLiaDB = ConfigurationManager.ConnectionStrings["SolvoLia_DBConnectionString"].ToString();
    }
}
