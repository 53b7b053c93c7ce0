/*
 * Loads the form's database connection string once from the application configuration.
 */
using System.Windows.Forms ;
using System.Configuration ;

namespace SolvoRio.DonationSys.DonationModule
{
	public partial class MemberGroupEntries : Form
	{
		/// <summary>
		/// A missing entry makes this static initializer throw when the class is first used.
		/// </summary>
		private static string SolvoLiaDB = ConfigurationManager.ConnectionStrings [ "SolvoLia_DBConnectionString" ].ToString ( ) ;
	}
}
