// Stand-in for SQL Server: column types, the schema (T-SQL CREATE TABLE -> SQLite), TDS type info and values,
// RPC parameter values, and the T-SQL functions that SQLite lacks.
using System.Globalization;
using System.Text;
using Microsoft.Data.Sqlite;

/// <summary>A declared SQL Server type; Len -1 is (max).</summary>
sealed record SqlType(string Name, int Len = 0, int Prec = 0, int Scale = 0)
{
    public static SqlType Parse(string s)
    {
        var p = s.Replace("[", "").Replace("]", "").Replace("'", "").Replace(" ", "").ToLowerInvariant().Split('(', ',', ')');
        int a = p.Length > 1 ? (p[1] == "max" ? -1 : int.Parse(p[1])) : 0, b = p.Length > 2 && p[2] != "" ? int.Parse(p[2]) : 0;
        return p[0] is "decimal" or "numeric" ? new(p[0], 17, a == 0 ? 18 : a, b) : new(p[0], a);
    }
    public bool IsChar => Name is "nvarchar" or "varchar" or "nchar" or "char" or "ntext" or "text" or "sysname" or "xml";
    public bool IsBin => Name is "varbinary" or "binary" or "image" or "timestamp" or "rowversion";
    public bool IsDate => Name is "datetime" or "smalldatetime" or "date" or "datetime2";
    public int IntSize => Name switch { "tinyint" => 1, "smallint" => 2, "int" => 4, "bigint" => 8, _ => 0 };
    // Goes out as INTN, BITN, DECIMALN...: flagged nullable, since the client reads a NOT NULL one as the fixed form (no length byte).
    public bool Fixed => IntSize > 0 || IsDate || Prec > 0 || Name is "bit" or "money" or "smallmoney" or "float" or "real" or "uniqueidentifier";
    public bool Max => Len == -1 || Len > 4000 || Name is "ntext" or "text" or "image" or "xml";
    public override string ToString() => Name + (Prec > 0 ? $"({Prec},{Scale})" : Len > 0 ? $"({Len})" : "");

    // TYPE_INFO of a result column. Char types go out as nvarchar, binary as varbinary, date/time as datetime or date.
    public void WriteInfo(W w)
    {
        if (IntSize > 0) { w.Write((byte)0x26); w.Write((byte)IntSize); }
        else if (Name == "bit") w.Write([0x68, 1]);
        else if (Prec > 0) w.Write([0x6A, 17, (byte)Prec, (byte)Scale]);
        else if (Name is "money" or "smallmoney") w.Write([0x6E, 8]);
        else if (Name is "float" or "real") w.Write([0x6D, 8]);
        else if (Name == "date") w.Write((byte)0x28);
        else if (IsDate) w.Write([0x6F, 8]);
        else if (Name == "uniqueidentifier") w.Write([0x24, 16]);
        else if (IsBin) { w.Write((byte)0xA5); w.Write((ushort)(Max ? 0xFFFF : Len)); }
        else { w.Write((byte)0xE7); w.Write((ushort)(Max ? 0xFFFF : Math.Max(Len, 1) * 2)); w.Write(W.Collation); }
    }

    // A value from SQLite (long, double, string, byte[] or DBNull) as this column's TDS value.
    public void WriteValue(W w, object v)
    {
        bool nul = v is null or DBNull;
        if (nul && !Fixed)
        {
            if (Max) w.Write(ulong.MaxValue); else w.Write((ushort)0xFFFF);
        }
        else if (nul) w.Write((byte)0);
        else if (IntSize > 0)
        {
            long l = Fn.ToLong(v); w.Write((byte)IntSize);
            if (IntSize == 1) w.Write((byte)l); else if (IntSize == 2) w.Write((short)l); else if (IntSize == 4) w.Write((int)l); else w.Write(l);
        }
        else if (Name == "bit") w.Write([1, (byte)(Fn.ToLong(v) != 0 ? 1 : 0)]);
        else if (Prec > 0)
        {
            decimal d = Math.Round(Fn.ToDec(v), Scale, MidpointRounding.AwayFromZero);
            var bits = decimal.GetBits(decimal.Truncate(Math.Abs(d) * (decimal)Math.Pow(10, Scale)));
            w.Write([17, (byte)(d < 0 ? 0 : 1)]); w.Write(bits[0]); w.Write(bits[1]); w.Write(bits[2]); w.Write(0);
        }
        else if (Name is "money" or "smallmoney")
        {
            long m = (long)decimal.Round(Fn.ToDec(v) * 10000m); w.Write((byte)8); w.Write((int)(m >> 32)); w.Write((uint)m);
        }
        else if (Name is "float" or "real") { w.Write((byte)8); w.Write(v is double d ? d : (double)Fn.ToDec(v)); }
        else if (Name == "date") { int days = (Fn.ToDate(v).Date - DateTime.MinValue).Days; w.Write((byte)3); w.Write((ushort)days); w.Write((byte)(days >> 16)); }
        else if (IsDate)
        {
            var dt = Fn.ToDate(v);
            w.Write((byte)8); w.Write((dt.Date - new DateTime(1900, 1, 1)).Days);
            w.Write((uint)Math.Min(Math.Round(dt.TimeOfDay.Ticks * 3 / 100000.0), 25919999));
        }
        else if (Name == "uniqueidentifier") { w.Write((byte)16); w.Write((v is byte[] g ? new Guid(g) : Guid.Parse(Fn.ToStr(v))).ToByteArray()); }
        else
        {
            var b = IsBin ? v as byte[] ?? Encoding.UTF8.GetBytes(Fn.ToStr(v)) : Encoding.Unicode.GetBytes(Fn.ToStr(v));
            if (!Max) { w.Write((ushort)b.Length); w.Write(b); return; }
            w.Write((long)b.Length);
            if (b.Length > 0) { w.Write(b.Length); w.Write(b); }
            w.Write(0);
        }
    }

    // Type of a result value that has no declared type (an expression without a known type).
    public static SqlType Of(object v) => v switch
    {
        long l => Parse(l is >= int.MinValue and <= int.MaxValue ? "int" : "bigint"),
        double => Parse("float"),
        byte[] => Parse("varbinary(max)"),
        string s => Parse(s.Length > 4000 ? "nvarchar(max)" : "nvarchar(4000)"),
        _ => null
    };

    /// <summary>Reads an RPC parameter's TYPE_INFO and value, giving what SQLite stores for it.</summary>
    public static object ReadParam(R r)
    {
        byte t = r.U8(); int n;
        switch (t)
        {
            case 0x26 or 0x68 or 0x6D or 0x6E or 0x6F or 0x24: // INTN BITN FLTN MONEYN DATETIMN GUID
                r.U8(); n = r.U8();
                if (n == 0) return DBNull.Value;
                return t switch
                {
                    0x26 => n == 1 ? r.U8() : n == 2 ? (short)r.U16() : n == 4 ? r.I32() : r.I64(),
                    0x68 => r.U8() != 0 ? 1L : 0L,
                    0x6D => n == 4 ? r.F32() : r.F64(),
                    0x6E => (double)((n == 4 ? r.I32() : (long)r.I32() << 32 | (uint)r.I32()) / 10000m),
                    0x6F => Fn.Fmt(n == 4 ? new DateTime(1900, 1, 1).AddDays(r.U16()).AddMinutes(r.U16())
                                          : new DateTime(1900, 1, 1).AddDays(r.I32()).AddTicks((uint)r.I32() * 100000L / 3)),
                    _ => new Guid(r.Bytes(16)).ToString()
                };
            case 0x6A or 0x6C: // DECIMALN NUMERICN
            {
                r.U8(); r.U8(); byte sc = r.U8(); n = r.U8();
                if (n == 0) return DBNull.Value;
                bool pos = r.U8() == 1; var m = new byte[16]; r.Bytes(n - 1).CopyTo(m, 0);
                // Decimal and money parameters reach SQLite as double, so digits beyond double
                // precision that SQL Server would keep are lost.
                return (double)new decimal(BitConverter.ToInt32(m, 0), BitConverter.ToInt32(m, 4), BitConverter.ToInt32(m, 8), !pos, sc);
            }
            case 0x28 or 0x2A: // DATE DATETIME2(n)
            {
                int sc = t == 0x2A ? r.U8() : 0; n = r.U8();
                if (n == 0) return DBNull.Value;
                var b = r.Bytes(n); long time = 0;
                for (int i = n - 4; i >= 0 && t == 0x2A; i--) time = time << 8 | b[i];
                int days = b[n - 3] | b[n - 2] << 8 | b[n - 1] << 16;
                return Fn.Fmt(DateTime.MinValue.AddDays(days).AddTicks(time * (long)Math.Pow(10, 7 - sc)));
            }
            case 0xE7 or 0xEF or 0xA7 or 0xAF or 0xA5 or 0xAD: // N/VAR/CHAR, VAR/BINARY, up to max
            {
                int max = r.U16(); bool chr = t != 0xA5 && t != 0xAD;
                if (chr) r.Bytes(5);
                var b = max == 0xFFFF ? r.Plp() : (n = r.U16()) == 0xFFFF ? null : r.Bytes(n);
                // VARCHAR and CHAR bytes are always decoded with code page 1252, whatever
                // collation the client sent, where SQL Server would use that collation's code
                // page.
                return b == null ? DBNull.Value : !chr ? b : (t is 0xE7 or 0xEF ? Encoding.Unicode : Encoding.GetEncoding(1252)).GetString(b);
            }
            case 0x63 or 0x23 or 0x22: // NTEXT TEXT IMAGE
            {
                r.I32(); if (t != 0x22) r.Bytes(5);
                n = r.I32();
                if (n == -1) return DBNull.Value;
                var b = r.Bytes(n);
                return t == 0x22 ? b : (t == 0x63 ? Encoding.Unicode : Encoding.GetEncoding(1252)).GetString(b);
            }
            default: throw new NotSupportedException($"parameter type 0x{t:X2} is not handled");
        }
    }
}

sealed record Col(string Name, SqlType Type, bool Identity, bool Nullable, bool Key);

/// <summary>The tables of the schema file, with their declared column types.</summary>
sealed class Schema
{
    public readonly Dictionary<string, List<Col>> Tables = new(StringComparer.OrdinalIgnoreCase);
    readonly Dictionary<string, SqlType> byName = new(StringComparer.OrdinalIgnoreCase);
    public readonly List<string> Ddl = [];

    public Col Find(string table, string col) => table != null && Tables.TryGetValue(table, out var cs)
        ? cs.FirstOrDefault(c => c.Name.Equals(col, StringComparison.OrdinalIgnoreCase)) : null;
    public SqlType ByName(string col) => byName.GetValueOrDefault(col);

    public static Schema Parse(string text)
    {
        var sc = new Schema();
        foreach (var st in Sql.Split(Sql.Lex(text)))
        {
            var s = st.Where(t => t.K != K.Ws).ToList();
            if (s.Count < 4 || s[0].U != "CREATE" || s[1].U != "TABLE") continue;
            int o = s.FindIndex(t => t.T == "("), c = Sql.Match(s, o);
            string name = s[o - 1].B;
            var defs = new List<List<Tok>> { new() };
            for (int i = o + 1, d = 0; i < c; i++)
            {
                d += s[i].T == "(" ? 1 : s[i].T == ")" ? -1 : 0;
                if (d == 0 && s[i].T == ",") defs.Add([]); else defs[^1].Add(s[i]);
            }
            List<string> pk = [], cons = [];
            var cols = new List<(string n, SqlType ty, bool id, bool notNull, string def)>();
            foreach (var d in defs.Where(d => d.Count > 0))
            {
                int p = d.FindIndex(t => t.U is "PRIMARY" or "UNIQUE");
                // CHECK, FOREIGN KEY and INDEX definitions are dropped; only PRIMARY KEY and
                // UNIQUE constraints reach the SQLite table.
                if (d[0].U is "CONSTRAINT" or "PRIMARY" or "UNIQUE" or "FOREIGN" or "CHECK" or "INDEX")
                {
                    if (p < 0) continue;
                    int a = d.FindIndex(p, t => t.T == "(");
                    var keys = d.Skip(a + 1).Take(Sql.Match(d, a) - a - 1).Where(t => t.K == K.Word && t.U is not ("ASC" or "DESC")).Select(t => t.B).ToList();
                    if (d[p].U == "PRIMARY") pk = keys; else cons.Add("UNIQUE (" + string.Join(", ", keys.Select(k => $"[{k}]")) + ")");
                    continue;
                }
                int e = 2; string ty = d[1].B;
                if (e < d.Count && d[e].T == "(") { int m = Sql.Match(d, e); ty += string.Concat(d.Skip(e).Take(m - e + 1).Select(t => t.B)); e = m + 1; }
                int df = d.FindIndex(t => t.U == "DEFAULT"); string def = null;
                if (df > 0)
                {
                    int z = d[df + 1].T == "(" ? Sql.Match(d, df + 1) : df + 1;
                    def = Sql.Rewrite(Sql.Lex(string.Join(" ", d.Skip(df + 1).Take(z - df).Select(x => x.T))), sc, null).Sql;
                }
                if (p > 0 && d[p].U == "PRIMARY") pk = [d[0].B];
                cols.Add((d[0].B, SqlType.Parse(ty), d.Any(t => t.U == "IDENTITY"),
                    d.Where((t, i) => t.U == "NOT" && i + 1 < d.Count && d[i + 1].U == "NULL").Any(), def));
            }
            var ident = cols.FirstOrDefault(x => x.id).n;
            // An IDENTITY column becomes INTEGER PRIMARY KEY AUTOINCREMENT, which ignores any seed
            // and increment; declared lengths such as nvarchar(50) are not enforced by SQLite, and
            // NOCASE folds only ASCII letters, unlike SQL Server's case-insensitive collations.
            var lines = cols.Select(x => x.id ? $"[{x.n}] INTEGER PRIMARY KEY AUTOINCREMENT"
                : $"[{x.n}] {(x.ty.Len == -1 ? x.ty.Name : x.ty)}{(x.notNull ? " NOT NULL" : "")}{(x.def != null ? $" DEFAULT ({x.def})" : "")}"
                  + (x.ty.IsChar || x.ty.Name == "uniqueidentifier" ? " COLLATE NOCASE" : "")).ToList();
            if (pk.Count > 0 && !(pk.Count == 1 && pk[0] == ident))
                lines.Add((ident == null ? "PRIMARY KEY (" : "UNIQUE (") + string.Join(", ", pk.Select(k => $"[{k}]")) + ")");
            lines.AddRange(cons);
            sc.Ddl.Add($"CREATE TABLE [{name}] (\n  {string.Join(",\n  ", lines)}\n)");
            sc.Tables[name] = cols.Select(x => new Col(x.n, x.ty, x.id, !(x.notNull || x.id || pk.Contains(x.n, StringComparer.OrdinalIgnoreCase)),
                pk.Contains(x.n, StringComparer.OrdinalIgnoreCase) || x.n == ident && pk.Count == 0)).ToList();
            foreach (var x in cols) sc.byName.TryAdd(x.n, x.ty);
        }
        return sc;
    }
}

/// <summary>Value conversions and the T-SQL functions registered on each SQLite connection.</summary>
static class Fn
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    // The stored text of a date: time rounded to SQL Server's datetime steps (1/300 s) so that values round-trip exactly.
    public static string Fmt(DateTime d) =>
        d.Date.AddTicks((long)Math.Round(d.TimeOfDay.Ticks * 3 / 100000.0) * 100000 / 3).ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
    static bool Nul(object v) => v is null or DBNull;
    public static long ToLong(object v) => v switch { long l => l, double d => (long)d, string s => (long)decimal.Parse(s.Trim(), NumberStyles.Float, Inv), _ => Convert.ToInt64(v, Inv) };
    public static decimal ToDec(object v) => v switch { double d => (decimal)d, string s => decimal.Parse(s.Trim(), NumberStyles.Float, Inv), _ => Convert.ToDecimal(v, Inv) };
    public static string ToStr(object v) => v switch { double d => d.ToString("R", Inv), byte[] b => Encoding.Unicode.GetString(b), _ => Convert.ToString(v, Inv) };
    public static DateTime ToDate(object v)
    {
        var s = ToStr(v).Trim();
        return s.Length == 8 && s.All(char.IsDigit) ? DateTime.ParseExact(s, "yyyyMMdd", Inv) : DateTime.Parse(s, Inv);
    }

    /// <summary>CONVERT(type, value) as SQL Server would store the result.</summary>
    public static object Convert_(string type, object v)
    {
        if (Nul(v)) return null;
        var t = SqlType.Parse(type);
        // A string converted to an integer type is truncated toward zero, so CONVERT(int, '1.5')
        // gives 1 here, while SQL Server rejects that string.
        if (t.IntSize > 0) return v is string or double ? (long)decimal.Truncate(ToDec(v)) : ToLong(v);
        if (t.Name == "bit") return ToLong(v) != 0 ? 1L : 0L;
        if (t.Prec > 0) return (double)Math.Round(ToDec(v), t.Scale, MidpointRounding.AwayFromZero);
        if (t.Name is "money" or "smallmoney" or "float" or "real") return v is double ? v : (double)ToDec(v);
        if (t.IsDate) { var d = ToDate(v); return Fmt(t.Name == "date" ? d.Date : d); }
        if (t.IsBin) return v is byte[] ? v : Encoding.Unicode.GetBytes(ToStr(v));
        var str = v is string s ? s : t.IsChar && v is double d2 ? d2.ToString(Inv) : ToStr(v);
        return t.Len > 0 && str.Length > t.Len ? str[..t.Len] : str;
    }

    static char Part(string p) => p.ToLowerInvariant() switch
    {
        "year" or "yy" or "yyyy" => 'y', "quarter" or "qq" or "q" => 'q', "month" or "mm" or "m" => 'm',
        "dayofyear" or "dy" or "y" => 'j', "day" or "dd" or "d" => 'd', "week" or "wk" or "ww" => 'k', "weekday" or "dw" => 'w',
        "hour" or "hh" => 'h', "minute" or "mi" or "n" => 'n', "second" or "ss" or "s" => 's', "millisecond" or "ms" => 'l',
        _ => throw new ArgumentException("date part " + p)
    };

    /// <summary>
    /// Weekday always counts Sunday as 1, and weeks start on Sunday, as under SQL Server's default
    /// DATEFIRST 7; SET DATEFIRST has no effect here.
    /// </summary>
    static long DatePart(string p, DateTime d) => Part(p) switch
    {
        'y' => d.Year, 'q' => (d.Month + 2) / 3, 'm' => d.Month, 'j' => d.DayOfYear, 'd' => d.Day, 'w' => (int)d.DayOfWeek + 1,
        'k' => (d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1,
        'h' => d.Hour, 'n' => d.Minute, 's' => d.Second, _ => d.Millisecond
    };

    static DateTime DateAdd(string p, long n, DateTime d) => Part(p) switch
    {
        'y' => d.AddYears((int)n), 'q' => d.AddMonths(3 * (int)n), 'm' => d.AddMonths((int)n), 'k' => d.AddDays(7 * n),
        'h' => d.AddHours(n), 'n' => d.AddMinutes(n), 's' => d.AddSeconds(n), 'l' => d.AddMilliseconds(n), _ => d.AddDays(n)
    };

    static long DateDiff(string p, DateTime a, DateTime b) => Part(p) switch
    {   // SQL Server counts the boundaries crossed
        'y' => b.Year - a.Year, 'q' => (b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3,
        'm' => (b.Year - a.Year) * 12 + b.Month - a.Month,
        'k' => ((b.Date.AddDays(-(int)b.DayOfWeek)) - a.Date.AddDays(-(int)a.DayOfWeek)).Days / 7,
        'h' => b.Ticks / TimeSpan.TicksPerHour - a.Ticks / TimeSpan.TicksPerHour,
        'n' => b.Ticks / TimeSpan.TicksPerMinute - a.Ticks / TimeSpan.TicksPerMinute,
        's' => b.Ticks / TimeSpan.TicksPerSecond - a.Ticks / TimeSpan.TicksPerSecond,
        'l' => b.Ticks / TimeSpan.TicksPerMillisecond - a.Ticks / TimeSpan.TicksPerMillisecond,
        _ => (b.Date - a.Date).Days
    };

    public static void Register(SqliteConnection c)
    {
        c.CreateFunction("GETDATE", () => Fmt(DateTime.Now));
        // CONVERT is registered with two arguments only, so SQL Server's third style argument has
        // no counterpart here.
        c.CreateFunction("CONVERT", (string t, object v) => Convert_(t, v));
        c.CreateFunction("DATEPART", (string p, object v) => Nul(v) ? null : (object)DatePart(p, ToDate(v)));
        c.CreateFunction("DATEADD", (string p, object n, object v) => Nul(v) || Nul(n) ? null : Fmt(DateAdd(p, ToLong(n), ToDate(v))));
        c.CreateFunction("DATEDIFF", (string p, object a, object b) => Nul(a) || Nul(b) ? null : (object)DateDiff(p, ToDate(a), ToDate(b)));
        c.CreateFunction("LEN", (object s) => Nul(s) ? null : (object)(long)ToStr(s).TrimEnd(' ').Length);
        // CHARINDEX always ignores case here, where SQL Server follows the collation, and it has
        // no form with a start position.
        c.CreateFunction("CHARINDEX", (string f, string s) => s == null || f == null ? null : (object)(long)(s.IndexOf(f, StringComparison.OrdinalIgnoreCase) + 1));
    }
}
