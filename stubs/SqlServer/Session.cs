// Stand-in for SQL Server (test use on this machine only).
// Session: one TDS 7.4 connection from Mono's System.Data.SqlClient (facts in shared/TDS.md):
// PRELOGIN (no encryption), LOGIN7, SQL batches and RPC sp_executesql. Each statement runs in
// autocommit on the session's own PostgreSQL connection; results go back as COLMETADATA/ROW/DONE,
// PostgreSQL errors as ERROR tokens (class 16), so the client raises SqlException and stays usable.
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using Npgsql;
using NpgsqlTypes;

sealed class Session
{
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };   // SQL_Latin1_General_CP1_CI_AS, code page 1252
    static readonly byte[] PreloginReply =
    {
        0x00, 0x00, 0x1A, 0x00, 0x06, 0x01, 0x00, 0x20, 0x00, 0x01, 0x02, 0x00, 0x21, 0x00, 0x01,
        0x03, 0x00, 0x22, 0x00, 0x00, 0x04, 0x00, 0x22, 0x00, 0x01, 0xFF,
        0x0E, 0x00, 0x0C, 0x1C, 0x00, 0x00, 0x02, 0x00, 0x00   // version 14.0.3100, ENCRYPT_NOT_SUP, no instance, no MARS
    };
    static readonly Encoding Cp1252;
    static Session() { Encoding.RegisterProvider(CodePagesEncodingProvider.Instance); Cp1252 = Encoding.GetEncoding(1252); }

    readonly TcpClient client;
    readonly NetworkStream net;
    NpgsqlConnection pg;
    int packetSize = 4096, nextPacketSize;
    readonly MemoryStream o = new();   // the response being built
    int lastDone = -1;                 // position of the last DONE status: its MORE bit is cleared on sending

    public Session(TcpClient c) { client = c; net = c.GetStream(); }

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, msg) = Read();
                if (msg == null) break;
                // Status bit 0x08 (reset connection on pool reuse) needs no work: every statement runs in
                // autocommit, so there is no transaction or other session state to undo.
                o.SetLength(0); lastDone = -1;
                switch (type)
                {
                    case 0x12: o.Write(PreloginReply); break;
                    case 0x10: Login(msg); break;
                    case 0x01: { int h = BitConverter.ToInt32(msg, 0); Execute(Encoding.Unicode.GetString(msg, h, msg.Length - h), null, false); break; }
                    case 0x03: Rpc(msg); break;
                    // Requests are handled one at a time, so the attention is read and
                    // acknowledged only after the running batch has finished. SQL Server cancels
                    // the running batch instead.
                    case 0x06: Done(0xFD, 0x20, 0, 0); break;   // attention: acknowledge
                    // Message types such as transaction manager requests and bulk loads, which SQL
                    // Server accepts, are refused here with an error.
                    default: Error(50000, $"The SQL Server stand-in does not support TDS message type 0x{type:X2}."); Done(0xFD, 2, 0, 0); break;
                }
                Send();
                if (nextPacketSize > 0) { packetSize = nextPacketSize; nextPacketSize = 0; }
            }
        }
        catch (Exception e) { if (e is not (IOException or SocketException or ObjectDisposedException)) Console.Error.WriteLine(e); }
        finally { pg?.Dispose(); client.Close(); }
    }

    // ---- requests ----
    void Login(byte[] m)
    {
        // Only the packet size and the database name are read from LOGIN7. The user name and
        // password are never checked, so any login succeeds once PostgreSQL opens, whereas SQL
        // Server authenticates the login.
        int size = BitConverter.ToInt32(m, 8);
        if (size < 512 || size > 32767) size = 4096;
        string db = Encoding.Unicode.GetString(m, U16(m, 68), U16(m, 70) * 2);
        try { pg = OpenPg(); }
        catch (Exception e)
        {
            Error(18456, "Login failed: " + e.Message, 14); Done(0xFD, 2, 0, 0);
            return;
        }
        // The requested database is only echoed back in the ENVCHANGE. Every session uses the same
        // PostgreSQL connection string, whereas SQL Server would switch to that database.
        EnvChange(1, db, "master");
        Len16(0xE3, () => { B(7); B(5); o.Write(Collation); B(0); });
        Len16(0xAD, () => { B(1); B(0x74); B(0); B(0); B(4); BVar("Microsoft SQL Server"); B(14); B(0); B(0x0C); B(0x1C); });
        EnvChange(4, size.ToString(), "4096");
        Done(0xFD, 0, 0, 0);
        nextPacketSize = size;
    }

    static NpgsqlConnection OpenPg()
    {
        var c = new NpgsqlConnection(Program.PgConn);
        c.Open();
        using var cmd = new NpgsqlCommand("SET DateStyle = 'ISO, MDY'", c);
        cmd.ExecuteNonQuery();
        return c;
    }

    sealed record Param(object Value, NpgsqlDbType Type);

    void Rpc(byte[] m)
    {
        int p = BitConverter.ToInt32(m, 0);
        int nameLen = U16(m, p); p += 2;
        string proc;
        if (nameLen == 0xFFFF) { proc = U16(m, p) == 10 ? "sp_executesql" : "#" + U16(m, p); p += 2; }
        else { proc = Encoding.Unicode.GetString(m, p, nameLen * 2); p += nameLen * 2; }
        p += 2;   // option flags
        var vals = new List<(string name, byte status, Param v)>();
        try
        {
            while (p < m.Length && m[p] != 0xFF)
            {
                int nl = m[p++];
                string name = Encoding.Unicode.GetString(m, p, nl * 2); p += nl * 2;
                byte status = m[p++];
                vals.Add((name, status, ReadParam(m, ref p)));
            }
        }
        catch (NotSupportedException e) { Error(50000, e.Message); Done(0xFE, 2, 0, 0); return; }
        // Only sp_executesql is served. Any other procedure, including the system procedures SQL
        // Server provides, gets error 2812.
        if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || vals.Count == 0)
        {
            Error(2812, $"Could not find stored procedure '{proc}'."); Done(0xFE, 2, 0, 0);
            return;
        }
        string stmt = (string)vals[0].v.Value, decl = vals.Count > 1 ? vals[1].v.Value as string : "";
        var ps = new Dictionary<string, Param>(StringComparer.OrdinalIgnoreCase);
        foreach (var (name, status, v) in vals.Skip(2))
        {
            if ((status & 2) != 0)   // "default value": SQL Server refuses it
            {
                Error(8178, $"The parameterized query '({decl}){stmt}' expects the parameter '{name}', which was not supplied.");
                Done(0xFE, 2, 0, 0);
                return;
            }
            ps[name] = v;
        }
        Execute(stmt, ps, true);
    }

    Param ReadParam(byte[] m, ref int p)
    {
        byte type = m[p++];
        switch (type)
        {
            case 0x26:   // INTN
            {
                int max = m[p++], len = m[p++];
                object v = len switch { 0 => DBNull.Value, 1 => (int)m[p], 2 => (int)BitConverter.ToInt16(m, p), 4 => BitConverter.ToInt32(m, p), _ => BitConverter.ToInt64(m, p) };
                p += len;
                return max == 8 ? new(v is int i ? (long)i : v, NpgsqlDbType.Bigint) : new(v, NpgsqlDbType.Integer);
            }
            case 0x68:   // BITN
            {
                p++; int len = m[p++];
                object v = len == 0 ? DBNull.Value : m[p] != 0;
                p += len;
                return new(v, NpgsqlDbType.Boolean);
            }
            case 0x6D:   // FLTN
            {
                p++; int len = m[p++];
                object v = len == 0 ? DBNull.Value : len == 4 ? (double)BitConverter.ToSingle(m, p) : BitConverter.ToDouble(m, p);
                p += len;
                return new(v, NpgsqlDbType.Double);
            }
            case 0x6F:   // DATETIMEN: days since 1900 + 1/300 s, or smalldatetime: days + minutes
            {
                p++; int len = m[p++];
                object v = DBNull.Value;
                if (len == 8) v = new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(m, p)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(m, p + 4) * 10 / 3.0));
                else if (len == 4) v = new DateTime(1900, 1, 1).AddDays(U16(m, p)).AddMinutes(U16(m, p + 2));
                p += len;
                return new(v, NpgsqlDbType.Timestamp);
            }
            case 0x6A: case 0x6C:   // DECIMALN / NUMERICN: sign + little-endian magnitude
            {
                p += 2; int scale = m[p++], len = m[p++];
                object v = DBNull.Value;
                if (len > 0)
                {
                    var mag = new byte[12];
                    Array.Copy(m, p + 1, mag, 0, Math.Min(12, len - 1));
                    v = new decimal(BitConverter.ToInt32(mag, 0), BitConverter.ToInt32(mag, 4), BitConverter.ToInt32(mag, 8), m[p] == 0, (byte)scale);
                }
                p += len;
                return new(v, NpgsqlDbType.Numeric);
            }
            case 0xE7: case 0xA7: case 0xEF: case 0xAF:   // NVARCHAR / VARCHAR / NCHAR / CHAR
            {
                var enc = type is 0xE7 or 0xEF ? Encoding.Unicode : Cp1252;
                int max = U16(m, p); p += 7;   // max length + collation
                object v = DBNull.Value;
                if (max == 0xFFFF)   // PLP: total length, chunks, 0 terminator
                {
                    ulong total = BitConverter.ToUInt64(m, p); p += 8;
                    if (total != ulong.MaxValue)
                    {
                        var ms = new MemoryStream();
                        for (int cl; (cl = BitConverter.ToInt32(m, p)) != 0; p += 4 + cl) ms.Write(m, p + 4, cl);
                        p += 4;
                        v = enc.GetString(ms.ToArray());
                    }
                }
                else
                {
                    int len = U16(m, p); p += 2;
                    if (len != 0xFFFF) { v = enc.GetString(m, p, len); p += len; }
                }
                return new(v, NpgsqlDbType.Unknown);   // typed by PostgreSQL from the context, like a literal
            }
            case 0x63: case 0x23:   // NTEXT / TEXT (@stmt over 4000 characters)
            {
                var enc = type == 0x63 ? Encoding.Unicode : Cp1252;
                p += 9;   // max length + collation
                int len = BitConverter.ToInt32(m, p); p += 4;
                object v = DBNull.Value;
                if (len >= 0) { v = enc.GetString(m, p, len); p += len; }
                return new(v, NpgsqlDbType.Unknown);
            }
            default: throw new NotSupportedException($"parameter type 0x{type:X2} is not supported by the stand-in");
        }
    }

    // Run a batch statement by statement; results and counts go into the response.
    void Execute(string sql, Dictionary<string, Param> ps, bool rpc)
    {
        byte done = rpc ? (byte)0xFF : (byte)0xFD;
        string current = sql;
        try
        {
            var stmts = TSql.Batch(sql, ps?.Keys);
            foreach (var st in stmts)
            {
                current = st.Sql;
                Run(st, ps, done);
            }
            if (rpc) { B(0x79); I32(0); Done(0xFE, 0, 0, 0); }
            else if (stmts.Count == 0) Done(0xFD, 0, 0, 0);
        }
        catch (Exception e) when (e is not IOException)
        {
            string msg = e is PostgresException pe ? pe.MessageText : e.Message;
            Console.Error.WriteLine($"error: {msg}\n  in: {current}");
            // Every failure is reported as number 50000, state 1, class 16, where SQL Server gives
            // the specific error number, so client code that tests SqlException.Number always sees
            // 50000.
            Error(50000, msg);
            Done(rpc ? (byte)0xFE : (byte)0xFD, 2, 0, 0);
            if (pg.State != System.Data.ConnectionState.Open) { pg.Dispose(); pg = OpenPg(); }
        }
    }

    void Run(Stmt st, Dictionary<string, Param> ps, byte done)
    {
        using var cmd = new NpgsqlCommand(st.Sql, pg);
        foreach (var pn in st.Params) cmd.Parameters.Add(new NpgsqlParameter { Value = ps[pn].Value, NpgsqlDbType = ps[pn].Type });
        using var rd = cmd.ExecuteReader();
        if (rd.FieldCount == 0)
        {
            rd.Close();
            int cur = st.Kind switch { "INSERT" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, _ => 0 };
            Done(done, cur != 0 ? 0x10 : 0, cur, Math.Max(0, rd.RecordsAffected));
            return;
        }
        int n = rd.FieldCount;
        var rows = new List<object[]>();
        while (rd.Read()) { var r = new object[n]; rd.GetValues(r); rows.Add(r); }
        // Column kinds: i int (size), d decimal (precision, scale), f float (size), b bit, t datetime, s nvarchar (size 0 = max via PLP)
        var cols = new (char k, int size, int prec, int scale)[n];
        for (int i = 0; i < n; i++)
        {
            var ft = rd.GetFieldType(i);
            if (ft == typeof(int) || ft == typeof(long) || ft == typeof(short)) cols[i] = ('i', ft == typeof(int) ? 4 : ft == typeof(long) ? 8 : 2, 0, 0);
            else if (ft == typeof(double) || ft == typeof(float)) cols[i] = ('f', ft == typeof(double) ? 8 : 4, 0, 0);
            else if (ft == typeof(bool)) cols[i] = ('b', 1, 0, 0);
            else if (ft == typeof(DateTime)) cols[i] = ('t', 8, 0, 0);
            else if (ft == typeof(decimal))
            {
                var mt = System.Text.RegularExpressions.Regex.Match(rd.GetDataTypeName(i), @"\((\d+),\s*(\d+)\)");
                cols[i] = mt.Success ? ('d', 17, int.Parse(mt.Groups[1].Value), int.Parse(mt.Groups[2].Value))
                    : ('d', 17, 38, rows.Max(r => r[i] is decimal d ? (int?)d.Scale : 0) ?? 0);
            }
            else
            {
                for (int r = 0; r < rows.Count; r++) if (rows[r][i] is not (string or DBNull)) rows[r][i] = Convert.ToString(rows[r][i], System.Globalization.CultureInfo.InvariantCulture);
                cols[i] = ('s', rows.Any(r => r[i] is string s && s.Length > 4000) ? 0 : 8000, 0, 0);
            }
        }
        B(0x81); U16(n);
        for (int i = 0; i < n; i++)
        {
            // Every column is marked nullable, and types other than integer, float, boolean,
            // timestamp and numeric go out as nvarchar. SQL Server would send each column's
            // declared type and nullability.
            I32(0); U16(1);   // user type; flags: nullable
            var c = cols[i];
            switch (c.k)
            {
                case 'i': B(0x26); B(c.size); break;
                case 'f': B(0x6D); B(c.size); break;
                case 'b': B(0x68); B(1); break;
                // All date and time columns are sent as datetime, rounded to 1/300 second,
                // whatever their source type; SQL Server keeps date, time and datetime2 distinct.
                case 't': B(0x6F); B(8); break;
                case 'd': B(0x6C); B(17); B(c.prec); B(c.scale); break;
                default: B(0xE7); U16(c.size == 0 ? 0xFFFF : c.size); o.Write(Collation); break;
            }
            string name = TSql.ColumnName(rd.GetName(i), st.Names);
            BVar(name.Length > 128 ? name[..128] : name);
        }
        if (!st.FmtOnly)
            foreach (var r in rows)
            {
                B(0xD1);
                for (int i = 0; i < n; i++) Value(cols[i].k, cols[i].size, cols[i].scale, r[i]);
            }
        Done(done, 0x10, 0xC1, st.FmtOnly ? 0 : rows.Count);
    }

    void Value(char k, int size, int scale, object v)
    {
        if (v is DBNull)
        {
            if (k != 's') B(0);
            else if (size == 0) I64(-1);
            else U16(0xFFFF);
            return;
        }
        switch (k)
        {
            case 'i': B(size); long l = Convert.ToInt64(v); for (int j = 0; j < size; j++) B((int)(l >> (8 * j))); break;
            case 'f': B(size); o.Write(size == 8 ? BitConverter.GetBytes(Convert.ToDouble(v)) : BitConverter.GetBytes(Convert.ToSingle(v))); break;
            case 'b': B(1); B((bool)v ? 1 : 0); break;
            case 't':
            {
                var d = (DateTime)v;
                if (d.Kind == DateTimeKind.Utc) d = d.ToLocalTime();
                int days = (int)(d.Date - new DateTime(1900, 1, 1)).TotalDays;
                long ticks = (long)Math.Round(d.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0));
                if (ticks >= 300L * 86400) { days++; ticks = 0; }
                B(8); I32(days); I32((int)ticks);
                break;
            }
            case 'd':
            {
                var d = (decimal)v;
                int[] bits = decimal.GetBits(d);
                var mag = new BigInteger((uint)bits[0]) | new BigInteger((uint)bits[1]) << 32 | new BigInteger((uint)bits[2]) << 64;
                int sc = (bits[3] >> 16) & 0xFF;
                mag = sc <= scale ? mag * BigInteger.Pow(10, scale - sc) : mag / BigInteger.Pow(10, sc - scale);
                var bytes = mag.ToByteArray(isUnsigned: true);
                B(17); B(d < 0 ? 0 : 1);
                o.Write(bytes); o.Write(new byte[16 - bytes.Length]);
                break;
            }
            default:
            {
                var bytes = Encoding.Unicode.GetBytes((string)v);
                if (size != 0) { U16(bytes.Length); o.Write(bytes); break; }
                I64(bytes.Length);
                if (bytes.Length > 0) { I32(bytes.Length); o.Write(bytes); }
                I32(0);
                break;
            }
        }
    }

    // ---- tokens and packets ----
    void Done(byte token, int status, int curcmd, long rows)
    {
        B(token); lastDone = (int)o.Position; U16(status | 1); U16(curcmd); I64(rows);   // MORE is cleared on the last one
    }

    void Error(int number, string msg, int cls = 16) =>
        Len16(0xAA, () => { I32(number); B(1); B(cls); U16(msg.Length); Str(msg); BVar("PGSTANDIN"); BVar(""); I32(1); });

    void EnvChange(int type, string now, string old) => Len16(0xE3, () => { B(type); BVar(now); BVar(old); });

    void Len16(byte token, Action body)
    {
        B(token);
        int at = (int)o.Position;
        U16(0); body();
        int len = (int)o.Position - at - 2;
        var buf = o.GetBuffer();
        buf[at] = (byte)len; buf[at + 1] = (byte)(len >> 8);
    }

    void Send()
    {
        var data = o.ToArray();
        if (lastDone >= 0) data[lastDone] &= 0xFE;
        var outp = new MemoryStream();
        int max = packetSize - 8, off = 0;
        byte id = 1;
        do
        {
            int n = Math.Min(max, data.Length - off);
            bool last = off + n >= data.Length;
            outp.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 51, id++, 0 });
            outp.Write(data, off, n);
            off += n;
        } while (off < data.Length);
        net.Write(outp.GetBuffer(), 0, (int)outp.Length);
    }

    (int type, byte[] msg) Read()
    {
        var ms = new MemoryStream();
        var h = new byte[8];
        int type = -1;
        while (true)
        {
            if (!ReadExact(h)) return (0, null);
            if (type < 0) type = h[0];
            var body = new byte[(h[2] << 8 | h[3]) - 8];
            if (!ReadExact(body)) return (0, null);
            ms.Write(body);
            if ((h[1] & 1) != 0) return (type, ms.ToArray());
        }
    }

    bool ReadExact(byte[] b)
    {
        for (int n = 0, r; n < b.Length; n += r)
            if ((r = net.Read(b, n, b.Length - n)) <= 0) return false;
        return true;
    }

    static int U16(byte[] m, int p) => m[p] | m[p + 1] << 8;
    void B(int v) => o.WriteByte((byte)v);
    void U16(int v) { B(v); B(v >> 8); }
    void I32(int v) { U16(v); U16(v >> 16); }
    void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
    void Str(string s) => o.Write(Encoding.Unicode.GetBytes(s));
    void BVar(string s) { B(s.Length); Str(s); }
}
