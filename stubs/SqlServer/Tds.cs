// Stand-in for Microsoft SQL Server: a TDS server over SQLite, for running this project's SQL here.
// TdsSession speaks TDS 7.4 (MS-TDS) with one client: PRELOGIN, LOGIN7, SQL batches, RPC
// (sp_executesql), transaction-manager requests and attention. Every answer comes from its Engine.
using System.Buffers.Binary;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

public sealed class TdsSession(Stream net, string dbPath)
{
    const byte PreLogin = 0x12, Login7 = 0x10, SqlBatch = 0x01, Rpc = 0x03, Attention = 0x06, TransactionManager = 0x0E, Reply = 0x04;
    const byte TokDone = 0xFD, TokDoneProc = 0xFE, TokDoneInProc = 0xFF;
    const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
    static readonly Encoding Ucs2 = Encoding.Unicode;

    Engine engine;
    int packetSize = 4096, nextPacketSize = 4096;
    byte packetId;

    public static void Serve(TcpClient client, string dbPath)
    {
        using (client)
        using (var stream = client.GetStream())
        {
            client.NoDelay = true;
            var session = new TdsSession(stream, dbPath);
            try { session.Loop(); }
            catch (Exception e) when (e is IOException or SocketException or EndOfStreamException) { }
            catch (Exception e) { Console.Error.WriteLine("session ended: " + e); }
            finally { session.engine?.Dispose(); }
        }
    }

    void Loop()
    {
        while (ReadMessage(out byte type, out byte status, out byte[] data))
        {
            if ((status & 0x08) != 0) engine?.Reset();
            var w = new TdsWriter();
            switch (type)
            {
                case PreLogin: PreLoginReply(w); break;
                case Login7: LoginReply(data, w); break;
                case SqlBatch:
                    int start = SkipHeaders(data);
                    Results(engine.Run(Ucs2.GetString(data, start, data.Length - start)), w, false);
                    break;
                case Rpc: RpcReply(data, w); break;
                case TransactionManager: TmReply(data, w); break;
                // An attention gets only a DONE with the attention bit set, because each request
                // is answered in full before the next message is read, so there is nothing left to
                // cancel. SQL Server instead stops the request that is running.
                case Attention: w.Done(TokDone, DoneAttn, 0, 0); break;
                default: throw new InvalidDataException($"TDS packet type {type} is not supported.");
            }
            Send(w.ToArray());
            packetSize = nextPacketSize;
        }
    }

    // ---------------------------------------------------------------- packets

    bool ReadMessage(out byte type, out byte status, out byte[] data)
    {
        var body = new MemoryStream();
        var header = new byte[8];
        type = status = 0;
        data = null;
        for (bool first = true; ; first = false)
        {
            if (!ReadFull(header, first)) return false;
            if (first) (type, status) = (header[0], header[1]);
            var chunk = new byte[BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(2)) - 8];
            ReadFull(chunk, false);
            body.Write(chunk);
            if ((header[1] & 0x01) != 0) break;
        }
        data = body.ToArray();
        return true;
    }

    /// <summary>Fills buf; false when the client closed the connection between messages.</summary>
    bool ReadFull(byte[] buf, bool atMessageStart)
    {
        for (int n = 0; n < buf.Length;)
        {
            int k = net.Read(buf, n, buf.Length - n);
            if (k <= 0) return n == 0 && atMessageStart ? false : throw new EndOfStreamException();
            n += k;
        }
        return true;
    }

    void Send(byte[] payload)
    {
        int room = packetSize - 8, offset = 0;
        do
        {
            int n = Math.Min(room, payload.Length - offset);
            var packet = new byte[n + 8];
            packet[0] = Reply;
            packet[1] = (byte)(offset + n >= payload.Length ? 0x01 : 0x00);
            BinaryPrimitives.WriteUInt16BigEndian(packet.AsSpan(2), (ushort)(n + 8));
            packet[6] = ++packetId;
            Array.Copy(payload, offset, packet, 8, n);
            net.Write(packet);
            offset += n;
        } while (offset < payload.Length);
        net.Flush();
    }

    /// <summary>TDS 7.2+ requests start with ALL_HEADERS (transaction descriptor etc.); the Engine keeps its own.</summary>
    static int SkipHeaders(byte[] d) =>
        d.Length >= 4 && BinaryPrimitives.ReadInt32LittleEndian(d) is int n && n >= 4 && n <= d.Length ? n : 0;

    // ---------------------------------------------------------------- login

    static void PreLoginReply(TdsWriter w)
    {
        // VERSION 15.0.2000, ENCRYPTION = ENCRYPT_NOT_SUP, INSTOPT ok, THREADID empty, MARS off.
        (byte Token, byte[] Value)[] options = [(0, [15, 0, 0x07, 0xD0, 0, 0]), (1, [2]), (2, [0]), (3, []), (4, [0])];
        // Unlike SQL Server, which can negotiate TLS, this reply always sets ENCRYPTION to not
        // supported, so the client sends LOGIN7 and everything after it without TLS.
        int offset = options.Length * 5 + 1;
        foreach (var (token, value) in options)
        {
            w.U8(token);
            w.U16BE((ushort)offset);
            w.U16BE((ushort)value.Length);
            offset += value.Length;
        }
        w.U8(0xFF);
        foreach (var (_, value) in options) w.Bytes(value);
    }

    void LoginReply(byte[] d, TdsWriter w)
    {
        // The user name and password in LOGIN7 are never read, so every login succeeds, unlike SQL
        // Server, which checks them and refuses a bad login with error 18456.
        int requested = BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(8));
        string database = Ucs2.GetString(d, BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(68)), 2 * BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(70)));
        engine = new Engine(dbPath) { Database = database.Length > 0 ? database : "master" };
        w.EnvChange(1, engine.Database, "master");
        w.Token(0xE3, b => { b.U8(7); b.U8(5); b.Bytes(TdsWriter.Collation); b.U8(0); });
        w.EnvChange(2, "us_english", "");
        w.Token(0xAD, b =>
        {
            b.U8(1);
            b.Bytes([0x74, 0x00, 0x00, 0x04]);
            b.BVarChar("Microsoft SQL Server");
            b.Bytes([15, 0, 0x07, 0xD0]);
        });
        nextPacketSize = requested is >= 512 and <= 32767 ? requested : 4096;
        w.EnvChange(4, nextPacketSize.ToString(), packetSize.ToString());
        w.Done(TokDone, 0, 0, 0);
    }

    // ---------------------------------------------------------------- requests

    void TmReply(byte[] d, TdsWriter w)
    {
        var r = new TdsReader(d, SkipHeaders(d));
        ushort request = r.U16();
        Result result;
        try
        {
            // Only begin, commit, rollback and save are served. Every other transaction-manager
            // request, such as the distributed-transaction ones SQL Server handles, gets error
            // 8509.
            result = request switch
            {
                5 => engine.Begin(),
                7 => engine.Commit(),
                8 => engine.Rollback(r.TranName()),
                9 => engine.Save(r.TranName()),
                _ => new Result { ErrorNumber = 8509, Error = "Distributed transactions are not supported by the SQLite stand-in." },
            };
        }
        catch (SqliteException e) { result = Engine.SqliteError(e); }
        Results([result], w, false);
    }

    void RpcReply(byte[] d, TdsWriter w)
    {
        try { Rpcs(new TdsReader(d, SkipHeaders(d)), w); }
        catch (InvalidDataException e) { Results([new Result { ErrorNumber = 8016, Error = e.Message }], w, true); }
    }

    void Rpcs(TdsReader r, TdsWriter w)
    {
        while (r.More)
        {
            ushort nameLen = r.U16();
            string proc = nameLen == 0xFFFF ? $"#{r.U16()}" : r.Chars(nameLen);
            r.U16();                                                        // option flags
            var args = new List<(string Name, object Value)>();
            while (r.More && r.Peek is not (0x80 or 0xFF))
            {
                string name = r.BVarChar().ToLowerInvariant();
                // The status byte is read and dropped, so output parameters never come back,
                // unlike SQL Server, which sends a RETURNVALUE token for each one.
                r.U8();                                                     // status: by-ref / default
                args.Add((name, r.Value()));
            }
            if (r.More) r.U8();                                             // batch separator
            string bare = proc.Split('.')[^1].Trim('[', ']').ToLowerInvariant();
            // Only sp_executesql, by id 10 or by name, is run. Any other system procedure id (such
            // as sp_prepexec) and any named stored procedure gets error 2812, where SQL Server
            // would execute it.
            if (proc == "#10" || bare == "sp_executesql")
            {
                var pars = new Dictionary<string, object>();
                foreach (var (name, value) in args.Skip(1))
                    if (name.Length > 0 && name != "@params") pars[name] = value;
                Results(engine.Run(args.Count > 0 ? args[0].Value as string ?? "" : "", pars), w, true);
            }
            else
            {
                string message = proc.StartsWith('#') ? $"System procedure {proc} is not supported by the SQLite stand-in."
                    : $"Could not find stored procedure '{proc}'.";
                Results([new Result { ErrorNumber = 2812, Error = message }], w, true);
            }
        }
    }

    /// <summary>Writes the tokens for an Engine answer and the closing DONE (or DONEPROC for an RPC).</summary>
    void Results(List<Result> results, TdsWriter w, bool rpc)
    {
        bool failed = false;
        foreach (var r in results)
        {
            ushort count = r.NoCount ? (ushort)0 : DoneCount;
            if (r.Error != null)
            {
                failed = true;
                w.Token(0xAA, b =>
                {
                    b.I32(r.ErrorNumber);
                    b.U8(1);
                    b.U8(16);
                    b.USVarChar(r.Error);
                    b.BVarChar("SQLITE-STANDIN");
                    b.BVarChar("");
                    b.I32(1);
                });
            }
            else if (r.EnvType == 1) w.EnvChange(1, r.EnvDatabase, "master");
            else if (r.EnvType != 0)
                w.Token(0xE3, b =>
                {
                    b.U8(r.EnvType);
                    b.U8((byte)(r.TranNew != 0 ? 8 : 0));
                    if (r.TranNew != 0) b.I64(r.TranNew);
                    b.U8((byte)(r.TranOld != 0 ? 8 : 0));
                    if (r.TranOld != 0) b.I64(r.TranOld);
                });
            else if (r.Cols != null)
            {
                w.ColMetadata(r.Cols);
                if (r.Browse) w.BrowseInfo(r.Cols);
                foreach (var row in r.Rows) w.Row(r.Cols, row);
                w.Done(rpc ? TokDoneInProc : TokDone, (ushort)(DoneMore | count), r.CurCmd, r.Count);
            }
            else if (r.CurCmd != 0)
                w.Done(rpc ? TokDoneInProc : TokDone, (ushort)(DoneMore | (r.Count >= 0 ? count : 0)), r.CurCmd, Math.Max(r.Count, 0));
        }
        ushort final = failed ? DoneError : (ushort)0;
        if (rpc)
        {
            w.U8(0x79);
            w.I32(0);
            w.Done(TokDoneProc, final, 0, 0);
        }
        else w.Done(TokDone, final, 0, 0);
    }
}

/// <summary>Little-endian writer of TDS tokens.</summary>
public sealed class TdsWriter
{
    /// <summary>SQL_Latin1_General_CP1_CI_AS: LCID 0x0409, flags 0xD0, sort id 52.</summary>
    public static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34];
    static readonly DateTime SqlEpoch = new(1900, 1, 1);
    readonly MemoryStream m = new();

    public byte[] ToArray() => m.ToArray();
    public void U8(byte v) => m.WriteByte(v);
    public void Bytes(ReadOnlySpan<byte> b) => m.Write(b);
    public void U16(ushort v) { Span<byte> b = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(b, v); m.Write(b); }
    public void U16BE(ushort v) { Span<byte> b = stackalloc byte[2]; BinaryPrimitives.WriteUInt16BigEndian(b, v); m.Write(b); }
    public void I32(int v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(b, v); m.Write(b); }
    public void I64(long v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(b, v); m.Write(b); }
    public void BVarChar(string s) { U8((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void USVarChar(string s) { U16((ushort)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    /// <summary>A token whose body starts with its USHORT length.</summary>
    public void Token(byte token, Action<TdsWriter> body)
    {
        var b = new TdsWriter();
        body(b);
        U8(token);
        U16((ushort)b.m.Length);
        Bytes(b.m.ToArray());
    }

    public void EnvChange(byte type, string now, string old) => Token(0xE3, b => { b.U8(type); b.BVarChar(now); b.BVarChar(old); });

    public void Done(byte token, ushort status, ushort curCmd, long count)
    {
        U8(token);
        U16(status);
        U16(curCmd);
        I64(count);
    }

    public void ColMetadata(Col[] cols)
    {
        U8(0x81);
        U16((ushort)cols.Length);
        foreach (var c in cols)
        {
            I32(0);
            U16((ushort)((c.Nullable ? 0x01 : 0) | (c.Identity ? 0x10 : 0x08)));
            // SqlClient reads a NOT NULL column of these types as the fixed-length type, as SQL Server sends it.
            byte fixedType = c.Nullable ? (byte)0 : FixedType(c.Type);
            if (fixedType != 0) { U8(fixedType); BVarChar(c.Name); continue; }
            switch (c.Type)
            {
                case SqlType.Int: U8(0x26); U8(4); break;
                case SqlType.BigInt: U8(0x26); U8(8); break;
                case SqlType.SmallInt: U8(0x26); U8(2); break;
                case SqlType.TinyInt: U8(0x26); U8(1); break;
                case SqlType.Bit: U8(0x68); U8(1); break;
                // Decimal columns always declare the 17-byte maximum length, where SQL Server
                // sends 5, 9, 13 or 17 according to the precision.
                case SqlType.Decimal: U8(0x6A); U8(17); U8(c.Precision); U8(c.Scale); break;
                case SqlType.Float: U8(0x6D); U8(8); break;
                case SqlType.Real: U8(0x6D); U8(4); break;
                case SqlType.Money: U8(0x6E); U8(8); break;
                case SqlType.DateTime: U8(0x6F); U8(8); break;
                case SqlType.Date: U8(0x28); break;
                case SqlType.Guid: U8(0x24); U8(16); break;
                case SqlType.VarBinary: U8(0xA5); U16(c.Size < 0 ? (ushort)0xFFFF : (ushort)c.Size); break;
                default: U8(0xE7); U16(c.Size < 0 ? (ushort)0xFFFF : (ushort)(c.Size * 2)); Bytes(Collation); break;
            }
            BVarChar(c.Name);
        }
    }

    static byte FixedType(SqlType t) => t switch
    {
        SqlType.Int => 0x38, SqlType.BigInt => 0x7F, SqlType.SmallInt => 0x34, SqlType.TinyInt => 0x30, SqlType.Bit => 0x32,
        SqlType.Float => 0x3E, SqlType.Real => 0x3B, SqlType.Money => 0x3C, SqlType.DateTime => 0x3D, _ => 0,
    };

    /// <summary>TABNAME and COLINFO, sent under SET NO_BROWSETABLE ON so that SqlCommandBuilder
    /// learns each column's base table, base column and key.</summary>
    public void BrowseInfo(Col[] cols)
    {
        var tables = cols.Where(c => c.BaseTable != null).Select(c => c.BaseTable).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        if (tables.Count == 0) return;
        Token(0xA4, b => { foreach (var t in tables) { b.U8(1); b.USVarChar(t); } });
        Token(0xA5, b =>
        {
            for (int i = 0; i < cols.Length; i++)
            {
                var c = cols[i];
                int table = c.BaseTable == null ? 0 : tables.FindIndex(t => t.Equals(c.BaseTable, StringComparison.OrdinalIgnoreCase)) + 1;
                bool renamed = c.BaseColumn != null && c.BaseColumn != c.Name;
                b.U8((byte)(i + 1));
                b.U8((byte)table);
                b.U8((byte)((table == 0 ? 0x04 : 0) | (c.Key ? 0x08 : 0) | (renamed ? 0x20 : 0)));
                if (renamed) b.BVarChar(c.BaseColumn);
            }
        });
    }

    public void Row(Col[] cols, object[] values)
    {
        U8(0xD1);
        for (int i = 0; i < cols.Length; i++)
        {
            var c = cols[i];
            object v = values[i];
            if (c.Type is SqlType.NVarChar or SqlType.VarBinary)
            {
                byte[] data = v == null ? null : v as byte[] ?? Encoding.Unicode.GetBytes((string)v);
                if (c.Size >= 0)
                {
                    U16(data == null ? (ushort)0xFFFF : (ushort)data.Length);
                    if (data != null) Bytes(data);
                }
                else if (data == null) I64(-1);
                else
                {
                    I64(data.Length);
                    if (data.Length > 0) { I32(data.Length); Bytes(data); }
                    I32(0);
                }
                continue;
            }
            if (v == null) { U8(0); continue; }
            bool sized = c.Nullable || FixedType(c.Type) == 0;
            void Len(byte n) { if (sized) U8(n); }
            switch (c.Type)
            {
                case SqlType.Int: Len(4); I32((int)v); break;
                case SqlType.BigInt: Len(8); I64((long)v); break;
                case SqlType.SmallInt: Len(2); U16((ushort)(short)v); break;
                case SqlType.TinyInt: Len(1); U8((byte)v); break;
                case SqlType.Bit: Len(1); U8((bool)v ? (byte)1 : (byte)0); break;
                case SqlType.Float: Len(8); I64(BitConverter.DoubleToInt64Bits((double)v)); break;
                case SqlType.Real: Len(4); I32(BitConverter.SingleToInt32Bits((float)v)); break;
                case SqlType.Money:
                    long money = (long)Math.Round((decimal)v * 10000m);
                    Len(8); I32((int)(money >> 32)); I32((int)money);
                    break;
                case SqlType.Decimal:
                    decimal d = Math.Round((decimal)v, c.Scale, MidpointRounding.AwayFromZero);
                    var bits = decimal.GetBits(decimal.Truncate(Math.Abs(d) * Pow10(c.Scale)));
                    U8(17); U8(d >= 0 ? (byte)1 : (byte)0); I32(bits[0]); I32(bits[1]); I32(bits[2]); I32(0);
                    break;
                case SqlType.DateTime:
                    var dt = (DateTime)v;
                    long ticks300 = (long)Math.Round(dt.TimeOfDay.Ticks / 10000.0 * 0.3);
                    int days = (dt.Date - SqlEpoch).Days;
                    if (ticks300 >= 25920000) { days++; ticks300 = 0; }
                    Len(8); I32(days); I32((int)ticks300);
                    break;
                case SqlType.Date:
                    int day = (((DateTime)v).Date - DateTime.MinValue).Days;
                    U8(3); U8((byte)day); U8((byte)(day >> 8)); U8((byte)(day >> 16));
                    break;
                case SqlType.Guid: U8(16); Bytes(((Guid)v).ToByteArray()); break;
            }
        }
    }

    static decimal Pow10(int n) { decimal p = 1; while (n-- > 0) p *= 10; return p; }
}

/// <summary>Reader of request payloads; Value() decodes one RPC parameter into what SQLite takes.</summary>
public sealed class TdsReader(byte[] d, int pos)
{
    static readonly DateTime SqlEpoch = new(1900, 1, 1);
    public bool More => pos < d.Length;
    public byte Peek => d[pos];
    public byte U8() => d[pos++];
    public ushort U16() { var v = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(pos)); pos += 2; return v; }
    public int I32() { var v = BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(pos)); pos += 4; return v; }
    public long I64() { var v = BinaryPrimitives.ReadInt64LittleEndian(d.AsSpan(pos)); pos += 8; return v; }
    public byte[] Take(int n) { var b = d.AsSpan(pos, n).ToArray(); pos += n; return b; }
    public string Chars(int n) => Encoding.Unicode.GetString(Take(2 * n));
    public string BVarChar() => Chars(U8());
    public string TranName() => Encoding.Unicode.GetString(Take(U8()));   // length in bytes here

    long UInt(byte[] b) { long v = 0; for (int i = b.Length - 1; i >= 0; i--) v = (v << 8) | b[i]; return v; }

    public object Value()
    {
        byte type = U8();
        switch (type)
        {
            case 0x1F: return DBNull.Value;
            case 0x30: return (long)U8();
            case 0x32: return (long)U8();
            case 0x34: return (long)(short)U16();
            case 0x38: return (long)I32();
            case 0x7F: return I64();
            case 0x3B: return (double)BitConverter.Int32BitsToSingle(I32());
            case 0x3E: return BitConverter.Int64BitsToDouble(I64());
            case 0x3C: return Fixed(0x6E, 8);
            case 0x7A: return Fixed(0x6E, 4);
            case 0x3D: return Fixed(0x6F, 8);
            case 0x3A: return Fixed(0x6F, 4);
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                U8();
                int len = U8();
                return len == 0 ? DBNull.Value : Fixed(type, len);
            case 0x6A: case 0x6C: case 0x37: case 0x3F:
            {
                U8(); U8();
                byte scale = U8(), n = U8();
                if (n == 0) return DBNull.Value;
                bool positive = U8() == 1;
                var mag = Take(n - 1);
                Array.Resize(ref mag, 16);
                var v = new decimal(BitConverter.ToInt32(mag, 0), BitConverter.ToInt32(mag, 4), BitConverter.ToInt32(mag, 8), !positive, scale);
                // Decimal and numeric parameters reach the Engine as double, so they keep only
                // double precision, where SQL Server keeps the exact decimal value.
                return (double)v;
            }
            case 0x28:
                return U8() == 0 ? DBNull.Value : DateTime.MinValue.AddDays(UInt(Take(3))).ToString("yyyy-MM-dd");
            case 0x29: case 0x2A: case 0x2B:
            {
                byte scale = U8(), n = U8();
                if (n == 0) return DBNull.Value;
                int timeLen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                var time = TimeSpan.FromTicks(UInt(Take(timeLen)) * (long)Math.Pow(10, 7 - scale));
                if (type == 0x29) return time.ToString(@"hh\:mm\:ss\.FFFFFFF").TrimEnd('.');
                var date = DateTime.MinValue.AddDays(UInt(Take(3))) + time;
                if (type == 0x2B) date = date.AddMinutes((short)U16());
                return date.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF").TrimEnd('.');
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
            {
                ushort max = U16();
                bool text = type is 0xE7 or 0xEF or 0xA7 or 0xAF, unicode = type is 0xE7 or 0xEF;
                if (text) Take(5);
                byte[] data = max == 0xFFFF ? Plp() : U16() is var n && n == 0xFFFF ? null : Take(n);
                if (data == null) return DBNull.Value;
                return !text ? data : unicode ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
            }
            case 0x23: case 0x63: case 0x22:
            {
                I32();
                if (type != 0x22) Take(5);
                int n = I32();
                if (n < 0) return DBNull.Value;
                var data = Take(n);
                return type == 0x22 ? data : type == 0x63 ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
            }
            // Parameter types not listed here, such as xml or table-valued parameters, make
            // RpcReply answer the whole RPC with error 8016, while SQL Server accepts them.
            default: throw new InvalidDataException($"RPC parameter type 0x{type:X2} is not supported by the SQLite stand-in.");
        }
    }

    object Fixed(byte type, int len)
    {
        switch (type)
        {
            case 0x26: return len switch { 1 => (long)U8(), 2 => (long)(short)U16(), 4 => (long)I32(), _ => I64() };
            case 0x68: return (long)(U8() != 0 ? 1 : 0);
            case 0x6D: return len == 4 ? BitConverter.Int32BitsToSingle(I32()) : BitConverter.Int64BitsToDouble(I64());
            case 0x6E: return len == 4 ? I32() / 10000.0 : (double)(((long)I32() << 32 | (uint)I32()) / 10000m);
            case 0x24: return new Guid(Take(16)).ToString().ToUpperInvariant();
            default:
                if (len == 4) return Engine.DateText(SqlEpoch.AddDays(U16()).AddMinutes(U16()));
                int days = I32();
                uint ticks = (uint)I32();
                return Engine.DateText(SqlEpoch.AddDays(days).AddMilliseconds((long)(ticks / 0.3 + 0.5)));
        }
    }

    byte[] Plp()
    {
        if ((ulong)I64() == ulong.MaxValue) return null;
        var m = new MemoryStream();
        for (int n = I32(); n > 0; n = I32()) m.Write(Take(n));
        return m.ToArray();
    }
}
