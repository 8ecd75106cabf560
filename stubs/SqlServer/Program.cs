// Stand-in for Microsoft SQL Server: listener and TDS session loop (PRELOGIN, LOGIN7, batches, RPC, transactions).
using System.Buffers.Binary;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SqlStandIn;

public static class Program
{
    public static int Main(string[] args)
    {
        int port = 14330; string data = Environment.GetEnvironmentVariable("SQLSTANDIN_DATA") ?? "/tmp/tableflow-sql";
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--data" && i + 1 < args.Length) data = args[++i];
            else if (args[i] == "--port" && i + 1 < args.Length) port = int.Parse(args[++i]);
            else if (int.TryParse(args[i], out var p)) port = p;
        }
        Directory.CreateDirectory(data);
        var server = new Server(Path.GetFullPath(data));
        // Listens on loopback only, with a default port of 14330, whereas a default SQL Server
        // instance takes port 1433 on all interfaces.
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}, data in {data}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            client.NoDelay = true;
            new Thread(() => { try { new Connection(server, client).Run(); } catch (Exception e) { if (e is not IOException && e is not EndOfStreamException) Console.Error.WriteLine(e); } finally { client.Close(); } }) { IsBackground = true }.Start();
        }
    }
}

sealed class Connection
{
    readonly Server server; readonly TcpClient client; readonly NetworkStream ns; readonly TdsWriter w = new();
    Session session;
    public Connection(Server s, TcpClient c) { server = s; client = c; ns = c.GetStream(); }

    byte[] ReadMessage(out byte type, out byte firstStatus)
    {
        var ms = new MemoryStream(); type = 0; firstStatus = 0; bool first = true;
        var hdr = new byte[8];
        while (true)
        {
            ns.ReadExactly(hdr);
            if (first) { type = hdr[0]; firstStatus = hdr[1]; first = false; }
            int len = hdr[2] << 8 | hdr[3];
            var body = new byte[len - 8]; ns.ReadExactly(body); ms.Write(body);
            if ((hdr[1] & 1) != 0) return ms.ToArray();
        }
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                var msg = ReadMessage(out var type, out var status);
                switch (type)
                {
                    case 0x12: PreLogin(); break;
                    case 0x10: if (!Login(msg)) return; break;
                    case 0x06: w.Done(0xFD, 0x20, 0, 0); w.Flush(ns); break;
                    default:
                        if (session == null) return;
                        lock (server.Lock)
                        {
                            if ((status & 0x08) != 0) session.Reset(true);
                            else if ((status & 0x10) != 0) session.Reset(false);
                            try { Dispatch(type, msg); }
                            catch (Exception e) { Console.Error.WriteLine(e); w.Error(50000, e.Message); w.Done(0xFD, 2, 0, 0); }
                        }
                        w.Flush(ns);
                        break;
                }
            }
        }
        finally { if (session != null) lock (server.Lock) session.Close(); }
    }

    void PreLogin()
    {
        // options: VERSION, ENCRYPTION, INSTOPT, THREADID, MARS
        var opts = new (byte tok, byte[] data)[] { (0, new byte[] { 16, 0, 0x03, 0xE8, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[0]), (4, new byte[] { 0 }) };
        var ms = new MemoryStream(); int off = opts.Length * 5 + 1;
        foreach (var o in opts) { ms.WriteByte(o.tok); ms.WriteByte((byte)(off >> 8)); ms.WriteByte((byte)off); ms.WriteByte((byte)(o.data.Length >> 8)); ms.WriteByte((byte)o.data.Length); off += o.data.Length; }
        ms.WriteByte(0xFF);
        foreach (var o in opts) ms.Write(o.data);
        w.RawBytes(ms.ToArray()); w.Flush(ns);
    }

    bool Login(byte[] m)
    {
        int packetSize = BinaryPrimitives.ReadInt32LittleEndian(m.AsSpan(8));
        string Field(int at) { int ib = m[at] | m[at + 1] << 8, cch = m[at + 2] | m[at + 3] << 8; return Encoding.Unicode.GetString(m, ib, cch * 2); }
        // No password is read or checked, and any user name is accepted when the database exists,
        // unlike SQL Server, which authenticates the login.
        string user = Field(40), db = Field(68);
        if (string.IsNullOrEmpty(db)) db = "master";
        if (packetSize < 512 || packetSize > 32767) packetSize = 4096;
        lock (server.Lock)
        {
            var name = server.FindDb(db);
            if (name == null)
            {
                w.Error(4060, $"Cannot open database \"{db}\" requested by the login. The login failed.", 11);
                w.Error(18456, $"Login failed for user '{user}'.", 14);
                w.Done(0xFD, 2, 0, 0); w.Flush(ns); return false;
            }
            session = new Session(server, name);
            w.EnvChange(1, name, "master");
            w.EnvCollation();
            w.EnvChange(2, "us_english", "");
            w.LoginAck();
            w.EnvChange(4, packetSize.ToString(), "4096");
            w.Done(0xFD, 0, 0, 0);
            w.Flush(ns);
            w.PacketSize = packetSize;
        }
        return true;
    }

    void Dispatch(byte type, byte[] msg)
    {
        var r = new TdsReader(msg);
        switch (type)
        {
            case 0x01:
                r.SkipAllHeaders();
                session.RunBatch(Encoding.Unicode.GetString(msg, r.Pos, msg.Length - r.Pos), w);
                break;
            case 0x03: Rpc(r); break;
            case 0x0E:
                {
                    r.SkipAllHeaders();
                    int req = r.U16();
                    switch (req)
                    {
                        case 5: session.BeginTran(w); break;
                        case 7: session.EndTran(w, true); break;
                        case 8: session.EndTran(w, false); break;
                        // Other transaction manager requests, such as save points, get a DONE
                        // token but have no effect here, unlike SQL Server.
                        default: break;
                    }
                    w.Done(0xFD, 0, 0, 0);
                    break;
                }
            default: w.Error(50000, "Unsupported TDS message type " + type); w.Done(0xFD, 2, 0, 0); break;
        }
    }

    void Rpc(TdsReader r)
    {
        r.SkipAllHeaders();
        while (!r.End)
        {
            int nameLen = r.U16(); string proc;
            if (nameLen == 0xFFFF) { int id = r.U16(); proc = id switch { 10 => "sp_executesql", 11 => "sp_prepare", 12 => "sp_execute", 13 => "sp_prepexec", 15 => "sp_unprepare", _ => "sp_id" + id }; }
            else proc = r.Str(nameLen);
            r.U16(); // option flags
            var ps = new List<RpcParam>();
            while (!r.End && r.Pos < int.MaxValue)
            {
                byte peek = r.B(); r.Pos--;
                if (peek == 0x80 || peek == 0xFF || peek == 0xFE) { r.B(); break; }
                var p = new RpcParam { Name = r.BVar() }; byte st = r.B(); p.Output = (st & 1) != 0;
                p.Value = r.TypedValue(out p.Type);
                ps.Add(p);
            }
            session.RunRpc(proc, ps, w);
        }
    }
}

public sealed class RpcParam { public string Name; public bool Output; public SqlType Type; public object Value; }
