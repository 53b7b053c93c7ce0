using System.Data.SqlClient;

namespace SolvoRio.Library.DBLayer
{
    /// <summary>ADO.NET access to the SolvoLia database: the connection the table classes work through.</summary>
    public class DBMethods
    {
        public SqlConnection DBConnection { get; set; }
    }
}
