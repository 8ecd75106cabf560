// Stand-in for Microsoft SQL Server: TDS 7.4 wire protocol (packets, login, result tokens, RPC parameters).
using System.Buffers.Binary;
using System.Globalization;
using System.Net.Sockets;
using System.Text;

namespace SqlStandIn;

/// <summary>Declared SQL Server type of a result column or parameter.</summary>
public sealed class SqlType
{
    public char Kind; // i int, l bigint, b bit, f float, d decimal, D datetime, a date, n nvarchar, x varbinary
    public int Prec = 18, Scale, Len = -1; // Len -1 = max
    public static SqlType Of(char k) => new SqlType { Kind = k };

    public static SqlType Parse(string decl)
    {
        if (string.IsNullOrWhiteSpace(decl)) return null;
        var s = decl.Trim().ToLowerInvariant();
        int p = s.IndexOf('(');
        string name = (p < 0 ? s : s[..p]).Trim(), args = p < 0 ? "" : s[(p + 1)..].TrimEnd(')', ' ');
        var parts = args.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        int A(int i, int def) => parts.Length > i && int.TryParse(parts[i], out var v) ? v : def;
        switch (name)
        {
            case "int": case "smallint": case "tinyint": return Of('i');
            case "bigint": return Of('l');
            case "bit": return Of('b');
            case "float": case "real": case "double": return Of('f');
            case "decimal": case "numeric": case "dec": return new SqlType { Kind = 'd', Prec = A(0, 18), Scale = A(1, 0) };
            // money and smallmoney become decimals here, so they go out as DECIMALN rather than
            // SQL Server's MONEYN.
            case "money": return new SqlType { Kind = 'd', Prec = 19, Scale = 4 };
            case "smallmoney": return new SqlType { Kind = 'd', Prec = 10, Scale = 4 };
            case "datetime": case "datetime2": case "smalldatetime": case "datetimeoffset": return Of('D');
            case "date": return Of('a');
            case "varbinary": case "binary": case "image": case "timestamp": case "rowversion":
                return new SqlType { Kind = 'x', Len = args == "max" || name == "image" || parts.Length == 0 ? -1 : A(0, 8000) };
            case "integer": case "real_": return null;
            default:
                if (name.Contains("char") || name == "text" || name == "ntext" || name == "xml" || name == "uniqueidentifier" || name == "time" || name == "sysname")
                    return new SqlType { Kind = 'n', Len = args == "max" || name.EndsWith("text") || name == "xml" ? -1 : A(0, name == "uniqueidentifier" ? 36 : 30) };
                return null;
        }
    }
}

public sealed class ResultSet
{
    public List<string> Names = new();
    public List<SqlType> Types = new();
    public List<object[]> Rows = new();
}

public sealed class TdsWriter
{
    readonly MemoryStream ms = new();
    public int PacketSize = 4096;
    public bool HasError;
    void B(byte b) => ms.WriteByte(b);
    void U16(int v) { B((byte)v); B((byte)(v >> 8)); }
    void I32(int v) { Span<byte> s = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(s, v); ms.Write(s); }
    void I64(long v) { Span<byte> s = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(s, v); ms.Write(s); }
    void Raw(byte[] b) => ms.Write(b);
    void BVar(string s) { s ??= ""; B((byte)s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
    void UsVar(string s) { s ??= ""; U16(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    public void EnvChange(byte type, string newV, string oldV)
    {
        var n = Encoding.Unicode.GetBytes(newV); var o = Encoding.Unicode.GetBytes(oldV);
        B(0xE3); U16(3 + n.Length + o.Length); B(type); B((byte)newV.Length); Raw(n); B((byte)oldV.Length); Raw(o);
    }
    public void EnvChangeBin(byte type, byte[] newV, byte[] oldV)
    {
        B(0xE3); U16(3 + newV.Length + oldV.Length); B(type); B((byte)newV.Length); Raw(newV); B((byte)oldV.Length); Raw(oldV);
    }
    public void EnvCollation()
    {
        B(0xE3); U16(3 + 5); B(7); B(5); Raw(Collation); B(0);
    }
    public void LoginAck()
    {
        var name = "Microsoft SQL Server";
        // The server name and the program version bytes are fixed here, whereas SQL Server reports
        // its own build in LOGINACK.
        B(0xAD); U16(1 + 4 + 1 + name.Length * 2 + 4); B(1); Raw(new byte[] { 0x74, 0, 0, 4 }); BVar(name); Raw(new byte[] { 16, 0, 0x03, 0xE8 });
    }
    public void Error(int number, string msg, byte cls = 16, byte state = 1)
    {
        HasError = true;
        var server = "localhost";
        // The server name is fixed to localhost, the procedure name is empty and the line number
        // is 1, whereas SQL Server fills in its instance name and the procedure and line where the
        // error arose.
        B(0xAA); U16(4 + 1 + 1 + 2 + msg.Length * 2 + 1 + server.Length * 2 + 1 + 4);
        I32(number); B(state); B(cls); UsVar(msg); BVar(server); BVar(""); I32(1);
    }
    public void Info(string msg)
    {
        var server = "localhost";
        // Informational messages always carry number 0, state 1 and class 0 here, with the same
        // fixed server and line, whereas SQL Server sends the message's own number and location.
        B(0xAB); U16(4 + 1 + 1 + 2 + msg.Length * 2 + 1 + server.Length * 2 + 1 + 4);
        I32(0); B(1); B(0); UsVar(msg); BVar(server); BVar(""); I32(1);
    }
    public void Done(byte token, int status, int curCmd, long count)
    {
        B(token); U16(status); U16(curCmd); I64(count);
    }
    public void ReturnStatus(int v) { B(0x79); I32(v); }
    public void ReturnValue(ushort ordinal, string name, SqlType t, object v)
    {
        B(0xAC); U16(ordinal); BVar(name); B(1); I32(0); U16(0); TypeInfo(t); Value(t, v);
    }

    public void Results(ResultSet rs)
    {
        B(0x81); U16(rs.Names.Count);
        for (int i = 0; i < rs.Names.Count; i++)
        {
            I32(0); U16(0x0001 | 0x0008); TypeInfo(rs.Types[i]); BVar(rs.Names[i]);
        }
        foreach (var row in rs.Rows)
        {
            B(0xD1);
            for (int i = 0; i < row.Length; i++) Value(rs.Types[i], row[i]);
        }
    }

    void TypeInfo(SqlType t)
    {
        switch (t.Kind)
        {
            // Every integer column goes out as a 4-byte INTN, so smallint and tinyint columns
            // (which Parse maps to i) are reported as int, unlike SQL Server, which sends their
            // own widths.
            case 'i': B(0x26); B(4); break;
            case 'l': B(0x26); B(8); break;
            case 'b': B(0x68); B(1); break;
            case 'f': B(0x6D); B(8); break;
            case 'd': B(0x6A); B(17); B((byte)Math.Clamp(t.Prec, 1, 38)); B((byte)Math.Clamp(t.Scale, 0, 38)); break;
            // datetime2, smalldatetime and datetimeoffset all go out as an 8-byte DATETIMEN here,
            // unlike SQL Server, which sends each with its own type token.
            case 'D': B(0x6F); B(8); break;
            case 'a': B(0x28); break;
            case 'x': B(0xA5); U16(t.Len < 0 || t.Len > 8000 ? 0xFFFF : 8000); break;
            // Non-max character columns always announce 8000 bytes here rather than the declared
            // length, and time, uniqueidentifier and xml are also sent as nvarchar, unlike SQL
            // Server.
            default: B(0xE7); U16(t.Len < 0 || t.Len > 4000 ? 0xFFFF : 8000); Raw(Collation); break;
        }
    }

    void Plp(byte[] data)
    {
        I64(data.Length); if (data.Length > 0) { I32(data.Length); Raw(data); }
        I32(0);
    }

    void Value(SqlType t, object v)
    {
        bool plp = (t.Kind == 'n' || t.Kind == 'x') && (t.Len < 0 || t.Len > (t.Kind == 'n' ? 4000 : 8000));
        if (v == null || v is DBNull)
        {
            if (plp) I64(-1);
            else if (t.Kind == 'n' || t.Kind == 'x') U16(0xFFFF);
            else B(0);
            return;
        }
        switch (t.Kind)
        {
            case 'i': B(4); I32((int)Convert.ToInt64(v)); break;
            case 'l': B(8); I64(Convert.ToInt64(v)); break;
            case 'b': B(1); B((byte)(Convert.ToBoolean(v) ? 1 : 0)); break;
            case 'f': B(8); I64(BitConverter.DoubleToInt64Bits(Convert.ToDouble(v))); break;
            case 'd':
                {
                    decimal d = Math.Round(Convert.ToDecimal(v), Math.Min(t.Scale, 28));
                    var bits = decimal.GetBits(d); int sc = (bits[3] >> 16) & 0xFF;
                    var mag = new System.Numerics.BigInteger(new byte[] { }.Concat(BitConverter.GetBytes(bits[0])).Concat(BitConverter.GetBytes(bits[1])).Concat(BitConverter.GetBytes(bits[2])).Concat(new byte[] { 0 }).ToArray());
                    mag *= System.Numerics.BigInteger.Pow(10, t.Scale - sc);
                    B(17); B((byte)(d < 0 ? 0 : 1));
                    var mb = mag.ToByteArray(); var buf = new byte[16]; Array.Copy(mb, buf, Math.Min(16, mb.Length)); Raw(buf);
                    break;
                }
            case 'D':
                {
                    var dt = (DateTime)v;
                    B(8); I32((dt.Date - new DateTime(1900, 1, 1)).Days);
                    I32((int)Math.Round(dt.TimeOfDay.Ticks / (TimeSpan.TicksPerMillisecond * 10 / 3.0)));
                    break;
                }
            case 'a':
                {
                    int days = (((DateTime)v).Date - DateTime.MinValue).Days;
                    B(3); B((byte)days); B((byte)(days >> 8)); B((byte)(days >> 16)); break;
                }
            case 'x':
                {
                    var b = (byte[])v;
                    if (plp) Plp(b); else { U16(b.Length); Raw(b); }
                    break;
                }
            default:
                {
                    var b = Encoding.Unicode.GetBytes((string)v);
                    if (plp) Plp(b); else { U16(b.Length); Raw(b); }
                    break;
                }
        }
    }

    public void Flush(NetworkStream ns, byte type = 0x04)
    {
        var data = ms.ToArray(); ms.SetLength(0);
        int pos = 0, max = PacketSize - 8; byte id = 1;
        do
        {
            int n = Math.Min(max, data.Length - pos);
            var hdr = new byte[8]; hdr[0] = type; hdr[1] = (byte)(pos + n >= data.Length ? 1 : 0);
            // Bytes 4 and 5 hold the SPID, which is fixed at 51 here for every session, whereas
            // SQL Server writes the session's own SPID.
            hdr[2] = (byte)((n + 8) >> 8); hdr[3] = (byte)(n + 8); hdr[4] = 0; hdr[5] = 51; hdr[6] = id++;
            ns.Write(hdr); ns.Write(data, pos, n); pos += n;
        } while (pos < data.Length);
        ns.Flush();
        HasError = false;
    }
    public void RawBytes(byte[] b) => Raw(b);
}

/// <summary>Reads RPC payloads.</summary>
public sealed class TdsReader
{
    readonly byte[] d; public int Pos;
    public TdsReader(byte[] data, int pos = 0) { d = data; Pos = pos; }
    public bool End => Pos >= d.Length;
    public byte B() => d[Pos++];
    public int U16() { int v = d[Pos] | d[Pos + 1] << 8; Pos += 2; return v; }
    public int I32() { int v = BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(Pos)); Pos += 4; return v; }
    public long I64() { long v = BinaryPrimitives.ReadInt64LittleEndian(d.AsSpan(Pos)); Pos += 8; return v; }
    public byte[] Bytes(int n) { var r = d.AsSpan(Pos, n).ToArray(); Pos += n; return r; }
    public string Str(int chars) { var s = Encoding.Unicode.GetString(d, Pos, chars * 2); Pos += chars * 2; return s; }
    public string BVar() => Str(B());
    public void SkipAllHeaders() { int len = BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(Pos)); Pos += len; }

    byte[] ReadPlp()
    {
        long total = I64(); if (total == -1) return null;
        var ms = new MemoryStream();
        while (true) { int n = I32(); if (n == 0) break; ms.Write(d, Pos, n); Pos += n; }
        return ms.ToArray();
    }

    /// <summary>Reads TYPE_INFO and value; returns value as a CLR object (string, long, double, decimal, bool, DateTime, byte[]).</summary>
    public object TypedValue(out SqlType type)
    {
        byte t = B(); type = Of(t);
        switch (t)
        {
            case 0x26: { B(); int n = B(); if (n == 0) return null; type = SqlType.Of(n == 8 ? 'l' : 'i'); return n switch { 1 => (long)B(), 2 => (long)(short)U16(), 4 => (long)I32(), _ => I64() }; }
            case 0x30: return (long)B();
            case 0x34: return (long)(short)U16();
            case 0x38: return (long)I32();
            case 0x7F: return I64();
            case 0x68: { B(); int n = B(); return n == 0 ? null : B() != 0; }
            case 0x32: return B() != 0;
            case 0x6D: { B(); int n = B(); if (n == 0) return null; return n == 4 ? (double)BitConverter.Int32BitsToSingle(I32()) : BitConverter.Int64BitsToDouble(I64()); }
            case 0x3E: return BitConverter.Int64BitsToDouble(I64());
            case 0x3B: return (double)BitConverter.Int32BitsToSingle(I32());
            case 0x6A: case 0x6C:
                {
                    B(); int prec = B(), scale = B(); type = new SqlType { Kind = 'd', Prec = prec, Scale = scale };
                    int n = B(); if (n == 0) return null;
                    bool pos = B() == 1; var mag = Bytes(n - 1);
                    var bi = new System.Numerics.BigInteger(mag.Concat(new byte[] { 0 }).ToArray());
                    decimal v = (decimal)bi / (decimal)Math.Pow(10, scale);
                    return pos ? v : -v;
                }
            case 0x6E: { B(); int n = B(); if (n == 0) return null; type = new SqlType { Kind = 'd', Prec = 19, Scale = 4 }; if (n == 4) return I32() / 10000m; long hi = (uint)I32(), lo = (uint)I32(); return ((hi << 32) | lo) / 10000m; }
            case 0x6F:
                {
                    B(); int n = B(); if (n == 0) return null;
                    if (n == 4) { int days = U16(), mins = U16(); return new DateTime(1900, 1, 1).AddDays(days).AddMinutes(mins); }
                    int dd = I32(); uint ticks = (uint)I32();
                    return new DateTime(1900, 1, 1).AddDays(dd).AddTicks((long)Math.Round(ticks * (TimeSpan.TicksPerMillisecond * 10 / 3.0)));
                }
            case 0x28: { int n = B(); if (n == 0) return null; int days = d[Pos] | d[Pos + 1] << 8 | d[Pos + 2] << 16; Pos += 3; return DateTime.MinValue.AddDays(days); }
            case 0x29: case 0x2A: case 0x2B:
                {
                    int scale = B(); int n = B(); if (n == 0) return null;
                    int tlen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                    long tv = 0; for (int i = 0; i < tlen; i++) tv |= (long)d[Pos + i] << (8 * i); Pos += tlen;
                    var time = TimeSpan.FromTicks(tv * (long)Math.Pow(10, 7 - scale));
                    // This format drops the fractional seconds of a time parameter, whereas SQL
                    // Server keeps them.
                    if (t == 0x29) { type = SqlType.Of('n'); return time.ToString(@"hh\:mm\:ss"); }
                    int days = d[Pos] | d[Pos + 1] << 8 | d[Pos + 2] << 16; Pos += 3;
                    var dt = DateTime.MinValue.AddDays(days).Add(time);
                    if (t == 0x2B) { int off = (short)U16(); dt = dt.AddMinutes(off); }
                    return dt;
                }
            case 0x24: { B(); int n = B(); if (n == 0) return null; type = SqlType.Of('n'); return new Guid(Bytes(16)).ToString(); }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
                {
                    int max = U16(); bool chars = t != 0xA5 && t != 0xAD; bool uni = t == 0xE7 || t == 0xEF;
                    if (chars) Bytes(5);
                    byte[] data;
                    if (max == 0xFFFF) data = ReadPlp();
                    else { int n = U16(); data = n == 0xFFFF ? null : Bytes(n); }
                    if (data == null) return null;
                    if (!chars) return data;
                    return uni ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
                }
            case 0x22: case 0x23: case 0x63:
                {
                    I32(); if (t != 0x22) Bytes(5);
                    int n = I32(); if (n == -1) return null; var data = Bytes(n);
                    return t == 0x22 ? data : t == 0x63 ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
                }
            // SQL Server accepts xml and table-valued parameters, but this reader rejects both.
            case 0xF1: throw new NotSupportedException("xml parameters");
            case 0xF3: throw new NotSupportedException("table-valued parameters");
            default: throw new NotSupportedException("parameter type 0x" + t.ToString("X2"));
        }
    }

    static SqlType Of(byte t) => t switch
    {
        0x26 or 0x30 or 0x34 or 0x38 => SqlType.Of('i'),
        0x7F => SqlType.Of('l'),
        0x68 or 0x32 => SqlType.Of('b'),
        0x6D or 0x3E or 0x3B => SqlType.Of('f'),
        0x6F or 0x2A or 0x2B or 0x3D => SqlType.Of('D'),
        0x28 => SqlType.Of('a'),
        0xA5 or 0xAD or 0x22 => SqlType.Of('x'),
        _ => SqlType.Of('n'),
    };
}
