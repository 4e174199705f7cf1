// Stand-in for Microsoft SQL Server (part of stubs/SqlServer): rewrites one parsed T-SQL statement into
// SQLite by editing its token stream. Only the features the project's SQL uses are rewritten:
// names (3-part, schema, 1-part) -> "db"."schema.table", TOP -> LIMIT, ISNULL -> IFNULL, string + -> ||,
// N'..', CONVERT -> CAST, LEFT/RIGHT, DATEADD/DATEDIFF dateparts, @@globals, SCOPE_IDENTITY, catalog
// functions (evaluated here), INSERT without a column list, UPDATE alias ... FROM ... JOIN, CREATE/ALTER TABLE types.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    class Rewriter : TSqlFragmentVisitor
    {
        readonly Engine e;
        readonly IList<TSqlParserToken> t;
        readonly Dictionary<string, Param> prms;
        readonly string[] repl;
        readonly bool[] locked;
        readonly Dictionary<int, string> after = new Dictionary<int, string>();
        readonly HashSet<string> cteNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public Rewriter(Engine e, IList<TSqlParserToken> tokens, Dictionary<string, Param> prms)
        {
            this.e = e; t = tokens; this.prms = prms;
            repl = new string[tokens.Count];
            locked = new bool[tokens.Count];
        }

        // ---------- emitting ----------

        public string Emit(TSqlFragment f) { f.Accept(this); return Text(f); }

        public string Emit(TSqlFragment f, int first, int last) { f.Accept(this); return Text(first, last); }

        string Text(TSqlFragment f) => Text(f.FirstTokenIndex, f.LastTokenIndex);

        string Text(int first, int last)
        {
            var sb = new System.Text.StringBuilder();
            for (int i = first; i <= last; i++)
            {
                sb.Append(repl[i] ?? TokenText(t[i]));
                if (after.TryGetValue(i, out var a)) sb.Append(a);
            }
            return sb.ToString();
        }

        static string TokenText(TSqlParserToken k) => k.TokenType switch
        {
            TSqlTokenType.UnicodeStringLiteral => k.Text.Substring(1),
            TSqlTokenType.Variable => k.Text.ToLowerInvariant(),
            _ => k.Text,
        };

        void Replace(TSqlFragment f, string text)
        {
            if (locked[f.FirstTokenIndex]) return;
            repl[f.FirstTokenIndex] = text;
            locked[f.FirstTokenIndex] = true;
            for (int i = f.FirstTokenIndex + 1; i <= f.LastTokenIndex; i++) { repl[i] = ""; locked[i] = true; after.Remove(i); }
        }

        void SetToken(int i, string text) { if (!locked[i]) repl[i] = text; }

        void Append(int i, string text) { after[i] = (after.TryGetValue(i, out var a) ? a : "") + text; }

        string Sub(TSqlFragment f) => f == null ? "" : Emit(f);

        // ---------- names ----------

        static string V(Identifier i) => string.IsNullOrEmpty(i?.Value) ? null : i.Value;

        public string Table(SchemaObjectName o, bool forCreate) =>
            e.ResolveTable(V(o.DatabaseIdentifier), V(o.SchemaIdentifier), o.BaseIdentifier.Value, forCreate);

        void Ctes(WithCtesAndXmlNamespaces w)
        {
            if (w != null) foreach (var c in w.CommonTableExpressions) cteNames.Add(c.ExpressionName.Value);
        }

        public override void Visit(SelectStatement node) => Ctes(node.WithCtesAndXmlNamespaces);
        public override void Visit(DataModificationStatement node) => Ctes(node.WithCtesAndXmlNamespaces);

        public override void Visit(NamedTableReference node)
        {
            if (locked[node.FirstTokenIndex]) return;
            var o = node.SchemaObject;
            if (o.SchemaIdentifier == null && o.DatabaseIdentifier == null && cteNames.Contains(o.BaseIdentifier.Value)) return;
            Replace(o, Table(o, false) + (node.Alias == null ? " AS " + Engine.Q(o.BaseIdentifier.Value) : ""));
        }

        public override void Visit(ColumnReferenceExpression node)
        {
            var ids = node.MultiPartIdentifier?.Identifiers;
            if (ids != null && ids.Count >= 3) Replace(node, Engine.Q(ids[ids.Count - 2].Value) + "." + Engine.Q(ids[ids.Count - 1].Value));
        }

        public override void Visit(InsertSpecification node)
        {
            if (!(node.Target is NamedTableReference nt)) return;
            var resolved = Table(nt.SchemaObject, false);
            Replace(nt, resolved);
            if (node.Columns.Count == 0 && (node.InsertSource is ValuesInsertSource || node.InsertSource is SelectInsertSource))
            {
                var (db, table) = Engine.SplitResolved(resolved);
                var cols = e.Columns(db, table).Where(c => !c.identity).Select(c => Engine.Q(c.name));
                Append(nt.LastTokenIndex, " (" + string.Join(",", cols) + ")");
            }
        }

        public override void Visit(UpdateSpecification node)
        {
            foreach (var a in node.SetClauses.OfType<AssignmentSetClause>())
                if (a.Column?.MultiPartIdentifier?.Identifiers.Count > 1)
                    Replace(a.Column, Engine.Q(a.Column.MultiPartIdentifier.Identifiers.Last().Value));
            if (node.FromClause == null) return;
            // UPDATE alias SET ... FROM T alias [JOIN U ON cond] WHERE w  ->  UPDATE T AS alias SET ... [FROM U] WHERE (cond) AND (w)
            var alias = ((NamedTableReference)node.Target).SchemaObject.BaseIdentifier.Value;
            var from = node.FromClause.TableReferences.Count == 1 ? node.FromClause.TableReferences[0] : null;
            var qj = from as QualifiedJoin;
            var first = (qj != null && qj.QualifiedJoinType == QualifiedJoinType.Inner ? qj.FirstTableReference : from) as NamedTableReference;
            if (first == null || !alias.Equals(first.Alias?.Value ?? first.SchemaObject.BaseIdentifier.Value, StringComparison.OrdinalIgnoreCase))
                throw new SqlError(40000, "The SQL Server stand-in runs UPDATE ... FROM only as UPDATE alias ... FROM T alias [JOIN U ON ...].");
            Replace(node.Target, Table(first.SchemaObject, false) + " AS " + Engine.Q(alias));
            string cond = qj != null ? "(" + Sub(qj.SearchCondition) + ")" : null;
            string where = node.WhereClause != null ? "(" + Sub(node.WhereClause.SearchCondition) + ")" : null;
            Replace(node.FromClause, qj != null ? "FROM " + Sub(qj.SecondTableReference) : "");
            var all = string.Join(" AND ", new[] { cond, where }.Where(x => x != null));
            if (node.WhereClause != null) Replace(node.WhereClause, "WHERE " + all);
            else if (cond != null) Append(node.FromClause.LastTokenIndex, " WHERE " + all);
        }

        public override void Visit(DeleteSpecification node)
        {
            // SQL Server runs DELETE with a second FROM clause and joins; this stub always throws.
            if (node.FromClause != null) throw new SqlError(40000, "The SQL Server stand-in does not run DELETE ... FROM ... JOIN.");
        }

        // ---------- expressions ----------

        public override void ExplicitVisit(QuerySpecification node)
        {
            base.ExplicitVisit(node);
            if (node.TopRowFilter == null) return;
            // SQL Server supports TOP PERCENT and WITH TIES; this stub throws for both.
            if (node.TopRowFilter.Percent || node.TopRowFilter.WithTies) throw new SqlError(40000, "TOP PERCENT / WITH TIES is not run by the stand-in.");
            var n = Sub(node.TopRowFilter.Expression);
            Replace(node.TopRowFilter, "");
            Append(node.LastTokenIndex, " LIMIT " + n);
        }

        public override void Visit(BinaryExpression node)
        {
            if (node.BinaryExpressionType != BinaryExpressionType.Add || !(IsString(node.FirstExpression) || IsString(node.SecondExpression))) return;
            for (int i = node.FirstExpression.LastTokenIndex + 1; i < node.SecondExpression.FirstTokenIndex; i++)
                if (t[i].TokenType == TSqlTokenType.Plus) SetToken(i, "||");
        }

        static readonly HashSet<string> StringFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "upper", "lower", "ltrim", "rtrim", "trim", "substring", "replace", "concat", "str", "char", "nchar", "format", "reverse", "replicate", "space", "stuff", "db_name", "newid" };

        bool IsString(ScalarExpression x) => x switch
        {
            StringLiteral => true,
            ParenthesisExpression p => IsString(p.Expression),
            VariableReference v => prms.TryGetValue(v.Name.ToLowerInvariant(), out var p) && p.IsString,
            ColumnReferenceExpression c => c.MultiPartIdentifier != null && Engine.IsText(e.ColumnType(c.MultiPartIdentifier.Identifiers.Last().Value)),
            BinaryExpression b => b.BinaryExpressionType == BinaryExpressionType.Add && (IsString(b.FirstExpression) || IsString(b.SecondExpression)),
            FunctionCall f => StringFunctions.Contains(f.FunctionName.Value) || (f.FunctionName.Value.Equals("isnull", StringComparison.OrdinalIgnoreCase) && f.Parameters.Any(IsString)),
            LeftFunctionCall or RightFunctionCall => true,
            CoalesceExpression c => c.Expressions.Any(IsString),
            CastCall c => Engine.IsText(TypeName(c.DataType)),
            ConvertCall c => Engine.IsText(TypeName(c.DataType)),
            ScalarSubquery s => s.QueryExpression is QuerySpecification q && q.SelectElements.FirstOrDefault() is SelectScalarExpression se && IsString(se.Expression),
            SearchedCaseExpression s => s.WhenClauses.Any(w => IsString(w.ThenExpression)) || (s.ElseExpression != null && IsString(s.ElseExpression)),
            SimpleCaseExpression s => s.WhenClauses.Any(w => IsString(w.ThenExpression)) || (s.ElseExpression != null && IsString(s.ElseExpression)),
            _ => false,
        };

        public override void Visit(LeftFunctionCall node) => SetToken(node.FirstTokenIndex, "sql_left");
        public override void Visit(RightFunctionCall node) => SetToken(node.FirstTokenIndex, "sql_right");

        public override void Visit(ConvertCall node) =>
            Replace(node, "CAST(" + Sub(node.Parameter) + " AS " + TypeName(node.DataType) + ")");

        public override void Visit(CastCall node) => Replace(node.DataType, TypeName(node.DataType));

        public override void Visit(GlobalVariableExpression node)
        {
            switch (node.Name.ToLowerInvariant())
            {
                // The values here are fixed: @@SPID is always 51 and @@TRANCOUNT, @@ERROR and
                // @@FETCH_STATUS are always 0, where SQL Server reports the session id, open
                // transaction count, last error number and last fetch status.
                case "@@version": Replace(node, "'Microsoft SQL Server 2019 - SQL Server stand-in on SQLite'"); break;
                case "@@identity": Replace(node, "sql_identity()"); break;
                case "@@rowcount": Replace(node, "changes()"); break;
                case "@@spid": Replace(node, "51"); break;
                case "@@trancount": case "@@error": case "@@fetch_status": Replace(node, "0"); break;
                default: throw new SqlError(137, $"Must declare the scalar variable \"{node.Name}\".", 15);
            }
        }

        public override void Visit(FunctionCall node)
        {
            // SQL Server resolves dotted calls such as schema-qualified user-defined functions;
            // this stub rejects every call with a target.
            if (node.CallTarget != null)
                throw new SqlError(4121, $"Cannot find either column \"{Text(node.CallTarget).TrimEnd('.')}\" or the user-defined function or aggregate \"{Text(node.CallTarget)}{node.FunctionName.Value}\", or the name is ambiguous.");
            var name = node.FunctionName.Value.ToLowerInvariant();
            var p = node.Parameters;
            switch (name)
            {
                case "isnull": SetToken(node.FunctionName.FirstTokenIndex, "ifnull"); break;
                case "scope_identity": Replace(node, "sql_identity()"); break;
                // SQL Server's NEWID gives a uniqueidentifier that converts to a 36-character
                // hyphenated string; this gives 32 lowercase hex digits with no hyphens.
                case "newid": Replace(node, "lower(hex(randomblob(16)))"); break;
                // The optional third CHARINDEX argument, which is SQL Server's start position, is
                // ignored.
                case "charindex": Replace(node, "instr(" + Sub(p[1]) + "," + Sub(p[0]) + ")"); break;
                case "dateadd": case "datediff": case "datepart":
                    if (p.Count > 0 && p[0] is IdentifierLiteral il) Replace(il, "'" + il.Value + "'");
                    else if (p.Count > 0 && p[0] is ColumnReferenceExpression dp) Replace(dp, "'" + dp.MultiPartIdentifier.Identifiers[0].Value + "'");
                    break;
                case "object_id": Replace(node, Literal(e.ObjectId(Str(p, 0), Str(p, 1)))); break;
                case "schema_id": Replace(node, Literal(e.SchemaIdByName(Str(p, 0) ?? "dbo"))); break;
                case "db_id": Replace(node, Literal(e.DbId(Str(p, 0)))); break;
                case "db_name": Replace(node, Literal(e.DbName(p.Count > 0 ? Convert.ToInt64(Const(p[0])) : null))); break;
                case "col_length": Replace(node, Literal(e.ColLength(Str(p, 0), Str(p, 1)))); break;
                case "columnproperty":
                    {
                        var id = Const(p[0]);
                        Replace(node, Literal(e.ColumnProperty(id == null ? null : Convert.ToInt64(id), Str(p, 1), Str(p, 2))));
                        break;
                    }
                case "ident_current": Replace(node, Literal(e.IdentCurrent(Str(p, 0)))); break;
            }
        }

        string Str(IList<ScalarExpression> p, int i) => i < p.Count ? Const(p[i])?.ToString() : null;

        /// <summary>The value of an argument known while rewriting: a literal, a parameter or a catalog function.</summary>
        object Const(ScalarExpression x)
        {
            switch (x)
            {
                case StringLiteral s: return s.Value;
                case IntegerLiteral i: return long.Parse(i.Value);
                case NullLiteral: return null;
                case ParenthesisExpression pe: return Const(pe.Expression);
                case VariableReference v: return prms.TryGetValue(v.Name.ToLowerInvariant(), out var p) ? p.Value : null;
                case FunctionCall f:
                    Visit(f);
                    var text = repl[f.FirstTokenIndex];
                    return text == null || text == "NULL" ? null : text.StartsWith("'") ? text.Trim('\'').Replace("''", "'") : (object)long.Parse(text);
            }
            // Catalog functions are evaluated once while rewriting, so their arguments must be
            // literals, parameters or nested catalog functions; SQL Server also takes other
            // expressions, such as column values.
            throw new SqlError(40000, "The stand-in evaluates catalog functions only with literal or parameter arguments.");
        }

        static string Literal(object v) => v == null ? "NULL" : v is string s ? "'" + s.Replace("'", "''") + "'" : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);

        // ---------- types and DDL ----------

        /// <summary>The SQLite declared type for a T-SQL type: the T-SQL name kept (so results get the right TDS type), decimals with REAL affinity, (max) as (-1).</summary>
        public static string TypeName(DataTypeReference dt)
        {
            string name = dt is SqlDataTypeReference s ? s.SqlDataTypeOption.ToString().ToLowerInvariant() : dt.Name.BaseIdentifier.Value.ToLowerInvariant();
            if (name == "sysname") return "nvarchar(128)";
            var args = (dt as ParameterizedDataTypeReference)?.Parameters.Select(l => l is MaxLiteral ? "-1" : l.Value).ToList() ?? new List<string>();
            // Decimal and money types get REAL affinity, so their values are stored as floating
            // point instead of SQL Server's exact decimals.
            if (name is "decimal" or "numeric" or "money" or "smallmoney") name += "_real";
            return name + (args.Count > 0 ? "(" + string.Join(",", args) + ")" : "");
        }

        string ColumnDef(ColumnDefinition cd)
        {
            var type = TypeName(cd.DataType);
            var parts = new List<string> { Engine.Q(cd.ColumnIdentifier.Value) };
            bool identity = cd.IdentityOptions != null;
            // IDENTITY becomes INTEGER PRIMARY KEY AUTOINCREMENT, so seed and increment are
            // ignored and the column is always the key; in SQL Server, IDENTITY(100,5) starts at
            // 100 and needs no key.
            parts.Add(identity ? "INTEGER PRIMARY KEY AUTOINCREMENT" : type + (Engine.IsText(type) ? " COLLATE NOCASE" : ""));
            foreach (var c in cd.Constraints)
            {
                // Only NULL, NOT NULL, PRIMARY KEY and UNIQUE are kept; CHECK and FOREIGN KEY
                // constraints, which SQL Server enforces, are dropped, and the same holds for
                // table-level constraints.
                if (c is NullableConstraintDefinition n) parts.Add(n.Nullable ? "NULL" : "NOT NULL");
                else if (c is UniqueConstraintDefinition u && !identity) parts.Add(u.IsPrimaryKey ? "PRIMARY KEY" : "UNIQUE");
            }
            if (cd.DefaultConstraint != null) parts.Add("DEFAULT (" + Sub(cd.DefaultConstraint.Expression) + ")");
            return string.Join(" ", parts);
        }

        public string CreateTable(CreateTableStatement c)
        {
            bool exists = true;
            try { Table(c.SchemaObjectName, false); } catch (SqlError) { exists = false; }
            if (exists) throw new SqlError(2714, $"There is already an object named '{c.SchemaObjectName.BaseIdentifier.Value}' in the database.");
            // Columns without a data type, which are SQL Server's computed columns, are left out
            // of the created table.
            var defs = c.Definition.ColumnDefinitions.Where(cd => cd.DataType != null).Select(ColumnDef).ToList();
            var identity = c.Definition.ColumnDefinitions.FirstOrDefault(cd => cd.IdentityOptions != null)?.ColumnIdentifier.Value;
            foreach (var u in c.Definition.TableConstraints.OfType<UniqueConstraintDefinition>())
            {
                var cols = u.Columns.Select(x => x.Column.MultiPartIdentifier.Identifiers.Last().Value).ToList();
                if (u.IsPrimaryKey && cols.Count == 1 && cols[0].Equals(identity, StringComparison.OrdinalIgnoreCase)) continue;
                defs.Add((u.IsPrimaryKey ? "PRIMARY KEY (" : "UNIQUE (") + string.Join(",", cols.Select(Engine.Q)) + ")");
            }
            return "CREATE TABLE " + Table(c.SchemaObjectName, true) + " (" + string.Join(", ", defs) + ")";
        }

        public IEnumerable<string> AddColumns(AlterTableAddTableElementStatement a)
        {
            var table = Table(a.SchemaObjectName, false);
            return a.Definition.ColumnDefinitions.Select(cd => "ALTER TABLE " + table + " ADD COLUMN " + ColumnDef(cd)).ToList();
        }
    }
}
