// Stand-in for Microsoft SQL Server: a TDS server over SQLite, for running this project's SQL here.
// TSqlTranslator turns one T-SQL batch into a list of statements that the Engine runs on SQLite.
// It has no network and no database code; the constructs it knows are listed in Program.cs.
using System.Text;

namespace SqlServerStandIn;

public enum TokKind { Word, Name, Str, Num, Hex, Var, Op }

public sealed record Tok(TokKind Kind, string Text)
{
    public bool Is(string word) => Kind == TokKind.Word && Text.Equals(word, StringComparison.OrdinalIgnoreCase);
    public bool IsOp(string op) => Kind == TokKind.Op && Text == op;
    public bool IsName => Kind is TokKind.Word or TokKind.Name;
}

public abstract record Stmt;
/// <summary>SQLite text to run; CurCmd is the TDS DONE command code (SELECT, INSERT, ...); DatesOf names the
/// table that CREATE TABLE or ALTER TABLE ... ADD changes, whose date columns the Engine then watches.</summary>
public sealed record SqlStmt(string Sql, ushort CurCmd, string DatesOf = null) : Stmt;
public sealed record IfStmt(string Condition, List<Stmt> Then, List<Stmt> Else) : Stmt;
/// <summary>BEGIN ... END, or one T-SQL statement that became several SQLite statements.</summary>
public sealed record BlockStmt(List<Stmt> Body) : Stmt;
/// <summary>SET NOCOUNT / FMTONLY / NO_BROWSETABLE; other SET options become NoOp.</summary>
public sealed record SetStmt(string Option, bool On) : Stmt;
/// <summary>BEGIN / COMMIT / ROLLBACK / SAVE written in the batch text.</summary>
public sealed record TranStmt(string Op, string Name) : Stmt;
public sealed record AddDefaultStmt(string Table, string Column, string Expr) : Stmt;
public sealed record UseStmt(string Database) : Stmt;
public sealed record ErrorStmt(int Number, string Message) : Stmt;
/// <summary>CREATE PROCEDURE: Source is the whole statement, kept to be parsed again by each EXEC.</summary>
public sealed record ProcStmt(string Name, string Source) : Stmt;
/// <summary>EXEC name @param = literal, ...: the arguments by lower-case parameter name; null when they
/// aren't of that form (Unsupported is then the error).</summary>
public sealed record ExecStmt(string Name, Dictionary<string, object> Args, string Unsupported) : Stmt;
/// <summary>A stored procedure's parameters (lower-case name, type, default literal or null) and body.</summary>
public sealed record Procedure(string Name, List<(string Name, string Type, List<Tok> Default)> Params, string Body);
public sealed record NoOp : Stmt;

public sealed class TSqlException(int number, string message) : Exception(message)
{
    public int Number { get; } = number;
}

public static class TSqlTranslator
{
    public const ushort CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;

    static readonly HashSet<string> StatementWords = new(StringComparer.OrdinalIgnoreCase)
    {
        "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "ALTER", "DROP", "TRUNCATE", "IF", "ELSE", "BEGIN", "END",
        "EXEC", "EXECUTE", "SET", "DECLARE", "PRINT", "RETURN", "USE", "COMMIT", "ROLLBACK", "SAVE", "MERGE", "WITH",
    };

    static readonly HashSet<string> TableHints = new(StringComparer.OrdinalIgnoreCase)
    {
        "NOLOCK", "READUNCOMMITTED", "READCOMMITTED", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "READPAST", "TABLOCK",
        "TABLOCKX", "PAGLOCK", "XLOCK", "NOWAIT", "SERIALIZABLE", "REPEATABLEREAD", "INDEX",
    };

    // ---------------------------------------------------------------- tokenizer

    public static List<Tok> Tokenize(string sql)
    {
        var toks = new List<Tok>();
        int i = 0, n = sql.Length;
        while (i < n)
        {
            char c = sql[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && sql[i + 1] == '-') { while (i < n && sql[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && sql[i + 1] == '*')
            {
                int end = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                i = end < 0 ? n : end + 2;
                continue;
            }
            // The N prefix is dropped, so N'x' and 'x' give the same Str token, where SQL Server
            // types the first as nvarchar and the second as varchar.
            if ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\'') { i++; c = '\''; }
            if (c == '\'' || c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : c;
                var sb = new StringBuilder();
                int j = i + 1;
                for (; ; j++)
                {
                    if (j >= n) throw new TSqlException(105, $"Unclosed quotation mark after the character string '{sb}'.");
                    if (sql[j] == close)
                    {
                        if (j + 1 < n && sql[j + 1] == close) { sb.Append(close); j++; continue; }
                        break;
                    }
                    sb.Append(sql[j]);
                }
                toks.Add(new Tok(c == '\'' ? TokKind.Str : TokKind.Name, sb.ToString()));
                i = j + 1;
                continue;
            }
            if (c == '0' && i + 1 < n && (sql[i + 1] == 'x' || sql[i + 1] == 'X'))
            {
                int j = i + 2;
                while (j < n && Uri.IsHexDigit(sql[j])) j++;
                toks.Add(new Tok(TokKind.Hex, sql[(i + 2)..j]));
                i = j;
                continue;
            }
            if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
            {
                int j = i;
                while (j < n && (char.IsDigit(sql[j]) || sql[j] == '.')) j++;
                if (j < n && (sql[j] == 'e' || sql[j] == 'E') && j + 1 < n && (char.IsDigit(sql[j + 1]) || sql[j + 1] is '+' or '-'))
                {
                    j += 2;
                    while (j < n && char.IsDigit(sql[j])) j++;
                }
                toks.Add(new Tok(TokKind.Num, sql[i..j]));
                i = j;
                continue;
            }
            if (c == '@' && i + 1 < n && (IsWordChar(sql[i + 1]) || sql[i + 1] == '@'))
            {
                int j = i + 1;
                while (j < n && (IsWordChar(sql[j]) || sql[j] == '@')) j++;
                toks.Add(new Tok(TokKind.Var, sql[i..j].ToLowerInvariant()));
                i = j;
                continue;
            }
            if (char.IsLetter(c) || c == '_' || c == '#')
            {
                int j = i;
                while (j < n && (IsWordChar(sql[j]) || sql[j] == '$')) j++;
                toks.Add(new Tok(TokKind.Word, sql[i..j]));
                i = j;
                continue;
            }
            string two = i + 1 < n ? sql.Substring(i, 2) : "";
            if (two is "<>" or "!=" or ">=" or "<=" or "!<" or "!>" or "||")
            {
                toks.Add(new Tok(TokKind.Op, two));
                i += 2;
                continue;
            }
            toks.Add(new Tok(TokKind.Op, c.ToString()));
            i++;
        }
        return toks;
    }

    static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '#';

    // ---------------------------------------------------------------- statements

    public static List<Stmt> Translate(string sql)
    {
        var p = new Parser(Tokenize(sql));
        var list = new List<Stmt>();
        while (!p.AtEnd)
        {
            var s = p.Statement(list.Count == 0);
            if (s != null) list.Add(s);
        }
        return list;
    }

    sealed class Parser(List<Tok> toks)
    {
        int pos;
        public bool AtEnd => pos >= toks.Count;
        Tok Peek(int k = 0) => pos + k < toks.Count ? toks[pos + k] : null;

        public Stmt Statement(bool first)
        {
            var t = Peek();
            if (t.IsOp(";")) { pos++; return null; }
            if (t.Is("IF"))
            {
                pos++;
                var cond = Collect(null);
                if (cond.Count == 0) throw Syntax(Peek());
                var then = Block();
                var other = new List<Stmt>();
                while (Peek() != null && Peek().IsOp(";")) pos++;
                if (Peek() != null && Peek().Is("ELSE")) { pos++; other = Block(); }
                return new IfStmt(Expr(cond), then, other);
            }
            if (t.Is("BEGIN") && !IsTranWord(Peek(1))) return new BlockStmt(Block());
            if (t.Is("CREATE") && Peek(1) != null && (Peek(1).Is("PROC") || Peek(1).Is("PROCEDURE")))
            {
                // The procedure is the rest of the batch, as in SQL Server.
                string source = Source(toks.GetRange(pos, toks.Count - pos));
                pos = toks.Count;
                return new ProcStmt(ParseProcedure(source).Name, source);
            }
            if (t.Is("END") || t.Is("ELSE")) throw Syntax(t);
            var stmt = Collect(t);
            return Simple(stmt, first);
        }

        /// <summary>One statement, or a BEGIN ... END block of statements.</summary>
        List<Stmt> Block()
        {
            var list = new List<Stmt>();
            while (Peek() != null && Peek().IsOp(";")) pos++;
            if (Peek() == null) throw new TSqlException(102, "Incorrect syntax near the end of the batch.");
            if (Peek().Is("BEGIN") && !IsTranWord(Peek(1)))
            {
                pos++;
                while (Peek() != null && !Peek().Is("END"))
                {
                    var s = Statement(false);
                    if (s != null) list.Add(s);
                }
                if (Peek() == null) throw new TSqlException(102, "Incorrect syntax near the end of the batch: missing END.");
                pos++;
                return list;
            }
            var one = Statement(false);
            if (one != null) list.Add(one);
            return list;
        }

        static bool IsTranWord(Tok t) => t != null && (t.Is("TRAN") || t.Is("TRANSACTION") || t.Is("DISTRIBUTED"));

        /// <summary>Takes tokens up to where the next statement starts (T-SQL needs no semicolons).</summary>
        List<Tok> Collect(Tok head)
        {
            var list = new List<Tok>();
            int depth = 0, cases = 0;
            string kind = head?.Text.ToUpperInvariant();
            bool sawSet = false, sawSelect = false;
            while (!AtEnd)
            {
                var t = Peek();
                if (depth == 0 && cases == 0 && list.Count > 0)
                {
                    if (t.IsOp(";")) { pos++; break; }
                    if (t.Kind == TokKind.Word && StatementWords.Contains(t.Text) && !Continues(kind, t, list, sawSet, sawSelect)) break;
                }
                if (t.IsOp("(")) depth++;
                else if (t.IsOp(")")) depth--;
                else if (t.Is("CASE")) cases++;
                else if (t.Is("END") && cases > 0) cases--;
                if (depth == 0 && t.Is("SET")) sawSet = true;
                if (depth == 0 && (t.Is("SELECT") || t.Is("VALUES"))) sawSelect = true;
                list.Add(t);
                pos++;
            }
            return list;
        }

        static bool Continues(string kind, Tok t, List<Tok> sofar, bool sawSet, bool sawSelect)
        {
            var prev = sofar[^1];
            switch (t.Text.ToUpperInvariant())
            {
                case "SELECT":
                    return prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT") || prev.Is("AS")
                        || (kind is "INSERT" or "WITH" && !sawSelect);
                case "SET": return (kind == "UPDATE" && !sawSet) || kind == "ALTER";
                case "DELETE": case "UPDATE": return prev.Is("ON");
                case "DROP": return kind == "ALTER";
                case "WITH": return true;
                case "END": case "ELSE": return false;
                default: return false;
            }
        }

        Stmt Simple(List<Tok> t, bool first)
        {
            var w = t[0].Kind == TokKind.Word ? t[0].Text.ToUpperInvariant() : "";
            switch (w)
            {
                case "SELECT": case "WITH": return new SqlStmt(Expr(t), CmdSelect);
                case "INSERT":
                    if (t.Count > 1 && !t[1].Is("INTO")) t.Insert(1, new Tok(TokKind.Word, "INTO"));
                    return new SqlStmt(Expr(t), CmdInsert);
                case "UPDATE": return new SqlStmt(Expr(t), CmdUpdate);
                case "DELETE":
                    if (t.Count > 1 && !t[1].Is("FROM")) t.Insert(1, new Tok(TokKind.Word, "FROM"));
                    return new SqlStmt(Expr(t), CmdDelete);
                case "CREATE":
                    if (t.Count > 2 && t[1].Is("TABLE")) return CreateTable(t);
                    if (t.Any(x => x.Is("INDEX"))) return new SqlStmt(Expr(t, ddl: true), 0);
                    if (t.Count > 1 && t[1].Is("VIEW")) return new SqlStmt(Expr(t), 0);
                    throw Unsupported(t);
                case "ALTER":
                    // ALTER DATABASE is accepted and ignored, where SQL Server would apply its
                    // options.
                    if (t.Count > 1 && t[1].Is("DATABASE")) return new NoOp();
                    if (t.Count > 3 && t[1].Is("TABLE")) return AlterTable(t);
                    throw Unsupported(t);
                case "DROP": return new SqlStmt(Expr(t), 0);
                case "SET": return Set(t);
                case "EXEC": case "EXECUTE":
                    return t.Count > 1 ? Proc(t.Skip(1).ToList()) : throw Syntax(t[0]);
                case "BEGIN": case "COMMIT": case "ROLLBACK": case "SAVE":
                {
                    int k = t.Count > 1 && (IsTranWord(t[1]) || t[1].Is("WORK")) ? 2 : 1;
                    return new TranStmt(w, k < t.Count ? t[k].Text : "");
                }
                // USE with no name switches to master here, where SQL Server reports a syntax
                // error.
                case "USE": return new UseStmt(t.Count > 1 ? t[1].Text : "master");
                default:
                    // A procedure name alone at the start of a batch is a call, as in SQL Server.
                    if (first && t[0].IsName) return Proc(t);
                    throw t[0].Kind == TokKind.Word && StatementWords.Contains(t[0].Text) ? Unsupported(t) : Syntax(t[0]);
            }
        }

        /// <summary>A call with named arguments whose values are literals.</summary>
        static Stmt Proc(List<Tok> t)
        {
            var name = NameChain(t, 0, out int i);
            var args = new Dictionary<string, object>();
            foreach (var a in SplitCommas(t, i, t.Count).Where(a => a.Count > 0))
            {
                // Only @name = literal arguments are taken; a positional argument or a variable
                // makes args null, so the whole call is refused, though SQL Server accepts both. A
                // number argument becomes a double, so 1 arrives as 1.0, not an int.
                var v = a.Count < 3 || a[0].Kind != TokKind.Var || !a[1].IsOp("=") ? null : Literal(a.Skip(2).ToList());
                if (v == null && !(a.Count == 3 && a[2].Is("NULL"))) args = null;   // the Engine answers "not supported" if it is there
                else if (args != null) args[a[0].Text] = v;
            }
            return new ExecStmt(ProcName(name), args, Unsupported(t).Message);
        }

        static Stmt Set(List<Tok> t)
        {
            // Assigning a variable with SET @v = ... is refused, which SQL Server allows.
            if (t.Count > 1 && t[1].Kind == TokKind.Var) throw Unsupported(t);
            string opt = t.Count > 1 ? t[1].Text.ToUpperInvariant() : "";
            bool on = t[^1].Is("ON");
            // Any option besides these three, such as ANSI_NULLS or XACT_ABORT, is accepted and
            // has no effect, unlike SQL Server.
            return opt is "NOCOUNT" or "FMTONLY" or "NO_BROWSETABLE" ? new SetStmt(opt, on) : new NoOp();
        }

        static TSqlException Unsupported(List<Tok> t) =>
            new(40000, "The SQLite stand-in does not support this statement: " + string.Join(" ", t.Take(4).Select(x => x.Text)) + " ...");
    }

    static TSqlException Syntax(Tok t) =>
        new(102, t == null ? "Incorrect syntax near the end of the batch." : $"Incorrect syntax near '{t.Text}'.");

    // ---------------------------------------------------------------- procedures

    /// <summary>CREATE PROC[EDURE] name [(] @p type [= literal] [OUTPUT], ... [)] AS body.</summary>
    public static Procedure ParseProcedure(string source)
    {
        var t = Tokenize(source);
        var name = NameChain(t, 2, out int i);
        int asAt = t.FindIndex(i, x => x.Is("AS")), end = asAt;
        if (asAt < 0) throw Syntax(null);
        if (i < asAt && t[i].IsOp("(") && Match(t, i) == asAt - 1) (i, end) = (i + 1, asAt - 1);
        var ps = new List<(string, string, List<Tok>)>();
        foreach (var p in SplitCommas(t, i, end).Where(p => p.Count > 0))
        {
            int k = 1;
            string type = TypeText(p, ref k);
            if (p[0].Kind != TokKind.Var || type == "") throw Syntax(p[0]);
            // OUTPUT is not recorded, so nothing marks an output parameter; for @p int OUTPUT, k
            // points at OUTPUT, not at "=", so the default is null.
            ps.Add((p[0].Text, type, k < p.Count && p[k].IsOp("=") ? p.Skip(k + 1).Where(x => !x.Is("OUTPUT")).ToList() : null));
        }
        return new Procedure(ProcName(name), ps, Source(t.Skip(asAt + 1)));
    }

    /// <summary>A procedure's name as kept and looked up: its dotted parts without the dbo schema.</summary>
    static string ProcName(List<string> parts) => string.Join(".", parts.Where(n => !n.Equals("dbo", StringComparison.OrdinalIgnoreCase)));

    /// <summary>A literal argument or default: a number, text, or a bare word, which SQL Server takes as
    /// text; null for NULL and for anything else.</summary>
    public static object Literal(List<Tok> v) => v switch
    {
        [{ Kind: TokKind.Num } n] => double.Parse(n.Text, System.Globalization.CultureInfo.InvariantCulture),
        [var m, { Kind: TokKind.Num } n] when m.IsOp("-") => -double.Parse(n.Text, System.Globalization.CultureInfo.InvariantCulture),
        [{ Kind: TokKind.Str or TokKind.Word } w] when !w.Is("NULL") => w.Text,
        _ => null,
    };

    /// <summary>T-SQL text again from tokens.</summary>
    static string Source(IEnumerable<Tok> t) => string.Join(" ", t.Select(x => x.Kind switch
    {
        TokKind.Str => "N'" + x.Text.Replace("'", "''") + "'",
        TokKind.Name => "[" + x.Text.Replace("]", "]]") + "]",
        TokKind.Hex => "0x" + x.Text,
        _ => x.Text,
    }));

    // ---------------------------------------------------------------- DDL

    static Stmt CreateTable(List<Tok> t)
    {
        int i = 2;
        var parts = NameChain(t, i, out i);
        string table = parts[^1];
        if (i >= t.Count || !t[i].IsOp("(")) throw Syntax(i < t.Count ? t[i] : null);
        int close = Match(t, i);
        var elems = SplitCommas(t, i + 1, close);
        string identity = null;
        foreach (var e in elems)
            if (e.Count > 0 && e.Any(x => x.Is("IDENTITY")) && !IsTableConstraint(e)) identity = e[0].Text;
        var outElems = new List<string>();
        foreach (var e in elems)
        {
            if (e.Count == 0) continue;
            if (IsTableConstraint(e))
            {
                var c = TableConstraint(e, identity);
                if (c != null) outElems.Add(c);
            }
            else outElems.Add(ColumnDef(e, identity));
        }
        return new SqlStmt($"CREATE TABLE {Quote(table)} ({string.Join(", ", outElems)})", 0, table);
    }

    static bool IsTableConstraint(List<Tok> e) =>
        e[0].Kind == TokKind.Word && (e[0].Is("CONSTRAINT") || e[0].Is("PRIMARY") || e[0].Is("UNIQUE") || e[0].Is("FOREIGN") || e[0].Is("CHECK"));

    static string TableConstraint(List<Tok> e, string identity)
    {
        int k = e[0].Is("CONSTRAINT") ? 2 : 0;
        if (identity != null && k < e.Count && e[k].Is("PRIMARY"))
        {
            int open = e.FindIndex(k, x => x.IsOp("("));
            var cols = open < 0 ? [] : SplitCommas(e, open + 1, Match(e, open));
            if (cols.Count == 1 && cols[0][0].Text.Equals(identity, StringComparison.OrdinalIgnoreCase)) return null;
            // When the table has an IDENTITY column, a PRIMARY KEY over other columns becomes
            // UNIQUE, so the table's key differs from SQL Server's. A PRIMARY KEY naming only the
            // identity column is dropped, since that column is already the key.
            e = [.. e.Take(k), new Tok(TokKind.Word, "UNIQUE"), .. e.Skip(k + 2)];
        }
        return Expr(e, ddl: true);
    }

    /// <summary>One column definition, in a form whose name and type the Engine can find again.</summary>
    static string ColumnDef(List<Tok> e, string identity)
    {
        var sb = new StringBuilder(Quote(e[0].Text));
        int i = 1;
        if (i < e.Count && e[i].Is("AS")) return sb + " AS " + Expr(e.Skip(2).ToList());
        string type = TypeText(e, ref i);
        bool isIdentity = identity != null && e[0].Text.Equals(identity, StringComparison.OrdinalIgnoreCase);
        // An IDENTITY column becomes an SQLite integer rowid key whatever its declared type, and
        // its seed and increment are skipped below, so IDENTITY(100, 5) still numbers from 1 by 1,
        // unlike SQL Server.
        sb.Append(' ').Append(isIdentity ? "INTEGER PRIMARY KEY AUTOINCREMENT" : type);
        bool collate = false;
        var rest = new List<Tok>();
        while (i < e.Count)
        {
            var t = e[i];
            if (t.Is("IDENTITY"))
            {
                i++;
                if (i < e.Count && e[i].IsOp("(")) i = Match(e, i) + 1;
                continue;
            }
            if (t.Is("PRIMARY") && i + 1 < e.Count && e[i + 1].Is("KEY"))
            {
                i += 2;
                if (!isIdentity) rest.Add(new Tok(TokKind.Word, identity != null ? "UNIQUE" : "PRIMARY KEY"));
                continue;
            }
            if (t.Is("DEFAULT"))
            {
                int start = ++i;
                if (i < e.Count && e[i].IsOp("(")) i = Match(e, i) + 1;
                else
                {
                    if (i < e.Count && (e[i].IsOp("-") || e[i].IsOp("+"))) i++;
                    i++;
                    if (i < e.Count && e[i].IsOp("(")) i = Match(e, i) + 1;
                }
                rest.Add(new Tok(TokKind.Word, "DEFAULT " + DefaultExpr(e.GetRange(start, Math.Min(i, e.Count) - start))));
                continue;
            }
            // These options, and NOT FOR REPLICATION on the next line, are dropped and change
            // nothing, where SQL Server keeps them.
            if (t.Is("ROWGUIDCOL") || t.Is("SPARSE") || t.Is("FILESTREAM")) { i++; continue; }
            if (t.Is("NOT") && i + 1 < e.Count && e[i + 1].Is("FOR")) { i += 3; continue; }
            if (t.Is("COLLATE")) collate = true;
            rest.Add(t);
            i++;
        }
        if (!isIdentity && !collate && IsCharType(type)) sb.Append(" COLLATE NOCASE");
        if (rest.Count > 0) sb.Append(' ').Append(Expr(rest, ddl: true));
        return sb.ToString();
    }

    static string DefaultExpr(List<Tok> t)
    {
        string x = Expr(t);
        return t.Count > 0 && t[0].IsOp("(") && Match(t, 0) == t.Count - 1 ? x : "(" + x + ")";
    }

    static bool IsCharType(string type)
    {
        var b = type.Split('(')[0].Trim().ToLowerInvariant();
        return b is "char" or "varchar" or "nchar" or "nvarchar" or "text" or "ntext" or "sysname";
    }

    /// <summary>Reads a T-SQL type name with its (n) or (p, s) or (max); (max) becomes (-1).</summary>
    static string TypeText(List<Tok> e, ref int i)
    {
        if (i >= e.Count || !e[i].IsName) return "";
        var sb = new StringBuilder(e[i++].Text);
        if (i < e.Count && e[i].IsOp("("))
        {
            int close = Match(e, i);
            sb.Append('(').Append(string.Join(", ", e.Skip(i + 1).Take(close - i - 1).Where(x => !x.IsOp(","))
                .Select(x => x.Is("MAX") ? "-1" : x.Text))).Append(')');
            i = close + 1;
        }
        return sb.ToString();
    }

    static Stmt AlterTable(List<Tok> t)
    {
        var parts = NameChain(t, 2, out int i);
        string table = parts[^1];
        if (i < t.Count && t[i].Is("ADD"))
        {
            var items = SplitCommas(t, i + 1, t.Count);
            var stmts = new List<Stmt>();
            foreach (var it in items)
            {
                int k = it.Count > 0 && it[0].Is("CONSTRAINT") ? 2 : 0;
                if (k < it.Count && it[k].Is("DEFAULT"))
                {
                    int f = it.FindLastIndex(x => x.Is("FOR"));
                    if (f < 0 || f + 1 >= it.Count) throw Syntax(it[^1]);
                    stmts.Add(new AddDefaultStmt(table, it[f + 1].Text, DefaultExpr(it.GetRange(k + 1, f - k - 1))));
                }
                else if (it.Count > 0 && !IsTableConstraint(it))
                    stmts.Add(new SqlStmt($"ALTER TABLE {Quote(table)} ADD COLUMN {ColumnDef(it, null)}", 0, table));
                else throw new TSqlException(40000, "The SQLite stand-in does not support ALTER TABLE ... ADD of this constraint.");
            }
            return stmts.Count == 1 ? stmts[0] : new BlockStmt(stmts);
        }
        if (i + 1 < t.Count && t[i].Is("DROP") && t[i + 1].Is("COLUMN"))
            return new SqlStmt($"ALTER TABLE {Quote(table)} {Expr(t.Skip(i).ToList())}", 0);
        throw new TSqlException(40000, "The SQLite stand-in supports only ALTER TABLE ... ADD and DROP COLUMN.");
    }

    // ---------------------------------------------------------------- expressions

    public static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

    static int Match(List<Tok> t, int open)
    {
        int depth = 0;
        for (int i = open; i < t.Count; i++)
        {
            if (t[i].IsOp("(")) depth++;
            else if (t[i].IsOp(")") && --depth == 0) return i;
        }
        throw new TSqlException(102, "Incorrect syntax: missing ')'.");
    }

    static List<List<Tok>> SplitCommas(List<Tok> t, int from, int to)
    {
        var parts = new List<List<Tok>> { new() };
        int depth = 0;
        for (int i = from; i < to; i++)
        {
            if (t[i].IsOp("(")) depth++;
            else if (t[i].IsOp(")")) depth--;
            if (depth == 0 && t[i].IsOp(",")) { parts.Add([]); continue; }
            parts[^1].Add(t[i]);
        }
        return parts;
    }

    /// <summary>Reads a dotted name; an empty part stands for db..table.</summary>
    static List<string> NameChain(List<Tok> t, int i, out int next)
    {
        var parts = new List<string>();
        if (i < t.Count && t[i].IsName) parts.Add(t[i++].Text);
        while (i + 1 < t.Count && t[i].IsOp("."))
        {
            if (t[i + 1].IsName) { parts.Add(t[i + 1].Text); i += 2; }
            else if (t[i + 1].IsOp(".")) { parts.Add(""); i++; }
            else break;
        }
        next = i;
        return parts;
    }

    /// <summary>Rewrites a statement or expression token by token; ddl drops storage options.</summary>
    public static string Expr(List<Tok> input, bool ddl = false)
    {
        var t = new List<Tok>(input);
        TopToLimit(t);
        var sb = new StringBuilder();
        for (int i = 0; i < t.Count; i++)
        {
            var x = t[i];
            var next = i + 1 < t.Count ? t[i + 1] : null;
            if (x.IsName && next != null && next.IsOp("."))
            {
                var parts = NameChain(t, i, out int after);
                Emit(sb, NameOf(parts, after < t.Count && t[after].IsOp("(")));
                i = after - 1;
                continue;
            }
            if (x.Kind == TokKind.Word)
            {
                string u = x.Text.ToUpperInvariant();
                bool call = next != null && next.IsOp("(");
                // Table hints are dropped, so NOLOCK, UPDLOCK, HOLDLOCK and the like change no
                // locking here, unlike SQL Server.
                if (u == "WITH" && call && i + 2 < t.Count && (TableHints.Contains(t[i + 2].Text) || ddl))
                {
                    i = Match(t, i + 1);
                    continue;
                }
                // The older form without WITH, FROM t (NOLOCK), is dropped the same way.
                if (call && i + 3 < t.Count && t[i + 2].Kind == TokKind.Word && TableHints.Contains(t[i + 2].Text) && t[i + 3].IsOp(")"))
                {
                    Emit(sb, x.Text);
                    i += 3;
                    continue;
                }
                // In DDL, CLUSTERED and NONCLUSTERED, a filegroup after ON, TEXTIMAGE_ON and
                // INCLUDE columns are all dropped, so indexes get no clustering or included
                // columns.
                if (ddl && u is "CLUSTERED" or "NONCLUSTERED") continue;
                if (ddl && u is "TEXTIMAGE_ON" or "FILESTREAM_ON") { i++; continue; }
                if (ddl && u == "INCLUDE" && call) { i = Match(t, i + 1); continue; }
                if (ddl && u == "ON" && next != null && next.IsName && !next.Is("DELETE") && !next.Is("UPDATE")
                    && (i + 2 >= t.Count || !(t[i + 2].IsOp("(") || t[i + 2].IsOp("."))))
                {
                    i++;
                    continue;
                }
                if (u == "ANY" && call && i > 0 && t[i - 1].IsOp("="))
                {
                    sb.Length--;
                    while (sb.Length > 0 && sb[^1] == ' ') sb.Length--;
                    Emit(sb, "IN");
                    continue;
                }
                if (u == "COLLATE" && next != null)
                {
                    // Only the _CI part of a collation name counts: a name containing it compares
                    // without case and any other name compares as binary. The accent sensitivity
                    // and code page that SQL Server collations carry are lost, so
                    // Latin1_General_CS_AS becomes BINARY.
                    Emit(sb, "COLLATE " + (next.Text.Contains("_CI", StringComparison.OrdinalIgnoreCase) ? "NOCASE" : "BINARY"));
                    i++;
                    continue;
                }
                if (call && Function(u, t, i, sb, out int end)) { i = end; continue; }
                Emit(sb, x.Text);
                continue;
            }
            switch (x.Kind)
            {
                case TokKind.Name: Emit(sb, Quote(x.Text)); break;
                case TokKind.Str: Emit(sb, "'" + x.Text.Replace("'", "''") + "'"); break;
                case TokKind.Hex: Emit(sb, "X'" + (x.Text.Length % 2 == 1 ? "0" : "") + x.Text + "'"); break;
                case TokKind.Var:
                    Emit(sb, x.Text switch
                    {
                        "@@identity" => "last_insert_rowid()",
                        _ => x.Text,
                    });
                    break;
                default: Emit(sb, x.Text); break;
            }
        }
        return sb.ToString();
    }

    static string NameOf(List<string> parts, bool call)
    {
        int n = parts.Count;
        if (n >= 2 && parts[n - 2].Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase)) return Quote("INFORMATION_SCHEMA_" + parts[^1].ToUpperInvariant());
        if (n >= 2 && parts[n - 2].Equals("sys", StringComparison.OrdinalIgnoreCase)) return Quote("sys_" + parts[^1].ToLowerInvariant());
        if (call) return parts[^1];
        // A three-part name db.schema.t keeps only t, so it names the table in the current
        // database rather than in db, as SQL Server would.
        if (n >= 3 || (n == 2 && parts[0].Equals("dbo", StringComparison.OrdinalIgnoreCase))) return Quote(parts[^1]);
        return string.Join(".", parts.Select(Quote));
    }

    static void Emit(StringBuilder sb, string s)
    {
        if (sb.Length > 0 && s.Length > 0)
        {
            char last = sb[^1];
            bool tight = s is "," or ")" or "." || last is '(' or '.' || (s == "(" && (char.IsLetterOrDigit(last) || last == '_'));
            if (!tight) sb.Append(' ');
        }
        sb.Append(s);
    }

    /// <summary>T-SQL functions whose arguments SQLite can't take as written.</summary>
    static bool Function(string name, List<Tok> t, int i, StringBuilder sb, out int end)
    {
        end = i;
        switch (name)
        {
            case "ISNULL": Emit(sb, "IFNULL"); return true;
            case "SCOPE_IDENTITY":
                end = Match(t, i + 1);
                Emit(sb, "last_insert_rowid()");
                return true;
            case "CAST":
            {
                end = Match(t, i + 1);
                int asAt = -1, depth = 0;
                for (int k = i + 2; k < end; k++)
                {
                    if (t[k].IsOp("(")) depth++;
                    else if (t[k].IsOp(")")) depth--;
                    else if (depth == 0 && t[k].Is("AS")) asAt = k;
                }
                if (asAt < 0) throw Syntax(t[i]);
                int ti = asAt + 1;
                string type = TypeText(t, ref ti);
                Emit(sb, $"tcast({Expr(t.GetRange(i + 2, asAt - i - 2))}, '{type}')");
                return true;
            }
            case "CONVERT":
            {
                end = Match(t, i + 1);
                var args = SplitCommas(t, i + 2, end);
                int ti = 0;
                string type = TypeText(args[0], ref ti);
                string style = args.Count > 2 ? ", " + Expr(args[2]) : "";
                Emit(sb, $"tcast({Expr(args[1])}, '{type}'{style})");
                return true;
            }
            case "DATEADD": case "DATEDIFF":
            {
                end = Match(t, i + 1);
                var args = SplitCommas(t, i + 2, end);
                Emit(sb, $"{name.ToLowerInvariant()}('{args[0][0].Text.ToLowerInvariant()}', {string.Join(", ", args.Skip(1).Select(a => Expr(a)))})");
                return true;
            }
            case "OBJECT_ID":
            {
                end = Match(t, i + 1);
                var args = SplitCommas(t, i + 2, end);
                string kind = args.Count > 1 && args[1].Count == 1 ? args[1][0].Text.Trim().ToUpperInvariant() : "";
                // Only U and V narrow the lookup; any other type, such as P, searches tables,
                // views, indexes and triggers, where SQL Server finds only objects of that type.
                // The result is an sqlite_master rowid, not an SQL Server object id.
                string types = kind == "U" ? "'table'" : kind == "V" ? "'view'" : "'table', 'view', 'index', 'trigger'";
                Emit(sb, $"(SELECT rowid FROM main.sqlite_master WHERE type IN ({types}) AND name = objname({Expr(args[0])}) COLLATE NOCASE)");
                return true;
            }
            default: return false;
        }
    }

    /// <summary>SELECT [DISTINCT] TOP n / TOP (n) becomes LIMIT n at the end of that SELECT.</summary>
    static void TopToLimit(List<Tok> t)
    {
        for (int i = 0; i < t.Count; i++)
        {
            if (!t[i].Is("SELECT")) continue;
            int k = i + 1;
            if (k < t.Count && (t[k].Is("DISTINCT") || t[k].Is("ALL"))) k++;
            if (k >= t.Count || !t[k].Is("TOP")) continue;
            List<Tok> count;
            int after;
            if (k + 1 < t.Count && t[k + 1].IsOp("("))
            {
                int close = Match(t, k + 1);
                count = t.GetRange(k + 1, close - k);
                after = close + 1;
            }
            else { count = [t[k + 1]]; after = k + 2; }
            // PERCENT and WITH TIES are discarded, so TOP 10 PERCENT gives at most 10 rows and TOP
            // 5 WITH TIES at most 5, where SQL Server gives 10 percent of the rows, or the tied
            // rows as well.
            if (after < t.Count && t[after].Is("PERCENT")) after++;
            if (after + 1 < t.Count && t[after].Is("WITH") && t[after + 1].Is("TIES")) after += 2;
            t.RemoveRange(k, after - k);
            int depth = 0, j = k;
            for (; j < t.Count; j++)
            {
                if (t[j].IsOp("(")) depth++;
                else if (t[j].IsOp(")") && --depth < 0) break;
                else if (depth == 0 && (t[j].Is("UNION") || t[j].Is("EXCEPT") || t[j].Is("INTERSECT"))) break;
            }
            t.Insert(j, new Tok(TokKind.Word, "LIMIT"));
            t.InsertRange(j + 1, count);
        }
    }
}
