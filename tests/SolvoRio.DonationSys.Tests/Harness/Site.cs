using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web.Services.Configuration;
using Mono.Data.Sqlite;

namespace SolvoRio.DonationSys.Tests
{
    /// <summary>
    /// The web site stand-in's store (one SQLite table per site table, WS_Downloaded 0 = not yet downloaded):
    /// its file is the one the running stand-in on the port of the configured service URL was started with.
    /// </summary>
    public static class Site
    {
        static string file;

        /// <summary>The service URL of the test config (under xunit, Mono reads the proxy's settings from elsewhere).</summary>
        public static readonly string Url;

        static Site()
        {
            Url = ((ClientSettingsSection)ConfigurationManager.GetSection("applicationSettings/SolvoRio.DonationSys.MasterModule.Properties.Settings"))
                .Settings.Get("SolvoRio_DonationSys_MasterModule_localhost_DownloadWebDonorData").Value.ValueXml.InnerText;
            // Mono's System.Web puts its own configuration system (machine.config only) in place the first time a
            // web service proxy reads its section; outside the program's own AppDomain the test config is then lost.
            FieldInfo system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            object own = system.GetValue(null);
            WebServicesSection.Current.ToString();
            system.SetValue(null, own);
        }

        static SqliteConnection Open()
        {
            if (file == null)
            {
                string port = new Uri(Url).Port.ToString();
                foreach (string proc in Directory.GetDirectories("/proc"))
                {
                    string[] args;
                    try { args = File.ReadAllText(proc + "/cmdline").Split('\0'); } catch (Exception) { continue; }
                    int i = Array.FindIndex(args, a => a.EndsWith("WebService.dll"));
                    if (i >= 0 && i + 2 < args.Length && args[i + 1] == port) file = Path.Combine(proc + "/cwd", args[i + 2]);
                }
            }
            var connection = new SqliteConnection("Data Source=" + file + ";Default Timeout=10");
            connection.Open();
            return connection;
        }

        static SqliteCommand Command(SqliteConnection connection, string sql, object[] values)
        {
            var command = new SqliteCommand(sql, connection);
            for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            return command;
        }

        /// <summary>Puts a row not yet downloaded into the site's table; columns: names separated by spaces.</summary>
        public static void Add(string table, string columns, params object[] values)
        {
            string[] cols = columns.Split(' ');
            using (var connection = Open())
            {
                Command(connection, "CREATE TABLE IF NOT EXISTS \"" + table + "\" (WS_Downloaded INTEGER NOT NULL DEFAULT 0)", new object[0]).ExecuteNonQuery();
                foreach (string c in cols)
                    try { Command(connection, "ALTER TABLE \"" + table + "\" ADD COLUMN \"" + c + "\"", new object[0]).ExecuteNonQuery(); } catch (SqliteException) { }
                Command(connection, "INSERT INTO \"" + table + "\" (\"" + string.Join("\", \"", cols) + "\") VALUES (" + string.Join(", ", cols.Select((c, i) => "@p" + i)) + ")", values).ExecuteNonQuery();
            }
        }

        public static int Exec(string sql, params object[] values)
        {
            using (var connection = Open()) return Command(connection, sql, values).ExecuteNonQuery();
        }

        /// <summary>The rows of a query, each value as SQLite holds it (text, integer, blob).</summary>
        public static DataTable Rows(string sql, params object[] values)
        {
            var table = new DataTable();
            using (var connection = Open())
            using (var reader = Command(connection, sql, values).ExecuteReader())
            {
                for (int i = 0; i < reader.FieldCount; i++) table.Columns.Add(reader.GetName(i), typeof(object));
                while (reader.Read()) table.Rows.Add(Enumerable.Range(0, reader.FieldCount).Select(reader.GetValue).ToArray());
            }
            return table;
        }
    }
}
