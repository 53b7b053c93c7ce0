using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace SolvoRio.Library.DBLayer
{
    /// <summary>ADO.NET access to the SolvoLia database: the connection the table classes work through.</summary>
    public class DBMethods
    {
        public SqlConnection DBConnection { get; set; }

        /// <summary>A command on the connection with the values as @p0, @p1, …</summary>
        SqlCommand Command(string sql, object[] values)
        {
            var command = new SqlCommand(sql, DBConnection);
            for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            return command;
        }

        /// <summary>Empties the DataSet table of that name (made when missing) and fills it from the SELECT; false on failure.</summary>
        public bool Fill(DataSet ds, string table, string sql, params object[] values)
        {
            try
            {
                DataTable t = ds.Tables.Contains(table) ? ds.Tables[table] : ds.Tables.Add(table);
                t.Clear();
                using (var adapter = new SqlDataAdapter(Command(sql, values))) adapter.Fill(t);
                return true;
            }
            catch (Exception e) when (e is SqlException || e is InvalidOperationException || e is ArgumentException)
            {
                Console.Error.WriteLine(e.Message);
                return false;
            }
        }

        /// <summary>Runs the statement; the number of rows it touched, -1 on failure.</summary>
        public int Exec(string sql, params object[] values)
        {
            try
            {
                DBConnection.Open();
                return Command(sql, values).ExecuteNonQuery();
            }
            catch (SqlException e) { Console.Error.WriteLine(e.Message); return -1; }
            finally { DBConnection.Close(); }
        }

        /// <summary>
        /// Writes the rows (added, changed or deleted) to the database table through a
        /// SqlDataAdapter: a row is found by its key column, and an ID column is the table's
        /// identity, left to the database on insert. False on failure.
        /// </summary>
        public bool Update(DataRow[] rows, string table, string key)
        {
            if (rows.Length == 0) return true;
            string[] cols = rows[0].Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).Where(c => c != "ID").ToArray();
            string[] set = cols.Where(c => c != key).ToArray();
            try
            {
                using (var adapter = new SqlDataAdapter())
                {
                    adapter.InsertCommand = Source("INSERT INTO [" + table + "] ([" + string.Join("], [", cols) + "]) VALUES (@" + string.Join(", @", cols) + ")", cols);
                    adapter.UpdateCommand = Source("UPDATE [" + table + "] SET " + string.Join(", ", set.Select(c => "[" + c + "] = @" + c)) + " WHERE [" + key + "] = @Key_", set, key);
                    adapter.DeleteCommand = Source("DELETE FROM [" + table + "] WHERE [" + key + "] = @Key_", new string[0], key);
                    adapter.Update(rows);
                }
                return true;
            }
            catch (Exception e) when (e is SqlException || e is DBConcurrencyException)
            {
                Console.Error.WriteLine(e.Message);
                return false;
            }

            // A command whose parameters take the row's columns; @Key_ the key as it was loaded.
            SqlCommand Source(string sql, string[] columns, string keyColumn = null)
            {
                var command = new SqlCommand(sql, DBConnection);
                foreach (string c in columns)
                {
                    var p = command.Parameters.Add(new SqlParameter { ParameterName = "@" + c, SourceColumn = c });
                    if (rows[0].Table.Columns[c].DataType == typeof(byte[])) p.SqlDbType = SqlDbType.VarBinary;
                }
                if (keyColumn != null) command.Parameters.Add(new SqlParameter { ParameterName = "@Key_", SourceColumn = keyColumn, SourceVersion = DataRowVersion.Original });
                return command;
            }
        }
    }
}
