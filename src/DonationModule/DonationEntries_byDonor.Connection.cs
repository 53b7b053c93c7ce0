/*
 * Reads the form's database connection string once from application configuration, shared by every
 * instance of this partial class.
 */
#region Using Directives

using System.Windows.Forms;

using System.Configuration;
using System.Data.Linq;

using SolvoRio.DonationSys.MemberManagement;
using SolvoRio.DonationSys;

using SolvoRio.DonationSys.DonationModule.Properties;

#endregion

namespace SolvoRio.DonationSys.DonationModule
{
    public partial class DonationEntries_byDonor : Form
    {
        /// <summary>
        /// Set on first use of the class; if this configuration entry is missing, the lookup
        /// returns null and ToString throws during type initialization.
        /// </summary>
        private static string SolvoLiaDB = ConfigurationManager.ConnectionStrings["SolvoLia_DBConnectionString"].ToString();
    }
}
