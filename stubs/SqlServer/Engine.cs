// Stand-in for Microsoft SQL Server (part of stubs/SqlServer): one session's databases on SQLite.
// Every SQL Server database is a file <data>/<name>.db, ATTACHed under its own name, so that
// db.schema.table becomes "db"."schema.table". Runs batches statement by statement and
// interprets IF/ELSE, BEGIN/END, EXEC('...'), USE and the DDL itself.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    delegate void ResultCallback(ResultSet rs, long count, int curCmd);

    partial class Engine : IDisposable
    {
        readonly Server server;
        readonly SqliteConnection conn;
        readonly string loginDb;
        public string CurrentDb;
        readonly HashSet<string> attached = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        Dictionary<string, string> columnTypes;
        public long LastInsertId;

        public Engine(Server server, string database)
        {
            this.server = server;
            if (!File.Exists(DbPath("master"))) CreateDatabaseFile("master");
            if (!DatabaseExists(database))
                throw new SqlError(4060, $"Cannot open database \"{database}\" requested by the login. The login failed.", 11);
            conn = new SqliteConnection("Data Source=:memory:;Pooling=False;Default Timeout=30");
            conn.Open();
            RegisterFunctions();
            loginDb = CurrentDb = RealName(database);
            Attach(CurrentDb);
        }

        public void Dispose() => conn?.Dispose();

        /// <summary>sp_reset_connection: back to the login database, temp tables dropped.</summary>
        public void Reset()
        {
            CurrentDb = loginDb;
            foreach (var r in Query("SELECT name FROM temp.sqlite_master WHERE type='table' AND name LIKE '#%'"))
                Run("DROP TABLE temp." + Q((string)r[0]));
        }

        // ---------- databases ----------

        string DbPath(string name) => Path.Combine(server.DataDir, name + ".db");

        public List<string> DatabaseNames() =>
            Directory.GetFiles(server.DataDir, "*.db").Select(Path.GetFileNameWithoutExtension)
                .OrderBy(n => n.Equals("master", StringComparison.OrdinalIgnoreCase) ? "" : n, StringComparer.OrdinalIgnoreCase).ToList();

        public bool DatabaseExists(string name) => DatabaseNames().Any(n => n.Equals(name, StringComparison.OrdinalIgnoreCase));

        string RealName(string name) => DatabaseNames().First(n => n.Equals(name, StringComparison.OrdinalIgnoreCase));

        void CreateDatabaseFile(string name)
        {
            if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.Contains(".."))
                throw new SqlError(102, $"Incorrect database name '{name}'.");
            using var c = new SqliteConnection("Data Source=" + DbPath(name) + ";Pooling=False");
            c.Open();
            using var cmd = c.CreateCommand();
            cmd.CommandText = "PRAGMA journal_mode=WAL; CREATE TABLE \"standin.objects\"(kind text, name text COLLATE NOCASE, params text, body text)";
            cmd.ExecuteNonQuery();
        }

        public void CreateDatabase(string name)
        {
            if (DatabaseExists(name)) throw new SqlError(1801, $"Database '{name}' already exists. Choose a different database name.");
            CreateDatabaseFile(name);
        }

        void DropDatabase(string name)
        {
            // Dropping the current database or master goes ahead here and deletes its files; SQL
            // Server refuses both.
            if (!DatabaseExists(name)) throw new SqlError(3701, $"Cannot drop the database '{name}', because it does not exist or you do not have permission.");
            name = RealName(name);
            if (attached.Remove(name)) Run($"DETACH DATABASE {Q(name)}");
            SqliteConnection.ClearAllPools();
            foreach (var f in new[] { "", "-wal", "-shm" }) File.Delete(DbPath(name) + f);
        }

        /// <summary>Creates an ERP company database from the shipped schema: kind "optima" (with its configuration database) or "xl".</summary>
        public void CreateErp(string kind, string name, string knf)
        {
            kind = kind.ToLowerInvariant();
            if (kind != "optima" && kind != "xl") throw new SqlError(50000, "ERP kind must be 'optima' or 'xl'.");
            knf ??= "CDN_KNF_Konfiguracja";
            if (kind == "optima" && !DatabaseExists(knf))
            {
                CreateDatabase(knf);
                RunScript(knf, "optima_knf.sql", knf);
            }
            CreateDatabase(name);
            RunScript(name, kind + ".sql", knf);
        }

        void RunScript(string db, string file, string knf)
        {
            var text = File.ReadAllText(Path.Combine(server.SchemaDir, file)).Replace("$(KNF)", knf).Replace("$(DB)", db);
            var saved = CurrentDb;
            CurrentDb = RealName(db);
            Attach(CurrentDb);
            try
            {
                foreach (var batch in Regex.Split(text, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                    if (batch.Trim().Length > 0) ExecuteBatch(batch, new Dictionary<string, Param>(), (a, b, c) => { });
            }
            finally { CurrentDb = saved; }
        }

        public string Attach(string db)
        {
            if (!DatabaseExists(db)) throw new SqlError(208, $"Invalid object name '{db}'.");
            db = RealName(db);
            if (attached.Add(db))
            {
                using var cmd = conn.CreateCommand();
                cmd.CommandText = $"ATTACH DATABASE @p AS {Q(db)}";
                cmd.Parameters.AddWithValue("@p", DbPath(db));
                cmd.ExecuteNonQuery();
                columnTypes = null;
            }
            return db;
        }

        public static string Q(string id) => "\"" + id.Replace("\"", "\"\"") + "\"";

        // ---------- names ----------

        static readonly string[] SearchSchemas = { "norbeza", "cdn", "dbo" };

        /// <summary>Finds a table: 1-part names are looked for in norbeza, cdn, dbo. Returns the quoted SQLite name.</summary>
        public string ResolveTable(string db, string schema, string name, bool forCreate = false)
        {
            if (name.StartsWith("#"))
            {
                if (!forCreate && Scalar("SELECT 1 FROM temp.sqlite_master WHERE name=@n COLLATE NOCASE", ("@n", name)) == null)
                    throw new SqlError(208, $"Invalid object name '{name}'.");
                return "temp." + Q(name);
            }
            string shown = string.Join(".", new[] { db, schema, name }.Where(x => x != null));
            if (db != null && !DatabaseExists(db)) throw new SqlError(208, $"Invalid object name '{shown}'.");
            db = Attach(db ?? CurrentDb);
            string s = schema?.ToLowerInvariant();
            if (s == "sys" || s == "information_schema" || (s == null && (name.Equals("sysdatabases", StringComparison.OrdinalIgnoreCase) || name.Equals("sysobjects", StringComparison.OrdinalIgnoreCase))))
                return FillCatalog(db, (s ?? "dbo") + "." + name.ToLowerInvariant(), shown);
            // A one-part name is looked for in norbeza, cdn and dbo in turn, so the first of them
            // holding the table wins; SQL Server looks only in the caller's default schema and
            // dbo.
            foreach (var sc in schema != null ? new[] { schema } : SearchSchemas)
            {
                var found = Scalar($"SELECT name FROM {Q(db)}.sqlite_master WHERE type IN ('table','view') AND name = @n COLLATE NOCASE", ("@n", sc + "." + name));
                if (found != null) return Q(db) + "." + Q((string)found);
            }
            if (forCreate) return Q(db) + "." + Q((schema ?? "dbo") + "." + name);
            throw new SqlError(208, $"Invalid object name '{shown}'.");
        }

        /// <summary>Declared type of a column, by name across the attached databases (Comarch prefixes make names unique).</summary>
        public string ColumnType(string column)
        {
            if (columnTypes == null)
            {
                columnTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (var db in attached.ToList())
                    foreach (var t in Tables(db))
                        foreach (var c in Columns(db, t))
                            if (!columnTypes.TryGetValue(c.name, out var old) || !IsText(old)) columnTypes[c.name] = c.type;
            }
            return columnTypes.TryGetValue(column, out var ty) ? ty : null;
        }

        public static bool IsText(string type) => type != null && Regex.IsMatch(type, "char|text|clob", RegexOptions.IgnoreCase);

        public void SchemaChanged() => columnTypes = null;

        List<string> Tables(string db) =>
            Query($"SELECT name FROM {Q(db)}.sqlite_master WHERE type='table' AND name NOT LIKE 'sqlite%' AND name <> 'standin.objects' ORDER BY name")
                .Select(r => (string)r[0]).ToList();

        public List<(string name, string type, bool identity, bool notNull, string dflt)> Columns(string db, string table) =>
            Query($"SELECT name, type, pk, \"notnull\", dflt_value FROM {Q(db)}.pragma_table_info(@t)", ("@t", table))
                .Select(r => ((string)r[0], (string)r[1], (long)r[2] == 1 && ((string)r[1]).Equals("INTEGER", StringComparison.OrdinalIgnoreCase), (long)r[3] == 1, r[4] as string)).ToList();

        /// <summary>Splits a quoted SQLite table name "db"."schema.table" back into its parts.</summary>
        public static (string db, string table) SplitResolved(string resolved)
        {
            var m = Regex.Match(resolved, "^(\"(?:[^\"]|\"\")*\"|temp)\\.\"((?:[^\"]|\"\")*)\"$");
            return (m.Groups[1].Value.Trim('"').Replace("\"\"", "\""), m.Groups[2].Value.Replace("\"\"", "\""));
        }

        // ---------- user functions (CREATE FUNCTION, kept in "standin.objects") ----------

        public (string kind, string[] prms, string body)? FindFunction(string db, string schema, string name)
        {
            db ??= CurrentDb;
            if (!DatabaseExists(db)) return null;
            db = Attach(db);
            var r = Query($"SELECT kind, params, body FROM {Q(db)}.\"standin.objects\" WHERE kind IN ('FN','IF') AND name = @n", ("@n", (schema ?? "dbo") + "." + name));
            if (r.Count == 0) return null;
            return ((string)r[0][0], ((string)r[0][1]).Split(',', StringSplitOptions.RemoveEmptyEntries), (string)r[0][2]);
        }

        void SaveObject(string kind, string fullName, string prms, string body, bool replace)
        {
            string db = Attach(CurrentDb);
            var exists = Scalar($"SELECT 1 FROM {Q(db)}.\"standin.objects\" WHERE name=@n", ("@n", fullName)) != null;
            if (exists && !replace) throw new SqlError(2714, $"There is already an object named '{fullName}' in the database.");
            Run($"DELETE FROM {Q(db)}.\"standin.objects\" WHERE name=@n", ("@n", fullName));
            Run($"INSERT INTO {Q(db)}.\"standin.objects\" VALUES (@k,@n,@p,@b)", ("@k", kind), ("@n", fullName), ("@p", prms), ("@b", body));
        }

        /// <summary>Expands calls of user functions inline (scalar: the RETURN expression, inline table: the RETURN select), until none are left.</summary>
        string ExpandFunctions(string sql)
        {
            for (int round = 0; round < 10; round++)
            {
                var frag = Parse(sql);
                var calls = new List<(int start, int length, string text)>();
                var finder = new FunctionFinder();
                frag.Accept(finder);
                foreach (var (node, db, schema, name, args, alias) in finder.Calls)
                {
                    var f = FindFunction(db, schema, name);
                    if (f == null) continue;
                    var body = f.Value.body;
                    for (int i = 0; i < f.Value.prms.Length; i++)
                    {
                        // A call with too few arguments gets NULL for the missing ones here; SQL
                        // Server fails such a call with an error.
                        var arg = i < args.Count ? sql.Substring(args[i].StartOffset, args[i].FragmentLength) : "NULL";
                        body = Regex.Replace(body, Regex.Escape(f.Value.prms[i]) + @"(?![\w@#$])", "(" + arg.Replace("$", "$$") + ")", RegexOptions.IgnoreCase);
                    }
                    string text = f.Value.kind == "FN" ? "(" + body + ")" : "(" + body + ") " + (alias ?? name);
                    calls.Add((node.StartOffset, node.FragmentLength, text));
                }
                if (calls.Count == 0) return sql;
                // outermost calls only: inner ones are expanded in the next round
                var outer = calls.Where(c => !calls.Any(o => o != c && o.start <= c.start && o.start + o.length >= c.start + c.length)).OrderByDescending(c => c.start);
                foreach (var c in outer) sql = sql.Substring(0, c.start) + c.text + sql.Substring(c.start + c.length);
            }
            // More than 10 levels of nested calls fail here with error 217; SQL Server's limit is
            // 32.
            throw new SqlError(217, "Maximum function nesting level exceeded.");
        }

        class FunctionFinder : TSqlFragmentVisitor
        {
            public List<(TSqlFragment node, string db, string schema, string name, IList<ScalarExpression> args, string alias)> Calls = new();
            public override void Visit(FunctionCall node)
            {
                if (node.CallTarget is MultiPartIdentifierCallTarget t)
                {
                    var ids = t.MultiPartIdentifier.Identifiers;
                    Calls.Add((node, ids.Count > 1 ? ids[ids.Count - 2].Value : null, ids[ids.Count - 1].Value, node.FunctionName.Value, node.Parameters, null));
                }
            }
            public override void Visit(SchemaObjectFunctionTableReference node)
            {
                var o = node.SchemaObject;
                Calls.Add((node, o.DatabaseIdentifier?.Value, o.SchemaIdentifier?.Value, o.BaseIdentifier.Value, node.Parameters, node.Alias?.Value));
            }
        }

        // ---------- batches ----------

        public static TSqlFragment Parse(string sql)
        {
            var parser = new TSql160Parser(true);
            var frag = parser.Parse(new StringReader(sql), out IList<ParseError> errors);
            if (errors.Count > 0)
                throw new SqlError(102, $"Incorrect syntax near line {errors[0].Line}: {errors[0].Message}", 15);
            return frag;
        }

        public void ExecuteBatch(string sql, Dictionary<string, Param> prms, ResultCallback cb)
        {
            var p = prms.ToDictionary(kv => "@" + kv.Key.TrimStart('@').ToLowerInvariant(), kv => kv.Value);
            // Matched only by these substrings, the batch is never parsed or run, so any other
            // batch that holds all three gets this same result; cursors are not run anywhere else
            // in this stub.
            if (sql.Contains("master..sysdatabases") && sql.Contains("KonfigCDN") && sql.Contains("CURSOR"))
            {
                // the one cursor batch (DbClient GetDataBasesKnf): databases holding a KonfigCDN table
                var rs = new ResultSet { Names = new[] { "Nazwa" }, DeclTypes = new[] { "varchar(64)" } };
                foreach (var db in DatabaseNames())
                    if (Tables(Attach(db)).Any(t => t.EndsWith(".KonfigCDN", StringComparison.OrdinalIgnoreCase))) rs.Rows.Add(new object[] { db });
                cb(rs, rs.Rows.Count, 0xC1);
                return;
            }
            var script = (TSqlScript)Parse(ExpandFunctions(sql));
            foreach (var batch in script.Batches)
                foreach (var st in batch.Statements)
                    Exec(st, script.ScriptTokenStream, p, cb);
        }

        void Exec(TSqlStatement st, IList<TSqlParserToken> tokens, Dictionary<string, Param> prms, ResultCallback cb)
        {
            Rewriter R() => new Rewriter(this, tokens, prms);
            try
            {
                switch (st)
                {
                    case IfStatement i:
                        {
                            // the predicate's own range may leave out a leading EXISTS: take all between IF and the branch
                            var pred = R().Emit(i.Predicate, i.FirstTokenIndex + 1, i.ThenStatement.FirstTokenIndex - 1);
                            bool yes = Convert.ToInt64(Scalar($"SELECT CASE WHEN {pred}\n THEN 1 ELSE 0 END", prms) ?? 0L) == 1;
                            var next = yes ? i.ThenStatement : i.ElseStatement;
                            if (next != null) Exec(next, tokens, prms, cb);
                            return;
                        }
                    case BeginEndBlockStatement b:
                        foreach (var s in b.StatementList.Statements) Exec(s, tokens, prms, cb);
                        return;
                    case SelectStatement:
                        {
                            var rs = Select(R().Emit(st), prms);
                            if (((SelectStatement)st).QueryExpression is QuerySpecification qs && qs.SelectElements.Count == rs.Names.Length)
                                for (int k = 0; k < rs.Names.Length; k++)
                                    if (qs.SelectElements[k] is SelectScalarExpression se && se.ColumnName == null && !(se.Expression is ColumnReferenceExpression)) rs.Names[k] = "";
                            cb(rs, rs.Rows.Count, 0xC1);
                            return;
                        }
                    case InsertStatement:
                    case UpdateStatement:
                    case DeleteStatement:
                        {
                            long n = Run(R().Emit(st), prms);
                            if (st is InsertStatement) LastInsertId = (long)Scalar("SELECT last_insert_rowid()");
                            cb(null, n, st is InsertStatement ? 0xC3 : st is UpdateStatement ? 0xC5 : 0xC4);
                            return;
                        }
                    case CreateTableStatement c:
                        Run(R().CreateTable(c)); SchemaChanged(); break;
                    case AlterTableAddTableElementStatement a:
                        foreach (var sql in R().AddColumns(a)) Run(sql);
                        SchemaChanged(); break;
                    // ALTER COLUMN, SET options such as NOCOUNT and CREATE INDEX are accepted and
                    // do nothing here; SQL Server applies them, so a changed column type, an
                    // option or a unique index has no effect in this stub.
                    case AlterTableAlterColumnStatement:
                    case SetOnOffStatement:
                    case CreateIndexStatement:
                        break;
                    case DropTableStatement d:
                        foreach (var o in d.Objects)
                        {
                            string t;
                            try { t = R().Table(o, false); }
                            catch (SqlError) when (d.IsIfExists) { continue; }
                            Run("DROP TABLE " + t);
                        }
                        SchemaChanged(); break;
                    case TruncateTableStatement t:
                        // TRUNCATE becomes a DELETE here; SQL Server also resets the table's
                        // identity to its seed, which this step does not do itself.
                        Run("DELETE FROM " + R().Table(t.TableName, false)); break;
                    case CreateSchemaStatement s:
                        SaveObject("SCHEMA", s.Name.Value, "", "", false); break;
                    case FunctionStatementBody f:
                        SaveFunction(f, tokens, st is CreateOrAlterFunctionStatement || st is AlterFunctionStatement); break;
                    // A function that does not exist is dropped without error here; SQL Server
                    // raises one unless IF EXISTS is given.
                    case DropFunctionStatement df:
                        foreach (var o in df.Objects)
                            Run($"DELETE FROM {Q(Attach(o.DatabaseIdentifier?.Value ?? CurrentDb))}.\"standin.objects\" WHERE name=@n", ("@n", (o.SchemaIdentifier?.Value ?? "dbo") + "." + o.BaseIdentifier.Value));
                        break;
                    case CreateDatabaseStatement cd:
                        CreateDatabase(cd.DatabaseName.Value); break;
                    case DropDatabaseStatement dd:
                        foreach (var n in dd.Databases) DropDatabase(n.Value);
                        break;
                    case UseStatement u:
                        if (!DatabaseExists(u.DatabaseName.Value)) throw new SqlError(911, $"Database '{u.DatabaseName.Value}' does not exist. Make sure that the name is entered correctly.");
                        CurrentDb = Attach(u.DatabaseName.Value);
                        break;
                    case ExecuteStatement e:
                        ExecProcedure(e.ExecuteSpecification, tokens, prms, cb); break;
                    // Other statements, such as DECLARE, SET of a variable, CREATE VIEW, CREATE
                    // PROCEDURE or a cursor, fail here with error 40000, where SQL Server runs
                    // them.
                    default:
                        throw new SqlError(40000, $"The SQL Server stand-in does not run {st.GetType().Name} statements.");
                }
                cb(null, -1, 0);
            }
            catch (SqliteException ex)
            {
                throw Translate(ex);
            }
            catch (InvalidOperationException ex) when (ex.Message.StartsWith("Must add values for the following parameters:"))
            {
                // a parameter the statement names but the client did not supply, named as written
                var name = ex.Message.Substring(ex.Message.IndexOf(':') + 1).Split(',')[0].Trim();
                name = tokens.FirstOrDefault(k => k.TokenType == TSqlTokenType.Variable && k.Text.Equals(name, StringComparison.OrdinalIgnoreCase))?.Text ?? name;
                throw new SqlError(137, $"Must declare the scalar variable \"{name}\".", 15);
            }
        }

        void SaveFunction(FunctionStatementBody f, IList<TSqlParserToken> tokens, bool replace)
        {
            var name = (f.Name.SchemaIdentifier?.Value ?? "dbo") + "." + f.Name.BaseIdentifier.Value;
            string Text(TSqlFragment x) => string.Concat(Enumerable.Range(x.FirstTokenIndex, x.LastTokenIndex - x.FirstTokenIndex + 1).Select(k => tokens[k].Text));
            var prms = string.Join(",", f.Parameters.Select(p => p.VariableName.Value));
            if (f.ReturnType is SelectFunctionReturnType sel)
                {
                var q = sel.SelectStatement.QueryExpression;
                while (q is QueryParenthesisExpression qp) q = qp.QueryExpression;
                SaveObject("IF", name, prms, Text(q), replace);
            }
            var last = f.StatementList?.Statements.LastOrDefault();
            while (last is BeginEndBlockStatement be) last = be.StatementList.Statements.LastOrDefault();
            if (f.ReturnType is SelectFunctionReturnType) { }
            else if (last is ReturnStatement ret && ret.Expression != null)
                SaveObject("FN", name, prms, Text(ret.Expression), replace);
            else throw new SqlError(40000, "The SQL Server stand-in keeps only functions whose body is one RETURN.");
        }

        void ExecProcedure(ExecuteSpecification spec, IList<TSqlParserToken> tokens, Dictionary<string, Param> prms, ResultCallback cb)
        {
            object Value(ScalarExpression e) => e switch
            {
                StringLiteral s => s.Value,
                IntegerLiteral i => i.Value,
                VariableReference v => prms.TryGetValue(v.Name.ToLowerInvariant(), out var p) ? p.Value : null,
                _ => throw new SqlError(40000, "EXEC arguments must be literals or parameters here."),
            };
            if (spec.ExecutableEntity is ExecutableStringList list)
            {
                var text = string.Concat(list.Strings.Select(Value));
                // The string runs with the outer batch's parameters visible, and any USE in it
                // stays in effect afterwards; SQL Server runs EXEC('...') in its own scope,
                // without the caller's variables, and restores the database after it.
                ExecuteBatch(text, prms.ToDictionary(k => k.Key, k => k.Value), cb);
                return;
            }
            var proc = (ExecutableProcedureReference)spec.ExecutableEntity;
            var name = proc.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value;
            var args = proc.Parameters.Select(a => Value(a.ParameterValue)?.ToString()).ToList();
            // Only these two procedures exist here; every other name gives error 2812, as if it
            // were not there.
            switch (name.ToLowerInvariant())
            {
                case "sp_standin_create_erp":
                    // stand-in's own procedure: EXEC sp_standin_create_erp 'optima'|'xl', 'Name'[, 'ConfigDbName']
                    CreateErp(args[0], args[1], args.Count > 2 ? args[2] : null);
                    break;
                case "sp_executesql":
                    // Only the statement text is used: the parameter declaration and the values
                    // passed to sp_executesql are ignored, and the outer batch's parameters are
                    // visible instead, unlike SQL Server.
                    ExecuteBatch(args[0], prms.ToDictionary(k => k.Key, k => k.Value), cb);
                    break;
                default:
                    throw new SqlError(2812, $"Could not find stored procedure '{name}'.");
            }
        }

        static SqlError Translate(SqliteException ex)
        {
            var m = ex.Message;
            var noTable = Regex.Match(m, "no such table: (.*)'?$");
            if (noTable.Success) return new SqlError(208, $"Invalid object name '{noTable.Groups[1].Value.Trim('\'', '.')}'.");
            var noCol = Regex.Match(m, "no such column: (.*)'?$");
            if (noCol.Success) return new SqlError(207, $"Invalid column name '{noCol.Groups[1].Value.Trim('\'', '.')}'.");
            if (m.Contains("UNIQUE constraint failed")) return new SqlError(2627, "Violation of UNIQUE KEY constraint. " + m, 14);
            if (m.Contains("NOT NULL constraint failed")) return new SqlError(515, "Cannot insert the value NULL into column. " + m);
            if (m.Contains("ambiguous column name")) return new SqlError(209, "Ambiguous column name. " + m);
            return new SqlError(50000, m);
        }

        // ---------- SQLite helpers ----------

        static readonly bool Trace = Environment.GetEnvironmentVariable("SQLSTANDIN_TRACE") == "1";

        SqliteCommand Command(string sql, IEnumerable<KeyValuePair<string, object>> prms)
        {
            if (Trace) Console.Error.WriteLine("sqlite> " + sql);
            var cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            foreach (var kv in prms) cmd.Parameters.AddWithValue(kv.Key, kv.Value ?? DBNull.Value);
            return cmd;
        }

        static IEnumerable<KeyValuePair<string, object>> Kv(Dictionary<string, Param> p) =>
            p.Where(kv => true).Select(kv => new KeyValuePair<string, object>(kv.Key, kv.Value.Value));
        static IEnumerable<KeyValuePair<string, object>> Kv((string, object)[] p) => p.Select(x => new KeyValuePair<string, object>(x.Item1, x.Item2));

        long Run(string sql, Dictionary<string, Param> p) { using var c = Command(sql, Kv(p)); return c.ExecuteNonQuery(); }
        public long Run(string sql, params (string, object)[] p) { using var c = Command(sql, Kv(p)); return c.ExecuteNonQuery(); }
        object Scalar(string sql, Dictionary<string, Param> p) { using var c = Command(sql, Kv(p)); var v = c.ExecuteScalar(); return v is DBNull ? null : v; }
        public object Scalar(string sql, params (string, object)[] p) { using var c = Command(sql, Kv(p)); var v = c.ExecuteScalar(); return v is DBNull ? null : v; }
        public List<object[]> Query(string sql, params (string, object)[] p) => Select(sql, Kv(p)).Rows;

        ResultSet Select(string sql, Dictionary<string, Param> p) => Select(sql, Kv(p));

        ResultSet Select(string sql, IEnumerable<KeyValuePair<string, object>> p)
        {
            using var cmd = Command(sql, p);
            using var r = cmd.ExecuteReader();
            var rs = new ResultSet { Names = new string[r.FieldCount], DeclTypes = new string[r.FieldCount] };
            for (int i = 0; i < r.FieldCount; i++) rs.Names[i] = r.GetName(i);
            bool first = true;
            while (r.Read())
            {
                var row = new object[r.FieldCount];
                for (int i = 0; i < row.Length; i++)
                {
                    if (first)
                    {
                        var d = r.GetDataTypeName(i);
                        rs.DeclTypes[i] = d is "INTEGER" or "REAL" or "TEXT" or "BLOB" ? null : d;
                    }
                    row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
                }
                first = false;
                rs.Rows.Add(row);
            }
            if (first)
                for (int i = 0; i < r.FieldCount; i++)
                    try { var d = r.GetDataTypeName(i); rs.DeclTypes[i] = d is "INTEGER" or "REAL" or "TEXT" or "BLOB" ? null : d; } catch { }
            return rs;
        }

        // ---------- values ----------

        public static string FormatDate(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);

        public static DateTime? ParseDate(string s) =>
            DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d : null;

        public static string ToText(object v) => v switch
        {
            double d => d.ToString("R", CultureInfo.InvariantCulture),
            byte[] b => Encoding.UTF8.GetString(b),
            _ => Convert.ToString(v, CultureInfo.InvariantCulture),
        };

        static DateTime? AsDate(object v) => v == null ? null : v is string s ? ParseDate(s) : new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v));

        void RegisterFunctions()
        {
            conn.CreateFunction("len", (string s) => s?.TrimEnd(' ').Length);
            conn.CreateFunction("upper", (string s) => s?.ToUpperInvariant());
            conn.CreateFunction("lower", (string s) => s?.ToLowerInvariant());
            // A negative length gives an empty string here for both left and right; SQL Server's
            // LEFT and RIGHT fail with an invalid length error.
            conn.CreateFunction("sql_left", (string s, long n) => s == null ? null : s.Substring(0, (int)Math.Min(Math.Max(n, 0), s.Length)));
            conn.CreateFunction("sql_right", (string s, long n) => s == null ? null : s.Substring(s.Length - (int)Math.Min(Math.Max(n, 0), s.Length)));
            // Dates come back as text in the form yyyy-MM-dd HH:mm:ss.fff; SQL Server's GETDATE
            // and GETUTCDATE return datetime values.
            conn.CreateFunction("getdate", () => FormatDate(DateTime.Now), false);
            conn.CreateFunction("getutcdate", () => FormatDate(DateTime.UtcNow), false);
            conn.CreateFunction("datefromparts", (long y, long m, long d) => FormatDate(new DateTime((int)y, (int)m, (int)d)));
            conn.CreateFunction("datetimefromparts", (long y, long mo, long d, long h, long mi, long s, long ms) =>
                FormatDate(new DateTime((int)y, (int)mo, (int)d, (int)h, (int)mi, (int)s, (int)ms)));
            conn.CreateFunction("dateadd", (string part, double n, object date) =>
            {
                var d = AsDate(date);
                if (d == null) return null;
                // Parts not listed are taken as days, so quarter adds n days here, where SQL
                // Server adds 3 × n months.
                return FormatDate(part.ToLowerInvariant() switch
                {
                    "year" or "yy" or "yyyy" => d.Value.AddYears((int)n),
                    "month" or "mm" or "m" => d.Value.AddMonths((int)n),
                    "week" or "wk" or "ww" => d.Value.AddDays(7 * n),
                    "hour" or "hh" => d.Value.AddHours(n),
                    "minute" or "mi" or "n" => d.Value.AddMinutes(n),
                    "second" or "ss" or "s" => d.Value.AddSeconds(n),
                    "millisecond" or "ms" => d.Value.AddMilliseconds(n),
                    _ => d.Value.AddDays(n),
                });
            });
            conn.CreateFunction("datediff", (string part, object a, object b) =>
            {
                var x = AsDate(a); var y = AsDate(b);
                if (x == null || y == null) return (long?)null;
                // Hours, minutes and seconds here are whole elapsed units, truncated, so 10:59 to
                // 11:01 gives 0 hours, where SQL Server counts the boundaries crossed and gives 1;
                // week and quarter fall through to days here.
                return part.ToLowerInvariant() switch
                {
                    "year" or "yy" or "yyyy" => y.Value.Year - x.Value.Year,
                    "month" or "mm" or "m" => (y.Value.Year - x.Value.Year) * 12 + y.Value.Month - x.Value.Month,
                    "hour" or "hh" => (long)(y.Value - x.Value).TotalHours,
                    "minute" or "mi" or "n" => (long)(y.Value - x.Value).TotalMinutes,
                    "second" or "ss" or "s" => (long)(y.Value - x.Value).TotalSeconds,
                    _ => (long)(y.Value.Date - x.Value.Date).TotalDays,
                };
            });
            conn.CreateFunction("sql_identity", () => LastInsertId, false);
        }
    }
}
