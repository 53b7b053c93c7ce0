using System.Configuration;
using System.Data.SqlClient;
using SolvoRio.Library.DBLayer;

namespace SolvoRio.DonationSys.DBSystem_ApplClass
{
    /// <summary>The SolvoLia database of App.config (connection string SolvoLia_DBConnectionString).</summary>
    public static class System_DBConnect
    {
        public static string SolvoLiaDB => ConfigurationManager.ConnectionStrings["SolvoLia_DBConnectionString"].ConnectionString;

        /// <summary>Gives the DBMethods its connection to the SolvoLia database; false when the database cannot be reached.</summary>
        public static bool DonationDB_Tables(ref DBMethods access)
        {
            access.DBConnection = new SqlConnection(SolvoLiaDB);
            try
            {
                access.DBConnection.Open();
                access.DBConnection.Close();
                return true;
            }
            catch (SqlException) { return false; }
        }
    }
}
