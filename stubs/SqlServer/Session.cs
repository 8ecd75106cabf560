// Stand-in for Microsoft SQL Server: a connection's session, running T-SQL batches, procedures and transactions on SQLite.
using System.Globalization;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlStandIn;

public sealed partial class Session
{
    public readonly Server Server;
    readonly string loginDb;
    string curDb;
    public Db CurrentDb => Server.Get(curDb);
    readonly List<Dictionary<string, (SqlType type, object val)>> frames = new() { new(StringComparer.OrdinalIgnoreCase) };
    public object LastIdentity; public long RowCount; bool noCount; string lastError; int lastErrorNo;
    int tranCount; readonly HashSet<Db> txDbs = new(); long txId;
    public string RunningTrigger;
    TdsWriter w; int procDepth;
    sealed class ReturnSignal : Exception { public int Value; }
    sealed class LoopSignal : Exception { public bool Break; }

    public Session(Server server, string db) { Server = server; loginDb = curDb = db; }

    // ---------- variables ----------
    Dictionary<string, (SqlType type, object val)> Frame => frames[^1];
    public bool TryGetVar(string name, out object v) { var ok = Frame.TryGetValue(name, out var e); v = e.val; return ok; }
    public SqlType VarType(string name) => Frame.TryGetValue(name, out var e) ? e.type : null;
    void SetVar(string name, object v)
    {
        if (!Frame.TryGetValue(name, out var e)) throw new SqlError(137, $"Must declare the scalar variable \"{name}\".", 15);
        Frame[name] = (e.type, CoerceTo(e.type, v));
    }
    static object CoerceTo(SqlType t, object v)
    {
        if (v == null || t == null) return v;
        return t.Kind switch
        {
            'n' => v is string ? (t.Len > 0 && ((string)v).Length > t.Len ? ((string)v)[..t.Len] : v) : Functions.Convert_("nvarchar(max)", v, null),
            'D' => Functions.Convert_("datetime", v, null), 'a' => Functions.Convert_("date", v, null),
            'i' or 'l' => Functions.Convert_("bigint", v, null), 'b' => Functions.Convert_("bit", v, null),
            'f' => Functions.Convert_("float", v, null), 'd' => Functions.Convert_($"decimal({t.Prec},{t.Scale})", v, null), _ => v
        };
    }
    public static object ToSqlite(object v) => v switch
    {
        null or DBNull => null, DateTime d => Functions.Iso(d), bool b => b ? 1L : 0L, decimal m => (double)m, int i => (long)i, short sh => (long)sh, byte by => (long)by, float f => (double)f, Guid g => g.ToString(), _ => v
    };

    public object Global(string name) => name.ToUpperInvariant() switch
    {
        "@@IDENTITY" => LastIdentity, "@@ROWCOUNT" => RowCount, "@@TRANCOUNT" => (long)tranCount, "@@ERROR" => (long)lastErrorNo,
        "@@VERSION" => "Microsoft SQL Server 2022 (RTM) - 16.0.1000.6 (X64)", "@@SERVERNAME" => "localhost", "@@SPID" => 51L, "@@FETCH_STATUS" => -1L, "@@LANGUAGE" => "us_english", _ => null
    };

    // ---------- session life ----------
    public void Reset(bool full)
    {
        frames.Clear(); frames.Add(new(StringComparer.OrdinalIgnoreCase)); noCount = false;
        if (full) { if (tranCount > 0) EndTranCore(false); curDb = loginDb; }
    }
    public void Close() { try { if (tranCount > 0) EndTranCore(false); } catch { } }

    void EnsureTx(Db db)
    {
        if (tranCount > 0 && !db.InTx) { db.Exec("BEGIN"); db.InTx = true; }
        if (tranCount > 0) txDbs.Add(db);
    }
    byte[] TxDesc => BitConverter.GetBytes(txId);
    public void BeginTran(TdsWriter w)
    {
        if (tranCount == 0) { txId = Interlocked.Increment(ref txCounter); w.EnvChangeBin(8, TxDesc, Array.Empty<byte>()); }
        tranCount++;
    }
    static long txCounter = 1;
    public void EndTran(TdsWriter w, bool commit)
    {
        if (tranCount == 0) { if (!commit) return; throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION."); }
        if (commit && tranCount > 1) { tranCount--; return; }
        var d = TxDesc; EndTranCore(commit);
        w.EnvChangeBin((byte)(commit ? 9 : 10), Array.Empty<byte>(), d);
    }
    void EndTranCore(bool commit)
    {
        tranCount = 0;
        foreach (var db in txDbs) if (db.Conn != null && db.InTx) { try { db.Exec(commit ? "COMMIT" : "ROLLBACK"); } catch (SqliteException) { } db.InTx = false; db.Invalidate(); }
        txDbs.Clear();
    }

    // ---------- SQLite execution ----------
    SqliteCommand Cmd(string sql, Dictionary<string, object> ps)
    {
        var db = CurrentDb; EnsureTx(db);
        var c = db.Conn.CreateCommand(); c.CommandText = sql;
        foreach (var (k, v) in ps) c.Parameters.AddWithValue(k, ToSqlite(v) ?? DBNull.Value);
        return c;
    }
    int NonQuery(string sql, Dictionary<string, object> ps) { using var c = Cmd(sql, ps); return c.ExecuteNonQuery(); }
    object ScalarQ(string sql, Dictionary<string, object> ps) { using var c = Cmd(sql, ps); var r = c.ExecuteScalar(); return r is DBNull ? null : r; }

    ResultSet Fetch(string sql, Dictionary<string, object> ps, List<string> names, List<SqlType> hints)
    {
        using var c = Cmd(sql, ps);
        using var r = c.ExecuteReader();
        var rs = new ResultSet(); int n = r.FieldCount;
        var baseTypes = new SqlType[n];
        try
        {
            var st = r.GetSchemaTable();
            for (int i = 0; i < n; i++)
            {
                var t = st.Rows[i]["BaseTableName"] as string; var col = st.Rows[i]["BaseColumnName"] as string;
                if (!string.IsNullOrEmpty(t) && !string.IsNullOrEmpty(col)) baseTypes[i] = CurrentDb.Columns(t)?.FirstOrDefault(x => x.Name.Equals(col, StringComparison.OrdinalIgnoreCase))?.Type;
            }
        }
        catch (Exception) { }
        while (r.Read()) { var a = new object[n]; r.GetValues(a); for (int i = 0; i < n; i++) if (a[i] is DBNull) a[i] = null; rs.Rows.Add(a); }
        for (int i = 0; i < n; i++)
        {
            rs.Names.Add(names != null && i < names.Count && names[i] != null ? names[i] : r.GetName(i));
            var t = (hints != null && i < hints.Count ? hints[i] : null) ?? baseTypes[i] ?? Infer(rs.Rows, i);
            if (!TryConvertColumn(rs.Rows, i, t)) { t = Infer(rs.Rows, i); if (!TryConvertColumn(rs.Rows, i, t)) { t = SqlType.Of('n'); TryConvertColumn(rs.Rows, i, t); } }
            rs.Types.Add(t);
        }
        return rs;
    }

    static SqlType Infer(List<object[]> rows, int i)
    {
        bool anyInt = false, anyReal = false, anyText = false, anyBlob = false, big = false;
        foreach (var row in rows)
            switch (row[i])
            {
                case long l: anyInt = true; if (l > int.MaxValue || l < int.MinValue) big = true; break;
                case double: anyReal = true; break;
                case string: anyText = true; break;
                case byte[]: anyBlob = true; break;
            }
        if (anyText) return new SqlType { Kind = 'n', Len = rows.Any(r => r[i] is string s && s.Length > 4000) ? -1 : 4000 };
        if (anyBlob) return SqlType.Of('x');
        if (anyReal) return SqlType.Of('f');
        if (anyInt) return SqlType.Of(big ? 'l' : 'i');
        return SqlType.Of('i');
    }

    static bool TryConvertColumn(List<object[]> rows, int i, SqlType t)
    {
        var conv = new object[rows.Count];
        for (int k = 0; k < rows.Count; k++) { if (!TryOut(rows[k][i], t, out conv[k])) return false; }
        for (int k = 0; k < rows.Count; k++) rows[k][i] = conv[k];
        if (t.Kind == 'n' && t.Len >= 0 && rows.Any(r => r[i] is string s && s.Length > 4000)) t.Len = -1;
        return true;
    }

    static bool TryOut(object v, SqlType t, out object o)
    {
        o = null; if (v == null) return true;
        var inv = CultureInfo.InvariantCulture;
        switch (t.Kind)
        {
            case 'i': case 'l':
                if (v is long l) { o = l; return t.Kind == 'l' || (l >= int.MinValue && l <= int.MaxValue); }
                if (v is double d && d == Math.Floor(d) && Math.Abs(d) < 9e18) { o = (long)d; return t.Kind == 'l' || Math.Abs(d) <= int.MaxValue; }
                if (v is string s && long.TryParse(s.Trim(), NumberStyles.Integer, inv, out l)) { o = l; return t.Kind == 'l' || (l >= int.MinValue && l <= int.MaxValue); }
                return false;
            case 'b':
                if (v is long lb) { o = lb != 0; return true; }
                if (v is double db) { o = db != 0; return true; }
                if (v is string sb) { sb = sb.Trim(); if (sb == "1" || sb.Equals("true", StringComparison.OrdinalIgnoreCase)) { o = true; return true; } if (sb == "0" || sb.Equals("false", StringComparison.OrdinalIgnoreCase)) { o = false; return true; } }
                return false;
            case 'f':
                if (v is long lf) { o = (double)lf; return true; }
                if (v is double df) { o = df; return true; }
                if (v is string sf && double.TryParse(sf.Trim(), NumberStyles.Float, inv, out df)) { o = df; return true; }
                return false;
            case 'd':
                try
                {
                    decimal m = v switch { long ld => ld, double dd => (decimal)dd, string sd => decimal.Parse(sd.Trim(), NumberStyles.Float, inv), _ => throw new FormatException() };
                    o = Math.Round(m, Math.Min(t.Scale, 28), MidpointRounding.AwayFromZero); return true;
                }
                catch { return false; }
            case 'D': case 'a':
                { if (v is byte[]) return false; var dt = Functions.ParseDate(v); if (dt == null) return false; o = t.Kind == 'a' ? dt.Value.Date : dt.Value; return true; }
            case 'x':
                o = v is byte[] ? v : v is string xs ? System.Text.Encoding.UTF8.GetBytes(xs) : null; return o != null;
            default:
                o = v is string ? v : v is byte[] bb ? "0x" + Convert.ToHexString(bb) : Functions.NumToString(v); return true;
        }
    }

    // ---------- batches ----------
    static TSqlFragment Parse(string sql, out IList<ParseError> errors)
    {
        var p = new TSql160Parser(true);
        using var rd = new StringReader(sql);
        return p.Parse(rd, out errors);
    }

    public void RunBatch(string sql, TdsWriter writer)
    {
        w = writer; procDepth = 0;
        try
        {
            var frag = Parse(sql, out var errors);
            // Every parse error is reported as error 102 with the parser's first message, while
            // SQL Server uses several numbers for syntax errors (156 for an incorrect keyword, for
            // instance) and lists more than one error.
            if (errors.Count > 0) throw new SqlError(102, errors[0].Message, 15);
            // Any error from any statement ends the whole request, and later statements and
            // batches are skipped. In SQL Server, many statement-level errors, such as a duplicate
            // key when XACT_ABORT is off, end only that statement, and the batch goes on.
            foreach (var b in ((TSqlScript)frag).Batches) RunList(b.Statements, sql);
            w.Done(0xFD, tranCount > 0 ? 0x04 : 0, 0, 0);
        }
        catch (ReturnSignal) { w.Done(0xFD, 0, 0, 0); }
        catch (Exception e) { Fail(e); w.Done(0xFD, 0x02, 0, 0); }
    }

    void Fail(Exception e)
    {
        var (num, msg, cls) = e switch
        {
            SqlError se => (se.Number, se.Message, se.Class),
            SqliteException sq => MapSqlite(sq),
            LoopSignal => (50000, "BREAK/CONTINUE outside a loop", (byte)16),
            _ => (50000, e.Message, (byte)16)
        };
        if (e is not SqlError && e is not SqliteException) Console.Error.WriteLine(e);
        lastError = msg; lastErrorNo = num;
        w.Error(num, msg, cls);
    }

    static (int, string, byte) MapSqlite(SqliteException e)
    {
        var m = e.Message; int q1 = m.IndexOf('\''), q2 = m.LastIndexOf('\''); if (q1 >= 0 && q2 > q1) m = m.Substring(q1 + 1, q2 - q1 - 1);
        if (m.Contains("UNIQUE constraint failed")) return (2627, "Violation of PRIMARY KEY constraint. Cannot insert duplicate key. " + m, 14);
        if (m.Contains("NOT NULL constraint failed")) { var col = m[(m.LastIndexOf(':') + 1)..].Trim(); return (515, $"Cannot insert the value NULL into column '{col.Split('.').Last()}', table '{col.Split('.')[0]}'; column does not allow nulls. INSERT fails.", 16); }
        if (m.StartsWith("no such table:")) return (208, $"Invalid object name '{m[14..].Trim().Replace("main.", "")}'.", 16);
        if (m.StartsWith("no such column:")) return (207, $"Invalid column name '{m[15..].Trim().Split('.').Last()}'.", 16);
        if (m.Contains("already exists")) return (2714, "There is already an object named " + m, 16);
        return (50000, m, 16);
    }

    void Done(int curCmd, long? count)
    {
        int st = 0x01 | (count != null && !noCount ? 0x10 : 0) | (tranCount > 0 ? 0x04 : 0);
        w.Done((byte)(procDepth > 0 ? 0xFF : 0xFD), st, curCmd, count ?? 0);
    }

    void RunList(IList<TSqlStatement> stmts, string text) { foreach (var st in stmts) Exec(st, text); }

    object Eval(ScalarExpression e)
    {
        var tr = new Translator(this);
        var sql = "SELECT " + tr.E(e);
        return ScalarQ(sql, tr.Params);
    }
    bool Test(BooleanExpression b)
    {
        var tr = new Translator(this);
        var sql = "SELECT CASE WHEN " + tr.B(b) + " THEN 1 ELSE 0 END";
        return Convert.ToInt64(ScalarQ(sql, tr.Params)) == 1;
    }
    static string Text(TSqlFragment f, string src) => src.Substring(f.StartOffset, f.FragmentLength);
}
