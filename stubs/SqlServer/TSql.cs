// Stand-in for SQL Server (test use on this machine only).
// TSql: the one place where the program's T-SQL becomes PostgreSQL 15 SQL. It splits a batch into
// statements and rewrites only the constructs that the SQL in src/ (and db/) uses; see Setup for the
// few PostgreSQL objects that the rewriting relies on.
using System.Text;
using System.Text.RegularExpressions;

sealed class Tok
{
    public char K;      // w word, q [quoted] identifier, Q alias (always quoted), s string, n number, p punctuation
    public string T;
    public bool Sp;     // preceded by white space
    public Tok(char k, string t, bool sp = true) { K = k; T = t; Sp = sp; }
}

sealed class Stmt
{
    public string Sql, Kind;                          // Kind: first keyword (SELECT, INSERT, ...)
    public List<string> Params = new();               // T-SQL parameter names in $1.. order
    public bool FmtOnly;                              // SET FMTONLY ON was seen: metadata only
    public Dictionary<string, string> Names;          // lower-case name -> spelling for result columns
}

static class TSql
{
    // Run once on a new database: `text + text`, integer -> bit assignments, SUM that keeps int as int.
    public const string Setup = @"
CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);
UPDATE pg_cast SET castcontext = 'a' WHERE castsource = 'int4'::regtype AND casttarget = 'bool'::regtype;
CREATE AGGREGATE tsum(int4) (SFUNC = int4pl, STYPE = int4);
CREATE AGGREGATE tsum(int8) (SFUNC = int8pl, STYPE = int8);
CREATE AGGREGATE tsum(numeric) (SFUNC = numeric_add, STYPE = numeric);
CREATE AGGREGATE tsum(float8) (SFUNC = float8pl, STYPE = float8);";

    // Spellings of the names in the schema files (lower case -> as written).
    public static readonly Dictionary<string, string> SchemaNames = new();

    static readonly Regex MonthYear = new(@"^(jan|feb|mar|apr|may|jun|jul|aug|sep|oct|nov|dec)[a-z]*\s+\d{4}$", RegexOptions.IgnoreCase);
    static readonly HashSet<string> NotAliasBefore = new(StringComparer.OrdinalIgnoreCase)
    { "SELECT", "DISTINCT", "THEN", "ELSE", "WHEN", "LIKE", "AND", "OR", "NOT", "IN", "IS", "BY", "ON", "SET", "VALUES",
      "DEFAULT", "ALL", "UNION", "WHERE", "HAVING", "CASE", "BETWEEN", "ESCAPE", "RETURN", "PRINT", "ILIKE" };

    // Split one batch (a GO chunk) into rewritten statements. paramNames: the sp_executesql parameters.
    public static List<Stmt> Batch(string text, ICollection<string> paramNames = null)
    {
        var toks = Lex(text);
        var names = new Dictionary<string, string>(SchemaNames);   // the schema's spellings, then the batch's (not function names), then aliases win
        for (int i = 0; i < toks.Count; i++)
            if ((toks[i].K == 'w' || toks[i].K == 'q') && !(i + 1 < toks.Count && P(toks[i + 1], "("))) names[toks[i].T.ToLowerInvariant()] = toks[i].T;
        for (int i = 1; i < toks.Count; i++)
            if (Is(toks[i - 1], "AS") && toks[i].K != 'p') names[toks[i].T.ToLowerInvariant()] = toks[i].T;

        var res = new List<Stmt>();
        bool fmtOnly = false;
        foreach (var st in Split(toks))
        {
            string kind = st[0].K == 'w' ? st[0].T.ToUpperInvariant() : "";
            if (kind == "SET")
            {
                if (st.Count >= 3 && Is(st[1], "FMTONLY")) fmtOnly = Is(st[2], "ON");
                continue;  // SET NOCOUNT / IDENTITY_INSERT / NO_BROWSETABLE / ANSI_NULLS ...: nothing to do
            }
            // USE and PRINT are dropped without effect here. SQL Server would instead switch the
            // database for the statements that follow, and send the PRINT text back as an
            // informational message.
            if (kind == "USE" || kind == "PRINT") continue;
            var s = new Stmt { Kind = kind, FmtOnly = fmtOnly, Names = names };
            var ctx = new Ctx { Known = paramNames, Used = s.Params };
            var o = kind == "CREATE" && st.Count > 2 && Is(st[1], "TABLE") ? CreateTable(st, ctx) : X(st, 0, st.Count, ctx);
            s.Sql = Join(o);
            res.Add(s);
        }
        return res;
    }

    // Map a lower-case PostgreSQL result column name back to the spelling of the SQL or the schema.
    public static string ColumnName(string pg, Dictionary<string, string> names)
    {
        if (names.TryGetValue(pg.ToLowerInvariant(), out var n)) return n;
        return pg == "?column?" || Regex.IsMatch(pg, "^(coalesce|count|tsum|sum|max|min|avg|to_char|chr|repeat|lastval|right|left|extract|case|localtimestamp|int4|numeric|varchar|timestamp|text)$") ? "" : pg;
    }

    // ---- lexing and splitting ----
    static List<Tok> Lex(string s)
    {
        var r = new List<Tok>();
        int i = 0; bool sp = false;
        while (i < s.Length)
        {
            char c = s[i], d = i + 1 < s.Length ? s[i + 1] : '\0';
            if (char.IsWhiteSpace(c)) { sp = true; i++; continue; }
            if (c == '-' && d == '-') { while (i < s.Length && s[i] != '\n') i++; sp = true; continue; }
            if (c == '/' && d == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? s.Length : e + 2; sp = true; continue; }
            if ((c == 'N' || c == 'n') && d == '\'') { i++; c = '\''; }   // N'..' is a plain literal here
            int st = i;
            if (c == '\'' || c == '[' || c == '"')
            {
                char end = c == '[' ? ']' : c;
                var sb = new StringBuilder();
                for (i++; i < s.Length; i++)
                {
                    if (s[i] == end) { if (i + 1 < s.Length && s[i + 1] == end) { sb.Append(end); i++; } else break; }
                    else sb.Append(s[i]);
                }
                i++;
                r.Add(new Tok(c == '\'' ? 's' : 'q', sb.ToString(), sp));
            }
            else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
            {
                while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                r.Add(new Tok('w', s[st..i], sp));
            }
            else if (char.IsDigit(c) || (c == '.' && char.IsDigit(d)))
            {
                while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                if (i < s.Length && (s[i] == 'e' || s[i] == 'E')) { i++; if (i < s.Length && (s[i] == '+' || s[i] == '-')) i++; while (i < s.Length && char.IsDigit(s[i])) i++; }
                r.Add(new Tok('n', s[st..i], sp));
            }
            else
            {
                string two = s.Substring(i, Math.Min(2, s.Length - i));
                int len = two is "<>" or ">=" or "<=" or "!=" or "||" or "::" ? 2 : 1;
                r.Add(new Tok('p', s.Substring(i, len), sp));
                i += len;
            }
            sp = false;
        }
        return r;
    }

    // Statements end at ';' or where T-SQL lets the next one begin without it (e.g. "INSERT .. VALUES (..) SELECT @@IDENTITY").
    static List<List<Tok>> Split(List<Tok> toks)
    {
        var res = new List<List<Tok>>();
        var cur = new List<Tok>();
        int depth = 0; bool values = false;
        foreach (var t in toks)
        {
            if (P(t, "(")) depth++;
            if (P(t, ")")) depth--;
            if (depth == 0 && P(t, ";")) { if (cur.Count > 0) res.Add(cur); cur = new(); values = false; continue; }
            if (depth == 0 && cur.Count > 0 && t.K == 'w' && Starts(t.T.ToUpperInvariant(), cur[0].T.ToUpperInvariant(), cur[^1], values))
            { res.Add(cur); cur = new(); values = false; }
            if (depth == 0 && Is(t, "VALUES")) values = true;
            cur.Add(t);
        }
        if (cur.Count > 0) res.Add(cur);
        return res;
    }

    static bool Starts(string k, string first, Tok prev, bool values)
    {
        if (Is(prev, "AS") || (Is(prev, "ON") && k is "UPDATE" or "DELETE")) return false;   // ON DELETE CASCADE
        return k switch
        {
            "INSERT" or "UPDATE" or "DELETE" or "CREATE" or "DECLARE" or "USE" => true,
            "DROP" or "ALTER" => first != "ALTER",
            "SET" => first != "UPDATE" && first != "ALTER",
            "SELECT" => first switch
            {
                "INSERT" => values,
                "WITH" => false,
                "SELECT" => !(Is(prev, "UNION") || Is(prev, "ALL") || Is(prev, "EXCEPT") || Is(prev, "INTERSECT")),
                _ => true
            },
            _ => false
        };
    }

    // ---- rewriting ----
    sealed class Ctx { public ICollection<string> Known; public List<string> Used; }

    static List<Tok> X(List<Tok> t, int a, int b, Ctx cx)
    {
        var o = new List<Tok>();
        string limit = null;
        for (int i = a; i < b; i++)
        {
            var k = t[i];
            string u = k.K == 'w' ? k.T.ToUpperInvariant() : null;
            bool call = i + 1 < b && P(t[i + 1], "(");
            var prev = o.Count > 0 ? o[^1] : null;
            if (P(k, "("))
            {
                int c = Close(t, i);
                o.Add(k); o.AddRange(X(t, i + 1, c, cx)); o.Add(t[c]); i = c; continue;
            }
            if (P(k, "{") && i + 1 < b && Is(t[i + 1], "fn"))   // ODBC escape { fn F(x) }
            {
                int c = i + 2, depth = 0;
                for (; c < b && !(depth == 0 && P(t[c], "}")); c++) depth += P(t[c], "(") ? 1 : P(t[c], ")") ? -1 : 0;
                var inner = X(t, i + 2, c, cx);
                if (inner.Count > 0) inner[0].Sp = k.Sp;
                o.AddRange(inner); i = c; continue;
            }
            if ((k.K is 'w' or 'q') && k.T.Equals("dbo", StringComparison.OrdinalIgnoreCase) && i + 1 < b && P(t[i + 1], ".")) { i++; if (i + 1 < b) t[i + 1].Sp = k.Sp; continue; }
            if (u is "CLUSTERED" or "NONCLUSTERED") continue;
            // Only TOP followed directly by a number literal becomes LIMIT. SQL Server also
            // accepts TOP (expression) and TOP n PERCENT, which pass through here unchanged. The
            // LIMIT is appended at the end of the range being rewritten, so in a UNION it limits
            // the whole result, whereas SQL Server limits only the first SELECT.
            if (u == "TOP" && i + 1 < b && t[i + 1].K == 'n' && (Is(prev, "SELECT") || Is(prev, "DISTINCT"))) { limit = t[i + 1].T; i++; continue; }
            // lastval() raises an error in a session where no sequence value has been drawn yet,
            // whereas SQL Server's @@IDENTITY returns NULL there. lastval also follows the most
            // recent nextval of any sequence.
            if (u == "@@IDENTITY") { o.AddRange(L("CAST(lastval() AS numeric(38,0))")); continue; }
            if (u != null && u.StartsWith('@') && cx.Known != null && cx.Known.Contains(k.T))
            {
                int n = cx.Used.FindIndex(p => string.Equals(p, k.T, StringComparison.OrdinalIgnoreCase));
                if (n < 0) { cx.Used.Add(k.T); n = cx.Used.Count - 1; }
                o.Add(new Tok('w', "$" + (n + 1), k.Sp)); continue;
            }
            if (u == "LIKE") { o.Add(new Tok('w', "ILIKE", k.Sp)); continue; }   // SQL Server's collation is case-insensitive
            if (u == "IDENTITY")   // IDENTITY[(seed, step)] in a column definition
            {
                var args = call ? Args(t, i + 1) : null;
                string g = "GENERATED BY DEFAULT AS IDENTITY";
                if (args != null && args.Count == 2) g += $" (START WITH {Join(X(t, args[0].a, args[0].b, cx))} INCREMENT BY {Join(X(t, args[1].a, args[1].b, cx))})";
                o.AddRange(L(g));
                if (call) i = Close(t, i + 1);
                continue;
            }
            if (call && u != null)
            {
                int c = Close(t, i + 1);
                var args = Args(t, i + 1);
                List<Tok> Arg(int n) => X(t, args[n].a, args[n].b, cx);
                switch (u)
                {
                    case "GETDATE": o.Add(new Tok('w', "LOCALTIMESTAMP", k.Sp)); i = c; continue;
                    case "ISNULL": o.Add(new Tok('w', "COALESCE", k.Sp)); continue;
                    case "REPLICATE": o.Add(new Tok('w', "repeat", k.Sp)); continue;
                    case "SUM": o.Add(new Tok('w', "tsum", k.Sp)); continue;
                    case "CHAR" when !(prev != null && (prev.K == 'q' || (prev.K == 'w' && !NotAliasBefore.Contains(prev.T)))): o.Add(new Tok('w', "chr", k.Sp)); continue;
                    case "YEAR": Emit(o, k.Sp, "CAST(EXTRACT(YEAR FROM", Arg(0), ") AS int)"); i = c; continue;
                    case "MONTHNAME": Emit(o, k.Sp, "to_char(", Arg(0), ", 'FMMonth')"); i = c; continue;
                    case "COUNT": Emit(o, k.Sp, "CAST(COUNT(", X(t, i + 2, c, cx), ") AS int)"); i = c; continue;
                    case "CONVERT":   // CONVERT(varchar, date text, style) only passes date texts on: keep the text
                        // The style argument is never read. With a varchar/char/text target, the
                        // value passes through unformatted; with any other target, CONVERT becomes
                        // a plain CAST. SQL Server, by contrast, formats or parses the value
                        // according to the style code.
                        var ty = MapType(t, args[0].a, args[0].b);
                        if (args.Count > 2 && Regex.IsMatch(ty[0].T, "^(varchar|char|text)$", RegexOptions.IgnoreCase)) { var e = Arg(1); e[0].Sp = k.Sp; o.AddRange(e); }
                        else Emit(o, k.Sp, "CAST(", Arg(1), " AS " + Join(ty) + ")");
                        i = c; continue;
                    case "CAST":
                        int asAt = -1;
                        for (int j = i + 2, depth = 0; j < c; j++) { depth += P(t[j], "(") ? 1 : P(t[j], ")") ? -1 : 0; if (depth == 0 && Is(t[j], "AS")) asAt = j; }
                        if (asAt < 0) break;
                        Emit(o, k.Sp, "CAST(", X(t, i + 2, asAt, cx), " AS " + Join(MapType(t, asAt + 1, c)) + ")");
                        i = c; continue;
                }
            }
            if (k.K == 's')
            {
                var next = i + 1 < b ? t[i + 1] : null;
                if (Is(prev, "AS")) { o.Add(new Tok('Q', k.T, k.Sp)); continue; }   // AS 'Name'
                if (prev != null && (prev.K is 'q' or 'n' or 's' || P(prev, ")") || (prev.K == 'w' && !NotAliasBefore.Contains(prev.T)))
                    && (next == null || P(next, ",") || Is(next, "FROM")))
                { o.Add(new Tok('w', "AS", k.Sp)); o.Add(new Tok('Q', k.T)); continue; }   // x 'Name'
                if (MonthYear.IsMatch(k.T.Trim()) && (prev == null || P(prev, "(") || P(prev, ",")))    // 'Jan 2012' is the 1st of the month
                { o.Add(new Tok('s', "1 " + k.T.Trim(), k.Sp)); continue; }
            }
            o.Add(k);
        }
        if (limit != null) o.AddRange(Lex(" LIMIT " + limit));
        return o;
    }

    // CREATE TABLE name (col type ..., constraint ...) [ON [PRIMARY] ...]
    static List<Tok> CreateTable(List<Tok> t, Ctx cx)
    {
        int open = t.FindIndex(x => P(x, "("));
        int close = Close(t, open);
        var o = X(t, 0, open, cx);
        o.Add(t[open]);
        var defs = Args(t, open);
        foreach (var (a, b) in defs)
        {
            if (o.Count > 0 && !P(o[^1], "(")) o.Add(new Tok('p', ",", false));
            if (t[a].K == 'q' || (t[a].K == 'w' && !Regex.IsMatch(t[a].T, "^(CONSTRAINT|PRIMARY|FOREIGN|UNIQUE|CHECK)$", RegexOptions.IgnoreCase)))
            {
                int te = a + 2;
                if (te < b && P(t[te], "(")) te = Close(t, te) + 1;
                o.Add(t[a]); o.AddRange(MapType(t, a + 1, te)); o.AddRange(X(t, te, b, cx));
            }
            else o.AddRange(X(t, a, b, cx).Where(k => !(Is(k, "ASC") || Is(k, "DESC"))));   // PRIMARY KEY (Id ASC)
        }
        o.Add(t[close]);
        return o;
    }

    static List<Tok> MapType(List<Tok> t, int a, int b)
    {
        string n = t[a].T.ToLowerInvariant();
        bool max = b - a >= 3 && Is(t[a + 2], "MAX");
        string m = n switch
        {
            "nvarchar" or "varchar" => max ? "text" : "varchar",
            "nchar" => "char",
            "ntext" => "text",
            "datetime" or "smalldatetime" or "datetime2" => "timestamp",
            "bit" => "boolean",
            "money" => "numeric(19,4)",
            "smallmoney" => "numeric(10,4)",
            "tinyint" => "smallint",
            "float" => "float8",
            "uniqueidentifier" => "uuid",
            "image" or "varbinary" or "binary" => "bytea",
            _ => null
        };
        var o = new List<Tok> { new Tok('w', m ?? t[a].T, t[a].Sp) };
        bool keepArgs = m == null || m is "varchar" or "char";
        if (keepArgs && !max) o.AddRange(t.GetRange(a + 1, b - a - 1));
        return o;
    }

    // ---- helpers ----
    static void Emit(List<Tok> o, bool sp, string pre, List<Tok> mid, string post)
    {
        var p = Lex(pre); p[0].Sp = sp;
        if (mid.Count > 0) mid[0].Sp = true;
        o.AddRange(p); o.AddRange(mid); o.AddRange(Lex(post));
    }

    static List<Tok> L(string s) { var r = Lex(s); r[0].Sp = true; return r; }

    static int Close(List<Tok> t, int open)
    {
        int depth = 0;
        for (int i = open; i < t.Count; i++)
        {
            if (P(t[i], "(")) depth++;
            else if (P(t[i], ")") && --depth == 0) return i;
        }
        throw new FormatException("unbalanced parentheses");
    }

    static List<(int a, int b)> Args(List<Tok> t, int open)
    {
        int close = Close(t, open), start = open + 1, depth = 0;
        var r = new List<(int, int)>();
        for (int i = open + 1; i < close; i++)
        {
            if (P(t[i], "(")) depth++;
            else if (P(t[i], ")")) depth--;
            else if (depth == 0 && P(t[i], ",")) { r.Add((start, i)); start = i + 1; }
        }
        if (close > start) r.Add((start, close));
        return r;
    }

    static string Join(List<Tok> o)
    {
        var sb = new StringBuilder();
        foreach (var k in o)
        {
            if (k.Sp && sb.Length > 0) sb.Append(' ');
            sb.Append(k.K switch
            {
                's' => "'" + k.T.Replace("'", "''") + "'",
                'q' when Regex.IsMatch(k.T, "^[A-Za-z_][A-Za-z0-9_]*$") => k.T,
                'q' or 'Q' => "\"" + k.T.Replace("\"", "\"\"") + "\"",
                _ => k.T
            });
        }
        return sb.ToString();
    }

    static bool P(Tok t, string s) => t != null && t.K == 'p' && t.T == s;
    static bool Is(Tok t, string w) => t != null && t.K == 'w' && string.Equals(t.T, w, StringComparison.OrdinalIgnoreCase);

    // Names as the schema files spell them (first spelling wins).
    public static void AddSchemaNames(string text)
    {
        foreach (var t in Lex(text))
            if (t.K == 'w' || t.K == 'q') SchemaNames.TryAdd(t.T.ToLowerInvariant(), t.T);
    }
}
