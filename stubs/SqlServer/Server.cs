// Stand-in for Microsoft SQL Server: the server catalog (databases as SQLite files) and per-database state.
using Microsoft.Data.Sqlite;

namespace SqlStandIn;

public sealed class ColumnInfo { public string Name, Decl; public SqlType Type; public bool NotNull, Identity; public string Default; public int Ordinal; }

public sealed class Db
{
    /// <summary>
    /// LogPath names only an empty placeholder file, and no transaction log is written to it,
    /// unlike SQL Server.
    /// </summary>
    public string Name, Path, LogPath;
    /// <summary>
    /// Each database is a single SQLite file opened through this connection, not SQL Server's own
    /// data file format.
    /// </summary>
    public SqliteConnection Conn;
    public bool InTx;
    readonly Dictionary<string, List<ColumnInfo>> cols = new(StringComparer.OrdinalIgnoreCase);
    public void Invalidate() => cols.Clear();

    public void Open()
    {
        Directory.CreateDirectory(System.IO.Path.GetDirectoryName(Path));
        Conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = Path, Pooling = false }.ToString());
        Conn.Open();
        Functions.Register(Conn, this);
        // Identity settings, procedures, triggers and object times are kept in these tables inside
        // the same file, in place of SQL Server's system catalog.
        Exec("CREATE TABLE IF NOT EXISTS __tsql_identity(tbl TEXT COLLATE NOCASE, col TEXT COLLATE NOCASE, seed INTEGER, incr INTEGER);" +
             "CREATE TABLE IF NOT EXISTS __tsql_proc(name TEXT PRIMARY KEY COLLATE NOCASE, body TEXT, created TEXT, modified TEXT);" +
             "CREATE TABLE IF NOT EXISTS __tsql_trigger(name TEXT PRIMARY KEY COLLATE NOCASE, tbl TEXT COLLATE NOCASE, body TEXT, disabled INTEGER DEFAULT 0, created TEXT, modified TEXT);" +
             "CREATE TABLE IF NOT EXISTS __tsql_object(name TEXT PRIMARY KEY COLLATE NOCASE, created TEXT, modified TEXT);");
    }
    public void Close() { Conn?.Dispose(); Conn = null; InTx = false; SqliteConnection.ClearAllPools(); }

    public int Exec(string sql, params (string, object)[] ps)
    {
        using var c = Conn.CreateCommand(); c.CommandText = sql;
        foreach (var (n, v) in ps) c.Parameters.AddWithValue(n, v ?? DBNull.Value);
        return c.ExecuteNonQuery();
    }
    public object Scalar(string sql, params (string, object)[] ps)
    {
        using var c = Conn.CreateCommand(); c.CommandText = sql;
        foreach (var (n, v) in ps) c.Parameters.AddWithValue(n, v ?? DBNull.Value);
        var r = c.ExecuteScalar(); return r is DBNull ? null : r;
    }
    public List<object[]> Query(string sql, params (string, object)[] ps)
    {
        using var c = Conn.CreateCommand(); c.CommandText = sql;
        foreach (var (n, v) in ps) c.Parameters.AddWithValue(n, v ?? DBNull.Value);
        using var r = c.ExecuteReader(); var list = new List<object[]>();
        while (r.Read()) { var a = new object[r.FieldCount]; r.GetValues(a); for (int i = 0; i < a.Length; i++) if (a[i] is DBNull) a[i] = null; list.Add(a); }
        return list;
    }

    public List<string> Tables() => Query("SELECT name FROM sqlite_master WHERE type='table' AND name NOT LIKE '\\_\\_tsql%' ESCAPE '\\' AND name NOT LIKE 'sqlite%' ORDER BY name").Select(r => (string)r[0]).ToList();
    public bool TableExists(string t) => CanonicalTable(t) != null;
    public string CanonicalTable(string t) => (string)Scalar("SELECT name FROM sqlite_temp_master WHERE type IN ('table','view') AND name=@n COLLATE NOCASE UNION ALL SELECT name FROM sqlite_master WHERE type IN ('table','view') AND name=@n COLLATE NOCASE", ("@n", t));

    public List<ColumnInfo> Columns(string table)
    {
        if (table == null) return null;
        if (cols.TryGetValue(table, out var l)) return l;
        var canon = CanonicalTable(table);
        if (canon == null) return null;
        var ids = Query("SELECT col FROM __tsql_identity WHERE tbl=@t", ("@t", canon)).Select(r => (string)r[0]).ToHashSet(StringComparer.OrdinalIgnoreCase);
        l = Query("SELECT name, type, \"notnull\", dflt_value, cid FROM pragma_table_info(@t)", ("@t", canon)).Select(r => new ColumnInfo
        {
            Name = (string)r[0], Decl = (string)r[1], Type = SqlType.Parse((string)r[1]), NotNull = Convert.ToInt64(r[2]) != 0,
            Default = r[3] as string, Ordinal = (int)(long)r[4] + 1, Identity = ids.Contains((string)r[0])
        }).ToList();
        cols[table] = l;
        return l;
    }
}

public sealed class Server
{
    public readonly object Lock = new();
    public readonly string DataDir;
    readonly Dictionary<string, (string path, string log)> dbs = new(StringComparer.OrdinalIgnoreCase);
    readonly Dictionary<string, Db> open = new(StringComparer.OrdinalIgnoreCase);
    string RegFile => System.IO.Path.Combine(DataDir, "databases.tsv");
    public readonly DateTime Started = DateTime.Now;

    public Server(string dataDir)
    {
        DataDir = dataDir;
        if (File.Exists(RegFile))
            foreach (var line in File.ReadAllLines(RegFile))
            {
                var p = line.Split('\t'); if (p.Length >= 2) dbs[p[0]] = (p[1], p.Length > 2 ? p[2] : "");
            }
        dbs["master"] = (System.IO.Path.Combine(DataDir, "master.sqlite"), "");
    }

    void Save() => File.WriteAllLines(RegFile, dbs.Where(k => !k.Key.Equals("master", StringComparison.OrdinalIgnoreCase)).Select(k => k.Key + "\t" + k.Value.path + "\t" + k.Value.log));

    public IEnumerable<(string name, string path, string log)> Databases() => dbs.OrderBy(k => k.Key == "master" ? 0 : 1).ThenBy(k => k.Key).Select(k => (k.Key, k.Value.path, k.Value.log));
    public string FindDb(string name) => dbs.Keys.FirstOrDefault(k => k.Equals(name, StringComparison.OrdinalIgnoreCase));
    public (string path, string log) DbFiles(string name) => dbs[name];

    public Db Get(string name)
    {
        var canon = FindDb(name) ?? throw new SqlError(911, $"Database '{name}' does not exist. Make sure that the name is entered correctly.");
        if (open.TryGetValue(canon, out var db) && db.Conn != null) return db;
        db = new Db { Name = canon, Path = dbs[canon].path, LogPath = dbs[canon].log };
        db.Open(); open[canon] = db; return db;
    }

    public void Register(string name, string path, string log)
    {
        if (FindDb(name) != null) throw new SqlError(1801, $"Database '{name}' already exists. Choose a different database name.");
        dbs[name] = (path, log); Save();
    }
    public void Unregister(string name)
    {
        var canon = FindDb(name) ?? throw new SqlError(911, $"Database '{name}' does not exist. Make sure that the name is entered correctly.");
        CloseDb(canon); dbs.Remove(canon); Save();
    }
    public void CloseDb(string name) { if (open.Remove(name, out var db)) db.Close(); }

    /// <summary>Maps a Windows-style path to this machine: backslashes become slashes, a drive letter becomes a folder under the data folder.</summary>
    public string MapPath(string p)
    {
        p = p.Trim().Replace('\\', '/');
        if (p.Length >= 2 && p[1] == ':' && char.IsLetter(p[0])) p = System.IO.Path.Combine(DataDir, "drive_" + char.ToLowerInvariant(p[0]), p[2..].TrimStart('/'));
        else if (!p.StartsWith('/')) p = System.IO.Path.Combine(DataDir, p);
        while (p.Contains("//")) p = p.Replace("//", "/");
        return p;
    }
}

public sealed class SqlError : Exception
{
    public int Number; public byte Class;
    public SqlError(int number, string msg, byte cls = 16) : base(msg) { Number = number; Class = cls; }
}
