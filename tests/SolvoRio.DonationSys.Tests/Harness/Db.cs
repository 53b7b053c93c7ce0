/*
 * Static helpers that run SQL against the program's SQL Server database, named by the
 * SolvoLia_DBConnectionString connection string in the test config. Every call opens its own
 * connection and disposes of it before returning, so nothing is kept between calls. Values are
 * bound by position as @p0, @p1 and so on.
 */
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace SolvoRio.DonationSys.Tests
{
    /// <summary>
    /// Puts a test's rows into the database and reads the results back, with parameters @p0, @p1, …
    /// </summary>
    public static class Db
    {
        static SqlCommand Command(SqlConnection connection, string sql, object[] values)
        {
            var command = new SqlCommand(sql, connection);
            // A null value is bound as DBNull, so it is stored and compared as SQL NULL.
            for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i] ?? System.DBNull.Value);
            return command;
        }

        static SqlConnection Open()
        {
            var connection = new SqlConnection(ConfigurationManager.ConnectionStrings["SolvoLia_DBConnectionString"].ConnectionString);
            connection.Open();
            return connection;
        }

        public static int Exec(string sql, params object[] values)
        {
            using (var connection = Open()) return Command(connection, sql, values).ExecuteNonQuery();
        }

        /// <summary>Inserts one row: the values in the order of the comma-separated columns.</summary>
        public static int Insert(string table, string columns, params object[] values)
        {
            string[] names = new string[values.Length];
            // There is one placeholder per value; for example, three values give @p0, @p1, @p2,
            // and the column list must name as many columns in the same order.
            for (int i = 0; i < values.Length; i++) names[i] = "@p" + i;
            return Exec("INSERT INTO " + table + " (" + columns + ") VALUES (" + string.Join(", ", names) + ")", values);
        }

        public static object Scalar(string sql, params object[] values)
        {
            // ExecuteScalar gives the first column of the first row, or null when the query
            // returns no rows.
            using (var connection = Open()) return Command(connection, sql, values).ExecuteScalar();
        }

        public static DataTable Rows(string sql, params object[] values)
        {
            var table = new DataTable();
            using (var connection = Open()) new SqlDataAdapter(Command(connection, sql, values)).Fill(table);
            return table;
        }
    }
}
