// Stand-in for SQL Server (test use on this machine only).
// Entry point: optionally (re)creates the PostgreSQL database from the T-SQL schema files, then
// listens on 127.0.0.1 and serves each TDS connection on its own thread (see Session.cs).
// Usage: dotnet SqlServer.dll [--port N] [--pg "<Npgsql connection string>"] [--schema <dir or file>]
using System.Net;
using System.Net.Sockets;
using Npgsql;

static class Program
{
    public static string PgConn = "Host=127.0.0.1;Username=postgres;Password=postgres;Database=accountsystem";

    static int Main(string[] args)
    {
        AppContext.SetSwitch("Npgsql.EnableSqlRewriting", false);   // statements reach PostgreSQL as written, with $1.. parameters
        int port = 1433;
        string schema = null;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--port": port = int.Parse(args[i + 1]); break;
                case "--pg": PgConn = args[i + 1]; break;
                case "--schema": schema = args[i + 1]; break;
                default: Console.Error.WriteLine("unknown argument " + args[i]); return 2;
            }
        }
        try
        {
            if (schema != null) LoadSchema(schema);
            else LoadNames();
        }
        catch (Exception e)
        {
            Console.Error.WriteLine("schema load failed: " + e.Message);
            return 1;
        }
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"listening on 127.0.0.1:{port}");
        Console.Out.Flush();
        while (true)
        {
            var client = listener.AcceptTcpClient();
            client.NoDelay = true;
            new Thread(new Session(client).Run) { IsBackground = true }.Start();
        }
    }

    // Drop and recreate the database, then run every *.sql file through the same T-SQL rewriter.
    static void LoadSchema(string path)
    {
        var files = Directory.Exists(path) ? Directory.GetFiles(path, "*.sql").OrderBy(f => f, StringComparer.Ordinal).ToArray() : new[] { path };
        var csb = new NpgsqlConnectionStringBuilder(PgConn);
        string db = csb.Database;
        var admin = new NpgsqlConnectionStringBuilder(PgConn) { Database = "postgres", Pooling = false };
        using (var c = new NpgsqlConnection(admin.ConnectionString))
        {
            c.Open();
            Run(c, $"DROP DATABASE IF EXISTS \"{db}\" WITH (FORCE)");
            Run(c, $"CREATE DATABASE \"{db}\" TEMPLATE template0 ENCODING 'UTF8' LC_COLLATE 'C' LC_CTYPE 'C'");
        }
        using var conn = new NpgsqlConnection(new NpgsqlConnectionStringBuilder(PgConn) { Pooling = false }.ConnectionString);
        conn.Open();
        foreach (var sql in TSql.Setup.Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)) Run(conn, sql);
        foreach (var f in files)
        {
            string text = File.ReadAllText(f);
            TSql.AddSchemaNames(text);
            var chunks = System.Text.RegularExpressions.Regex.Split(text, @"^\s*GO\s*$", System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            foreach (var chunk in chunks)
                foreach (var st in TSql.Batch(chunk))
                {
                    try { Run(conn, st.Sql); }
                    catch (PostgresException e) { throw new Exception($"{Path.GetFileName(f)}: {e.MessageText}\n  in: {st.Sql}"); }
                }
        }
        // Explicit ids in seed rows: let identity columns continue after the highest one, as SQL Server does.
        Run(conn, @"DO $$ DECLARE r record; BEGIN
  FOR r IN SELECT table_schema s, table_name t, column_name c FROM information_schema.columns WHERE is_identity = 'YES' LOOP
    EXECUTE format('SELECT setval(pg_get_serial_sequence(%L, %L), COALESCE((SELECT max(%I) FROM %I.%I), 0) + 1, false)', quote_ident(r.s) || '.' || quote_ident(r.t), r.c, r.c, r.s, r.t);
  END LOOP; END $$");
        // Keep the schema's spellings of names with the database, for a later start without --schema.
        Run(conn, $"COMMENT ON DATABASE \"{db}\" IS '{string.Join("\n", TSql.SchemaNames.Values).Replace("'", "''")}'");
    }

    static void LoadNames()
    {
        try
        {
            using var c = new NpgsqlConnection(PgConn);
            c.Open();
            using var cmd = new NpgsqlCommand("SELECT shobj_description(oid, 'pg_database') FROM pg_database WHERE datname = current_database()", c);
            if (cmd.ExecuteScalar() is string names) TSql.AddSchemaNames(string.Join(" ", names.Split('\n').Select(n => "[" + n + "]")));
        }
        catch (NpgsqlException) { }   // no database yet: logins will report it
    }

    static void Run(NpgsqlConnection c, string sql)
    {
        using var cmd = new NpgsqlCommand(sql, c);
        cmd.ExecuteNonQuery();
    }
}
