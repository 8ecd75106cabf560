// Stand-in for Microsoft SQL Server: EXEC and RPC (stored procedures, sp_executesql, system procedures), databases, BACKUP/RESTORE.
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlStandIn;

public sealed partial class Session
{
    sealed class Arg { public string Name; public object Value; public SqlType Type; public bool Output; public string OutVar; }

    void ExecExecute(ExecuteStatement ex, string text)
    {
        var spec = ex.ExecuteSpecification;
        if (spec.ExecutableEntity is ExecutableStringList sl)
        {
            var sql = string.Concat(sl.Strings.Select(v => Convert.ToString(Eval(v))));
            var frag = Parse(sql, out var errs);
            if (errs.Count > 0) throw new SqlError(102, errs[0].Message, 15);
            foreach (var b in ((TSqlScript)frag).Batches) RunList(b.Statements, sql);
            return;
        }
        var pr = (ExecutableProcedureReference)spec.ExecutableEntity;
        // Only the base name is used, so any database or schema prefix is ignored, whereas SQL
        // Server resolves the procedure in the named database and schema.
        var name = pr.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value;
        var args = pr.Parameters.Select(p => new Arg
        {
            Name = p.Variable?.Name,
            Value = p.ParameterValue is ColumnReferenceExpression or IdentifierLiteral ? Lit(p.ParameterValue) : Eval(p.ParameterValue),
            Type = p.ParameterValue is VariableReference vr ? VarType(vr.Name) : null,
            Output = p.IsOutput, OutVar = p.IsOutput && p.ParameterValue is VariableReference v2 ? v2.Name : null
        }).ToList();
        var ret = CallProc(name, args);
        foreach (var a in args.Where(a => a.OutVar != null)) SetVar(a.OutVar, a.Value);
        if (spec.Variable != null) SetVar(spec.Variable.Name, (long)ret);
    }

    public void RunRpc(string proc, List<RpcParam> ps, TdsWriter writer)
    {
        w = writer;
        var args = ps.Select(p => new Arg { Name = string.IsNullOrEmpty(p.Name) ? null : p.Name, Value = ToSqlite(p.Value), Type = p.Type, Output = p.Output }).ToList();
        int ret = 0; bool err = false;
        // As with EXEC, every prefix before the last dot is dropped, so a database or schema
        // qualifier has no effect.
        try { ret = CallProc(proc.Split('.').Last().Trim('[', ']'), args); }
        catch (ReturnSignal r) { ret = r.Value; }
        catch (Exception e) { Fail(e); err = true; }
        if (!err)
        {
            w.ReturnStatus(ret);
            ushort ord = 0;
            foreach (var a in args) { if (a.Output) { var t = a.Type ?? SqlType.Of('n'); TryOut(a.Value, t, out var o); w.ReturnValue(ord, a.Name ?? "", t, o); } ord++; }
        }
        w.Done(0xFE, err ? 0x02 : 0, 0xE0, 0);
    }

    /// <summary>Runs a stored or system procedure; returns its return status.</summary>
    int CallProc(string name, List<Arg> args)
    {
        string A(string pname, int pos) => Convert.ToString((args.FirstOrDefault(a => a.Name != null && a.Name.Equals(pname, StringComparison.OrdinalIgnoreCase)) ?? (pos < args.Count && args[pos].Name == null ? args[pos] : null))?.Value);
        switch (name.ToLowerInvariant())
        {
            case "sp_executesql":
                {
                    var sql = Convert.ToString(args[0].Value);
                    var frame = new Dictionary<string, (SqlType, object)>(StringComparer.OrdinalIgnoreCase);
                    var decl = args.Count > 1 ? Convert.ToString(args[1].Value) : null;
                    var declTypes = new Dictionary<string, SqlType>(StringComparer.OrdinalIgnoreCase);
                    if (!string.IsNullOrWhiteSpace(decl))
                    {
                        var df = Parse("DECLARE " + System.Text.RegularExpressions.Regex.Replace(decl, @"\b(OUTPUT|OUT)\b", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase), out var de);
                        if (de.Count == 0) foreach (var d in ((TSqlScript)df).Batches.SelectMany(b => b.Statements).OfType<DeclareVariableStatement>().SelectMany(d => d.Declarations)) declTypes[d.VariableName.Value] = SqlType.Parse(Translator.TypeName(d.DataType));
                    }
                    foreach (var a in args.Skip(2)) if (a.Name != null) frame[a.Name] = (declTypes.GetValueOrDefault(a.Name) ?? a.Type, a.Value);
                    var frag = Parse(sql, out var errs);
                    if (errs.Count > 0) throw new SqlError(102, errs[0].Message, 15);
                    frames.Add(frame); procDepth++;
                    try { foreach (var b in ((TSqlScript)frag).Batches) RunList(b.Statements, sql); }
                    catch (ReturnSignal) { }
                    finally { procDepth--; frames.RemoveAt(frames.Count - 1); }
                    foreach (var a in args.Skip(2).Where(a => a.Output)) a.Value = frame[a.Name].Item2;
                    return 0;
                }
            case "sp_msforeachtable":
                {
                    var cmd = A("@command1", 0);
                    foreach (var t in CurrentDb.Tables())
                    {
                        var sql = cmd.Replace("?", "[dbo].[" + t + "]");
                        var frag = Parse(sql, out var errs);
                        if (errs.Count > 0) throw new SqlError(102, errs[0].Message, 15);
                        foreach (var b in ((TSqlScript)frag).Batches) RunList(b.Statements, sql);
                    }
                    return 0;
                }
            case "sp_detach_db": Server.Unregister(A("@dbname", 0)); return 0;
            case "sp_attach_db": case "sp_attach_single_file_db":
                Server.Register(A("@dbname", 0), Server.MapPath(A("@filename1", 1) ?? A("@physname", 1)), args.Count > 2 ? Server.MapPath(Convert.ToString(args[2].Value)) : ""); return 0;
            case "sp_rename":
                {
                    var obj = A("@objname", 0); var nn = A("@newname", 1); var parts = obj.Split('.').Select(x => x.Trim('[', ']')).ToArray();
                    if (parts.Length >= 2 && (A("@objtype", 2) ?? "").Equals("COLUMN", StringComparison.OrdinalIgnoreCase))
                        NonQuery($"ALTER TABLE {QI(parts[^2])} RENAME COLUMN {QI(parts[^1])} TO {QI(nn)}", new());
                    else NonQuery($"ALTER TABLE {QI(parts[^1])} RENAME TO {QI(nn)}", new());
                    CurrentDb.Invalidate(); return 0;
                }
            case "sp_reset_connection": Reset(true); return 0;
            case "sp_helptext":
                {
                    var body = ScalarQ("SELECT body FROM __tsql_proc WHERE name=@n UNION ALL SELECT body FROM __tsql_trigger WHERE name=@n", new() { ["@n"] = A("@objname", 0)?.Split('.').Last().Trim('[', ']') });
                    var rs = new ResultSet(); rs.Names.Add("Text"); rs.Types.Add(new SqlType { Kind = 'n', Len = 255 });
                    foreach (var line in (Convert.ToString(body) ?? "").Split('\n')) rs.Rows.Add(new object[] { line + "\n" });
                    w.Results(rs); Done(0xC1, rs.Rows.Count); return 0;
                }
        }
        var text = ScalarQ("SELECT body FROM __tsql_proc WHERE name=@n", new() { ["@n"] = name }) as string
            ?? throw new SqlError(2812, $"Could not find stored procedure '{name}'.");
        var fragP = Parse(text, out var perr);
        var pb = ((TSqlScript)fragP).Batches.SelectMany(b => b.Statements).OfType<ProcedureStatementBody>().First();
        var f = new Dictionary<string, (SqlType, object)>(StringComparer.OrdinalIgnoreCase);
        int i = 0;
        foreach (var p in pb.Parameters)
        {
            var pn = p.VariableName.Value; var t = SqlType.Parse(Translator.TypeName(p.DataType));
            var arg = args.FirstOrDefault(a => a.Name != null && a.Name.Equals(pn, StringComparison.OrdinalIgnoreCase)) ?? (i < args.Count && args[i].Name == null ? args[i] : null);
            object v;
            if (arg != null) v = arg.Value;
            else if (p.Value != null) v = Eval(p.Value);
            else if (p.Modifier == ParameterModifier.Output) v = null;
            else throw new SqlError(201, $"Procedure or function '{name}' expects parameter '{pn}', which was not supplied.");
            f[pn] = (t, CoerceTo(t, v)); i++;
        }
        foreach (var a in args.Where(a => a.Name != null && !f.ContainsKey(a.Name)))
            throw new SqlError(8145, $"{a.Name} is not a parameter for procedure {name}.");
        frames.Add(f); procDepth++; int ret = 0; var saveNoCount = noCount;
        try { RunList(pb.StatementList?.Statements ?? new List<TSqlStatement>(), text); }
        catch (ReturnSignal r) { ret = r.Value; }
        finally { procDepth--; frames.RemoveAt(frames.Count - 1); noCount = saveNoCount; }
        foreach (var a in args.Where(a => a.Output && a.Name != null)) if (f.TryGetValue(a.Name, out var e)) { a.Value = e.Item2; a.Type ??= e.Item1; }
        return ret;
    }

    // ---------- databases ----------
    static string FileName(FileDeclaration fd) => fd?.Options.OfType<FileNameFileDeclarationOption>().Select(o => Lit(o.OSFileName)).FirstOrDefault();

    void CreateDatabase(CreateDatabaseStatement cd)
    {
        var name = cd.DatabaseName.Value;
        if (Server.FindDb(name) != null) throw new SqlError(1801, $"Database '{name}' already exists. Choose a different database name.");
        var mdf = FileName(cd.FileGroups.SelectMany(g => g.FileDeclarations).FirstOrDefault());
        var ldf = FileName(cd.LogOn.FirstOrDefault());
        var path = mdf != null ? Server.MapPath(mdf) : Path.Combine(Server.DataDir, name + ".mdf");
        var log = ldf != null ? Server.MapPath(ldf) : Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path) + "_log.ldf");
        if (cd.AttachMode != AttachMode.None)
        {
            if (!File.Exists(path)) throw new SqlError(5120, $"Unable to open the physical file \"{mdf}\". Operating system error 2: \"2(The system cannot find the file specified.)\".");
            if (!File.Exists(log)) File.WriteAllBytes(log, Array.Empty<byte>());
            Server.Register(name, path, log); return;
        }
        if (File.Exists(path)) throw new SqlError(5170, $"Cannot create file '{mdf ?? path}' because it already exists. Change the file path or the file name, and retry the operation.");
        if (!Directory.Exists(Path.GetDirectoryName(path))) throw new SqlError(5133, $"Directory lookup for the file \"{mdf ?? path}\" failed with the operating system error 2(The system cannot find the file specified.).");
        Server.Register(name, path, log);
        Server.Get(name);
        if (!File.Exists(log)) { Directory.CreateDirectory(Path.GetDirectoryName(log)); File.WriteAllBytes(log, Array.Empty<byte>()); }
    }

    static string DevicePath(IList<DeviceInfo> devs) => devs.Select(d => d.PhysicalDevice != null ? Lit(d.PhysicalDevice) : d.LogicalDevice?.Value).FirstOrDefault() ?? throw new SqlError(3201, "No backup device given.");

    void Backup(BackupDatabaseStatement bd)
    {
        var name = Server.FindDb(Lit(bd.DatabaseName.ValueExpression) ?? bd.DatabaseName.Identifier.Value) ?? throw new SqlError(911, "Database does not exist.");
        var target = Server.MapPath(DevicePath(bd.Devices));
        if (!Directory.Exists(Path.GetDirectoryName(target))) throw new SqlError(3201, $"Cannot open backup device '{target}'. Operating system error 3(The system cannot find the path specified.).");
        var db = Server.Get(name);
        // An existing backup file is deleted, so each backup overwrites the device, unlike SQL
        // Server, whose default NOINIT appends a new backup set to it.
        if (File.Exists(target)) File.Delete(target);
        using (var dst = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = target, Pooling = false }.ToString()))
        { dst.Open(); db.Conn.BackupDatabase(dst); }
        // The page count and time are fixed text and not measured, unlike the figures SQL Server
        // reports.
        w.Info($"BACKUP DATABASE successfully processed 1 pages in 0.001 seconds.");
    }

    void Restore(RestoreStatement rs)
    {
        var src = Server.MapPath(DevicePath(rs.Devices));
        if (!File.Exists(src)) throw new SqlError(3201, $"Cannot open backup device '{src}'. Operating system error 2(The system cannot find the file specified.).");
        // HEADERONLY, LABELONLY and VERIFYONLY return nothing here, and FILELISTONLY gives only
        // three columns, whereas SQL Server returns full result sets or a verification message.
        if (rs.Kind is RestoreStatementKind.FileListOnly or RestoreStatementKind.HeaderOnly or RestoreStatementKind.VerifyOnly or RestoreStatementKind.LabelOnly)
        {
            if (rs.Kind == RestoreStatementKind.FileListOnly)
            {
                var r = new ResultSet();
                foreach (var c in new[] { "LogicalName", "PhysicalName", "Type" }) { r.Names.Add(c); r.Types.Add(new SqlType { Kind = 'n', Len = 260 }); }
                var bn = Path.GetFileNameWithoutExtension(src);
                r.Rows.Add(new object[] { bn, src, "D" }); r.Rows.Add(new object[] { bn + "_log", src, "L" });
                w.Results(r); Done(0xC1, 2);
            }
            return;
        }
        var name = Lit(rs.DatabaseName?.ValueExpression) ?? rs.DatabaseName?.Identifier?.Value ?? throw new SqlError(3201, "No database name given.");
        var canon = Server.FindDb(name);
        var moves = rs.Options.OfType<MoveRestoreOption>().Select(m => Server.MapPath(Lit(m.OSFileName))).ToList();
        string path, log;
        if (canon != null)
        {
            (path, log) = Server.DbFiles(canon);
            if (moves.Count > 0 && (moves[0] != path)) { Server.Unregister(canon); canon = null; path = moves[0]; log = moves.Count > 1 ? moves[1] : ""; }
        }
        else { path = moves.Count > 0 ? moves[0] : Path.Combine(Server.DataDir, name + ".mdf"); log = moves.Count > 1 ? moves[1] : Path.ChangeExtension(path, null) + "_log.ldf"; }
        if (canon != null)
        {
            foreach (var db in txDbs.Where(d => d.Name == canon).ToList()) { txDbs.Remove(db); }
            Server.CloseDb(canon);
        }
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.Copy(src, path, true);
        foreach (var ext in new[] { "-journal", "-wal", "-shm" }) if (File.Exists(path + ext)) File.Delete(path + ext);
        if (!string.IsNullOrEmpty(log) && !File.Exists(log)) File.WriteAllBytes(log, Array.Empty<byte>());
        if (canon == null) Server.Register(name, path, log);
        w.Info($"RESTORE DATABASE successfully processed 1 pages in 0.001 seconds.");
    }
}
