// Stand-in for Microsoft SQL Server: a TDS server over SQLite, for running this project's SQL here.
//
// Usage: SqlServerStandIn [--port N] [--db path.db] [script.sql ...]
//   --port N    TCP port on 127.0.0.1 (default 1433; 0 picks a free port)
//   --db PATH   SQLite file holding the tables (default sqlserver.db)
//   script.sql  T-SQL files run before listening, split on lines that read GO
// Prints "listening on 127.0.0.1:N" once ready. Each client connection has its own SQLite connection
// to the same file (WAL journal, busy timeout), so several clients work at once.
//
// TDS (7.4, as Mono's System.Data.SqlClient speaks it): PRELOGIN (encryption not supported), LOGIN7
// (any user and password; the database name is echoed), SQL batches, RPC sp_executesql with typed
// parameters, other RPC procedure calls answered with error 2812, transaction-manager begin / commit /
// rollback / save, attention, pooled-connection reset, several result sets per batch, row counts,
// errors as ERROR tokens (class 16, SQLite's message), browse-mode TABNAME/COLINFO for
// SqlCommandBuilder (SET NO_BROWSETABLE / FMTONLY).
// Result types: int, bigint, smallint, tinyint, bit, decimal/numeric, float, real, money, datetime,
// date, uniqueidentifier and varbinary/image from the declared column type; char, varchar, nchar,
// nvarchar and text all go out as nvarchar (so no character is lost); values without a declared type
// are typed from the value (integer -> int or bigint, real -> float, text -> nvarchar, blob -> varbinary).
//
// T-SQL translated for SQLite (TSqlTranslator):
//   [bracketed] names; dbo.x, db.dbo.x, db..x -> x; N'...'; 0x... binary literals; comments
//   statements without semicolons; IF [NOT] EXISTS (...) / IF <condition> ... [ELSE ...]; BEGIN ... END
//   SELECT [DISTINCT] TOP n / TOP (n) -> LIMIT; WITH (NOLOCK), t (NOLOCK) and other table hints dropped
//   ISNULL -> IFNULL; GETDATE(); LEN; CAST / CONVERT to int types, bit, decimal, money, float,
//   char/varchar/nchar/nvarchar(n), date, datetime, uniqueidentifier (CONVERT date styles 1-126);
//   DATEADD, DATEDIFF; SCOPE_IDENTITY() / @@IDENTITY -> last_insert_rowid() (numeric(38, 0) when
//   unaliased); = ANY (subquery) -> IN (subquery); COLLATE *_CI_* -> NOCASE
//   OBJECT_ID('name'[, 'U' | 'V']) from sqlite_master (NULL when absent)
//   catalog views: sysobjects, syscolumns, sys.tables, sys.columns, INFORMATION_SCHEMA.TABLES,
//   INFORMATION_SCHEMA.COLUMNS (DATA_TYPE, IS_NULLABLE, COLUMN_DEFAULT, lengths)
//   CREATE TABLE with IDENTITY(s, i) (-> INTEGER PRIMARY KEY AUTOINCREMENT; a primary key on other
//   columns then becomes UNIQUE), [NON]CLUSTERED, ON [PRIMARY], TEXTIMAGE_ON, WITH (PAD_INDEX = ...),
//   PRIMARY KEY / UNIQUE / CHECK / FOREIGN KEY constraints, DEFAULT, (max); character columns get
//   COLLATE NOCASE like SQL Server's case-insensitive default collation
//   CREATE [UNIQUE] [NON]CLUSTERED INDEX ... [INCLUDE (...)]; CREATE VIEW; DROP
//   ALTER TABLE t ADD col type [, ...]; ALTER TABLE t ADD [CONSTRAINT x] DEFAULT expr FOR col;
//   ALTER TABLE t DROP COLUMN c; ALTER DATABASE (ignored)
//   INSERT without INTO, DELETE without FROM
//   SET NOCOUNT (suppresses counts), SET FMTONLY, SET NO_BROWSETABLE; other SET options are ignored
//   BEGIN TRAN / COMMIT / ROLLBACK / SAVE TRAN in batch text; USE db
//   CREATE PROC[EDURE] name [(]@p type [= literal], ...[)] AS body (the rest of the batch), kept in the
//   database; EXEC name / a bare name at the start of a batch, with @p = literal arguments (a bare word is
//   text, as in SQL Server), runs the body with the arguments, converted to the parameters' types, bound to
//   the parameters (error 2812 when there is no such procedure, 201 / 8145 for a missing / unknown argument)
// Values: '' read from a number or date column gives 0 or 1900-01-01, as SQL Server converts it. Date
// text written to a date or datetime column (INSERT or UPDATE) is stored as a parameter or GETDATE() gives
// it (triggers that CREATE TABLE and ALTER TABLE ... ADD set), so comparisons with those are right.
// Not supported: variables (DECLARE / SET @x), procedures called as RPC, functions, + string concatenation,
// TRUNCATE, temp tables, SqlBulkCopy, MARS, TLS, output parameters; an IDENTITY column reads back as int.
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using SqlServerStandIn;

int port = 1433;
string dbPath = "sqlserver.db";
var scripts = new List<string>();
for (int i = 0; i < args.Length; i++)
{
    if (args[i] == "--port" && i + 1 < args.Length) port = int.Parse(args[++i]);
    else if (args[i] == "--db" && i + 1 < args.Length) dbPath = args[++i];
    else if (args[i].StartsWith("--"))
    {
        Console.Error.WriteLine("usage: SqlServerStandIn [--port N] [--db path.db] [script.sql ...]");
        return 2;
    }
    else scripts.Add(args[i]);
}

using (var setup = new Engine(dbPath))
{
    foreach (var file in scripts)
    {
        foreach (var chunk in Regex.Split(File.ReadAllText(file), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
        {
            if (string.IsNullOrWhiteSpace(chunk)) continue;
            var error = setup.Run(chunk).FirstOrDefault(r => r.Error != null);
            if (error != null)
            {
                Console.Error.WriteLine($"{file}: error {error.ErrorNumber}: {error.Error}\n{chunk.Trim()}");
                return 1;
            }
        }
    }
}

var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"listening on 127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}");
Console.Out.Flush();
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => TdsSession.Serve(client, dbPath)) { IsBackground = true }.Start();
}
