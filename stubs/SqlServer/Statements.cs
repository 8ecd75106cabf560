// Stand-in for Microsoft SQL Server: T-SQL statements (DML, DDL, control flow, procedures, triggers, databases, backup/restore).
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlStandIn;

public sealed partial class Session
{
    static string Q(string v) => Translator.Q(v);
    static string QI(string v) => Translator.QI(v);
    static string Lit(ScalarExpression e) => e switch { StringLiteral s => s.Value, IdentifierLiteral i => i.Value, Literal l => l.Value, ColumnReferenceExpression c => c.MultiPartIdentifier.Identifiers[^1].Value, _ => null };

    void Exec(TSqlStatement st, string text)
    {
        switch (st)
        {
            case SelectStatement s: ExecSelect(s); break;
            case InsertStatement s: ExecInsert(s); break;
            case UpdateStatement s: ExecUpdate(s); break;
            case DeleteStatement s: ExecDelete(s); break;
            case BeginEndBlockStatement b: RunList(b.StatementList.Statements, text); break;
            case IfStatement s:
                if (Test(s.Predicate)) Exec(s.ThenStatement, text);
                else if (s.ElseStatement != null) Exec(s.ElseStatement, text);
                break;
            case WhileStatement s:
                while (Test(s.Predicate))
                {
                    try { Exec(s.Statement, text); }
                    catch (LoopSignal l) { if (l.Break) break; }
                }
                break;
            case BreakStatement: throw new LoopSignal { Break = true };
            case ContinueStatement: throw new LoopSignal { Break = false };
            case ReturnStatement r: throw new ReturnSignal { Value = r.Expression == null ? 0 : Convert.ToInt32(Eval(r.Expression) ?? 0) };
            case DeclareVariableStatement d:
                foreach (var el in d.Declarations)
                {
                    var t = SqlType.Parse(Translator.TypeName(el.DataType));
                    Frame[el.VariableName.Value] = (t, null);
                    if (el.Value != null) SetVar(el.VariableName.Value, Eval(el.Value));
                }
                break;
            case SetVariableStatement s:
                {
                    var v = Eval(s.Expression);
                    if (s.AssignmentKind != AssignmentKind.Equals) { TryGetVar(s.Variable.Name, out var old); v = Arith(s.AssignmentKind, old, v); }
                    SetVar(s.Variable.Name, v);
                    break;
                }
            case PredicateSetStatement ps:
                if ((ps.Options & SetOptions.NoCount) != 0) noCount = ps.IsOn;
                break;
            // These SET options are accepted with no effect. SET ROWCOUNT does not limit rows
            // here. IDENTITY_INSERT OFF does not reject explicit identity values, because the
            // identity trigger fills the column only when it is NULL. SQL Server enforces both.
            case SetIdentityInsertStatement or SetTransactionIsolationLevelStatement or SetCommandStatement or SetRowCountStatement or SetErrorLevelStatement or SetOnOffStatement: break;
            case PrintStatement p: w.Info(Convert.ToString(Eval(p.Expression)) ?? ""); break;
            case RaiseErrorStatement re:
                {
                    var msg = Convert.ToString(Eval(re.FirstParameter)) ?? ""; var sev = Convert.ToInt32(Eval(re.SecondParameter) ?? 16L);
                    if (re.OptionalParameters.Count > 0) { int i = 0; msg = System.Text.RegularExpressions.Regex.Replace(msg, "%[sdi]", m => i < re.OptionalParameters.Count ? Convert.ToString(Eval(re.OptionalParameters[i++])) : m.Value); }
                    // Severities above 16 are lowered to 16 here, the state argument is ignored,
                    // and only %s, %d and %i are replaced, with no width or other specifiers. SQL
                    // Server keeps the given severity and treats 19 and up specially.
                    if (sev > 10) throw new SqlError(50000, msg, (byte)Math.Min(sev, 16)); w.Info(msg); break;
                }
            case ThrowStatement th:
                // THROW without arguments rethrows the last recorded error from any place, even
                // outside a CATCH block, where SQL Server refuses it.
                if (th.Message == null) throw new SqlError(lastErrorNo == 0 ? 50000 : lastErrorNo, lastError ?? "");
                throw new SqlError(Convert.ToInt32(Eval(th.ErrorNumber)), Convert.ToString(Eval(th.Message)));
            case TryCatchStatement tc:
                try { RunList(tc.TryStatements.Statements, text); }
                catch (Exception e) when (e is SqlError or SqliteException)
                {
                    var (num, msg, _) = e is SqlError se ? (se.Number, se.Message, se.Class) : MapSqlite((SqliteException)e);
                    lastError = msg; lastErrorNo = num;
                    RunList(tc.CatchStatements.Statements, text);
                }
                break;
            case BeginTransactionStatement: BeginTran(w); break;
            case CommitTransactionStatement: EndTran(w, true); break;
            case RollbackTransactionStatement: if (tranCount == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION."); EndTran(w, false); break;
            // Savepoints are not recorded, so a ROLLBACK naming a savepoint rolls back the whole
            // transaction here, unlike SQL Server, which undoes work only back to that savepoint.
            case SaveTransactionStatement: break;
            case UseStatement u:
                {
                    var name = Server.FindDb(u.DatabaseName.Value) ?? throw new SqlError(911, $"Database '{u.DatabaseName.Value}' does not exist. Make sure that the name is entered correctly.");
                    var old = curDb; Server.Get(name); curDb = name; w.EnvChange(1, name, old); break;
                }
            case CreateTableStatement ct: CreateTable(ct); break;
            case AlterTableAddTableElementStatement at: AlterAdd(at); break;
            case AlterTableTriggerModificationStatement tm: SetTriggers(tm.SchemaObjectName.BaseIdentifier.Value, tm.All ? null : tm.TriggerNames.Select(n => n.Value).ToList(), tm.TriggerEnforcement == TriggerEnforcement.Disable); break;
            case EnableDisableTriggerStatement ed:
                {
                    var tbl = ed.TriggerObject?.Name?.BaseIdentifier.Value;
                    SetTriggers(tbl, ed.All ? null : ed.TriggerNames.Select(n => n.BaseIdentifier.Value).ToList(), ed.TriggerEnforcement == TriggerEnforcement.Disable); break;
                }
            case AlterTableDropTableElementStatement dt:
                foreach (var el in dt.AlterTableDropTableElements.Where(e => e.TableElementType == TableElementType.Column))
                    NonQuery($"ALTER TABLE {QI(dt.SchemaObjectName.BaseIdentifier.Value)} DROP COLUMN {QI(el.Name.Value)}", new());
                CurrentDb.Invalidate(); break;
            // ALTER COLUMN and constraint changes do nothing, so the column keeps its earlier type
            // and nullability in SQLite, whereas SQL Server applies them.
            case AlterTableStatement: break; // ALTER COLUMN, constraints: accepted
            case DropTableStatement dt:
                foreach (var o in dt.Objects)
                {
                    var tn = o.BaseIdentifier.Value;
                    if (!CurrentDb.TableExists(tn)) { if (dt.IsIfExists) continue; throw new SqlError(3701, $"Cannot drop the table '{tn}', because it does not exist or you do not have permission."); }
                    NonQuery($"DROP TABLE {QI(tn)}; DELETE FROM __tsql_identity WHERE tbl=@t; DELETE FROM __tsql_trigger WHERE tbl=@t; DELETE FROM __tsql_object WHERE name=@t", new() { ["@t"] = tn });
                }
                CurrentDb.Invalidate(); break;
            case TruncateTableStatement tt: NonQuery($"DELETE FROM {QI(tt.TableName.BaseIdentifier.Value)}", new()); break;
            case CreateViewStatement cv:
                {
                    var tr = new Translator(this);
                    var sql = tr.With(cv.SelectStatement.WithCtesAndXmlNamespaces) + tr.Query(cv.SelectStatement.QueryExpression);
                    if (tr.Params.Count > 0) throw new SqlError(50000, "Views cannot use variables");
                    NonQuery($"CREATE VIEW {QI(cv.SchemaObjectName.BaseIdentifier.Value)} AS {sql}", new()); CurrentDb.Invalidate(); break;
                }
            case DropViewStatement dv:
                foreach (var o in dv.Objects) NonQuery($"DROP VIEW {(dv.IsIfExists ? "IF EXISTS " : "")}{QI(o.BaseIdentifier.Value)}", new());
                break;
            case CreateIndexStatement ci:
                {
                    var nm = "ix_" + ci.OnName.BaseIdentifier.Value + "_" + ci.Name.Value;
                    NonQuery($"CREATE {(ci.Unique ? "UNIQUE " : "")}INDEX IF NOT EXISTS {QI(nm)} ON {QI(ci.OnName.BaseIdentifier.Value)} ({string.Join(", ", ci.Columns.Select(c => QI(c.Column.MultiPartIdentifier.Identifiers[^1].Value) + (c.SortOrder == SortOrder.Descending ? " DESC" : "")))})", new());
                    break;
                }
            // DROP INDEX leaves the index in place, unlike SQL Server. Because CREATE INDEX uses
            // IF NOT EXISTS, creating it again under the same name is silently skipped rather than
            // reported as a duplicate.
            case DropIndexStatement: break;
            case ProcedureStatementBody pb when pb is CreateProcedureStatement or AlterProcedureStatement or CreateOrAlterProcedureStatement:
                {
                    var name = pb.ProcedureReference.Name.BaseIdentifier.Value; var now = Functions.Iso(DateTime.Now);
                    bool exists = ScalarQ("SELECT 1 FROM __tsql_proc WHERE name=@n", new() { ["@n"] = name }) != null;
                    if (pb is CreateProcedureStatement && exists) throw new SqlError(2714, $"There is already an object named '{name}' in the database.");
                    if (pb is AlterProcedureStatement && !exists) throw new SqlError(208, $"Invalid object name '{name}'.");
                    NonQuery("INSERT INTO __tsql_proc(name, body, created, modified) VALUES (@n, @b, @d, @d) ON CONFLICT(name) DO UPDATE SET body=@b, modified=@d", new() { ["@n"] = name, ["@b"] = Text(pb, text), ["@d"] = now });
                    break;
                }
            case DropProcedureStatement dp:
                foreach (var o in dp.Objects) NonQuery("DELETE FROM __tsql_proc WHERE name=@n", new() { ["@n"] = o.BaseIdentifier.Value });
                break;
            case TriggerStatementBody tb when tb is CreateTriggerStatement or AlterTriggerStatement or CreateOrAlterTriggerStatement:
                {
                    var name = tb.Name.BaseIdentifier.Value; var tbl = tb.TriggerObject.Name.BaseIdentifier.Value; var now = Functions.Iso(DateTime.Now);
                    if (!CurrentDb.TableExists(tbl)) throw new SqlError(8197, $"The object '{tbl}' does not exist or is invalid for this operation.");
                    if (tb is CreateTriggerStatement && ScalarQ("SELECT 1 FROM __tsql_trigger WHERE name=@n", new() { ["@n"] = name }) != null) throw new SqlError(2714, $"There is already an object named '{name}' in the database.");
                    NonQuery("INSERT INTO __tsql_trigger(name, tbl, body, disabled, created, modified) VALUES (@n, @t, @b, 0, @d, @d) ON CONFLICT(name) DO UPDATE SET body=@b, tbl=@t, modified=@d", new() { ["@n"] = name, ["@t"] = CurrentDb.CanonicalTable(tbl), ["@b"] = Text(tb, text), ["@d"] = now });
                    break;
                }
            case DropTriggerStatement dtr:
                foreach (var o in dtr.Objects) NonQuery("DELETE FROM __tsql_trigger WHERE name=@n", new() { ["@n"] = o.BaseIdentifier.Value });
                break;
            case ExecuteStatement ex: ExecExecute(ex, text); break;
            case CreateDatabaseStatement cd: CreateDatabase(cd); break;
            case DropDatabaseStatement dd:
                foreach (var n in dd.Databases)
                {
                    var name = Server.FindDb(n.Value); if (name == null) { if (dd.IsIfExists) continue; throw new SqlError(3701, $"Cannot drop the database '{n.Value}', because it does not exist or you do not have permission."); }
                    var (path, log) = Server.DbFiles(name); Server.Unregister(name); File.Delete(path); if (!string.IsNullOrEmpty(log)) File.Delete(log);
                }
                break;
            // ALTER DATABASE and the administrative and security statements below are accepted
            // with no effect. SQL Server would change options, permissions, logins, users or
            // schemas.
            case AlterDatabaseStatement: break;
            case BackupDatabaseStatement bd: Backup(bd); break;
            case RestoreStatement rs: Restore(rs); break;
            case CheckpointStatement or DbccStatement or ReconfigureStatement or GrantStatement or DenyStatement or RevokeStatement: break;
            case CreateLoginStatement or AlterLoginStatement or CreateUserStatement or AlterUserStatement or CreateSchemaStatement or AlterAuthorizationStatement: break;
            default: throw new SqlError(50000, "Statement not supported by this server: " + st.GetType().Name);
        }
    }

    /// <summary>
    /// Only +=, -=, *= and /= are computed. Any other compound operator, such as %=, &amp;=, |= or
    /// ^=, just stores the right operand, where SQL Server applies the operator.
    /// </summary>
    static object Arith(AssignmentKind k, object a, object b) => k switch
    {
        AssignmentKind.AddEquals => Functions.Add(a, b),
        _ when a == null || b == null => null,
        AssignmentKind.SubtractEquals => a is long x && b is long y ? x - y : Convert.ToDouble(a) - Convert.ToDouble(b),
        AssignmentKind.MultiplyEquals => a is long x && b is long y ? x * y : Convert.ToDouble(a) * Convert.ToDouble(b),
        AssignmentKind.DivideEquals => a is long x && b is long y ? x / y : Convert.ToDouble(a) / Convert.ToDouble(b),
        _ => b
    };

    // ---------- SELECT ----------
    void ExecSelect(SelectStatement s)
    {
        var tr = new Translator(this);
        var with = tr.With(s.WithCtesAndXmlNamespaces);
        if (s.QueryExpression is QuerySpecification qs && qs.SelectElements.Any(e => e is SelectSetVariable))
        {
            var assign = new List<(string var, AssignmentKind kind)>();
            var sql = with + tr.Spec(qs, assign);
            using var c = Cmd(sql, tr.Params); using var r = c.ExecuteReader();
            long n = 0;
            while (r.Read())
            {
                n++;
                for (int i = 0; i < assign.Count; i++)
                {
                    var v = r.IsDBNull(i) ? null : r.GetValue(i);
                    if (assign[i].kind != AssignmentKind.Equals) { TryGetVar(assign[i].var, out var old); v = Arith(assign[i].kind, old, v); }
                    SetVar(assign[i].var, v);
                }
            }
            RowCount = n; return;
        }
        var q = with + tr.Query(s.QueryExpression);
        if (s.Into != null)
        {
            var tn = s.Into.BaseIdentifier.Value;
            RowCount = NonQuery($"CREATE {(tn.StartsWith('#') ? "TEMP " : "")}TABLE {QI(tn)} AS {q}", tr.Params);
            RowCount = Convert.ToInt64(ScalarQ($"SELECT COUNT(*) FROM {QI(tn)}", new()));
            CurrentDb.Invalidate(); Done(0xC1, RowCount); return;
        }
        // column names and types from the syntax tree
        var first = s.QueryExpression;
        while (first is BinaryQueryExpression bq) first = bq.FirstQueryExpression;
        while (first is QueryParenthesisExpression qp) first = qp.QueryExpression;
        List<string> names = null; List<SqlType> hints = null;
        if (first is QuerySpecification spec && !spec.SelectElements.Any(e => e is SelectStarExpression))
        {
            names = new(); hints = new();
            var ht = new Translator(this); ht.ClearScopes(); try { ht.With(s.WithCtesAndXmlNamespaces); } catch { }
            if (spec.FromClause != null) ht.FromText(spec.FromClause);
            foreach (SelectScalarExpression se in spec.SelectElements.OfType<SelectScalarExpression>())
            {
                names.Add(se.ColumnName?.Value ?? (se.Expression is ColumnReferenceExpression cr && cr.MultiPartIdentifier != null ? cr.MultiPartIdentifier.Identifiers[^1].Value : ""));
                hints.Add(se.Expression is ColumnReferenceExpression ? null : SafeKind(ht, se.Expression));
            }
        }
        var rs = Fetch(q, tr.Params, names, hints);
        RowCount = rs.Rows.Count;
        w.Results(rs); Done(0xC1, rs.Rows.Count);
    }
    static SqlType SafeKind(Translator t, ScalarExpression e) { try { return t.KindOf(e); } catch { return null; } }

    // ---------- INSERT / UPDATE / DELETE ----------
    string Coerce(string expr, ColumnInfo c) =>
        c?.Type?.Kind is 'D' or 'a' or 'b' or 'i' or 'l' && expr != "NULL" ? $"tsql_convert({Q(c.Decl)}, {expr}, NULL)" : expr;

    string TargetName(TableReference t, Translator tr) => t is NamedTableReference n ? tr.TableName(n.SchemaObject, out _) : throw new SqlError(50000, "Unsupported DML target");

    void ExecInsert(InsertStatement s)
    {
        var spec = s.InsertSpecification; var tr = new Translator(this);
        var table = TargetName(spec.Target, tr);
        var cols = CurrentDb.Columns(table) ?? throw new SqlError(208, $"Invalid object name '{table}'.");
        var target = spec.Columns.Count > 0
            ? spec.Columns.Select(c => { var n = c.MultiPartIdentifier.Identifiers[^1].Value; return cols.FirstOrDefault(x => x.Name.Equals(n, StringComparison.OrdinalIgnoreCase)) ?? throw new SqlError(207, $"Invalid column name '{n}'."); }).ToList()
            : cols.Where(c => !c.Identity).ToList();
        var with = tr.With(s.WithCtesAndXmlNamespaces);
        var stmts = new List<string>();
        switch (spec.InsertSource)
        {
            case ValuesInsertSource vs when vs.IsDefaultValues: stmts.Add($"INSERT INTO {QI(table)} DEFAULT VALUES"); break;
            case ValuesInsertSource vs:
                foreach (var row in vs.RowValues)
                {
                    if (row.ColumnValues.Count != target.Count) throw new SqlError(110, "There are fewer columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement.");
                    var idx = Enumerable.Range(0, target.Count).Where(i => row.ColumnValues[i] is not DefaultLiteral).ToList();
                    stmts.Add(idx.Count == 0 ? $"INSERT INTO {QI(table)} DEFAULT VALUES" :
                        $"INSERT INTO {QI(table)} ({string.Join(", ", idx.Select(i => QI(target[i].Name)))}) VALUES ({string.Join(", ", idx.Select(i => Coerce(tr.E(row.ColumnValues[i]), target[i])))})");
                }
                break;
            case SelectInsertSource ss:
                stmts.Add($"INSERT INTO {QI(table)} ({string.Join(", ", target.Select(c => QI(c.Name)))}) {with}SELECT * FROM ({tr.Query(ss.Select)})"); break;
            default: throw new SqlError(50000, "Unsupported INSERT source");
        }
        var trig = Triggers(table, "insert");
        long before = trig.Count > 0 ? Convert.ToInt64(ScalarQ($"SELECT IFNULL(MAX(rowid),0) FROM {QI(table)}", new())) : 0;
        long n = 0;
        foreach (var sql in stmts) n += NonQuery(sql, tr.Params);
        var idc = cols.FirstOrDefault(c => c.Identity);
        if (idc != null && n > 0) LastIdentity = ScalarQ($"SELECT {QI(idc.Name)} FROM {QI(table)} WHERE rowid = last_insert_rowid()", new());
        RowCount = n;
        if (trig.Count > 0 && n > 0)
        {
            NonQuery($"DROP TABLE IF EXISTS temp.inserted; DROP TABLE IF EXISTS temp.deleted; CREATE TEMP TABLE inserted AS SELECT * FROM {QI(table)} WHERE rowid > {before}; CREATE TEMP TABLE deleted AS SELECT * FROM {QI(table)} WHERE 0", new());
            FireTriggers(trig);
        }
        RowCount = n;
        Done(0xC3, n);
    }

    /// <summary>Target table and the condition selecting its rows (as SQL over the target table named __o).</summary>
    (string table, string cond, Translator tr, string alias, string from, string where) DmlTarget(TableReference target, FromClause fromClause, WhereClause whereClause)
    {
        var tr = new Translator(this);
        var tname = ((NamedTableReference)target).SchemaObject.BaseIdentifier.Value;
        if (fromClause == null)
        {
            var table = TargetName(target, tr); var alias = ((NamedTableReference)target).Alias?.Value;
            tr.Scope(alias ?? table, table);
            var where = whereClause?.SearchCondition != null ? tr.B(whereClause.SearchCondition) : "1";
            return (table, where, tr, alias ?? table, null, where);
        }
        var from = tr.FromText(fromClause);
        var where2 = whereClause?.SearchCondition != null ? tr.B(whereClause.SearchCondition) : "1";
        string real = null, refName = tname;
        foreach (var nt in Named(fromClause))
            if ((nt.Alias?.Value ?? nt.SchemaObject.BaseIdentifier.Value).Equals(tname, StringComparison.OrdinalIgnoreCase)) { real = tr.TableName(nt.SchemaObject, out _); refName = nt.Alias?.Value ?? real; break; }
        real ??= tr.TableName(((NamedTableReference)target).SchemaObject, out _);
        return (real, $"\"__o\".rowid IN (SELECT {QI(refName)}.rowid FROM {from} WHERE {where2})", tr, refName, from, where2);
    }
    static IEnumerable<NamedTableReference> Named(FromClause f)
    {
        IEnumerable<NamedTableReference> Walk(TableReference t) => t switch
        {
            NamedTableReference n => new[] { n },
            JoinTableReference j => Walk(j.FirstTableReference).Concat(Walk(j.SecondTableReference)),
            JoinParenthesisTableReference p => Walk(p.Join),
            _ => Array.Empty<NamedTableReference>()
        };
        return f.TableReferences.SelectMany(Walk);
    }

    void ExecUpdate(UpdateStatement s)
    {
        var spec = s.UpdateSpecification;
        var (table, cond, tr, alias, from, where) = DmlTarget(spec.Target, spec.FromClause, spec.WhereClause);
        var cols = CurrentDb.Columns(table) ?? throw new SqlError(208, $"Invalid object name '{table}'.");
        var sets = new List<string>(); var varSets = new List<(string, ScalarExpression)>();
        foreach (var sc in spec.SetClauses)
        {
            if (sc is not AssignmentSetClause a) throw new SqlError(50000, "Unsupported SET clause");
            if (a.Column == null) { varSets.Add((a.Variable.Name, a.NewValue)); continue; }
            var cn = a.Column.MultiPartIdentifier.Identifiers[^1].Value;
            var ci = cols.FirstOrDefault(x => x.Name.Equals(cn, StringComparison.OrdinalIgnoreCase)) ?? throw new SqlError(207, $"Invalid column name '{cn}'.");
            var val = tr.E(a.NewValue); var colRef = from == null ? QI(ci.Name) : QI(alias) + "." + QI(ci.Name);
            var ck = ci.Type?.Kind;
            val = a.AssignmentKind switch
            {
                AssignmentKind.AddEquals => ck == 'n' ? $"({colRef} || {val})" : ck is 'i' or 'l' or 'f' or 'd' ? $"({colRef} + {val})" : $"tsql_add({colRef}, {val})",
                AssignmentKind.SubtractEquals => $"({colRef} - {val})", AssignmentKind.MultiplyEquals => $"({colRef} * {val})", AssignmentKind.DivideEquals => $"({colRef} / {val})",
                _ => val
            };
            if (from != null) val = $"(SELECT {val} FROM {from} WHERE ({where}) AND {QI(alias)}.rowid = \"__o\".rowid)";
            sets.Add(QI(ci.Name) + " = " + Coerce(val, ci));
        }
        // SQL Server lets UPDATE assign variables in its SET list (SET @v = col); this stub
        // rejects any such clause.
        if (varSets.Count > 0) throw new SqlError(50000, "SET @variable in UPDATE is not supported");
        var trig = Triggers(table, "update");
        if (trig.Count > 0) NonQuery($"DROP TABLE IF EXISTS temp.__rids; CREATE TEMP TABLE __rids AS SELECT rowid AS r FROM {QI(table)} AS \"__o\" WHERE {cond}; DROP TABLE IF EXISTS temp.deleted; CREATE TEMP TABLE deleted AS SELECT * FROM {QI(table)} WHERE rowid IN (SELECT r FROM temp.__rids)", tr.Params);
        long n = NonQuery($"UPDATE {QI(table)} AS \"__o\" SET {string.Join(", ", sets)} WHERE {cond}", tr.Params);
        RowCount = n;
        if (trig.Count > 0 && n > 0)
        {
            NonQuery($"DROP TABLE IF EXISTS temp.inserted; CREATE TEMP TABLE inserted AS SELECT * FROM {QI(table)} WHERE rowid IN (SELECT r FROM temp.__rids)", new());
            FireTriggers(trig);
        }
        RowCount = n;
        Done(0xC5, n);
    }

    void ExecDelete(DeleteStatement s)
    {
        var spec = s.DeleteSpecification;
        var (table, cond, tr, _, _, _) = DmlTarget(spec.Target, spec.FromClause, spec.WhereClause);
        var trig = Triggers(table, "delete");
        if (trig.Count > 0) NonQuery($"DROP TABLE IF EXISTS temp.deleted; CREATE TEMP TABLE deleted AS SELECT * FROM {QI(table)} AS \"__o\" WHERE {cond}; DROP TABLE IF EXISTS temp.inserted; CREATE TEMP TABLE inserted AS SELECT * FROM {QI(table)} WHERE 0", tr.Params);
        long n = NonQuery($"DELETE FROM {QI(table)} AS \"__o\" WHERE {cond}", tr.Params);
        RowCount = n;
        if (trig.Count > 0 && n > 0) FireTriggers(trig);
        RowCount = n;
        Done(0xC4, n);
    }

    // ---------- triggers ----------
    List<(string name, TriggerStatementBody body, string text)> Triggers(string table, string action)
    {
        var list = new List<(string, TriggerStatementBody, string)>();
        if (RunningTrigger != null) return list; // no nested triggers
        foreach (var r in CurrentDb.Query("SELECT name, body FROM __tsql_trigger WHERE tbl=@t AND disabled=0", ("@t", table)))
        {
            var text = (string)r[1];
            var frag = Parse(text, out var errs);
            if (errs.Count > 0) continue;
            var tb = ((TSqlScript)frag).Batches.SelectMany(b => b.Statements).OfType<TriggerStatementBody>().FirstOrDefault();
            // INSTEAD OF triggers are never run, so the INSERT, UPDATE or DELETE changes the table
            // directly. In SQL Server, the trigger runs in place of the statement.
            if (tb == null || tb.TriggerType == TriggerType.InsteadOf) continue;
            if (tb.TriggerActions.Any(a => a.TriggerActionType.ToString().Equals(action, StringComparison.OrdinalIgnoreCase))) list.Add(((string)r[0], tb, text));
        }
        return list;
    }

    void FireTriggers(List<(string name, TriggerStatementBody body, string text)> trig)
    {
        var savedRc = RowCount;
        foreach (var (name, body, text) in trig)
        {
            frames.Add(new(StringComparer.OrdinalIgnoreCase)); RunningTrigger = name; procDepth++;
            var saveW = w; w = new TdsWriter(); // results of trigger bodies are not returned
            try { RunList(body.StatementList.Statements, text); }
            catch (ReturnSignal) { }
            finally { frames.RemoveAt(frames.Count - 1); RunningTrigger = null; procDepth--; w = saveW; }
        }
        RowCount = savedRc;
    }

    void SetTriggers(string table, List<string> names, bool disable)
    {
        var d = disable ? 1 : 0;
        if (names == null) NonQuery("UPDATE __tsql_trigger SET disabled=@d WHERE tbl=@t COLLATE NOCASE", new() { ["@d"] = d, ["@t"] = table });
        else foreach (var n in names)
            {
                if (NonQuery("UPDATE __tsql_trigger SET disabled=@d WHERE name=@n", new() { ["@d"] = d, ["@n"] = n }) == 0)
                    throw new SqlError(3701, $"Cannot find the object \"{n}\" because it does not exist or you do not have permissions.");
            }
    }

    // ---------- CREATE / ALTER TABLE ----------
    string ColumnDef(ColumnDefinition cd, string table, bool forAlter, List<string> after, bool pkInline)
    {
        var decl = cd.DataType == null ? "NVARCHAR(MAX)" : Translator.TypeName(cd.DataType);
        var t = SqlType.Parse(decl);
        var sb = new System.Text.StringBuilder(QI(cd.ColumnIdentifier.Value) + " " + decl);
        if (t?.Kind == 'n') sb.Append(" COLLATE NOCASE");
        bool identity = cd.IdentityOptions != null;
        bool notNull = cd.Constraints.OfType<NullableConstraintDefinition>().Any(n => !n.Nullable);
        var dflt = cd.DefaultConstraint?.Expression;
        // When ALTER TABLE ADD declares NOT NULL without a default, the column is added as
        // nullable. SQL Server instead refuses that on a table that already has rows.
        if (notNull && !identity && !(forAlter && dflt == null)) sb.Append(" NOT NULL");
        if (dflt != null)
        {
            var tr = new Translator(this) { InDefault = true };
            var e = tr.E(dflt);
            if (t?.Kind is 'D' or 'a' && dflt is StringLiteral sl && Functions.ParseDate(sl.Value) is DateTime dd) e = Q(Functions.Iso(dd));
            if (t?.Kind == 'b' && dflt is StringLiteral bl) e = bl.Value.Equals("true", StringComparison.OrdinalIgnoreCase) ? "1" : bl.Value.Equals("false", StringComparison.OrdinalIgnoreCase) ? "0" : e;
            sb.Append(" DEFAULT (" + e + ")");
        }
        if (!forAlter)
            foreach (var uc in cd.Constraints.OfType<UniqueConstraintDefinition>())
                sb.Append(uc.IsPrimaryKey ? (pkInline ? " PRIMARY KEY" : "") : " UNIQUE");
        if (identity)
        {
            long seed = cd.IdentityOptions.IdentitySeed is Literal ls ? long.Parse(ls.Value) : 1, incr = cd.IdentityOptions.IdentityIncrement is Literal li ? long.Parse(li.Value) : 1;
            after.Add($"INSERT INTO __tsql_identity(tbl, col, seed, incr) VALUES ({Q(table)}, {Q(cd.ColumnIdentifier.Value)}, {seed}, {incr})");
            // Each new identity is MAX of the column plus the increment, or seed when the table is
            // empty. So after the highest rows are deleted, their values are handed out again. SQL
            // Server's identity counter only moves forward on DELETE and rollback.
            after.Add($"CREATE TRIGGER {QI("__tsql_id_" + table + "_" + cd.ColumnIdentifier.Value)} AFTER INSERT ON {QI(table)} FOR EACH ROW WHEN NEW.{QI(cd.ColumnIdentifier.Value)} IS NULL BEGIN " +
                $"UPDATE {QI(table)} SET {QI(cd.ColumnIdentifier.Value)} = (SELECT IFNULL(MAX({QI(cd.ColumnIdentifier.Value)}), {seed - incr}) + {incr} FROM {QI(table)}) WHERE rowid = NEW.rowid; END");
        }
        return sb.ToString();
    }

    void CreateTable(CreateTableStatement ct)
    {
        var name = ct.SchemaObjectName.BaseIdentifier.Value; bool temp = name.StartsWith('#');
        if (CurrentDb.TableExists(name)) throw new SqlError(2714, $"There is already an object named '{name}' in the database.");
        var after = new List<string>(); var defs = new List<string>();
        var tcons = ct.Definition.TableConstraints.OfType<UniqueConstraintDefinition>().ToList();
        int inlinePk = ct.Definition.ColumnDefinitions.Count(c => c.Constraints.OfType<UniqueConstraintDefinition>().Any(u => u.IsPrimaryKey));
        foreach (var cd in ct.Definition.ColumnDefinitions) defs.Add(ColumnDef(cd, name, false, after, inlinePk == 1 && !tcons.Any(u => u.IsPrimaryKey)));
        foreach (var uc in tcons)
            defs.Add((uc.IsPrimaryKey ? "PRIMARY KEY (" : "UNIQUE (") + string.Join(", ", uc.Columns.Select(c => QI(c.Column.MultiPartIdentifier.Identifiers[^1].Value))) + ")");
        if (inlinePk > 1) defs.Add("PRIMARY KEY (" + string.Join(", ", ct.Definition.ColumnDefinitions.Where(c => c.Constraints.OfType<UniqueConstraintDefinition>().Any(u => u.IsPrimaryKey)).Select(c => QI(c.ColumnIdentifier.Value))) + ")");
        var sql = $"CREATE {(temp ? "TEMP " : "")}TABLE {QI(name)} ({string.Join(", ", defs)})";
        if (temp) after.Clear();
        NonQuery(sql + ";" + string.Join(";", after) + (temp ? "" : $";INSERT OR REPLACE INTO __tsql_object(name, created, modified) VALUES ({Q(name)}, {Q(Functions.Iso(DateTime.Now))}, {Q(Functions.Iso(DateTime.Now))})"), new());
        CurrentDb.Invalidate();
    }

    void AlterAdd(AlterTableAddTableElementStatement at)
    {
        var name = at.SchemaObjectName.BaseIdentifier.Value;
        var canon = CurrentDb.CanonicalTable(name) ?? throw new SqlError(4902, $"Cannot find the object \"{name}\" because it does not exist or you do not have permissions.");
        foreach (var cd in at.Definition.ColumnDefinitions)
        {
            if (CurrentDb.Columns(canon).Any(c => c.Name.Equals(cd.ColumnIdentifier.Value, StringComparison.OrdinalIgnoreCase)))
                throw new SqlError(2705, $"Column names in each table must be unique. Column name '{cd.ColumnIdentifier.Value}' in table '{canon}' is specified more than once.");
            var after = new List<string>();
            var def = ColumnDef(cd, canon, true, after, false);
            NonQuery($"ALTER TABLE {QI(canon)} ADD COLUMN {def}" + (after.Count > 0 ? ";" + string.Join(";", after) + $";UPDATE {QI(canon)} SET {QI(cd.ColumnIdentifier.Value)} = rowid" : ""), new());
            CurrentDb.Invalidate();
        }
    }
}
