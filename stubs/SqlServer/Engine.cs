// Stand-in for Microsoft SQL Server: a TDS server over SQLite, for running this project's SQL here.
// Engine is one client session on the SQLite file: it runs translated statements and turns SQLite's
// typeless values into typed result sets for the TDS layer. It has no network code.
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

public enum SqlType { Int, BigInt, SmallInt, TinyInt, Bit, Decimal, Float, Real, Money, DateTime, Date, NVarChar, VarBinary, Guid }

public sealed class Col
{
    public string Name = "";
    public SqlType Type;
    public int Size;                       // characters or bytes; -1 means (max)
    public byte Precision = 18, Scale;
    public bool Nullable = true, Identity, Key;
    public string BaseTable, BaseColumn;
}

/// <summary>One piece of an answer: rows, a DONE with a count, an error, or an environment change.</summary>
public sealed class Result
{
    public Col[] Cols;
    public List<object[]> Rows;
    public long Count = -1;
    public ushort CurCmd;
    public bool Browse, NoCount;           // SET NO_BROWSETABLE / NOCOUNT were ON when it ran
    public int ErrorNumber;
    public string Error;
    public byte EnvType;                   // 1 database, 8 begin, 9 commit, 10 rollback
    public string EnvDatabase;
    public long TranNew, TranOld;
}

public sealed class Engine : IDisposable
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    readonly SqliteConnection db;
    readonly HashSet<string> savepoints = new(StringComparer.OrdinalIgnoreCase);
    long tranSeq;
    public bool NoCount, FmtOnly, Browse;
    public long Tran;                      // descriptor of the open transaction, 0 when none
    public string Database = "master";

    public Engine(string path)
    {
        db = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false, DefaultTimeout = 10 }.ToString());
        db.Open();
        Exec("PRAGMA journal_mode=WAL; PRAGMA busy_timeout=10000; PRAGMA foreign_keys=ON;");
        RegisterFunctions();
        // Stored procedures, kept in the database as SQL Server keeps them (hidden from sysobjects by its name).
        Exec("CREATE TABLE IF NOT EXISTS main.\"sqlite$procedures\" (name TEXT PRIMARY KEY COLLATE NOCASE, source TEXT NOT NULL)");
        Exec("""
            CREATE TEMP VIEW sysobjects AS SELECT name COLLATE NOCASE AS name, rowid AS id,
              CASE type WHEN 'view' THEN 'V' ELSE 'U' END AS xtype, CASE type WHEN 'view' THEN 'V' ELSE 'U' END AS type, 1 AS uid
              FROM main.sqlite_master WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite%';
            CREATE TEMP VIEW syscolumns AS SELECT o.id AS id, c.name COLLATE NOCASE AS name, c.cid + 1 AS colid,
              CASE WHEN c."notnull" OR c.pk THEN 0 ELSE 1 END AS isnullable FROM sysobjects o JOIN pragma_table_info(o.name) c;
            CREATE TEMP VIEW sys_tables AS SELECT name, id AS object_id, 1 AS schema_id, 'U' AS type FROM sysobjects WHERE xtype = 'U';
            CREATE TEMP VIEW sys_columns AS SELECT id AS object_id, name, colid AS column_id, isnullable AS is_nullable FROM syscolumns;
            CREATE TEMP VIEW INFORMATION_SCHEMA_TABLES AS SELECT db_name() AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA,
              name AS TABLE_NAME, CASE xtype WHEN 'V' THEN 'VIEW' ELSE 'BASE TABLE' END AS TABLE_TYPE FROM sysobjects;
            CREATE TEMP VIEW INFORMATION_SCHEMA_COLUMNS AS SELECT t.TABLE_CATALOG, t.TABLE_SCHEMA, t.TABLE_NAME,
              c.name COLLATE NOCASE AS COLUMN_NAME, c.cid + 1 AS ORDINAL_POSITION, '(' || c.dflt_value || ')' AS COLUMN_DEFAULT,
              CASE WHEN c."notnull" OR c.pk THEN 'NO' ELSE 'YES' END COLLATE NOCASE AS IS_NULLABLE,
              tsqltype(c.type, 'name') COLLATE NOCASE AS DATA_TYPE, tsqltype(c.type, 'length') AS CHARACTER_MAXIMUM_LENGTH,
              tsqltype(c.type, 'precision') AS NUMERIC_PRECISION, tsqltype(c.type, 'scale') AS NUMERIC_SCALE
              FROM INFORMATION_SCHEMA_TABLES t JOIN pragma_table_info(t.TABLE_NAME) c;
            """);
    }

    public void Dispose() => db.Dispose();

    void Exec(string sql)
    {
        using var cmd = db.CreateCommand();
        cmd.CommandText = sql;
        cmd.ExecuteNonQuery();
    }

    /// <summary>What a pooled connection's reset does: open work is rolled back, SET options return to defaults.</summary>
    public void Reset()
    {
        // Only the transaction and the three SET options kept here are reset; Database keeps
        // whatever the last USE chose, whereas SQL Server's connection reset returns the session
        // to the login's default database.
        if (Tran != 0) Rollback("");
        NoCount = FmtOnly = Browse = false;
    }

    // ---------------------------------------------------------------- batches

    public List<Result> Run(string tsql, IReadOnlyDictionary<string, object> args = null)
    {
        var results = new List<Result>();
        try
        {
            RunAll(TSqlTranslator.Translate(tsql), args, results);
        }
        catch (TSqlException e) { results.Add(new Result { ErrorNumber = e.Number, Error = e.Message }); }
        catch (SqliteException e) { results.Add(SqliteError(e)); }
        catch (Exception e)
        {
            results.Add(new Result { ErrorNumber = 50000, Error = e.Message });
        }
        return results;
    }

    void RunAll(List<Stmt> stmts, IReadOnlyDictionary<string, object> args, List<Result> results)
    {
        foreach (var s in stmts)
        {
            // The batch stops at the first error of any kind, whereas SQL Server goes on to the
            // next statement after a statement-level error such as a key violation (2627) unless
            // XACT_ABORT is on.
            if (results.Count > 0 && results[^1].Error != null) return;
            switch (s)
            {
                case SqlStmt q: Query(q, args, results); break;
                case IfStmt c: RunAll(Condition(c.Condition, args) ? c.Then : c.Else, args, results); break;
                case BlockStmt b: RunAll(b.Body, args, results); break;
                case SetStmt o:
                    if (o.Option == "NOCOUNT") NoCount = o.On;
                    else if (o.Option == "FMTONLY") FmtOnly = o.On;
                    else Browse = o.On;
                    break;
                case TranStmt t:
                    results.Add(t.Op switch
                    {
                        "BEGIN" => Begin(),
                        "COMMIT" => Commit(),
                        "SAVE" => Save(t.Name),
                        _ => Rollback(t.Name),
                    });
                    break;
                case AddDefaultStmt d: if (!FmtOnly) AddDefault(d); break;
                case UseStmt u:
                    Database = u.Database;
                    results.Add(new Result { EnvType = 1, EnvDatabase = u.Database });
                    break;
                case ErrorStmt e: results.Add(new Result { ErrorNumber = e.Number, Error = e.Message }); break;
                case ProcStmt p:
                    using (var cmd = Command("INSERT OR IGNORE INTO main.\"sqlite$procedures\" VALUES (@n, @s)", new Dictionary<string, object> { ["@n"] = p.Name, ["@s"] = p.Source }))
                        if (cmd.ExecuteNonQuery() == 0) throw new TSqlException(2714, $"There is already an object named '{p.Name}' in the database.");
                    break;
                case ExecStmt x: Call(x, results); break;
            }
        }
    }

    /// <summary>Runs a stored procedure's body with its parameters bound to the arguments, converted to their types.</summary>
    void Call(ExecStmt x, List<Result> results)
    {
        string source;
        using (var cmd = Command("SELECT source FROM main.\"sqlite$procedures\" WHERE name = @n", new Dictionary<string, object> { ["@n"] = x.Name }))
            source = cmd.ExecuteScalar() as string ?? throw new TSqlException(2812, $"Could not find stored procedure '{x.Name}'.");
        var proc = TSqlTranslator.ParseProcedure(source);
        if (x.Args == null) throw new TSqlException(40000, x.Unsupported);
        var args = new Dictionary<string, object>();
        foreach (var name in x.Args.Keys.Where(a => !proc.Params.Any(p => p.Name == a)))
            throw new TSqlException(8145, $"{name} is not a parameter for procedure {proc.Name}.");
        foreach (var (name, type, dflt) in proc.Params)
        {
            bool given = x.Args.TryGetValue(name, out var v);
            if (!given && dflt == null)
                throw new TSqlException(201, $"Procedure or function '{proc.Name}' expects parameter '{name}', which was not supplied.");
            args[name] = Cast(given ? v : TSqlTranslator.Literal(dflt), type, -1);
        }
        bool noCount = NoCount;   // a SET inside the procedure ends with it
        RunAll(TSqlTranslator.Translate(proc.Body), args, results);
        NoCount = noCount;
    }

    public static Result SqliteError(SqliteException e)
    {
        var m = Regex.Match(e.Message, @"^SQLite Error \d+: '(.*)'\.$", RegexOptions.Singleline);
        string msg = m.Success ? m.Groups[1].Value : e.Message;
        // Only these SQLite messages get SQL Server numbers (208 unknown table, 207 unknown
        // column, 2627 unique key, 515 NULL into NOT NULL, 102 syntax). Any other, a foreign-key
        // failure included, becomes 50000, and the text keeps SQLite's wording.
        int number = msg.StartsWith("no such table") ? 208 : msg.StartsWith("no such column") ? 207
            : msg.Contains("UNIQUE constraint") ? 2627 : msg.Contains("NOT NULL constraint") ? 515
            : msg.Contains("syntax error") ? 102 : 50000;
        return new Result { ErrorNumber = number, Error = msg };
    }

    SqliteCommand Command(string sql, IReadOnlyDictionary<string, object> args)
    {
        var cmd = db.CreateCommand();
        cmd.CommandText = sql;
        if (args != null)
            foreach (var (name, value) in args)
                cmd.Parameters.AddWithValue(name, value ?? DBNull.Value);
        return cmd;
    }

    bool Condition(string cond, IReadOnlyDictionary<string, object> args)
    {
        using var cmd = Command($"SELECT CASE WHEN ({cond}) THEN 1 ELSE 0 END", args);
        return System.Convert.ToInt64(cmd.ExecuteScalar()) == 1;
    }

    void Query(SqlStmt s, IReadOnlyDictionary<string, object> args, List<Result> results)
    {
        if (FmtOnly && s.CurCmd != TSqlTranslator.CmdSelect) return;
        using var cmd = Command(s.Sql, args);
        using var r = cmd.ExecuteReader();
        if (s.DatesOf != null) DateTriggers(s.DatesOf);
        if (r.FieldCount > 0) results.Add(ReadRows(r, s.CurCmd));
        else
        {
            bool counted = s.CurCmd is TSqlTranslator.CmdInsert or TSqlTranslator.CmdUpdate or TSqlTranslator.CmdDelete;
            results.Add(new Result { CurCmd = s.CurCmd, Count = counted ? r.RecordsAffected : -1, NoCount = NoCount });
        }
    }

    // ---------------------------------------------------------------- transactions

    public Result Begin()
    {
        // A second BEGIN is refused here with 50000 and the open transaction goes on, whereas SQL
        // Server nests it by raising @@TRANCOUNT and then needs a matching COMMIT.
        if (Tran != 0) return new Result { ErrorNumber = 50000, Error = "The SQLite stand-in does not nest transactions." };
        Exec("BEGIN IMMEDIATE");
        Tran = ++tranSeq;
        return new Result { EnvType = 8, TranNew = Tran };
    }

    public Result Commit() => End("COMMIT", 9, 3902);

    public Result Rollback(string name)
    {
        if (Tran != 0 && name.Length > 0 && savepoints.Contains(name))
        {
            Exec($"ROLLBACK TO \"{name.Replace("\"", "\"\"")}\"");
            return new Result();
        }
        // A name that is not a savepoint rolls back the whole transaction here; SQL Server does
        // that only for the transaction's own name and gives error 6401 for any other.
        return End("ROLLBACK", 10, 3903);
    }

    public Result Save(string name)
    {
        if (Tran == 0) return new Result { ErrorNumber = 628, Error = "Cannot issue SAVE TRANSACTION when there is no active transaction." };
        Exec($"SAVEPOINT \"{name.Replace("\"", "\"\"")}\"");
        savepoints.Add(name);
        return new Result();
    }

    Result End(string sql, byte env, int error)
    {
        if (Tran == 0)
            return new Result { ErrorNumber = error, Error = $"The {sql} TRANSACTION request has no corresponding BEGIN TRANSACTION." };
        try { Exec(sql); }
        catch (SqliteException) when (db.Handle != null && SQLitePCL.raw.sqlite3_get_autocommit(db.Handle) != 0) { }
        var r = new Result { EnvType = env, TranOld = Tran };
        Tran = 0;
        savepoints.Clear();
        return r;
    }

    // ---------------------------------------------------------------- ALTER TABLE ... ADD DEFAULT ... FOR col

    /// <summary>SQLite can't alter a default, but a default is not stored in the rows, so the table's
    /// CREATE text in sqlite_master may be edited in place (the way SQLite's ALTER TABLE docs describe).</summary>
    void AddDefault(AddDefaultStmt d)
    {
        var args = new Dictionary<string, object> { ["@t"] = d.Table };
        string sql;
        using (var cmd = Command("SELECT sql FROM main.sqlite_master WHERE type = 'table' AND name = @t COLLATE NOCASE", args))
            sql = cmd.ExecuteScalar() as string ?? throw new TSqlException(4902, $"Cannot find the object \"{d.Table}\" because it does not exist.");
        var m = Regex.Match(sql, "[(,]\\s*(\"" + Regex.Escape(d.Column.Replace("\"", "\"\"")) + "\"|" + Regex.Escape(d.Column) + ")\\s+\\w+(\\s*\\([^)]*\\))?",
            RegexOptions.IgnoreCase);
        if (!m.Success) throw new TSqlException(1752, $"Column '{d.Column}' in table '{d.Table}' is invalid for creating a default constraint.");
        args["@s"] = sql.Insert(m.Index + m.Length, " DEFAULT " + d.Expr);
        long version;
        using (var cmd = Command("PRAGMA schema_version", null)) version = (long)cmd.ExecuteScalar();
        using (var cmd = Command("PRAGMA writable_schema=ON; UPDATE main.sqlite_master SET sql = @s WHERE type = 'table' AND name = @t COLLATE NOCASE; PRAGMA writable_schema=OFF;", args))
            cmd.ExecuteNonQuery();
        Exec($"PRAGMA schema_version = {version + 1}");
    }

    // ---------------------------------------------------------------- result sets

    Result ReadRows(SqliteDataReader r, ushort curCmd)
    {
        int n = r.FieldCount;
        var schema = r.GetSchemaTable();
        var tables = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
        var cols = new Col[n];
        for (int i = 0; i < n; i++)
        {
            var row = schema.Rows[i];
            string table = row["BaseTableName"] as string, column = row["BaseColumnName"] as string;
            string decl = table != null && column != null && DeclaredTypes(table, tables).TryGetValue(column, out var d) ? d : null;
            string name = r.GetName(i);
            // SQLite names an unaliased expression after its text; SQL Server leaves it unnamed.
            if (column == null && (Regex.IsMatch(name, @"^\d|[()'+\-*/|@=<>]") || name.Equals("NULL", StringComparison.OrdinalIgnoreCase))) name = "";
            // SQL Server types SCOPE_IDENTITY() / @@IDENTITY as numeric(38, 0).
            cols[i] = ColumnFor(name == "" && r.GetName(i) == "last_insert_rowid()" ? "numeric(38, 0)" : decl)
                ?? new Col { Type = SqlType.NVarChar, Size = 4000 };
            cols[i].Name = name;
            cols[i].BaseTable = table;
            cols[i].BaseColumn = column;
            cols[i].Key = row["IsKey"] is true;
            cols[i].Identity = row["IsAutoIncrement"] is true;
            cols[i].Nullable = row["AllowDBNull"] is not false && !cols[i].Key;
            if (decl == null && cols[i].Type == SqlType.NVarChar) cols[i].Size = 0;  // typed from the values below
        }
        var rows = new List<object[]>();
        while (r.Read())
        {
            var values = new object[n];
            r.GetValues(values);
            rows.Add(values);
        }
        for (int i = 0; i < n; i++)
        {
            Settle(cols[i], rows, i);
            if (rows.Any(v => v[i] == null)) cols[i].Nullable = true;
        }
        if (FmtOnly) rows.Clear();   // the rows were read only to type the columns
        return new Result { Cols = cols, Rows = rows, CurCmd = curCmd, Count = rows.Count, Browse = Browse, NoCount = NoCount };
    }

    Dictionary<string, string> DeclaredTypes(string table, Dictionary<string, Dictionary<string, string>> cache)
    {
        if (cache.TryGetValue(table, out var map)) return map;
        map = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        using (var cmd = Command($"SELECT name, type FROM pragma_table_info(@t)", new Dictionary<string, object> { ["@t"] = table }))
        using (var r = cmd.ExecuteReader())
            while (r.Read()) map[r.GetString(0)] = r.GetString(1);
        return cache[table] = map;
    }

    /// <summary>The TDS type for a declared T-SQL (or SQLite) column type; null when there is none.</summary>
    public static Col ColumnFor(string decl)
    {
        if (string.IsNullOrWhiteSpace(decl)) return null;
        var (name, a, b) = ParseType(decl);
        var c = new Col { Size = a ?? 0 };
        switch (name)
        {
            case "int": case "integer": c.Type = SqlType.Int; break;
            case "bigint": c.Type = SqlType.BigInt; break;
            case "smallint": c.Type = SqlType.SmallInt; break;
            case "tinyint": c.Type = SqlType.TinyInt; break;
            case "bit": case "boolean": c.Type = SqlType.Bit; break;
            case "decimal": case "numeric":
                c.Type = SqlType.Decimal;
                // Precision and scale out of range are clamped here, so decimal(50, 2) becomes
                // decimal(38, 2), where SQL Server rejects such a type.
                c.Precision = (byte)Math.Clamp(a ?? 18, 1, 38);
                c.Scale = (byte)Math.Clamp(b ?? 0, 0, c.Precision);
                break;
            case "money": case "smallmoney": c.Type = SqlType.Money; break;
            case "float": case "double": c.Type = SqlType.Float; break;
            case "real": c.Type = SqlType.Real; break;
            // smalldatetime, datetime2 and datetimeoffset all become datetime here, so their own
            // precision and, for datetimeoffset, the offset are not kept.
            case "datetime": case "smalldatetime": case "datetime2": case "datetimeoffset": c.Type = SqlType.DateTime; break;
            case "date": c.Type = SqlType.Date; break;
            case "uniqueidentifier": c.Type = SqlType.Guid; break;
            case "binary": case "varbinary": case "image": case "blob": case "timestamp": case "rowversion":
                c.Type = SqlType.VarBinary;
                c.Size = name == "image" || c.Size is <= 0 or > 8000 ? -1 : c.Size;
                break;
            default:
                // Every other name, char and varchar included, is treated as nvarchar here,
                // whereas SQL Server keeps non-Unicode types apart.
                c.Type = SqlType.NVarChar;
                c.Size = name is "text" or "ntext" or "xml" || c.Size is < 0 or > 4000 ? -1 : c.Size == 0 ? 4000 : c.Size;
                break;
        }
        return c;
    }

    public static (string Name, int? A, int? B) ParseType(string decl)
    {
        var m = Regex.Match(decl.Trim(), @"^([A-Za-z_][\w ]*?)\s*(?:\(\s*(-?\d+|max)\s*(?:,\s*(\d+)\s*)?\))?$", RegexOptions.IgnoreCase);
        if (!m.Success) return (decl.Trim().ToLowerInvariant(), null, null);
        int? Num(Group g) => !g.Success ? null : g.Value.Equals("max", StringComparison.OrdinalIgnoreCase) ? -1 : int.Parse(g.Value, Inv);
        return (m.Groups[1].Value.Trim().ToLowerInvariant(), Num(m.Groups[2]), Num(m.Groups[3]));
    }

    /// <summary>Fixes a column's type against its values (SQLite doesn't enforce declared types) and
    /// converts the values to .NET values of that type, widening to bigint or text when they don't fit.</summary>
    static void Settle(Col c, List<object[]> rows, int i)
    {
        if (c.Size == 0 && c.Type == SqlType.NVarChar)
        {
            var first = rows.Select(r => r[i]).FirstOrDefault(v => v is not DBNull);
            c.Type = first switch { long => SqlType.Int, double => SqlType.Float, byte[] => SqlType.VarBinary, _ => SqlType.NVarChar };
            // Date text as GETDATE(), CAST(... AS datetime) and MAX(a datetime column) give it.
            if (first is string && rows.All(r => r[i] is DBNull || (r[i] is string s && DateTextPattern.IsMatch(s)))) c.Type = SqlType.DateTime;
            c.Size = c.Type == SqlType.VarBinary ? 8000 : 4000;
        }
        while (true)
        {
            var converted = new object[rows.Count];
            bool ok = true;
            for (int k = 0; k < rows.Count && ok; k++) ok = Coerce(c.Type, rows[k][i], out converted[k]);
            if (ok)
            {
                for (int k = 0; k < rows.Count; k++) rows[k][i] = converted[k];
                break;
            }
            // The column is retyped from the values it returned: int values past 2147483647 turn
            // it into bigint, and any other misfit turns it into nvarchar(4000), whereas SQL
            // Server fixes the type once from the operands.
            c.Type = c.Type == SqlType.Int && rows.All(r => r[i] is long or DBNull) ? SqlType.BigInt : SqlType.NVarChar;
            c.Size = 4000;
        }
        int longest = rows.Count == 0 ? 0 : rows.Max(r => r[i] switch { string s => s.Length, byte[] b => b.Length, _ => 0 });
        if (c.Type == SqlType.NVarChar && c.Size > 0 && longest > c.Size) c.Size = longest <= 4000 ? 4000 : -1;
        if (c.Type == SqlType.VarBinary && c.Size > 0 && longest > c.Size) c.Size = longest <= 8000 ? 8000 : -1;
    }

    static bool Coerce(SqlType t, object v, out object o)
    {
        o = null;
        if (v is DBNull or null) return true;
        // SQL Server converts '' to 0 for numbers and to 1900-01-01 for dates; SQLite keeps ''.
        if (v is string blank && blank.Trim().Length == 0 && t is not (SqlType.NVarChar or SqlType.VarBinary or SqlType.Guid))
            v = t is SqlType.DateTime or SqlType.Date ? "1900-01-01" : 0L;
        switch (t)
        {
            case SqlType.Int: case SqlType.BigInt: case SqlType.SmallInt: case SqlType.TinyInt:
                long l;
                if (v is long x) l = x;
                else if (v is double d && d == Math.Floor(d) && Math.Abs(d) < 9e18) l = (long)d;
                else if (!(v is string s && long.TryParse(s.Trim(), NumberStyles.Integer, Inv, out l))) return false;
                (o, bool fits) = t switch
                {
                    SqlType.Int => ((object)(int)l, l is >= int.MinValue and <= int.MaxValue),
                    SqlType.SmallInt => ((short)l, l is >= short.MinValue and <= short.MaxValue),
                    SqlType.TinyInt => ((byte)l, l is >= 0 and <= 255),
                    _ => (l, true),
                };
                return fits;
            case SqlType.Bit:
                o = v switch { long x2 => x2 != 0, double d2 => d2 != 0, string s2 when bool.TryParse(s2, out var b) => b, string s3 when s3 is "0" or "1" => s3 == "1", _ => null };
                return o != null;
            case SqlType.Decimal: case SqlType.Money:
                try { o = v switch { long x3 => (decimal)x3, double d3 => (decimal)d3, string s4 => decimal.Parse(s4, NumberStyles.Float, Inv), _ => null }; }
                catch (Exception e) when (e is FormatException or OverflowException) { return false; }
                return o != null;
            case SqlType.Float: case SqlType.Real:
                o = v switch { long x4 => (double)x4, double d4 => d4, string s5 when double.TryParse(s5, NumberStyles.Float, Inv, out var f) => f, _ => null };
                if (o != null && t == SqlType.Real) o = (float)(double)o;
                return o != null;
            case SqlType.DateTime: case SqlType.Date:
                if (v is not (string or long) || !TryParseDate(Text(v), out var dt)) return false;
                o = t == SqlType.Date ? dt.Date : dt;
                return true;
            case SqlType.Guid:
                if (v is byte[] g && g.Length == 16) o = new Guid(g);
                else if (v is string s7 && Guid.TryParse(s7, out var gg)) o = gg;
                return o != null;
            case SqlType.VarBinary:
                o = v as byte[] ?? System.Text.Encoding.UTF8.GetBytes(Text(v));
                return true;
            default:
                o = v is byte[] bytes ? System.Convert.ToHexString(bytes) : Text(v);
                return true;
        }
    }

    static string Text(object v) => v switch
    {
        double d => d.ToString("R", Inv),
        IFormattable f => f.ToString(null, Inv),
        _ => v.ToString(),
    };

    // ---------------------------------------------------------------- dates

    static readonly Regex DateTextPattern = new(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d(\.\d{1,3})?$");

    static readonly string[] DateFormats =
    [
        "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF",
        "yyyy-MM-ddTHH:mm:ss", "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyyMMdd HH:mm:ss.FFF", "HH:mm:ss.FFFFFFF", "HH:mm:ss", "HH:mm",
    ];

    public static bool TryParseDate(string s, out DateTime d) =>
        DateTime.TryParseExact(s.Trim(), DateFormats, Inv, DateTimeStyles.None, out d)
        || DateTime.TryParse(s, Inv, DateTimeStyles.None, out d);

    /// <summary>Date text as stored in SQLite, snapped to datetime's 1/300 s so a value read back
    /// and sent again as a parameter compares equal.</summary>
    public static string DateText(DateTime d)
    {
        long ticks300 = (long)Math.Round(d.TimeOfDay.Ticks / 10000.0 * 0.3);
        long ms = (long)(ticks300 / 0.3 + 0.5);
        d = d.Date.AddMilliseconds(ms);
        return d.ToString(d.Millisecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff", Inv);
    }

    /// <summary>SQL Server stores a date, whatever text it was given; SQLite keeps the text. Triggers on the
    /// table's date and datetime columns rewrite date text as a parameter or GETDATE() gives it, so
    /// comparisons with those are right.</summary>
    void DateTriggers(string table)
    {
        var dates = DeclaredTypes(table, new()).Where(c => ColumnFor(c.Value)?.Type is SqlType.DateTime or SqlType.Date)
            .Select(c => (Name: TSqlTranslator.Quote(c.Key), Date: ColumnFor(c.Value).Type == SqlType.Date ? 1 : 0)).ToList();
        if (dates.Count == 0) return;
        string t = TSqlTranslator.Quote(table), set = string.Join(", ", dates.Select(c => $"{c.Name} = tdate({c.Name}, {c.Date})"));
        foreach (var (suffix, on) in new[] { ("$dates_insert", "INSERT"), ("$dates_update", "UPDATE OF " + string.Join(", ", dates.Select(c => c.Name))) })
        {
            string trigger = TSqlTranslator.Quote(table + suffix);
            Exec($"DROP TRIGGER IF EXISTS {trigger}; CREATE TRIGGER {trigger} AFTER {on} ON {t} BEGIN UPDATE {t} SET {set} WHERE rowid = NEW.rowid; END;");
        }
    }

    // ---------------------------------------------------------------- T-SQL functions

    void RegisterFunctions()
    {
        db.CreateFunction("getdate", () => DateText(DateTime.Now));
        db.CreateFunction("tdate", (object v, long date) => v is string s && s.Trim().Length > 0 && TryParseDate(s, out var d)
            ? (date == 1 ? d.ToString("yyyy-MM-dd", Inv) : DateText(d)) : v, true);
        db.CreateFunction("db_name", (object[] _) => Database);
        db.CreateFunction("len", (object v) => v is DBNull or null ? null : (object)(long)Text(v).TrimEnd(' ').Length, true);
        db.CreateFunction("objname", (object v) => v is DBNull or null ? null : Text(v).Split('.')[^1].Trim('[', ']', '"'), true);
        db.CreateFunction("tsqltype", (string decl, string part) =>
        {
            var (name, a, b) = ParseType(decl ?? "");
            name = name == "integer" ? "int" : name;
            bool text = ColumnFor(name)?.Type == SqlType.NVarChar, number = name is "decimal" or "numeric";
            return part switch
            {
                "name" => name,
                "length" => text ? a ?? (name is "text" or "ntext" ? int.MaxValue : 1) : null,
                "precision" => number ? a ?? 18 : null,
                _ => number ? b ?? 0 : (object)null,
            };
        }, true);
        db.CreateFunction("tcast", (object[] a) => Cast(a[0], (string)a[1], a.Length > 2 && a[2] is long st ? (int)st : -1), true);
        db.CreateFunction("dateadd", (string part, object n, object date) =>
        {
            // Date text that does not parse gives NULL here, and so does an unparsed date in
            // datediff below, whereas SQL Server raises a conversion error.
            if (n is DBNull || date is DBNull || !TryParseDate(Text(date), out var d)) return null;
            int k = (int)System.Convert.ToDouble(n, Inv);
            var r = Part(part) switch
            {
                "year" => d.AddYears(k), "quarter" => d.AddMonths(3 * k), "month" => d.AddMonths(k), "week" => d.AddDays(7 * k),
                "hour" => d.AddHours(k), "minute" => d.AddMinutes(k), "second" => d.AddSeconds(k), "millisecond" => d.AddMilliseconds(k),
                _ => d.AddDays(k),
            };
            return Text(date).Trim().Length == 10 && r.TimeOfDay == TimeSpan.Zero ? r.ToString("yyyy-MM-dd", Inv) : DateText(r);
        }, true);
        db.CreateFunction("datediff", (string part, object from, object to) =>
        {
            if (from is DBNull || to is DBNull || !TryParseDate(Text(from), out var a) || !TryParseDate(Text(to), out var b)) return null;
            return (object)(Part(part) switch
            {
                "year" => b.Year - a.Year,
                "quarter" => (b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3,
                "month" => (b.Year - a.Year) * 12 + b.Month - a.Month,
                "week" => ((b.Date.AddDays(-(int)b.DayOfWeek)) - a.Date.AddDays(-(int)a.DayOfWeek)).Days / 7,
                "hour" => (long)(Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour,
                "minute" => (Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute,
                "second" => (Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond,
                "millisecond" => (long)(b - a).TotalMilliseconds,
                _ => (long)(b.Date - a.Date).Days,
            });
        }, true);
    }

    static long Trunc(DateTime d, long unit) => d.Ticks / unit * unit;

    /// <summary>
    /// An unrecognised datepart is taken as day here, whereas SQL Server rejects it.
    /// </summary>
    static string Part(string p) => p.ToLowerInvariant() switch
    {
        "yy" or "yyyy" or "year" => "year", "qq" or "q" or "quarter" => "quarter", "mm" or "m" or "month" => "month",
        "dy" or "y" or "dayofyear" => "dayofyear", "wk" or "ww" or "week" => "week", "dw" or "w" or "weekday" => "weekday",
        "hh" or "hour" => "hour", "mi" or "n" or "minute" => "minute", "ss" or "s" or "second" => "second",
        "ms" or "millisecond" => "millisecond", _ => "day",
    };

    static readonly Dictionary<int, string> Styles = new()
    {
        [1] = "MM/dd/yy", [3] = "dd/MM/yy", [4] = "dd.MM.yy", [23] = "yyyy-MM-dd", [101] = "MM/dd/yyyy", [102] = "yyyy.MM.dd",
        [103] = "dd/MM/yyyy", [104] = "dd.MM.yyyy", [105] = "dd-MM-yyyy", [108] = "HH:mm:ss", [112] = "yyyyMMdd",
        [114] = "HH:mm:ss:fff", [120] = "yyyy-MM-dd HH:mm:ss", [121] = "yyyy-MM-dd HH:mm:ss.fff", [126] = "yyyy-MM-ddTHH:mm:ss.fff",
    };

    /// <summary>CAST / CONVERT to a T-SQL type, on SQLite values.</summary>
    static object Cast(object v, string type, int style)
    {
        if (v is DBNull or null) return null;
        var (name, a, _) = ParseType(type);
        var col = ColumnFor(type) ?? new Col { Type = SqlType.NVarChar };
        // A style missing from Styles is silently ignored, whereas SQL Server rejects an invalid
        // style. With no style, a date becomes its stored text, such as 2024-01-01 00:00:00,
        // rather than SQL Server's default mon dd yyyy hh:miAM.
        string fmt = style >= 0 ? Styles.GetValueOrDefault(style) : null;
        switch (col.Type)
        {
            case SqlType.DateTime: case SqlType.Date:
                if (!(fmt != null && DateTime.TryParseExact(Text(v), fmt, Inv, DateTimeStyles.None, out var d)) && !TryParseDate(Text(v), out d))
                    throw new FormatException("Conversion failed when converting date and/or time from character string.");
                return col.Type == SqlType.Date ? d.ToString("yyyy-MM-dd", Inv) : DateText(d);
            case SqlType.NVarChar:
                string s = fmt != null && v is string ds && TryParseDate(ds, out var dd) ? dd.ToString(fmt, Inv) : Text(v);
                int size = a ?? 30;
                if (size > 0 && s.Length > size) s = s[..size];
                return name is "char" or "nchar" && size > 0 ? s.PadRight(size) : s;
            case SqlType.VarBinary: return v as byte[] ?? System.Text.Encoding.UTF8.GetBytes(Text(v));
            // Any text is accepted and upper-cased without checking that it is a GUID, whereas SQL
            // Server fails the conversion.
            case SqlType.Guid: return Text(v).ToUpperInvariant();
            case SqlType.Float: case SqlType.Real:
                // real is returned as a full double and is not rounded to single precision, as SQL
                // Server's real would be.
                return Coerce(SqlType.Float, v, out var f) ? f : throw new FormatException($"Error converting data type varchar to float.");
            case SqlType.Decimal: case SqlType.Money:
                if (!Coerce(SqlType.Decimal, v, out var m)) throw new FormatException($"Error converting data type varchar to numeric.");
                // The result is a double, so it is not exact, and no overflow is checked:
                // CAST(12345 AS decimal(4, 0)) gives 12345 here, where SQL Server raises an
                // arithmetic overflow.
                return (double)Math.Round((decimal)m, col.Type == SqlType.Money ? 4 : col.Scale, MidpointRounding.AwayFromZero);
            case SqlType.Bit:
                return Coerce(SqlType.Bit, v, out var b) ? ((bool)b ? 1L : 0L) : throw new FormatException($"Conversion failed when converting the value '{Text(v)}' to data type bit.");
            default:
                if (v is double dv) return (long)Math.Truncate(dv);
                if (Coerce(SqlType.BigInt, v, out var l)) return l;
                // Text with a fraction, such as '1.5', is truncated to 1 here, whereas SQL Server
                // refuses it for an integer type. No range is checked either, so CAST(3000000000
                // AS int) gives 3000000000 rather than an overflow error.
                if (v is string sv && decimal.TryParse(sv, NumberStyles.Float, Inv, out var dm)) return (long)Math.Truncate(dm);
                throw new FormatException($"Conversion failed when converting the varchar value '{Text(v)}' to data type {name}.");
        }
    }
}
