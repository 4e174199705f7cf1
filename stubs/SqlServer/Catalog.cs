// Stand-in for Microsoft SQL Server (part of stubs/SqlServer): the catalog views and functions the
// project reads (sys.databases/objects/tables/schemas/columns/indexes, INFORMATION_SCHEMA.TABLES/COLUMNS,
// master..sysdatabases, db..sysobjects, OBJECT_ID, COL_LENGTH, COLUMNPROPERTY, SCHEMA_ID, DB_ID, DB_NAME),
// built from sqlite_master and the stand-in's "standin.objects" table.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    partial class Engine
    {
        class CatalogView
        {
            public string Columns;
            public Func<Engine, string, IEnumerable<object[]>> Rows;
        }

        /// <summary>
        /// In this stub every database reports collation Polish_CI_AS, database_id is its place in
        /// the name-sorted list with master first, so ids shift as databases come and go,
        /// sys.objects holds only tables and functions, with parent_object_id 0 and
        /// SQL_SCALAR_FUNCTION also for inline table functions, and sys.indexes is empty; SQL
        /// Server reports each database's own collation, keeps ids fixed, lists constraints and
        /// other objects, and lists each table's heap or indexes.
        /// </summary>
        static readonly Dictionary<string, CatalogView> Catalog = new Dictionary<string, CatalogView>(StringComparer.OrdinalIgnoreCase)
        {
            ["sys.databases"] = new CatalogView { Columns = "name nvarchar(128), database_id int, state int, collation_name nvarchar(128)",
                Rows = (e, db) => e.DatabaseNames().Select((n, i) => new object[] { n, (long)i + 1, 0L, "Polish_CI_AS" }) },
            ["dbo.sysdatabases"] = new CatalogView { Columns = "name nvarchar(128), dbid int",
                Rows = (e, db) => e.DatabaseNames().Select((n, i) => new object[] { n, (long)i + 1 }) },
            ["sys.objects"] = new CatalogView { Columns = "object_id int, name nvarchar(128), type nvarchar(2), type_desc nvarchar(60), schema_id int, parent_object_id int",
                Rows = (e, db) => e.Objects(db).Select(o => new object[] { o.id, o.name, o.type, o.type == "U" ? "USER_TABLE" : "SQL_SCALAR_FUNCTION", SchemaId(o.schema), 0L }) },
            ["dbo.sysobjects"] = new CatalogView { Columns = "name nvarchar(128), id int, xtype nvarchar(2)",
                Rows = (e, db) => e.Objects(db).Select(o => new object[] { o.name, o.id, o.type }) },
            ["sys.tables"] = new CatalogView { Columns = "object_id int, name nvarchar(128), schema_id int, type nvarchar(2)",
                Rows = (e, db) => e.Objects(db).Where(o => o.type == "U").Select(o => new object[] { o.id, o.name, SchemaId(o.schema), "U" }) },
            ["sys.schemas"] = new CatalogView { Columns = "schema_id int, name nvarchar(128)",
                Rows = (e, db) => e.Schemas(db).Select(s => new object[] { SchemaId(s), s }) },
            ["sys.columns"] = new CatalogView { Columns = "object_id int, name nvarchar(128), column_id int",
                Rows = (e, db) => e.Objects(db).Where(o => o.type == "U").SelectMany(o => e.Columns(db, o.schema + "." + o.name).Select((c, i) => new object[] { o.id, c.name, (long)i + 1 })) },
            ["sys.indexes"] = new CatalogView { Columns = "object_id int, name nvarchar(128), index_id int", Rows = (e, db) => new object[0][] },
            ["information_schema.tables"] = new CatalogView { Columns = "TABLE_CATALOG nvarchar(128), TABLE_SCHEMA nvarchar(128), TABLE_NAME nvarchar(128), TABLE_TYPE varchar(10)",
                Rows = (e, db) => e.Objects(db).Where(o => o.type == "U").Select(o => new object[] { db, o.schema, o.name, "BASE TABLE" }) },
            ["information_schema.columns"] = new CatalogView {
                Columns = "TABLE_CATALOG nvarchar(128), TABLE_SCHEMA nvarchar(128), TABLE_NAME nvarchar(128), COLUMN_NAME nvarchar(128), ORDINAL_POSITION int, COLUMN_DEFAULT nvarchar(4000), IS_NULLABLE varchar(3), DATA_TYPE nvarchar(128), CHARACTER_MAXIMUM_LENGTH int, NUMERIC_PRECISION int, NUMERIC_SCALE int",
                Rows = (e, db) => e.Objects(db).Where(o => o.type == "U").SelectMany(o => e.Columns(db, o.schema + "." + o.name).Select((c, i) =>
                {
                    var (type, a, b) = SqlType(c.type);
                    return new object[] { db, o.schema, o.name, c.name, (long)i + 1, c.dflt, c.notNull ? "NO" : "YES", type,
                        Regex.IsMatch(type, "char|binary") ? a : null, Regex.IsMatch(type, "decimal|numeric") ? a : null, Regex.IsMatch(type, "decimal|numeric") ? b : null };
                })) },
        };

        /// <summary>The T-SQL type of a declared SQLite column type, with its length or precision and scale.</summary>
        static (string type, object a, object b) SqlType(string decl)
        {
            var m = Regex.Match(decl ?? "", @"^(\w+?)(_real)?(?:\((-?\d+)(?:,\s*(\d+))?\))?$", RegexOptions.IgnoreCase);
            var t = m.Groups[1].Value.ToLowerInvariant();
            if (t == "integer") t = "int";
            long? a = m.Groups[3].Success ? long.Parse(m.Groups[3].Value) : null;
            long? b = m.Groups[4].Success ? long.Parse(m.Groups[4].Value) : null;
            return (t, a, b);
        }

        static long SchemaId(string schema) => schema.ToLowerInvariant() switch { "dbo" => 1, "sys" => 4, _ => ObjectIdOf("schema:" + schema) };

        /// <summary>A stable positive id for an object name (FNV-1a).</summary>
        static long ObjectIdOf(string key)
        {
            uint h = 2166136261;
            foreach (var ch in key.ToLowerInvariant()) { h ^= ch; h *= 16777619; }
            return (h & 0x3FFFFFFF) + 1000;
        }

        List<(long id, string schema, string name, string type)> Objects(string db)
        {
            var list = new List<(long, string, string, string)>();
            foreach (var t in Tables(db))
            {
                int dot = t.IndexOf('.');
                list.Add((ObjectIdOf(db + "." + t), t.Substring(0, Math.Max(dot, 0)), t.Substring(dot + 1), "U"));
            }
            foreach (var r in Query($"SELECT kind, name FROM {Q(db)}.\"standin.objects\" WHERE kind IN ('FN','IF')"))
            {
                var n = (string)r[1];
                int dot = n.IndexOf('.');
                list.Add((ObjectIdOf(db + "." + n), n.Substring(0, dot), n.Substring(dot + 1), (string)r[0]));
            }
            return list;
        }

        List<string> Schemas(string db)
        {
            var s = new List<string> { "dbo", "sys", "INFORMATION_SCHEMA" };
            s.AddRange(Query($"SELECT name FROM {Q(db)}.\"standin.objects\" WHERE kind='SCHEMA'").Select(r => (string)r[0]));
            s.AddRange(Objects(db).Select(o => o.schema));
            return s.Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <summary>Fills a temp table with the catalog view's rows for this statement and returns its name.</summary>
        string FillCatalog(string db, string view, string shown)
        {
            if (!Catalog.TryGetValue(view, out var cv)) throw new SqlError(208, $"Invalid object name '{shown}'.");
            var table = "temp." + Q("catalog:" + db + ":" + view);
            Run($"CREATE TABLE IF NOT EXISTS {table} ({cv.Columns})");
            Run($"DELETE FROM {table}");
            int n = cv.Columns.Split(',').Length;
            var insert = $"INSERT INTO {table} VALUES ({string.Join(",", Enumerable.Range(0, n).Select(i => "@p" + i))})";
            foreach (var row in cv.Rows(this, db))
                Run(insert, row.Select((v, i) => ("@p" + i, v)).ToArray());
            return table;
        }

        // ---------- catalog functions, evaluated while a statement is rewritten ----------

        static List<string> SplitName(string name) =>
            Regex.Matches(name ?? "", @"\[([^\]]*)\]|""([^""]*)""|([^.\[\]""]+)|(?<=\.)(?=\.)")
                .Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value).ToList();

        readonly Dictionary<long, (string db, string table)> objectIds = new Dictionary<long, (string, string)>();

        /// <summary>OBJECT_ID('[db.][schema.]name'[, type]).</summary>
        public long? ObjectId(string name, string type)
        {
            var parts = SplitName(name);
            if (parts.Count == 0) return null;
            string obj = parts[^1], schema = parts.Count > 1 && parts[^2] != "" ? parts[^2] : null, db = parts.Count > 2 ? parts[^3] : null;
            if (obj.StartsWith("#")) return Scalar("SELECT 1 FROM temp.sqlite_master WHERE name=@n COLLATE NOCASE", ("@n", obj)) != null ? ObjectIdOf("temp." + obj) : null;
            if (db != null && !DatabaseExists(db)) return null;
            db = Attach(db ?? CurrentDb);
            type = type?.Trim().ToUpperInvariant();
            // A one-part name matches in norbeza, cdn or dbo, and types FN and IF match each
            // other; SQL Server looks in the caller's default schema, then dbo, and keeps the two
            // types apart.
            foreach (var o in Objects(db))
                if (o.name.Equals(obj, StringComparison.OrdinalIgnoreCase) && (schema == null ? SearchSchemas.Contains(o.schema, StringComparer.OrdinalIgnoreCase) : o.schema.Equals(schema, StringComparison.OrdinalIgnoreCase))
                    && (type == null || type == o.type || (type == "FN" && o.type == "IF") || (type == "IF" && o.type == "FN")))
                {
                    objectIds[o.id] = (db, o.schema + "." + o.name);
                    return o.id;
                }
            return null;
        }

        public long? SchemaIdByName(string name) =>
            Schemas(CurrentDb).Any(s => s.Equals(name, StringComparison.OrdinalIgnoreCase)) ? SchemaId(name) : null;

        public long? DbId(string name) { var all = DatabaseNames(); int i = all.FindIndex(n => n.Equals(name ?? CurrentDb, StringComparison.OrdinalIgnoreCase)); return i < 0 ? null : i + 1; }

        public string DbName(long? id) { var all = DatabaseNames(); return id == null ? CurrentDb : id > 0 && id <= all.Count ? all[(int)id - 1] : null; }

        /// <summary>COL_LENGTH(table, column): the column's length in bytes, or NULL.</summary>
        public long? ColLength(string table, string column)
        {
            var id = ObjectId(table, "U");
            if (id == null) return null;
            var (db, t) = objectIds[id.Value];
            var c = Columns(db, t).FirstOrDefault(x => x.name.Equals(column, StringComparison.OrdinalIgnoreCase));
            if (c.name == null) return null;
            var (type, a, _) = SqlType(c.type);
            if (a is long len) return len < 0 ? -1 : type.StartsWith("n") ? len * 2 : len;
            // Types without a length and not listed here give 17 in this stub, where SQL Server
            // gives the type's own storage size, such as 3 for date.
            return type switch { "bit" or "tinyint" => 1, "smallint" => 2, "int" => 4, "datetime" or "bigint" or "float" => 8, _ => 17 };
        }

        /// <summary>COLUMNPROPERTY(object_id, column, 'ColumnId' | 'AllowsNull' | 'IsIdentity').</summary>
        public long? ColumnProperty(long? objectId, string column, string property)
        {
            // Only ids handed out earlier by OBJECT_ID in this session are known here, so any
            // other id gives NULL; SQL Server accepts the id of any object.
            if (objectId == null || !objectIds.TryGetValue(objectId.Value, out var o)) return null;
            var cols = Columns(o.db, o.table);
            int i = cols.FindIndex(x => x.name.Equals(column, StringComparison.OrdinalIgnoreCase));
            if (i < 0) return null;
            return property.ToLowerInvariant() switch
            {
                "columnid" => i + 1,
                "allowsnull" => cols[i].notNull ? 0 : 1,
                "isidentity" => cols[i].identity ? 1 : 0,
                _ => null,
            };
        }

        /// <summary>IDENT_CURRENT('table'): the last identity value given out in that table.</summary>
        public long? IdentCurrent(string table)
        {
            var id = ObjectId(table, "U");
            if (id == null) return null;
            var (db, t) = objectIds[id.Value];
            // A table that has had no insert gives NULL here, where SQL Server gives the identity
            // seed.
            var v = Scalar($"SELECT seq FROM {Q(db)}.sqlite_sequence WHERE name=@n", ("@n", t));
            return v == null ? null : Convert.ToInt64(v);
        }
    }
}
