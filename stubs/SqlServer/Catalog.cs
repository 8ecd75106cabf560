// Stand-in for Microsoft SQL Server: catalog views (sys.*, INFORMATION_SCHEMA.*), built on demand as temp tables.
namespace SqlStandIn;

public static class Catalog
{
    static readonly HashSet<string> Compat = new(StringComparer.OrdinalIgnoreCase) { "sysdatabases", "sysobjects", "syscolumns" };
    public static bool IsCompat(string name) => Compat.Contains(name);

    static readonly Dictionary<string, string> Defs = new(StringComparer.Ordinal)
    {
        ["databases"] = "name NVARCHAR(128), database_id INT, dbid INT, create_date DATETIME, state INT, state_desc NVARCHAR(60), user_access_desc NVARCHAR(60), recovery_model_desc NVARCHAR(60), compatibility_level INT, filename NVARCHAR(260), owner_sid VARBINARY(85)",
        ["tables"] = "name NVARCHAR(128), object_id INT, id INT, schema_id INT, type NVARCHAR(2), xtype NVARCHAR(2), type_desc NVARCHAR(60), create_date DATETIME, modify_date DATETIME, is_ms_shipped BIT, parent_object_id INT, parent_id INT",
        ["columns"] = "object_id INT, id INT, name NVARCHAR(128), column_id INT, colid INT, system_type_id INT, user_type_id INT, max_length INT, length INT, precision INT, scale INT, is_nullable BIT, is_identity BIT, type_name NVARCHAR(128)",
        ["triggers"] = "name NVARCHAR(128), object_id INT, parent_class INT, parent_id INT, type NVARCHAR(2), type_desc NVARCHAR(60), create_date DATETIME, modify_date DATETIME, is_disabled BIT, is_instead_of_trigger BIT, is_ms_shipped BIT",
        ["database_files"] = "file_id INT, name NVARCHAR(128), physical_name NVARCHAR(260), type INT, type_desc NVARCHAR(60), state INT, state_desc NVARCHAR(60), size INT",
        ["master_files"] = "database_id INT, file_id INT, name NVARCHAR(128), physical_name NVARCHAR(260), type INT, type_desc NVARCHAR(60), state_desc NVARCHAR(60), size INT",
        ["schemas"] = "name NVARCHAR(128), schema_id INT, principal_id INT",
        ["indexes"] = "object_id INT, name NVARCHAR(128), index_id INT, type INT, is_primary_key BIT, is_unique BIT",
        ["key_constraints"] = "name NVARCHAR(128), object_id INT, parent_object_id INT, type NVARCHAR(2)",
        ["foreign_keys"] = "name NVARCHAR(128), object_id INT, parent_object_id INT, referenced_object_id INT",
        ["default_constraints"] = "name NVARCHAR(128), object_id INT, parent_object_id INT, parent_column_id INT, definition NVARCHAR(MAX)",
        ["sql_modules"] = "object_id INT, definition NVARCHAR(MAX)",
        ["TABLES"] = "TABLE_CATALOG NVARCHAR(128), TABLE_SCHEMA NVARCHAR(128), TABLE_NAME NVARCHAR(128), TABLE_TYPE VARCHAR(10)",
        ["COLUMNS"] = "TABLE_CATALOG NVARCHAR(128), TABLE_SCHEMA NVARCHAR(128), TABLE_NAME NVARCHAR(128), COLUMN_NAME NVARCHAR(128), ORDINAL_POSITION INT, COLUMN_DEFAULT NVARCHAR(4000), IS_NULLABLE VARCHAR(3), DATA_TYPE NVARCHAR(128), CHARACTER_MAXIMUM_LENGTH INT, CHARACTER_OCTET_LENGTH INT, NUMERIC_PRECISION INT, NUMERIC_SCALE INT, DATETIME_PRECISION INT",
        ["ROUTINES"] = "SPECIFIC_NAME NVARCHAR(128), ROUTINE_CATALOG NVARCHAR(128), ROUTINE_SCHEMA NVARCHAR(128), ROUTINE_NAME NVARCHAR(128), ROUTINE_TYPE NVARCHAR(20), ROUTINE_DEFINITION NVARCHAR(4000), CREATED DATETIME, LAST_ALTERED DATETIME",
    };

    /// <summary>Creates (afresh) the temp table standing for a catalog view in the current database; returns its name.</summary>
    public static string Materialize(Session s, string qualified)
    {
        var parts = qualified.Split('.'); var view = parts[^1].ToLowerInvariant();
        bool info = parts[0].Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase);
        view = view switch { "sysdatabases" => "databases", "sysobjects" or "objects" or "all_objects" or "procedures" or "views" => "objects:" + view, "syscolumns" or "all_columns" => "columns", _ => view };
        string key = view.StartsWith("objects:") ? "tables" : info ? view.ToUpperInvariant() : view;
        if (!Defs.TryGetValue(key, out var def)) throw new SqlError(208, $"Invalid object name '{qualified}'.");
        var db = s.CurrentDb; var name = "__cat_" + (info ? "is_" : "") + view.Replace(':', '_');
        var cols = def.Split(',').Select(c => c.Trim().Split(' ')).ToList();
        db.Exec($"DROP TABLE IF EXISTS temp.{Translator.QI(name)}; CREATE TEMP TABLE {Translator.QI(name)} ({string.Join(", ", cols.Select(c => Translator.QI(c[0]) + " " + c[1] + (c[1].Contains("CHAR") ? " COLLATE NOCASE" : "")))})");
        db.Invalidate();
        var rows = new List<object[]>();
        var now = Functions.Iso(s.Server.Started);
        // Tables and views with no __tsql_object row get the server start time, and modify_date
        // repeats create_date, whereas SQL Server keeps each object's own creation and
        // modification dates.
        string Stamp(string obj) => (string)db.Scalar("SELECT created FROM __tsql_object WHERE name=@n", ("@n", obj)) ?? now;
        var tables = db.Tables();
        // Views that have a definition but no case below (indexes, key_constraints, foreign_keys,
        // default_constraints, sql_modules) are created with no rows, whereas SQL Server lists the
        // database's indexes, keys, defaults and module definitions there.
        switch (key)
        {
            case "databases":
                int id = 1;
                // Every database reports ONLINE, MULTI_USER, SIMPLE recovery, compatibility level
                // 160 and a null owner_sid, fixed values rather than each database's own settings
                // as SQL Server gives them.
                foreach (var (n, path, log) in s.Server.Databases()) { rows.Add(new object[] { n, id, id, now, 0L, "ONLINE", "MULTI_USER", "SIMPLE", 160L, path, null }); id++; if (id == 2) id = 5; }
                break;
            case "tables":
                if (view.StartsWith("objects:"))
                {
                    bool procsOnly = view.EndsWith("procedures"), viewsOnly = view.EndsWith("views");
                    if (!procsOnly)
                        foreach (var r in db.Query("SELECT name, type FROM sqlite_master WHERE type IN ('table','view') AND name NOT LIKE '\\_\\_%' ESCAPE '\\' AND name NOT LIKE 'sqlite%'"))
                        {
                            var t = (string)r[1] == "view" ? "V" : "U"; if (viewsOnly && t != "V") continue;
                            rows.Add(new object[] { r[0], Functions.ObjectId((string)r[0]), Functions.ObjectId((string)r[0]), 1L, t, t, t == "U" ? "USER_TABLE" : "VIEW", Stamp((string)r[0]), Stamp((string)r[0]), 0L, 0L, 0L });
                        }
                    if (!viewsOnly)
                        foreach (var r in db.Query("SELECT name, created, modified FROM __tsql_proc"))
                            rows.Add(new object[] { r[0], Functions.ObjectId((string)r[0]), Functions.ObjectId((string)r[0]), 1L, "P", "P", "SQL_STORED_PROCEDURE", r[1], r[2], 0L, 0L, 0L });
                    if (!viewsOnly && !procsOnly)
                        foreach (var r in db.Query("SELECT name, created, modified, tbl FROM __tsql_trigger"))
                            rows.Add(new object[] { r[0], Functions.ObjectId((string)r[0]), Functions.ObjectId((string)r[0]), 1L, "TR", "TR", "SQL_TRIGGER", r[1], r[2], 0L, Functions.ObjectId((string)r[3]), Functions.ObjectId((string)r[3]) });
                }
                else
                    foreach (var t in tables) rows.Add(new object[] { t, Functions.ObjectId(t), Functions.ObjectId(t), 1L, "U", "U", "USER_TABLE", Stamp(t), Stamp(t), 0L, 0L, 0L });
                break;
            case "columns":
                foreach (var t in tables)
                    foreach (var c in db.Columns(t))
                    {
                        var ty = c.Type ?? SqlType.Of('n'); long len = ty.Kind switch { 'i' => 4, 'l' => 8, 'b' => 1, 'f' => 8, 'd' => 9, 'D' => 8, 'a' => 3, _ => ty.Len < 0 ? -1 : ty.Len * 2 };
                        // system_type_id and user_type_id are always 0, and precision is 0 outside
                        // kind 'd', whereas SQL Server's sys.columns gives the type ids and, for
                        // example, precision 10 for int.
                        rows.Add(new object[] { Functions.ObjectId(t), Functions.ObjectId(t), c.Name, (long)c.Ordinal, (long)c.Ordinal, 0L, 0L, len, len, (long)(ty.Kind == 'd' ? ty.Prec : 0), (long)(ty.Kind == 'd' ? ty.Scale : 0), c.NotNull ? 0L : 1L, c.Identity ? 1L : 0L, BaseType(c.Decl) });
                    }
                break;
            case "triggers":
                foreach (var r in db.Query("SELECT name, tbl, created, modified, disabled FROM __tsql_trigger"))
                    rows.Add(new object[] { r[0], Functions.ObjectId((string)r[0]), 1L, Functions.ObjectId((string)r[1]), "TR", "SQL_TRIGGER", r[2], r[3], r[4], 0L, 0L });
                break;
            case "database_files":
                // Both files report a fixed size of 1024 pages rather than the file's real size.
                rows.Add(new object[] { 1L, db.Name, NativePath(db.Path), 0L, "ROWS", 0L, "ONLINE", 1024L });
                rows.Add(new object[] { 2L, db.Name + "_log", NativePath(string.IsNullOrEmpty(db.LogPath) ? Path.ChangeExtension(db.Path, null) + "_log.ldf" : db.LogPath), 1L, "LOG", 0L, "ONLINE", 1024L });
                break;
            case "master_files":
                int did = 1;
                foreach (var (n, path, log) in s.Server.Databases())
                {
                    rows.Add(new object[] { (long)did, 1L, n, path, 0L, "ROWS", "ONLINE", 1024L });
                    rows.Add(new object[] { (long)did, 2L, n + "_log", string.IsNullOrEmpty(log) ? Path.ChangeExtension(path, null) + "_log.ldf" : log, 1L, "LOG", "ONLINE", 1024L });
                    did++; if (did == 2) did = 5;
                }
                break;
            case "schemas": rows.Add(new object[] { "dbo", 1L, 1L }); break;
            case "TABLES":
                foreach (var r in db.Query("SELECT name, type FROM sqlite_master WHERE type IN ('table','view') AND name NOT LIKE '\\_\\_%' ESCAPE '\\' AND name NOT LIKE 'sqlite%' ORDER BY name"))
                    rows.Add(new object[] { db.Name, "dbo", r[0], (string)r[1] == "view" ? "VIEW" : "BASE TABLE" });
                break;
            case "COLUMNS":
                foreach (var t in tables)
                    foreach (var c in db.Columns(t))
                    {
                        var ty = c.Type ?? SqlType.Of('n'); var bt = BaseType(c.Decl);
                        object maxLen = ty.Kind is 'n' or 'x' ? (object)(long)(ty.Len < 0 ? -1 : ty.Len) : null;
                        rows.Add(new object[] { db.Name, "dbo", t, c.Name, (long)c.Ordinal, c.Default == null ? null : "(" + c.Default + ")", c.NotNull ? "NO" : "YES", bt, maxLen, maxLen is long ml && ml > 0 && bt.StartsWith("n") ? ml * 2 : maxLen,
                            ty.Kind switch { 'i' => 10L, 'l' => 19L, 'd' => (object)(long)ty.Prec, 'f' => 53L, _ => null }, ty.Kind switch { 'i' or 'l' => 0L, 'd' => (object)(long)ty.Scale, _ => null }, ty.Kind is 'D' ? 3L : null });
                    }
                break;
            case "ROUTINES":
                // ROUTINE_DEFINITION is always null here; SQL Server puts the first 4000
                // characters of the procedure text there.
                foreach (var r in db.Query("SELECT name, created, modified FROM __tsql_proc"))
                    rows.Add(new object[] { r[0], db.Name, "dbo", r[0], "PROCEDURE", null, r[1], r[2] });
                break;
        }
        if (rows.Count > 0)
        {
            var ins = $"INSERT INTO {Translator.QI(name)} VALUES ({string.Join(", ", cols.Select((c, i) => "@p" + i))})";
            foreach (var r in rows) db.Exec(ins, r.Select((v, i) => ("@p" + i, v)).ToArray());
        }
        return name;
    }

    static string NativePath(string p) => p;
    public static string BaseType(string decl) { var d = (decl ?? "nvarchar").ToLowerInvariant(); int i = d.IndexOf('('); return (i < 0 ? d : d[..i]).Trim(); }
}
