// Stand-in for Microsoft SQL Server: translation of T-SQL syntax trees (ScriptDom) into SQLite SQL.
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlStandIn;

public sealed class Translator
{
    readonly Session s;
    public readonly Dictionary<string, object> Params = new(StringComparer.OrdinalIgnoreCase);
    readonly List<List<(string alias, string table, Dictionary<string, SqlType> cols)>> scopes = new();
    readonly Dictionary<string, Dictionary<string, SqlType>> ctes = new(StringComparer.OrdinalIgnoreCase);
    public bool InDefault;
    public Translator(Session session) { s = session; }

    public static string QI(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";
    public static string Q(string v) => "'" + v.Replace("'", "''") + "'";
    Db Db => s.CurrentDb;

    string Param(object v) { var n = "@__p" + Params.Count; Params[n] = v; return n; }
    string Var(string name)
    {
        if (!s.TryGetVar(name, out var v)) throw new SqlError(137, $"Must declare the scalar variable \"{name}\".", 15);
        var n = "@v_" + name.TrimStart('@').ToLowerInvariant(); Params[n] = v; return n;
    }

    public static string TypeName(DataTypeReference dt)
    {
        switch (dt)
        {
            case SqlDataTypeReference sd:
                var n = sd.SqlDataTypeOption.ToString().ToUpperInvariant();
                if (sd.Parameters.Count > 0) n += "(" + string.Join(",", sd.Parameters.Select(p => p is MaxLiteral ? "-1" : p.Value)) + ")";
                return n;
            // xml values are handled here as plain NVARCHAR(MAX) text, unlike SQL Server's own xml
            // type.
            case XmlDataTypeReference: return "NVARCHAR(MAX)";
            case UserDataTypeReference ud:
                var b = ud.Name.BaseIdentifier.Value.ToUpperInvariant();
                if (ud.Parameters.Count > 0) b += "(" + string.Join(",", ud.Parameters.Select(p => p is MaxLiteral ? "-1" : p.Value)) + ")";
                return b == "SYSNAME" ? "NVARCHAR(128)" : b;
            default: return "NVARCHAR(MAX)";
        }
    }

    // ---------- scopes and column types ----------
    void Push() => scopes.Add(new());
    void Pop() => scopes.RemoveAt(scopes.Count - 1);
    void AddTable(string alias, string table, Dictionary<string, SqlType> cols = null)
    {
        if (scopes.Count == 0) Push();
        if (cols == null && table != null && ctes.TryGetValue(table, out var cc)) { cols = cc; table = null; }
        scopes[^1].Add((alias, table, cols));
    }

    /// <summary>Column types of a query's result (for derived tables and CTEs).</summary>
    Dictionary<string, SqlType> QueryCols(QueryExpression q)
    {
        while (q is BinaryQueryExpression b) q = b.FirstQueryExpression;
        while (q is QueryParenthesisExpression p) q = p.QueryExpression;
        var d = new Dictionary<string, SqlType>(StringComparer.OrdinalIgnoreCase);
        if (q is not QuerySpecification qs) return d;
        Push();
        try
        {
            if (qs.FromClause != null) foreach (var t in qs.FromClause.TableReferences) RegisterOnly(t);
            foreach (var se in qs.SelectElements.OfType<SelectScalarExpression>())
            {
                var name = se.ColumnName?.Value ?? (se.Expression as ColumnReferenceExpression)?.MultiPartIdentifier?.Identifiers[^1].Value;
                if (name != null) { SqlType k = null; try { k = KindOf(se.Expression); } catch { } d[name] = k; }
            }
        }
        finally { Pop(); }
        return d;
    }

    public ColumnInfo ResolveCol(ColumnReferenceExpression c)
    {
        if (c.MultiPartIdentifier == null) return null;
        var ids = c.MultiPartIdentifier.Identifiers; var col = ids[^1].Value; var qual = ids.Count >= 2 ? ids[^2].Value : null;
        for (int i = scopes.Count - 1; i >= 0; i--)
            foreach (var (alias, table, dcols) in scopes[i])
            {
                if (qual != null && !qual.Equals(alias, StringComparison.OrdinalIgnoreCase) && !qual.Equals(table, StringComparison.OrdinalIgnoreCase)) continue;
                if (dcols != null && dcols.TryGetValue(col, out var dt)) return dt == null ? null : new ColumnInfo { Name = col, Type = dt };
                var ci = table == null ? null : Db.Columns(table)?.FirstOrDefault(x => x.Name.Equals(col, StringComparison.OrdinalIgnoreCase));
                if (ci != null) return ci;
            }
        return null;
    }

    static readonly HashSet<string> StrFuncs = new(StringComparer.OrdinalIgnoreCase) { "REPLACE", "STR", "SPACE", "SUBSTRING", "UPPER", "LOWER", "LTRIM", "RTRIM", "TRIM", "CONCAT", "REPLICATE", "FORMAT", "DB_NAME", "CHAR", "NCHAR", "DATENAME", "NEWID", "REVERSE", "QUOTENAME", "STUFF", "SUSER_SNAME", "HOST_NAME", "APP_NAME", "USER_NAME" };
    static readonly HashSet<string> IntFuncs = new(StringComparer.OrdinalIgnoreCase) { "LEN", "COUNT", "COUNT_BIG", "DATEPART", "DATEDIFF", "CHARINDEX", "YEAR", "MONTH", "DAY", "DATALENGTH", "ROW_NUMBER", "RANK", "DENSE_RANK", "ISNUMERIC", "ISDATE", "OBJECT_ID", "ASCII", "UNICODE", "DB_ID", "SCOPE_IDENTITY", "NTILE" };

    public SqlType KindOf(ScalarExpression e)
    {
        switch (e)
        {
            case StringLiteral: return SqlType.Of('n');
            case IntegerLiteral: return SqlType.Of('i');
            case NumericLiteral or RealLiteral or MoneyLiteral: return SqlType.Of('f');
            case ParenthesisExpression p: return KindOf(p.Expression);
            case UnaryExpression u: return KindOf(u.Expression);
            case ColumnReferenceExpression c: return ResolveCol(c)?.Type;
            case VariableReference v: return s.VarType(v.Name);
            case ConvertCall cc: return SqlType.Parse(TypeName(cc.DataType));
            case CastCall ca: return SqlType.Parse(TypeName(ca.DataType));
            case TryConvertCall tc: return SqlType.Parse(TypeName(tc.DataType));
            case TryCastCall tca: return SqlType.Parse(TypeName(tca.DataType));
            case LeftFunctionCall or RightFunctionCall: return SqlType.Of('n');
            case SearchedCaseExpression sc: return sc.WhenClauses.Select(w => KindOf(w.ThenExpression)).FirstOrDefault(k => k != null) ?? KindOf(sc.ElseExpression);
            case SimpleCaseExpression sc: return sc.WhenClauses.Select(w => KindOf(w.ThenExpression)).FirstOrDefault(k => k != null) ?? KindOf(sc.ElseExpression);
            case CoalesceExpression co: return co.Expressions.Select(KindOf).FirstOrDefault(k => k != null);
            case NullIfExpression ni: return KindOf(ni.FirstExpression);
            case IIfCall ii: return KindOf(ii.ThenExpression) ?? KindOf(ii.ElseExpression);
            case ParameterlessCall: return SqlType.Of('D');
            case GlobalVariableExpression g: return g.Name.ToUpperInvariant() is "@@VERSION" or "@@SERVERNAME" ? SqlType.Of('n') : SqlType.Of('i');
            case ScalarSubquery sq when sq.QueryExpression is QuerySpecification qs && qs.SelectElements.Count == 1 && qs.SelectElements[0] is SelectScalarExpression se:
                {
                    Push(); try { if (qs.FromClause != null) foreach (var t in qs.FromClause.TableReferences) RegisterOnly(t); return KindOf(se.Expression); } finally { Pop(); }
                }
            case BinaryExpression b:
                {
                    var ka = KindOf(b.FirstExpression); var kb = KindOf(b.SecondExpression);
                    if (b.BinaryExpressionType == BinaryExpressionType.Add && ka?.Kind == 'n' && kb?.Kind == 'n') return SqlType.Of('n');
                    if (ka == null || kb == null) return null;
                    if (ka.Kind == 'n' && kb.Kind == 'n') return SqlType.Of('n');
                    if (ka.Kind == 'D' || kb.Kind == 'D') return SqlType.Of('D');
                    if (ka.Kind is 'f' || kb.Kind is 'f') return SqlType.Of('f');
                    if (ka.Kind is 'd' || kb.Kind is 'd') return new SqlType { Kind = 'd', Prec = 38, Scale = Math.Max(ka.Kind == 'd' ? ka.Scale : 0, kb.Kind == 'd' ? kb.Scale : 0) };
                    return ka.Kind == 'n' ? kb : ka;
                }
            case FunctionCall f:
                {
                    var n = f.FunctionName.Value;
                    if (StrFuncs.Contains(n)) return SqlType.Of('n');
                    if (IntFuncs.Contains(n)) return SqlType.Of('i');
                    switch (n.ToUpperInvariant())
                    {
                        case "GETDATE": case "GETUTCDATE": case "SYSDATETIME": case "DATEADD": case "CURRENT_TIMESTAMP": return SqlType.Of('D');
                        case "ISNULL": return KindOf(f.Parameters[0]) ?? KindOf(f.Parameters[1]);
                        case "MAX": case "MIN": case "ABS": case "CEILING": case "FLOOR": return f.Parameters.Count > 0 ? KindOf(f.Parameters[0]) : null;
                        case "ROUND": var k = f.Parameters.Count > 0 ? KindOf(f.Parameters[0]) : null; return k?.Kind == 'i' ? k : k == null ? null : k.Kind == 'd' ? k : SqlType.Of('f');
                        case "SUM": var ks = f.Parameters.Count > 0 ? KindOf(f.Parameters[0]) : null; return ks?.Kind == 'd' ? new SqlType { Kind = 'd', Prec = 38, Scale = ks.Scale } : ks?.Kind == 'i' ? null : ks;
                        case "AVG": return null;
                    }
                    return null;
                }
        }
        return null;
    }

    void RegisterOnly(TableReference t)
    {
        switch (t)
        {
            case NamedTableReference n: AddTable(n.Alias?.Value ?? n.SchemaObject.BaseIdentifier.Value, TableName(n.SchemaObject, out _)); break;
            case QualifiedJoin j: RegisterOnly(j.FirstTableReference); RegisterOnly(j.SecondTableReference); break;
            case UnqualifiedJoin u: RegisterOnly(u.FirstTableReference); RegisterOnly(u.SecondTableReference); break;
            case JoinParenthesisTableReference p: RegisterOnly(p.Join); break;
            case QueryDerivedTable d: AddTable(d.Alias?.Value, null, QueryCols(d.QueryExpression)); break;
        }
    }

    // ---------- expressions ----------
    public string E(ScalarExpression e)
    {
        switch (e)
        {
            case null: return "NULL";
            case IntegerLiteral l: return l.Value;
            case NumericLiteral l: return l.Value;
            case RealLiteral l: return l.Value;
            case MoneyLiteral l: return l.Value.TrimStart('$');
            case StringLiteral l: return Q(l.Value);
            case NullLiteral: return "NULL";
            case BinaryLiteral b: return "X'" + (b.Value.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? b.Value[2..] : b.Value) + "'";
            // DEFAULT becomes NULL here, whereas SQL Server uses the column's declared default.
            case DefaultLiteral: return "NULL";
            case IdentifierLiteral il: return Q(il.Value);
            case VariableReference v: return Var(v.Name);
            case GlobalVariableExpression g: return Param(s.Global(g.Name));
            case ColumnReferenceExpression c: return Col(c);
            case ParenthesisExpression p: return "(" + E(p.Expression) + ")";
            case UnaryExpression u: return (u.UnaryExpressionType switch { UnaryExpressionType.Negative => "-", UnaryExpressionType.BitwiseNot => "~", _ => "+" }) + E(u.Expression);
            case BinaryExpression b: return Bin(b);
            case FunctionCall f: return Func(f);
            case LeftFunctionCall lf: return $"tsql_left({E(lf.Parameters[0])}, {E(lf.Parameters[1])})";
            case RightFunctionCall rf: return $"tsql_right({E(rf.Parameters[0])}, {E(rf.Parameters[1])})";
            case ConvertCall cc: return $"tsql_convert({Q(TypeName(cc.DataType))}, {E(cc.Parameter)}, {(cc.Style == null ? "NULL" : E(cc.Style))})";
            case CastCall ca: return $"tsql_convert({Q(TypeName(ca.DataType))}, {E(ca.Parameter)}, NULL)";
            case TryConvertCall tc: return $"tsql_convert({Q(TypeName(tc.DataType))}, {E(tc.Parameter)}, {(tc.Style == null ? "NULL" : E(tc.Style))})";
            case TryCastCall tca: return $"tsql_convert({Q(TypeName(tca.DataType))}, {E(tca.Parameter)}, NULL)";
            case ScalarSubquery q: return "(" + Query(q.QueryExpression) + ")";
            case SearchedCaseExpression c:
                return "CASE " + string.Join(" ", c.WhenClauses.Select(w => $"WHEN {B(w.WhenExpression)} THEN {E(w.ThenExpression)}")) + (c.ElseExpression != null ? " ELSE " + E(c.ElseExpression) : "") + " END";
            case SimpleCaseExpression c:
                return "CASE " + E(c.InputExpression) + " " + string.Join(" ", c.WhenClauses.Select(w => $"WHEN {E(w.WhenExpression)} THEN {E(w.ThenExpression)}")) + (c.ElseExpression != null ? " ELSE " + E(c.ElseExpression) : "") + " END";
            case CoalesceExpression co: return "COALESCE(" + string.Join(", ", co.Expressions.Select(E)) + (co.Expressions.Count == 1 ? ", NULL" : "") + ")";
            case NullIfExpression ni: return $"NULLIF({E(ni.FirstExpression)}, {E(ni.SecondExpression)})";
            case IIfCall ii: return $"CASE WHEN {B(ii.Predicate)} THEN {E(ii.ThenExpression)} ELSE {E(ii.ElseExpression)} END";
            case ParameterlessCall pc:
                // USER, SESSION_USER, SYSTEM_USER and CURRENT_USER in this form all give 'dbo'
                // here, whereas SQL Server returns the current user or login name.
                return pc.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp ? (InDefault ? NowDefault : "tsql_getdate()") : "'dbo'";
        }
        throw new SqlError(50000, "Unsupported expression: " + e.GetType().Name);
    }
    const string NowDefault = "strftime('%Y-%m-%d %H:%M:%f','now','localtime')";

    string Col(ColumnReferenceExpression c)
    {
        if (c.ColumnType == ColumnType.Wildcard) return c.MultiPartIdentifier == null ? "*" : QI(c.MultiPartIdentifier.Identifiers[^1].Value) + ".*";
        if (c.ColumnType == ColumnType.IdentityCol) return "rowid";
        var ids = c.MultiPartIdentifier.Identifiers;
        if (ids.Count == 1) return QI(ids[0].Value);
        return QI(ids[^2].Value) + "." + QI(ids[^1].Value);
    }

    string Bin(BinaryExpression b)
    {
        string a = E(b.FirstExpression), c = E(b.SecondExpression);
        switch (b.BinaryExpressionType)
        {
            case BinaryExpressionType.Add:
                {
                    var ka = KindOf(b.FirstExpression)?.Kind; var kb = KindOf(b.SecondExpression)?.Kind;
                    bool na = ka is 'i' or 'l' or 'f' or 'd' or 'b', nb = kb is 'i' or 'l' or 'f' or 'd' or 'b';
                    if (ka == 'n' && kb == 'n') return $"({a} || {c})";
                    if ((na && nb) || (na && kb == 'n') || (nb && ka == 'n')) return $"({a} + {c})";
                    if (ka == 'D' && nb) return $"tsql_dateadd('d', {c}, {a})";
                    return $"tsql_add({a}, {c})";
                }
            case BinaryExpressionType.Subtract:
                if (KindOf(b.FirstExpression)?.Kind == 'D' && KindOf(b.SecondExpression)?.Kind is 'i' or 'f' or 'd') return $"tsql_dateadd('d', -({c}), {a})";
                return $"({a} - {c})";
            case BinaryExpressionType.Multiply: return $"({a} * {c})";
            case BinaryExpressionType.Divide: return $"({a} / {c})";
            case BinaryExpressionType.Modulo: return $"({a} % {c})";
            case BinaryExpressionType.BitwiseAnd: return $"({a} & {c})";
            case BinaryExpressionType.BitwiseOr: return $"({a} | {c})";
            default: return $"(({a} | {c}) - ({a} & {c}))";
        }
    }

    static string PartName(ScalarExpression e) => e switch
    {
        ColumnReferenceExpression c => Q(c.MultiPartIdentifier.Identifiers[^1].Value),
        StringLiteral sl => Q(sl.Value),
        IdentifierLiteral il => Q(il.Value),
        _ => throw new SqlError(155, "Invalid datepart")
    };

    string Args(IList<ScalarExpression> ps) => string.Join(", ", ps.Select(E));

    string Func(FunctionCall f)
    {
        var n = f.FunctionName.Value.ToUpperInvariant(); var p = f.Parameters;
        string over = f.OverClause == null ? "" : " OVER (" + (f.OverClause.Partitions.Count > 0 ? "PARTITION BY " + Args(f.OverClause.Partitions) + " " : "") + OrderBy(f.OverClause.OrderByClause) + ")";
        string Std(string name) => name + "(" + (f.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + Args(p) + ")" + over;
        switch (n)
        {
            case "ISNULL": return $"IFNULL({E(p[0])}, {E(p[1])})";
            case "GETDATE": case "SYSDATETIME": case "CURRENT_TIMESTAMP": case "SYSDATETIMEOFFSET": return InDefault ? NowDefault : "tsql_getdate()";
            case "GETUTCDATE": case "SYSUTCDATETIME": return InDefault ? "strftime('%Y-%m-%d %H:%M:%f','now')" : "tsql_getutcdate()";
            case "DATEPART": return $"tsql_datepart({PartName(p[0])}, {E(p[1])})";
            case "DATENAME": return $"tsql_datename({PartName(p[0])}, {E(p[1])})";
            case "DATEDIFF": return $"tsql_datediff({PartName(p[0])}, {E(p[1])}, {E(p[2])})";
            case "DATEADD": return $"tsql_dateadd({PartName(p[0])}, {E(p[1])}, {E(p[2])})";
            case "YEAR": return $"tsql_datepart('yy', {E(p[0])})";
            case "MONTH": return $"tsql_datepart('mm', {E(p[0])})";
            case "DAY": return $"tsql_datepart('dd', {E(p[0])})";
            // Any second argument (a month offset) is ignored here, whereas SQL Server's EOMONTH
            // moves the result by that many months.
            case "EOMONTH": return $"tsql_dateadd('d', -1, tsql_dateadd('m', 1, tsql_dateadd('d', 1 - tsql_datepart('dd', {E(p[0])}), tsql_convert('date', {E(p[0])}, NULL))))";
            case "STR": case "SPACE": case "LEN": case "DATALENGTH": case "SUBSTRING": case "REPLACE": case "CHARINDEX": case "CONCAT": case "CEILING": case "FLOOR": case "ROUND": case "ISNUMERIC": case "ISDATE": case "NEWID": case "FORMAT":
                return "tsql_" + n.ToLowerInvariant() + "(" + Args(p) + ")";
            case "REPLICATE": return $"replace(tsql_space({E(p[1])}), ' ', {E(p[0])})";
            case "COUNT_BIG": return Std("COUNT");
            case "COUNT": case "SUM": case "AVG": case "MIN": case "MAX": case "ROW_NUMBER": case "RANK": case "DENSE_RANK": case "NTILE": case "LAG": case "LEAD":
                if (n == "COUNT" && p.Count == 1 && p[0] is ColumnReferenceExpression { ColumnType: ColumnType.Wildcard }) return "COUNT(*)" + over;
                return Std(n);
            case "DB_NAME": return Param(s.CurrentDb.Name);
            case "DB_ID":
                {
                    // A non-literal argument gives 1 here and is never evaluated, whereas SQL
                    // Server looks up the database named by the expression's value.
                    var nm = p.Count == 0 ? s.CurrentDb.Name : (p[0] as StringLiteral)?.Value; if (p.Count > 0 && nm == null) return "1";
                    var all = s.Server.Databases().Select(d => d.name).ToList(); var ix = all.FindIndex(x => x.Equals(nm, StringComparison.OrdinalIgnoreCase));
                    return ix < 0 ? "NULL" : (ix == 0 ? 1 : ix + 4).ToString();
                }
            case "OBJECT_ID": return $"tsql_object_id({E(p[0])})";
            // IDENT_CURRENT ignores its table argument and, like SCOPE_IDENTITY, gives the
            // session's last identity, whereas SQL Server returns the last identity generated for
            // the named table in any session.
            case "SCOPE_IDENTITY": case "IDENT_CURRENT": return Param(s.LastIdentity);
            // These always give 'sa', whereas SQL Server returns the actual login or user name.
            case "SUSER_SNAME": case "USER_NAME": case "SUSER_NAME": case "CURRENT_USER": return "'sa'";
            case "HOST_NAME": return Q(Environment.MachineName);
            // This is always empty, whereas SQL Server returns the application name the client
            // sent at login.
            case "APP_NAME": return "''";
            // The same fixed version string comes back whatever property is asked for, whereas SQL
            // Server returns the value of the property named by the argument.
            case "SERVERPROPERTY": return "'16.0.1000.6'";
            // SQLite's char() accepts any code point, so CHAR(300) yields a character here,
            // whereas SQL Server's CHAR gives NULL outside 0 to 255.
            case "CHAR": case "NCHAR": return $"char({E(p[0])})";
            case "ASCII": case "UNICODE": return $"unicode({E(p[0])})";
            case "POWER": return $"pow({E(p[0])}, {E(p[1])})";
            case "TRIM": return $"trim({E(p[0])})";
            // Only square brackets are used and any second argument (the quote character) is
            // ignored, whereas SQL Server's QUOTENAME honours it and returns NULL for input longer
            // than 128 characters.
            case "QUOTENAME": return $"('[' || replace({E(p[0])}, ']', ']]') || ']')";
            case "REVERSE": return $"(SELECT group_concat(c, '') FROM (SELECT substr({E(p[0])}, length({E(p[0])}) - value + 1, 1) c FROM generate_series(1, length({E(p[0])}))))";
            default: return Std(f.FunctionName.Value);
        }
    }

    // ---------- predicates ----------
    string Coerce(ScalarExpression other, SqlType want)
    {
        var k = KindOf(other);
        if (want?.Kind is 'D' or 'a' && k?.Kind is not ('D' or 'a'))
        {
            if (other is StringLiteral sl) { var d = Functions.ParseDate(sl.Value); if (d != null) return Q(Functions.Iso(want.Kind == 'a' ? d.Value.Date : d.Value)); }
            return $"tsql_convert({(want.Kind == 'a' ? "'date'" : "'datetime'")}, {E(other)}, NULL)";
        }
        if (want == null && other is StringLiteral ds && System.Text.RegularExpressions.Regex.IsMatch(ds.Value.Trim(), @"^\d{1,2}/\d{1,2}/\d{4}(\s+\d{1,2}:\d{2}(:\d{2})?)?$") && Functions.ParseDate(ds.Value) is DateTime dv) return Q(Functions.Iso(dv));
        if (want?.Kind == 'b' && other is StringLiteral) return $"tsql_convert('bit', {E(other)}, NULL)";
        return E(other);
    }

    public string B(BooleanExpression b)
    {
        switch (b)
        {
            case BooleanComparisonExpression c:
                {
                    var ka = KindOf(c.FirstExpression); var kb = KindOf(c.SecondExpression);
                    var op = c.ComparisonType switch
                    {
                        BooleanComparisonType.Equals => "=", BooleanComparisonType.GreaterThan => ">", BooleanComparisonType.LessThan => "<",
                        BooleanComparisonType.GreaterThanOrEqualTo => ">=", BooleanComparisonType.LessThanOrEqualTo => "<=", BooleanComparisonType.NotLessThan => ">=",
                        BooleanComparisonType.NotGreaterThan => "<=", BooleanComparisonType.IsDistinctFrom => "IS NOT", BooleanComparisonType.IsNotDistinctFrom => "IS", _ => "<>"
                    };
                    string l = Coerce(c.FirstExpression, kb), r = Coerce(c.SecondExpression, ka);
                    if (ka?.Kind is 'i' or 'l' or 'f' or 'd' or 'b' && kb?.Kind == 'n' || kb?.Kind is 'i' or 'l' or 'f' or 'd' or 'b' && ka?.Kind == 'n') { l = "(" + l + "+0)"; r = "(" + r + "+0)"; }
                    // Comparisons ignore case only for ASCII letters, since SQLite's NOCASE folds
                    // just those, whereas SQL Server's case-insensitive collations also fold other
                    // letters, such as accented ones.
                    return $"({l} {op} {r} COLLATE NOCASE)";
                }
            case BooleanBinaryExpression bb: return $"({B(bb.FirstExpression)} {(bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? "AND" : "OR")} {B(bb.SecondExpression)})";
            case BooleanNotExpression bn: return $"(NOT {B(bn.Expression)})";
            case BooleanParenthesisExpression bp: return "(" + B(bp.Expression) + ")";
            case BooleanIsNullExpression bi: return $"({E(bi.Expression)} IS {(bi.IsNot ? "NOT " : "")}NULL)";
            case LikePredicate lp: return $"({E(lp.FirstExpression)} {(lp.NotDefined ? "NOT " : "")}LIKE {E(lp.SecondExpression)}{(lp.EscapeExpression != null ? " ESCAPE " + E(lp.EscapeExpression) : "")})";
            case InPredicate ip:
                {
                    var k = KindOf(ip.Expression);
                    var inner = ip.Subquery != null ? Query(ip.Subquery.QueryExpression) : string.Join(", ", ip.Values.Select(v => Coerce(v, k)));
                    return $"({E(ip.Expression)} {(ip.NotDefined ? "NOT " : "")}IN ({inner}) COLLATE NOCASE)".Replace(") COLLATE NOCASE)", "))");
                }
            case BooleanTernaryExpression bt:
                {
                    var k = KindOf(bt.FirstExpression);
                    return $"({E(bt.FirstExpression)} {(bt.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween ? "NOT " : "")}BETWEEN {Coerce(bt.SecondExpression, k)} AND {Coerce(bt.ThirdExpression, k)})";
                }
            case ExistsPredicate ep: return $"EXISTS ({Query(ep.Subquery.QueryExpression)})";
        }
        throw new SqlError(50000, "Unsupported predicate: " + b.GetType().Name);
    }

    // ---------- queries ----------
    public string OrderBy(OrderByClause o) => o == null || o.OrderByElements.Count == 0 ? "" :
        "ORDER BY " + string.Join(", ", o.OrderByElements.Select(x => E(x.Expression) + (x.SortOrder == SortOrder.Descending ? " DESC" : "")));

    public string Query(QueryExpression q, bool member = false)
    {
        switch (q)
        {
            case QuerySpecification qs:
                var sql = Spec(qs, null);
                return member && (qs.TopRowFilter != null || qs.OrderByClause != null) ? "SELECT * FROM (" + sql + ")" : sql;
            case BinaryQueryExpression bq:
                var op = bq.BinaryQueryExpressionType switch { BinaryQueryExpressionType.Union => "UNION", BinaryQueryExpressionType.Except => "EXCEPT", _ => "INTERSECT" } + (bq.All ? " ALL" : "");
                var r = Query(bq.FirstQueryExpression, true) + " " + op + " " + Query(bq.SecondQueryExpression, true);
                if (bq.OrderByClause != null) r += " " + OrderBy(bq.OrderByClause);
                return member ? "SELECT * FROM (" + r + ")" : r;
            case QueryParenthesisExpression qp:
                return member ? "SELECT * FROM (" + Query(qp.QueryExpression) + ")" : Query(qp.QueryExpression);
        }
        throw new SqlError(50000, "Unsupported query: " + q.GetType().Name);
    }

    /// <summary>A query specification; assignments (SELECT @v = ...) are collected into assign.</summary>
    public string Spec(QuerySpecification qs, List<(string var, AssignmentKind kind)> assign)
    {
        Push();
        try
        {
            var from = qs.FromClause == null ? "" : " FROM " + string.Join(", ", qs.FromClause.TableReferences.Select(TableRef));
            var els = new List<string>();
            foreach (var el in qs.SelectElements)
                switch (el)
                {
                    case SelectStarExpression st: els.Add(st.Qualifier == null ? "*" : QI(st.Qualifier.Identifiers[^1].Value) + ".*"); break;
                    case SelectScalarExpression se: els.Add(E(se.Expression) + (se.ColumnName != null ? " AS " + QI(se.ColumnName.Value) : "")); break;
                    case SelectSetVariable sv: els.Add(E(sv.Expression)); assign?.Add((sv.Variable.Name, sv.AssignmentKind)); break;
                }
            var sql = "SELECT " + (qs.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + string.Join(", ", els) + from;
            if (qs.WhereClause?.SearchCondition != null) sql += " WHERE " + B(qs.WhereClause.SearchCondition);
            // Only plain expressions are accepted here; ROLLUP, CUBE and GROUPING SETS raise an
            // error, though SQL Server supports them.
            if (qs.GroupByClause != null) sql += " GROUP BY " + string.Join(", ", qs.GroupByClause.GroupingSpecifications.Select(g => g is ExpressionGroupingSpecification eg ? E(eg.Expression) : throw new SqlError(50000, "Unsupported GROUP BY")));
            if (qs.HavingClause != null) sql += " HAVING " + B(qs.HavingClause.SearchCondition);
            if (qs.OrderByClause != null) sql += " " + OrderBy(qs.OrderByClause);
            if (qs.TopRowFilter != null)
            {
                if (qs.TopRowFilter.Percent)
                    sql += $" LIMIT (SELECT CAST((COUNT(*) * {E(qs.TopRowFilter.Expression)} + 99) / 100 AS INTEGER){from}{(qs.WhereClause?.SearchCondition != null ? " WHERE " + B(qs.WhereClause.SearchCondition) : "")})";
                else sql += " LIMIT " + E(qs.TopRowFilter.Expression);
            }
            else if (qs.OffsetClause != null) sql += " LIMIT " + E(qs.OffsetClause.FetchExpression) + " OFFSET " + E(qs.OffsetClause.OffsetExpression);
            return sql;
        }
        finally { Pop(); }
    }

    public string With(WithCtesAndXmlNamespaces w)
    {
        if (w == null || w.CommonTableExpressions.Count == 0) return "";
        foreach (var c in w.CommonTableExpressions) ctes[c.ExpressionName.Value] = QueryCols(c.QueryExpression);
        return "WITH " + string.Join(", ", w.CommonTableExpressions.Select(c => QI(c.ExpressionName.Value) + (c.Columns.Count > 0 ? "(" + string.Join(", ", c.Columns.Select(x => QI(x.Value))) + ")" : "") + " AS (" + Query(c.QueryExpression) + ")")) + " ";
    }

    /// <summary>Real table name for a schema object; catalog views are materialised as temp tables.</summary>
    public string TableName(SchemaObjectName so, out bool catalog)
    {
        var b = so.BaseIdentifier.Value; var sch = so.SchemaIdentifier?.Value; catalog = false;
        if (sch != null && (sch.Equals("sys", StringComparison.OrdinalIgnoreCase) || sch.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase)) || Catalog.IsCompat(b))
        {
            catalog = true; return Catalog.Materialize(s, (sch ?? "sys") + "." + b);
        }
        if (s.RunningTrigger != null && (b.Equals("inserted", StringComparison.OrdinalIgnoreCase) || b.Equals("deleted", StringComparison.OrdinalIgnoreCase))) return b.ToLowerInvariant();
        return b;
    }

    string TableRef(TableReference t)
    {
        switch (t)
        {
            case NamedTableReference n:
                {
                    var name = TableName(n.SchemaObject, out var cat);
                    var alias = n.Alias?.Value ?? (cat || !name.Equals(n.SchemaObject.BaseIdentifier.Value, StringComparison.OrdinalIgnoreCase) ? n.SchemaObject.BaseIdentifier.Value : null);
                    AddTable(alias ?? name, name);
                    return QI(name) + (alias != null ? " AS " + QI(alias) : "");
                }
            case QualifiedJoin j:
                {
                    var l = TableRef(j.FirstTableReference); var r = TableRef(j.SecondTableReference);
                    var kind = j.QualifiedJoinType switch { QualifiedJoinType.LeftOuter => "LEFT JOIN", QualifiedJoinType.RightOuter => "RIGHT JOIN", QualifiedJoinType.FullOuter => "FULL JOIN", _ => "JOIN" };
                    return $"{l} {kind} {r} ON {B(j.SearchCondition)}";
                }
            case UnqualifiedJoin u:
                // CROSS APPLY and OUTER APPLY raise an error here, though SQL Server supports
                // both.
                if (u.UnqualifiedJoinType != UnqualifiedJoinType.CrossJoin) throw new SqlError(50000, "APPLY is not supported");
                return TableRef(u.FirstTableReference) + " CROSS JOIN " + TableRef(u.SecondTableReference);
            case QueryDerivedTable d:
                {
                    var inner = Query(d.QueryExpression);
                    AddTable(d.Alias?.Value, null, QueryCols(d.QueryExpression));
                    if (d.Columns.Count > 0) inner = "SELECT " + string.Join(", ", d.Columns.Select((c, i) => $"column{i + 1} AS {QI(c.Value)}")) + " FROM (VALUES (NULL) LIMIT 0) UNION ALL SELECT * FROM (" + inner + ")";
                    return "(" + inner + ")" + (d.Alias != null ? " AS " + QI(d.Alias.Value) : "");
                }
            case JoinParenthesisTableReference p: return "(" + TableRef(p.Join) + ")";
        }
        throw new SqlError(50000, "Unsupported table reference: " + t.GetType().Name);
    }

    /// <summary>FROM clause text and register tables into the current scope (for UPDATE/DELETE ... FROM).</summary>
    public string FromText(FromClause f) { if (scopes.Count == 0) Push(); return string.Join(", ", f.TableReferences.Select(TableRef)); }
    public void Scope(string alias, string table) => AddTable(alias, table);
    public void ClearScopes() => scopes.Clear();
}
