// Stand-in for SQL Server: SqlServer <port> <sqlite-file> <schema.sql> [<data.sql>]
// Makes the SQLite file from the T-SQL schema (and data) when it is new, then serves TDS on 127.0.0.1:<port>.
using System.Net;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
if (args.Length < 3)
{
    Console.Error.WriteLine("usage: SqlServer <port> <sqlite-file> <schema.sql> [<data.sql>]");
    return 2;
}
string file = Path.GetFullPath(args[1]);
var schema = Schema.Parse(File.ReadAllText(args[2]));
if (!File.Exists(file)) Create(file, schema, args.Length > 3 ? File.ReadAllText(args[3]) : "");

var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
listener.Start();
Console.WriteLine($"listening on 127.0.0.1:{args[0]}");
while (true)
{
    var c = listener.AcceptTcpClient();
    c.NoDelay = true;
    new Thread(new Session(c, file, schema).Run) { IsBackground = true }.Start();
}

// Builds the database beside the target and moves it in place only when the schema and data went in.
static void Create(string file, Schema schema, string data)
{
    string tmp = file + ".new";
    File.Delete(tmp);
    using (var db = new SqliteConnection($"Data Source={tmp};Pooling=False"))
    {
        db.Open(); Fn.Register(db);
        void Run(string sql) { using var c = db.CreateCommand(); c.CommandText = sql; c.ExecuteNonQuery(); }
        Run("PRAGMA journal_mode=WAL");
        Run("BEGIN");
        schema.Ddl.ForEach(Run);
        foreach (var st in Sql.Split(Sql.Lex(data)))
        {
            var s = Sql.Rewrite(st, schema, null);
            if (s.Verb != "SET") Run(s.Sql);
        }
        foreach (var (t, cols) in schema.Tables) // dates from the data file are stored in the one text form
            foreach (var c in cols.Where(c => c.Type.IsDate))
                Run($"UPDATE [{t}] SET [{c.Name}] = CONVERT('{c.Type.Name}', [{c.Name}]) WHERE [{c.Name}] IS NOT NULL");
        Run("COMMIT");
    }
    File.Move(tmp, file);
}
