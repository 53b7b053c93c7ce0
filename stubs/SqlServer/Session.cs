// Stand-in for SQL Server: one client connection (a TDS session) with its own SQLite connection.
using System.Net.Sockets;
using System.Data;
using Microsoft.Data.Sqlite;

/// <summary>
/// Serves one TDS client: Run reads each message, dispatches prelogin, login, SQL batches, RPC
/// calls and transaction requests, and sends one reply per message, running every statement through
/// the rewriter on the SQLite file the session was given. Unlike SQL Server, the login's database
/// name is only echoed back and never selects another database.
/// </summary>
sealed class Session(TcpClient client, string file, Schema schema)
{
    const int More = 0x01, Error = 0x02, Count = 0x10;
    static long lastTran;
    readonly TdsPipe io = new(client.GetStream());
    SqliteConnection db;
    long tran;                  // current transaction descriptor, 0 when none
    bool fmtOnly, browse;       // SET FMTONLY / SET NO_BROWSETABLE
    int packetSize = 4096;

    public void Run()
    {
        using var _ = client;
        try
        {
            db = new SqliteConnection($"Data Source={file}");
            db.Open(); Fn.Register(db);
            while (io.Read(out byte type, out byte status) is { } msg)
            {
                if ((status & 0x18) != 0) Reset((status & 0x10) == 0); // RESETCONNECTION(SKIPTRAN): pooled connection reused
                var w = new W();
                switch (type)
                {
                    case 0x12: PreLogin(w); break;
                    case 0x10: Login(new R(msg), w); break;
                    case 0x01: { var r = new R(msg); r.SkipHeaders(); Exec(w, r.Rest(), null, 0xFD); break; }
                    case 0x03: Rpc(new R(msg), w); break;
                    case 0x0E: Tm(new R(msg), w); break;
                    case 0x06: w.Done(0xFD, 0x20, 0, 0); break; // attention: the reply is complete already
                    default: w.Error(40000, $"TDS message type {type} is not handled"); w.Done(0xFD, Error, 0, 0); break;
                }
                io.Send(4, w.Bytes);
                if (type == 0x10) io.PacketSize = packetSize;
            }
        }
        catch (Exception e) when (e is IOException or SocketException) { }
        catch (Exception e) { Console.Error.WriteLine("session failed: " + e); }
        finally { db?.Dispose(); }
    }

    /// <summary>
    /// A reused pooled connection loses only its open transaction and the two SET flags here,
    /// whereas SQL Server's reset also drops temporary tables and restores the other session
    /// options.
    /// </summary>
    void Reset(bool rollback)
    {
        if (rollback && tran != 0) { Run("ROLLBACK"); tran = 0; }
        fmtOnly = browse = false;
    }

    void Run(string sql) { using var c = db.CreateCommand(); c.CommandText = sql; c.ExecuteNonQuery(); }

    void PreLogin(W w)
    {   // VERSION, ENCRYPTION = NOT_SUP, INSTOPT, THREADID, MARS
        byte[][] opts = [[10, 50, 0x06, 0x40, 0, 0], [2], [0], [0, 0, 0, 0], [0]];
        int off = opts.Length * 5 + 1;
        for (int i = 0; i < opts.Length; i++)
        {
            w.Write([(byte)i, (byte)(off >> 8), (byte)off, 0, (byte)opts[i].Length]);
            off += opts[i].Length;
        }
        w.Write((byte)0xFF);
        foreach (var o in opts) w.Write(o);
    }

    void Login(R r, W w)
    {   // any login is accepted
        r.Pos = 8; packetSize = Math.Clamp(r.I32(), 512, 32767);
        r.Pos = 68; int dbOff = r.U16(), dbLen = r.U16();
        r.Pos = dbOff;
        string dbName = dbLen > 0 ? r.Str(dbLen) : "master";
        w.EnvStr(1, dbName, "master");
        w.EnvBin(7, W.Collation, []);
        w.Len16(0xAD, () => { w.Write((byte)1); w.Write([0x74, 0, 0, 4]); w.BVar("Microsoft SQL Server"); w.Write([10, 50, 0x06, 0x40]); });
        w.EnvStr(4, packetSize.ToString(), "4096");
        w.Done(0xFD, 0, 0, 0);
    }

    void Tm(R r, W w)
    {
        r.SkipHeaders();
        int req = r.U16();
        try
        {
            if (req == 5 && tran == 0) // begin
            {
                Run("BEGIN"); tran = Interlocked.Increment(ref lastTran);
                w.EnvBin(8, BitConverter.GetBytes(tran), []);
            }
            else if (req is 7 or 8 && tran != 0) // commit, rollback
            {
                Run(req == 7 ? "COMMIT" : "ROLLBACK");
                w.EnvBin((byte)(req == 7 ? 9 : 10), [], BitConverter.GetBytes(tran)); tran = 0;
            }
            else if (req is not (7 or 8)) throw new NotSupportedException($"transaction request {req} is not handled");
            w.Done(0xFD, 0, 0, 0);
        }
        catch (Exception e) { w.Error(3902, e.Message); w.Done(0xFD, Error, 0, 0); }
    }

    void Rpc(R r, W w)
    {
        r.SkipHeaders();
        while (!r.End)
        {
            int len = r.U16();
            // Only procedure id 10 (sp_executesql) is recognised; any other id becomes "?" and,
            // like any named procedure, gets error 2812 where SQL Server would run it.
            string proc = len == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "?") : r.Str(len);
            r.U16(); // option flags
            var ps = new List<(string name, object v)>();
            try
            {
                while (!r.End && r.Peek is not (0x80 or 0xFF))
                {
                    string name = r.Str(r.U8()); r.U8();
                    ps.Add((name, SqlType.ReadParam(r)));
                }
            }
            catch (NotSupportedException e) { w.Error(8016, e.Message); w.Done(0xFE, Error, 0, 0); return; }
            if (!r.End) r.U8();
            bool ok;
            if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) && ps.Count > 0)
            {   // a SET inside sp_executesql lasts for that call only, as in SQL Server
                var (f, b) = (fmtOnly, browse);
                ok = Exec(w, ps[0].v as string ?? "", ps.Skip(2).ToDictionary(p => p.name, p => p.v, StringComparer.OrdinalIgnoreCase), 0xFF);
                (fmtOnly, browse) = (f, b);
            }
            else
            {
                w.Error(2812, $"Could not find stored procedure '{proc}'."); ok = false;
            }
            w.Write((byte)0x79); w.Write(0); // RETURNSTATUS
            w.Done(0xFE, (r.End ? 0 : More) | (ok ? 0 : Error), 0, 0);
        }
    }

    /// <summary>Runs each statement of a batch; DONE (batch) or DONEINPROC (RPC) after each. False after an error.</summary>
    bool Exec(W w, string text, Dictionary<string, object> prm, byte done)
    {
        var stmts = Sql.Split(Sql.Lex(text));
        for (int i = 0; i < stmts.Count; i++)
        {
            int more = done == 0xFD && i == stmts.Count - 1 ? 0 : More;
            string orig = string.Concat(stmts[i].Select(t => t.T));
            Stmt st = null;
            try
            {
                st = Sql.Rewrite(stmts[i], schema, prm);
                if (st.Verb == "SET") { Set(stmts[i]); w.Done(done, more, 0, 0); continue; }
                if (fmtOnly && st.Verb != "SELECT") { w.Done(done, more, 0, 0); continue; }
                using var cmd = db.CreateCommand();
                cmd.CommandText = st.Sql;
                foreach (var p in prm ?? []) cmd.Parameters.AddWithValue(p.Key, p.Value);
                using var rd = cmd.ExecuteReader();
                if (rd.FieldCount == 0)
                {
                    int cur = st.Verb switch { "INSERT" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, _ => 0 };
                    w.Done(done, more | (rd.RecordsAffected >= 0 ? Count : 0), cur, Math.Max(rd.RecordsAffected, 0));
                }
                else { var rw = new W(); Result(rw, rd, st, done, more); w.Write(rw.Bytes); }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine($"statement failed: {e.Message}\n  T-SQL: {orig.Trim()}\n  SQLite: {st?.Sql.Trim()}");
                // Every failure is reported as error 50000 with SQLite's message and ends the
                // batch, while SQL Server uses its own error numbers and continues after many
                // statement-level errors.
                w.Error(50000, e.Message);
                w.Done(done, Error | (done == 0xFD ? 0 : More), 0, 0);
                return false;
            }
        }
        if (stmts.Count == 0 && done == 0xFD) w.Done(done, 0, 0, 0);
        return true;
    }

    void Set(List<Tok> t)
    {
        var words = t.Where(x => x.K == K.Word).Select(x => x.U).ToList();
        // Only FMTONLY and NO_BROWSETABLE change anything; other options such as NOCOUNT are
        // accepted and ignored, so DONE tokens still carry row counts.
        if (words.Count < 3) return;
        bool on = words[^1] == "ON";
        if (words[1] == "FMTONLY") fmtOnly = on;
        else if (words[1] == "NO_BROWSETABLE") browse = on;
    }

    /// <summary>COLMETADATA (+ TABNAME/COLINFO in browse mode), the rows, and DONE with the row count.</summary>
    void Result(W w, SqliteDataReader rd, Stmt st, byte done, int more)
    {
        var info = rd.GetSchemaTable();
        var rows = new List<object[]>();
        while (rd.Read()) { var v = new object[rd.FieldCount]; rd.GetValues(v); rows.Add(v); }
        int n = rd.FieldCount;
        var cols = new Col[n]; var types = new SqlType[n]; var tables = new List<string>();
        for (int i = 0; i < n; i++)
        {
            var baseTable = info.Rows[i]["BaseTableName"] as string;
            cols[i] = schema.Find(baseTable, info.Rows[i]["BaseColumnName"] as string);
            if (cols[i] != null && !tables.Contains(baseTable, StringComparer.OrdinalIgnoreCase)) tables.Add(baseTable);
            string name = rd.GetName(i);
            types[i] = cols[i]?.Type ?? st.Aliases.GetValueOrDefault(name) ?? SqlType.Of(rows.Select(r => r[i]).FirstOrDefault(v => v is not DBNull))
                ?? schema.ByName(name) ?? SqlType.Parse("nvarchar(4000)");
        }
        w.Write((byte)0x81); w.Write((ushort)n);
        for (int i = 0; i < n; i++)
        {
            var c = cols[i];
            w.Write(0); // user type
            w.Write((ushort)(c == null ? 0x01 : (c.Nullable || types[i].Fixed ? 0x01 : 0) | (c.Identity ? 0x10 : 0x08)));
            types[i].WriteInfo(w);
            w.BVar(rd.GetName(i));
        }
        if (browse)
        {
            w.Len16(0xA4, () => { foreach (var t in tables) { w.Write((byte)1); w.USVar(t); } });
            w.Len16(0xA5, () =>
            {
                for (int i = 0; i < n; i++)
                {
                    var c = cols[i]; bool diff = c != null && c.Name != rd.GetName(i);
                    w.Write((byte)(i + 1));
                    w.Write((byte)(c == null ? 0 : tables.FindIndex(t => t.Equals(info.Rows[i]["BaseTableName"] as string, StringComparison.OrdinalIgnoreCase)) + 1));
                    w.Write((byte)((c == null ? 0x04 : 0) | (c?.Key == true ? 0x08 : 0) | (diff ? 0x20 : 0)));
                    if (diff) w.BVar(c.Name);
                }
            });
        }
        if (fmtOnly) rows.Clear();
        foreach (var r in rows)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < n; i++) types[i].WriteValue(w, r[i]);
        }
        w.Done(done, more | Count, 0xC1, rows.Count);
    }
}
