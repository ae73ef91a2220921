// A stand-in for SQL Server written for this project (not SQL Server itself): the TDS side of it.
// It answers pre-login (no encryption), login, SQL batches, RPC calls of sp_executesql and transaction
// requests the way Mono's System.Data.SqlClient sends them, and writes results, row counts and errors.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    enum ColType { Int1, Int2, Int4, Int8, Bit, Float, DateTime, NVarChar, VarBinary }

    /// <summary>One result set: column names, the SQL Server types chosen for them, and the rows.</summary>
    class Result
    {
        public string[] Names;
        public ColType[] Types;
        public List<object[]> Rows = new List<object[]>();
        public string[] Decl; // declared types of the columns the values come from ("" for expressions)
        public int[] Long; // 2: ntext or nvarchar(max), 1: text or varchar(max) (SET TEXTSIZE cuts them), 0: other
    }

    /// <summary>An error sent to the client as an ERROR token (it becomes a SqlException there).</summary>
    class SqlError : Exception
    {
        public int Number;
        public SqlError(int number, string message) : base(message) { Number = number; }
    }

    /// <summary>Builds the tokens of one reply message.</summary>
    class TokenWriter
    {
        // SQL_Latin1_General_CP1_CI_AS: code page 1252, case-insensitive.
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static readonly DateTime Base1900 = new DateTime(1900, 1, 1);
        MemoryStream ms = new MemoryStream();

        public void Byte(int b) { ms.WriteByte((byte)b); }
        public void UShort(int v) { Byte(v); Byte(v >> 8); }
        public void Int(int v) { UShort(v); UShort(v >> 16); }
        public void Long(long v) { Int((int)v); Int((int)(v >> 32)); }
        public void Bytes(byte[] b) { ms.Write(b, 0, b.Length); }
        public void BVarChar(string s) { Byte(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void USVarChar(string s) { UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public byte[] ToArray() { return ms.ToArray(); }

        public void Done(int token, int status, int curCmd, long count)
        {
            Byte(token); UShort(status); UShort(curCmd); Long(count);
        }

        public void Error(int number, string message)
        {
            var t = new TokenWriter();
            t.Int(number); t.Byte(1); t.Byte(16); t.USVarChar(message); t.BVarChar("STANDIN"); t.BVarChar(""); t.Int(1);
            byte[] b = t.ToArray();
            Byte(0xAA); UShort(b.Length); Bytes(b);
        }

        public void EnvChange(int type, byte[] newValue, byte[] oldValue)
        {
            Byte(0xE3); UShort(3 + newValue.Length + oldValue.Length); Byte(type);
            Byte(newValue.Length); Bytes(newValue); Byte(oldValue.Length); Bytes(oldValue);
        }

        public void EnvChange(int type, string newValue, string oldValue)
        {
            Byte(0xE3); UShort(3 + 2 * (newValue.Length + oldValue.Length)); Byte(type);
            BVarChar(newValue); BVarChar(oldValue);
        }

        public void LoginAck()
        {
            string prog = "SQL Server stand-in";
            Byte(0xAD); UShort(1 + 4 + 1 + 2 * prog.Length + 4);
            // The acknowledgement always names the same program and version, whatever the client
            // sent, while SQL Server reports the TDS version it agreed on with the client and its
            // own build.
            Byte(1); Byte(0x74); Byte(0); Byte(0); Byte(4);
            BVarChar(prog); Byte(15); Byte(0); Byte(0x07); Byte(0xD0);
        }

        public void ResultSet(Result r, int textSize)
        {
            Byte(0x81); UShort(r.Names.Length);
            for (int i = 0; i < r.Names.Length; i++)
            {
                Int(0); UShort(0x0001 | 0x0008);
                switch (r.Types[i])
                {
                    case ColType.Int1: Byte(0x26); Byte(1); break;
                    case ColType.Int2: Byte(0x26); Byte(2); break;
                    case ColType.Int4: Byte(0x26); Byte(4); break;
                    case ColType.Int8: Byte(0x26); Byte(8); break;
                    case ColType.Bit: Byte(0x68); Byte(1); break;
                    case ColType.Float: Byte(0x6D); Byte(8); break;
                    case ColType.DateTime: Byte(0x6F); Byte(8); break;
                    // Every string column goes out as nvarchar(max) in the one fixed collation,
                    // whatever its declared type. SQL Server describes each column with its own
                    // type, length and collation.
                    case ColType.NVarChar: Byte(0xE7); UShort(0xFFFF); Bytes(Collation); break;
                    case ColType.VarBinary: Byte(0xA5); UShort(0xFFFF); break;
                }
                BVarChar(r.Names[i]);
            }
            foreach (object[] row in r.Rows)
            {
                Byte(0xD1);
                for (int i = 0; i < row.Length; i++) Value(r.Types[i], row[i], r.Long != null && r.Long[i] > 0 ? textSize * (3 - r.Long[i]) : 0);
            }
        }

        void Value(ColType t, object v, int textSize)
        {
            bool plp = t == ColType.NVarChar || t == ColType.VarBinary;
            if (v == null || v is DBNull)
            {
                if (plp) Long(-1); else Byte(0);
                return;
            }
            switch (t)
            {
                case ColType.Int1: Byte(1); Byte((int)Convert.ToInt64(v)); break;
                case ColType.Int2: Byte(2); UShort((int)Convert.ToInt64(v)); break;
                case ColType.Int4: Byte(4); Int((int)Convert.ToInt64(v)); break;
                case ColType.Int8: Byte(8); Long(Convert.ToInt64(v)); break;
                case ColType.Bit: Byte(1); Byte(Convert.ToInt64(v) != 0 ? 1 : 0); break;
                case ColType.Float: Byte(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(v, CultureInfo.InvariantCulture))); break;
                case ColType.DateTime:
                    DateTime d = Types.ToDate(v);
                    long ticks = (long)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3);
                    int days = (d.Date - Base1900).Days;
                    if (ticks >= 25920000) { ticks = 0; days++; }
                    Byte(8); Int(days); Int((int)ticks);
                    break;
                default:
                    byte[] b = t == ColType.VarBinary ? (byte[])v : Encoding.Unicode.GetBytes(Types.ToText(v));
                    if (textSize > 0 && b.Length > textSize) Array.Resize(ref b, textSize & ~1);
                    Long(b.Length);
                    if (b.Length > 0) { Int(b.Length); Bytes(b); }
                    Int(0);
                    break;
            }
        }
    }

    /// <summary>Reads the parameters of an RPC request.</summary>
    class TdsReader
    {
        byte[] b;
        public int Pos;
        public TdsReader(byte[] data, int pos) { b = data; Pos = pos; }
        public bool More { get { return Pos < b.Length; } }
        public int Byte() { return b[Pos++]; }
        public int UShort() { int v = b[Pos] | (b[Pos + 1] << 8); Pos += 2; return v; }
        public int Int() { int v = BitConverter.ToInt32(b, Pos); Pos += 4; return v; }
        public long Long() { long v = BitConverter.ToInt64(b, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n) { var r = new byte[n]; Array.Copy(b, Pos, r, 0, n); Pos += n; return r; }
        public string Chars(int n) { string s = Encoding.Unicode.GetString(b, Pos, 2 * n); Pos += 2 * n; return s; }

        public void SkipAllHeaders()
        {
            int total = BitConverter.ToInt32(b, Pos);
            if (total >= 4 && total <= b.Length - Pos) Pos += total;
        }

        byte[] Plp()
        {
            long total = Long();
            if (total == -1) return null;
            var ms = new MemoryStream();
            for (int n = Int(); n > 0; n = Int()) ms.Write(Bytes(n), 0, n);
            return ms.ToArray();
        }

        /// <summary>TYPE_INFO followed by the value; returns a .NET value or null.</summary>
        public object TypedValue()
        {
            int type = Byte();
            switch (type)
            {
                case 0x1F: return null;
                case 0x30: return (long)Byte();
                case 0x32: return Byte() != 0;
                case 0x34: return (long)(short)UShort();
                case 0x38: return (long)Int();
                case 0x7F: return Long();
                case 0x3E: return BitConverter.Int64BitsToDouble(Long());
                case 0x3B: { float f = BitConverter.ToSingle(b, Pos); Pos += 4; return (double)f; }
                case 0x3D: return Fixed(type, 8);
                case 0x3A: return Fixed(type, 4);
                case 0x3C: return Fixed(type, 8);
                case 0x7A: return Fixed(type, 4);
                case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6E: case 0x24:
                    {
                        Byte();
                        int len = Byte();
                        return len == 0 ? null : Fixed(type, len);
                    }
                case 0x6A: case 0x6C:
                    {
                        Byte(); Byte(); int scale = Byte();
                        int len = Byte();
                        if (len == 0) return null;
                        int sign = Byte();
                        decimal m = 0;
                        byte[] mag = Bytes(len - 1);
                        for (int i = mag.Length - 1; i >= 0; i--) m = m * 256 + mag[i];
                        for (int i = 0; i < scale; i++) m /= 10;
                        return (double)(sign == 1 ? m : -m);
                    }
                case 0x28:
                    {
                        int len = Byte();
                        if (len == 0) return null;
                        int days = b[Pos] | (b[Pos + 1] << 8) | (b[Pos + 2] << 16);
                        Pos += 3;
                        return new DateTime(1, 1, 1).AddDays(days);
                    }
                case 0x29: case 0x2A: case 0x2B:
                    {
                        int scale = Byte();
                        int len = Byte();
                        if (len == 0) return null;
                        int tlen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                        long units = 0;
                        byte[] tb = Bytes(tlen);
                        for (int i = tlen - 1; i >= 0; i--) units = units * 256 + tb[i];
                        TimeSpan time = TimeSpan.FromTicks(units * (long)Math.Pow(10, 7 - scale));
                        if (type == 0x29) return new DateTime(1900, 1, 1) + time;
                        int days = b[Pos] | (b[Pos + 1] << 8) | (b[Pos + 2] << 16);
                        Pos += 3;
                        if (type == 0x2B) Pos += 2;
                        return new DateTime(1, 1, 1).AddDays(days) + time;
                    }
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
                    {
                        int max = UShort();
                        bool text = type != 0xA5 && type != 0xAD;
                        if (text) Bytes(5);
                        byte[] data;
                        if (max == 0xFFFF) data = Plp();
                        else
                        {
                            int len = UShort();
                            data = len == 0xFFFF ? null : Bytes(len);
                        }
                        if (data == null) return null;
                        if (!text) return data;
                        return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(data) : Types.Ansi.GetString(data);
                    }
                case 0x23: case 0x63: case 0x22:
                    {
                        Int();
                        if (type != 0x22) Bytes(5);
                        int len = Int();
                        if (len == -1) return null;
                        byte[] data = Bytes(len);
                        if (type == 0x22) return data;
                        return type == 0x63 ? Encoding.Unicode.GetString(data) : Types.Ansi.GetString(data);
                    }
                default:
                    // Parameters of any TDS type not listed above are refused with error 8016,
                    // while SQL Server accepts them.
                    throw new SqlError(8016, "The stand-in does not read parameters of TDS type 0x" + type.ToString("X2") + ".");
            }
        }

        object Fixed(int type, int len)
        {
            switch (type)
            {
                case 0x26: return len == 1 ? (long)Byte() : len == 2 ? (long)(short)UShort() : len == 4 ? (long)Int() : Long();
                case 0x68: return Byte() != 0;
                case 0x6D: return len == 4 ? (object)(double)BitConverter.ToSingle(Bytes(4), 0) : BitConverter.Int64BitsToDouble(Long());
                case 0x24: return new Guid(Bytes(16)).ToString();
                case 0x3C: case 0x7A: case 0x6E:
                    if (len == 4) return Int() / 10000.0;
                    long hi = Int(); long lo = (uint)Int();
                    return ((hi << 32) | lo) / 10000.0;
                default:
                    if (len == 4) { int d = UShort(); int m = UShort(); return new DateTime(1900, 1, 1).AddDays(d).AddMinutes(m); }
                    int days = Int(); long ticks = (uint)Int();
                    return new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(ticks / 0.3));
            }
        }
    }

    /// <summary>One client connection: reads request messages and sends one reply to each.</summary>
    class Connection
    {
        Socket socket;
        NetworkStream stream;
        Session session;
        int packetSize = 4096;

        public Connection(Socket s, Session session)
        {
            socket = s;
            socket.NoDelay = true;
            stream = new NetworkStream(s);
            this.session = session;
        }

        public void Run()
        {
            try
            {
                int type, status;
                byte[] msg;
                while ((msg = ReadMessage(out type, out status)) != null) Handle(type, status, msg);
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (Exception e) { Console.Error.WriteLine("connection: " + e); }
            finally
            {
                session.Close();
                socket.Close();
            }
        }

        bool ReadFull(byte[] buf, int n)
        {
            int got = 0;
            while (got < n)
            {
                int k = stream.Read(buf, got, n - got);
                if (k <= 0) return false;
                got += k;
            }
            return true;
        }

        byte[] ReadMessage(out int type, out int status)
        {
            var ms = new MemoryStream();
            var hdr = new byte[8];
            type = status = 0;
            for (bool first = true; ; first = false)
            {
                if (!ReadFull(hdr, 8)) return null;
                type = hdr[0];
                if (first) status = hdr[1];
                int len = (hdr[2] << 8) | hdr[3];
                var body = new byte[len - 8];
                if (!ReadFull(body, body.Length)) return null;
                ms.Write(body, 0, body.Length);
                if ((hdr[1] & 1) != 0) return ms.ToArray();
            }
        }

        void Send(byte[] payload)
        {
            var all = new MemoryStream();
            int max = packetSize - 8, pos = 0, number = 1;
            do
            {
                int n = Math.Min(max, payload.Length - pos);
                bool last = pos + n >= payload.Length;
                all.WriteByte(4); all.WriteByte((byte)(last ? 1 : 0));
                all.WriteByte((byte)((n + 8) >> 8)); all.WriteByte((byte)(n + 8));
                all.WriteByte(0); all.WriteByte(0x33); all.WriteByte((byte)number++); all.WriteByte(0);
                all.Write(payload, pos, n);
                pos += n;
            } while (pos < payload.Length);
            byte[] bytes = all.ToArray();
            stream.Write(bytes, 0, bytes.Length);
        }

        void Handle(int type, int status, byte[] msg)
        {
            var w = new TokenWriter();
            if ((status & 0x18) != 0) session.Reset();
            switch (type)
            {
                case 0x12: // PRELOGIN: version, encryption not supported, instance, thread id, no MARS
                    byte[] data = { 0x0F, 0x00, 0x07, 0xD0, 0x00, 0x00, 0x02, 0x00, 0, 0, 0, 0, 0x00 };
                    int[][] opts = { new[] { 0, 6 }, new[] { 1, 1 }, new[] { 2, 1 }, new[] { 3, 4 }, new[] { 4, 1 } };
                    int off = opts.Length * 5 + 1, at = 0;
                    foreach (int[] o in opts)
                    {
                        w.Byte(o[0]); w.Byte((off + at) >> 8); w.Byte(off + at); w.Byte(0); w.Byte(o[1]);
                        at += o[1];
                    }
                    // The reply is the same whatever pre-login options the client sent, since this
                    // handler never reads them, while SQL Server shapes its answer by them.
                    w.Byte(0xFF); w.Bytes(data);
                    break;
                case 0x10: // LOGIN7
                    packetSize = Math.Max(512, Math.Min(32767, BitConverter.ToInt32(msg, 8)));
                    Func<int, string> field = o => Encoding.Unicode.GetString(msg, BitConverter.ToUInt16(msg, o), 2 * BitConverter.ToUInt16(msg, o + 2));
                    try
                    {
                        session.Login(field(68), field(40), field(36));
                    }
                    catch (SqlError e)
                    {
                        w.Error(e.Number, e.Message);
                        w.Done(0xFD, 2, 0, 0);
                        break;
                    }
                    w.LoginAck();
                    w.EnvChange(1, session.Catalog, "master");
                    w.EnvChange(7, TokenWriter.Collation, new byte[0]);
                    w.EnvChange(4, packetSize.ToString(), "4096");
                    w.Done(0xFD, 0, 0, 0);
                    break;
                case 0x01: // SQL batch
                    {
                        var br = new TdsReader(msg, 0);
                        br.SkipAllHeaders();
                        session.Batch(w, Encoding.Unicode.GetString(msg, br.Pos, msg.Length - br.Pos), null, false);
                        break;
                    }
                case 0x03: // RPC
                    Rpc(w, msg);
                    break;
                case 0x0E: // transaction manager request
                    {
                        var tr = new TdsReader(msg, 0);
                        tr.SkipAllHeaders();
                        int req = tr.UShort();
                        try
                        {
                            byte[] id = BitConverter.GetBytes((long)session.GetHashCode());
                            // Only begin, commit and rollback take effect here. Other transaction
                            // manager requests get a plain DONE with no error and no action, while
                            // SQL Server carries them out.
                            if (req == 5) { session.Transaction("begin"); w.EnvChange(8, id, new byte[0]); }
                            else if (req == 7) { session.Transaction("commit"); w.EnvChange(9, new byte[0], id); }
                            else if (req == 8) { session.Transaction("rollback"); w.EnvChange(10, new byte[0], id); }
                            w.Done(0xFD, 0, 0, 0);
                        }
                        catch (SqlError e)
                        {
                            w.Error(e.Number, e.Message);
                            w.Done(0xFD, 2, 0, 0);
                        }
                        break;
                    }
                case 0x06: // attention
                    w.Done(0xFD, 0x20, 0, 0);
                    break;
                default:
                    // Bulk load and every other message type not handled above get error 50000
                    // here, while SQL Server takes them.
                    w.Error(50000, "The stand-in does not take TDS messages of type " + type + ".");
                    w.Done(0xFD, 2, 0, 0);
                    break;
            }
            Send(w.ToArray());
        }

        void Rpc(TokenWriter w, byte[] msg)
        {
            var r = new TdsReader(msg, 0);
            r.SkipAllHeaders();
            int nameLen = r.UShort();
            string proc = nameLen == 0xFFFF ? (r.UShort() == 10 ? "sp_executesql" : "?") : r.Chars(nameLen);
            r.UShort();
            var values = new List<KeyValuePair<string, object>>();
            try
            {
                while (r.More)
                {
                    string name = r.Chars(r.Byte());
                    r.Byte();
                    values.Add(new KeyValuePair<string, object>(name, r.TypedValue()));
                }
                string p = proc.ToLowerInvariant();
                // Only sp_executesql runs here. Any other procedure name, and any procedure id
                // other than the one mapped above, gives error 2812, while SQL Server runs every
                // stored procedure that exists.
                if (!p.EndsWith("sp_executesql") && !p.EndsWith("spexecutesql2"))
                    throw new SqlError(2812, "Could not find stored procedure '" + proc + "'.");
                if (values.Count == 0 || !(values[0].Value is string))
                    throw new SqlError(214, "Procedure expects parameter '@statement' of type 'ntext/nchar/nvarchar'.");
            }
            catch (SqlError e)
            {
                w.Error(e.Number, e.Message);
                w.Done(0xFE, 2, 0, 0);
                return;
            }
            var pars = new Dictionary<string, object>();
            // The second value, the parameter declaration list, is never read, so values keep the
            // types they arrived in. SQL Server converts them to the declared types and rejects
            // parameters that were not declared.
            for (int i = 2; i < values.Count; i++)
            {
                string n = values[i].Key.ToLowerInvariant();
                pars[n.StartsWith("@") ? n : "@" + n] = values[i].Value;
            }
            session.Batch(w, (string)values[0].Value, pars, true);
        }
    }
}
