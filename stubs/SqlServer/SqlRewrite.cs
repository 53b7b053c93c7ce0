// Stand-in for SQL Server: splits T-SQL batches into statements and rewrites them for SQLite.
using System.Text;

enum K { Ws, Word, Str, Num, Var, Op }

sealed class Tok(K k, string t, bool quoted = false)
{
    public K K = k; public string T = t; public bool Q = quoted;
    public string B => Q ? T[1..^1] : T;                              // bare name
    public string U => K == K.Word && !Q ? T.ToUpperInvariant() : ""; // keyword
}

/// <summary>One statement ready for SQLite, with the types known for its result aliases.</summary>
sealed record Stmt(string Verb, string Sql, Dictionary<string, SqlType> Aliases);

static class Sql
{
    public static List<Tok> Lex(string s)
    {
        var l = new List<Tok>();
        for (int i = 0, j; i < s.Length; i = j)
        {
            char c = s[i]; j = i + 1; var k = K.Op; bool q = false;
            if (char.IsWhiteSpace(c)) { while (j < s.Length && char.IsWhiteSpace(s[j])) j++; k = K.Ws; }
            else if (c == '-' && At(s, j, '-')) { j = s.IndexOf('\n', j); if (j < 0) j = s.Length; k = K.Ws; }
            else if (c == '/' && At(s, j, '*')) { j = s.IndexOf("*/", j); j = j < 0 ? s.Length : j + 2; k = K.Ws; }
            else if (c == '\'' || c is 'N' or 'n' && At(s, j, '\''))
            {
                if (c != '\'') { i++; j++; }
                while (j < s.Length) if (s[j++] == '\'') { if (At(s, j, '\'')) j++; else break; }
                k = K.Str;
            }
            else if (c is '[' or '"') { j = s.IndexOf(c == '[' ? ']' : '"', j) + 1; if (j == 0) j = s.Length; k = K.Word; q = true; }
            else if (char.IsLetter(c) || c is '_' or '#')
            {
                while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] is '_' or '$' or '#')) j++;
                k = K.Word;
            }
            else if (c == '@') { while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] is '_' or '@' or '#' or '$')) j++; k = K.Var; }
            else if (char.IsDigit(c) || c == '.' && j < s.Length && char.IsDigit(s[j]))
            {
                while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '.')) j++;
                k = K.Num;
            }
            else if (j < s.Length && s.Substring(i, 2) is "<>" or "<=" or ">=" or "!=" or "||") j++;
            l.Add(new Tok(k, s[i..j], q));
        }
        return l;
    }

    static bool At(string s, int i, char c) => i < s.Length && s[i] == c;

    static readonly HashSet<string> Starts = ["SELECT", "INSERT", "UPDATE", "DELETE", "SET", "DECLARE", "EXEC", "EXECUTE",
        "CREATE", "DROP", "ALTER", "BEGIN", "COMMIT", "ROLLBACK", "IF", "PRINT", "USE", "TRUNCATE", "GO"];

    /// <summary>Splits at ';', GO, and where a keyword starts a new statement (T-SQL needs no ';').</summary>
    public static List<List<Tok>> Split(List<Tok> toks)
    {
        var res = new List<List<Tok>>(); var cur = new List<Tok>();
        int depth = 0; string first = null, prev = null; bool seenSet = false, seenValues = false, seenSelect = false;
        foreach (var t in toks)
        {
            if (t.T == "(") depth++; else if (t.T == ")") depth--;
            var u = t.U;
            // GO separates statements here, though SQL Server itself rejects it as a statement;
            // client tools normally split batches on it before sending.
            bool split = t.T == ";" || u == "GO" || depth == 0 && first != null && Starts.Contains(u) && !(
                u == "SELECT" && (prev is "UNION" or "ALL" or "EXCEPT" or "INTERSECT" || first == "INSERT" && !seenValues && !seenSelect)
                || u == "SET" && first == "UPDATE" && !seenSet
                || u is "UPDATE" or "DELETE" && prev == "ON");
            if (split)
            {
                if (first != null) res.Add(cur);
                cur = []; first = prev = null; seenSet = seenValues = seenSelect = false;
                if (t.T == ";" || u == "GO") continue;
            }
            cur.Add(t);
            if (t.K == K.Ws) continue;
            first ??= u; prev = u;
            seenSet |= u == "SET"; seenValues |= u == "VALUES"; seenSelect |= u == "SELECT";
        }
        if (first != null) res.Add(cur);
        return res;
    }

    public static int Next(List<Tok> t, int i) { do i++; while (i < t.Count && t[i].K == K.Ws); return i; }
    static int Prev(List<Tok> t, int i) { do i--; while (i >= 0 && t[i].K == K.Ws); return i; }
    static Tok At(List<Tok> t, int i) => i >= 0 && i < t.Count ? t[i] : new Tok(K.Ws, "");

    /// <summary>Index of the ')' matching the '(' at o.</summary>
    public static int Match(List<Tok> t, int o)
    {
        for (int d = 0, i = o; i < t.Count; i++)
            if (t[i].T == "(") d++; else if (t[i].T == ")" && --d == 0) return i;
        return t.Count - 1;
    }

    static string Join(List<Tok> t, int a, int b) => string.Concat(t.Skip(a).Take(b - a).Select(x => x.T)).Trim();

    /// <summary>Rewrites one T-SQL statement into SQLite (in place) and infers the types of its aliased result columns.</summary>
    public static Stmt Rewrite(List<Tok> t, Schema sc, IDictionary<string, object> prm)
    {
        var pend = new Stack<(int d, string lim)>(); int depth = 0;
        string verb = t.FirstOrDefault(x => x.K != K.Ws)?.U ?? "";
        for (int i = 0; i < t.Count; i++)
        {
            var x = t[i]; var u = x.U; int n = Next(t, i);
            bool call = At(t, n).T == "(";
            if (x.T == "(") depth++;
            else if (x.T == ")")
            {
                depth--;
                while (pend.Count > 0 && pend.Peek().d > depth) t.Insert(i++, new Tok(K.Op, " LIMIT " + pend.Pop().lim + " "));
            }
            else if (x.K == K.Word && x.B.Equals("dbo", StringComparison.OrdinalIgnoreCase) && At(t, i + 1).T == ".") { t.RemoveRange(i--, 2); }
            else if (u == "TOP" && At(t, Prev(t, i)).U is "SELECT" or "DISTINCT")
            {
                // TOP n or TOP (expr) is removed, and its count is pushed with the current depth,
                // to come out as LIMIT before the ')' that closes this depth or at the end of the
                // statement.
                int e = call ? Match(t, n) : n;
                pend.Push((depth, call ? Join(t, n + 1, e) : t[n].T));
                t.RemoveRange(i, e - i + 1); i--;
            }
            else if (u == "WITH" && call && At(t, Next(t, n)).U is "NOLOCK" or "READUNCOMMITTED" or "ROWLOCK" or "UPDLOCK" or "HOLDLOCK")
            { t.RemoveRange(i, Match(t, n) - i + 1); i--; }
            else if (u == "CAST" && call)
            {   // CAST(x AS type) -> CONVERT('type', x)
                // CAST becomes the CONVERT function that Fn registers, so it follows that
                // function's conversions rather than SQL Server's.
                int c = Match(t, n), a = c;
                while (a > n && t[a].U != "AS") a--;
                var expr = t.GetRange(n + 1, a - n - 1);
                var ty = new Tok(K.Str, "'" + Join(t, a + 1, c) + "'");
                t.RemoveRange(i, c - i + 1);
                t.InsertRange(i, [new Tok(K.Word, "CONVERT"), new Tok(K.Op, "("), ty, new Tok(K.Op, ","), .. expr, new Tok(K.Op, ")")]);
                i--;
            }
            else if (u == "CONVERT" && call && At(t, Next(t, n)).K != K.Str)
            {
                int c = n + 1, d = 0;
                for (; c < t.Count && !(d == 0 && t[c].T is "," or ")"); c++) d += t[c].T == "(" ? 1 : t[c].T == ")" ? -1 : 0;
                var ty = new Tok(K.Str, "'" + Join(t, n + 1, c) + "'");
                t.RemoveRange(n + 1, c - n - 1); t.Insert(n + 1, ty);
            }
            else if (u is "DATEPART" or "DATEADD" or "DATEDIFF" && call && At(t, Next(t, n)).K == K.Word)
            {
                var p = t[Next(t, n)]; p.K = K.Str; p.T = "'" + p.B + "'";
            }
            else if (u is "OUTER" or "CROSS" && At(t, n).U == "APPLY" && At(t, Next(t, n)).T == "(")
            {   // x APPLY (SELECT [TOP (1)] cols FROM src AS a WHERE ...) AS b -> [LEFT] JOIN (SELECT cols, a.rowid FROM src AS a) AS b ON b.rowid = (SELECT a.rowid FROM src AS a WHERE ...)
                // The APPLY subquery is tied to the outer row through a scalar subquery on rowid,
                // which yields at most one row, so each outer row gets at most one match, unlike
                // SQL Server's APPLY, which can return several.
                int o = Next(t, n), c = Match(t, o), b = Next(t, Next(t, c)), cs = Next(t, Next(t, o)), f = -1, w = c;
                for (int d = 0, k = cs; k < c; k++)
                {
                    d += t[k].T == "(" ? 1 : t[k].T == ")" ? -1 : 0;
                    if (d == 0 && f < 0 && t[k].U == "FROM") f = k; else if (d == 0 && f >= 0 && w == c && t[k].U is "WHERE" or "ORDER") w = k;
                }
                if (At(t, cs).U == "TOP") { cs = Next(t, cs); cs = Next(t, At(t, cs).T == "(" ? Match(t, cs) : cs); }
                string src = Join(t, f, w), a = t[Prev(t, w)].T, al = t[b].T;
                var j = Lex($"{(u == "OUTER" ? "LEFT " : "")}JOIN (SELECT {Join(t, cs, f)}, {a}.rowid AS __rid {src}) AS {al} ON {al}.__rid = (SELECT {a}.rowid {src} {Join(t, w, c)})");
                t.RemoveRange(i, b - i + 1); t.InsertRange(i, j);
                i--;
            }
            else if (u == "INSERT" && At(t, n).U != "INTO") x.T = "INSERT INTO";
            else if (u == "DELETE" && At(t, n).U != "FROM") x.T = "DELETE FROM";
            else if (u == "ISNULL" && call) x.T = "ifnull";
            else if (u == "SCOPE_IDENTITY") x.T = "last_insert_rowid";
            else if (x.K == K.Var && x.T.ToUpperInvariant() is "@@IDENTITY" or "@@ROWCOUNT")
                x.T = x.T.Length == 10 ? "last_insert_rowid()" : "changes()";
            else if (x.K == K.Str && x.T.ToLowerInvariant() is "'true'" or "'false'" && At(t, Prev(t, i)).T is "=" or "<>" or "!="
                && sc.ByName(At(t, Prev(t, Prev(t, i))).B)?.Name == "bit") x.T = x.T.Length == 6 ? "1" : "0"; // bit = 'false'
            else if (x.T == "+" && (IsStr(t, Prev(t, i), true, sc, prm) || IsStr(t, n, false, sc, prm))) x.T = "||";
        }
        while (pend.Count > 0) t.Add(new Tok(K.Op, " LIMIT " + pend.Pop().lim));
        return new Stmt(verb, string.Concat(t.Select(x => x.T)), Aliases(t, sc));
    }

    /// <summary>Whether the operand of '+' that ends (back) or starts at i is a string, so that '+' concatenates.</summary>
    static bool IsStr(List<Tok> t, int i, bool back, Schema sc, IDictionary<string, object> prm)
    {
        var x = At(t, i);
        if (x.T != (back ? ")" : "(") && !(x.K == K.Word && !back && At(t, Next(t, i)).T == "("))
            return x.K == K.Str || x.T == "||" || x.K == K.Var && prm != null && prm.TryGetValue(x.T, out var v) && v is string
                || x.K == K.Word && sc.ByName(x.B)?.IsChar == true;
        int o = x.T == "(" ? i : back ? i : Next(t, i), c = back ? i : Match(t, o);
        for (int d = 0; back && o > 0; o--) if (t[o].T == ")") d++; else if (t[o].T == "(" && --d == 0) break;
        switch (At(t, Prev(t, o)).U)
        {
            case "CONVERT": return SqlType.Parse(At(t, Next(t, o)).B).IsChar;
            case "SUBSTRING" or "LTRIM" or "RTRIM" or "UPPER" or "LOWER" or "REPLACE" or "SUBSTR": return true;
        }
        for (int k = o + 1, d = 0; k < c; k++)
        {
            if (d == 0 && (t[k].T == "(" ? IsStr(t, k, false, sc, prm) : t[k].T != ")" && IsStr(t, k, true, sc, prm))) return true;
            d += t[k].T == "(" ? 1 : t[k].T == ")" ? -1 : 0;
        }
        return false;
    }

    /// <summary>Types of aliased select items: CONVERT target, COUNT, aggregates of a column, CASE branch.</summary>
    static Dictionary<string, SqlType> Aliases(List<Tok> t, Schema sc)
    {
        var map = new Dictionary<string, SqlType>(StringComparer.OrdinalIgnoreCase);
        var dep = new int[t.Count];
        for (int i = 0, d = 0; i < t.Count; i++) { if (t[i].T == ")") d--; dep[i] = d; if (t[i].T == "(") d++; }
        for (int i = t.Count - 1; i >= 0; i--) // inner selects first: they come later in the text
        {
            if (t[i].U != "SELECT") continue;
            int d = dep[i], a = i + 1, j = a;
            for (; ; j++)
            {
                bool end = j >= t.Count || dep[j] < d || dep[j] == d && t[j].U is "FROM" or "WHERE" or "UNION" or "ORDER" or "GROUP" or "HAVING" or "EXCEPT" or "INTERSECT" or "LIMIT";
                if (end || dep[j] == d && t[j].T == ",")
                {
                    int z = Prev(t, j);
                    if (z > a && At(t, Prev(t, z)).U == "AS" && Ty(t, a, Prev(t, z), sc, map) is { } ty) map[t[z].B] = ty;
                    a = j + 1;
                }
                if (end) break;
            }
        }
        return map;
    }

    static SqlType Ty(List<Tok> t, int a, int b, Schema sc, Dictionary<string, SqlType> map)
    {
        while (a < b && t[a].K == K.Ws) a++;
        while (b > a && t[b - 1].K == K.Ws) b--;
        if (a >= b) return null;
        if (t[a].T == "(" && Match(t, a) == b - 1) return Ty(t, a + 1, b - 1, sc, map);
        var u = t[a].U; int n = Next(t, a);
        if (u == "CASE")
        {
            int th = a; while (th < b && t[th].U != "THEN") th++;
            int e = th + 1; while (e < b && t[e].U is not ("WHEN" or "ELSE" or "END")) e++;
            return Ty(t, th + 1, e, sc, map);
        }
        if (At(t, n).T == "(")
        {
            int c = n + 1, d = 0;
            for (; c < b && !(d == 0 && t[c].T is "," or ")"); c++) d += t[c].T == "(" ? 1 : t[c].T == ")" ? -1 : 0;
            return u switch
            {
                "CONVERT" => SqlType.Parse(t[n + 1].B),
                "COUNT" or "LEN" or "DATEPART" or "DATEDIFF" or "CHARINDEX" => SqlType.Parse("int"),
                "COUNT_BIG" => SqlType.Parse("bigint"),
                "DATEADD" or "GETDATE" => SqlType.Parse("datetime"),
                "SUM" or "MIN" or "MAX" or "AVG" or "IFNULL" or "COALESCE" or "ABS" or "ROUND" => Ty(t, n + 1, c, sc, map),
                _ => null
            };
        }
        if (t.Skip(a).Take(b - a).All(x => x.K == K.Word || x.T == "."))
            return map.GetValueOrDefault(t[b - 1].B) ?? sc.ByName(t[b - 1].B);
        return null;
    }
}
