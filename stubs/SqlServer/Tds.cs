// Stand-in for Microsoft SQL Server (part of stubs/SqlServer): the TDS 7.4 wire protocol, without TLS.
// One TdsSession per client connection: PRELOGIN, LOGIN7, SQL batches, RPC sp_executesql, attention.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>A value sent by the client as an RPC parameter, already converted to what SQLite stores.</summary>
    class Param
    {
        public string Name;
        public object Value;
        public bool IsString;
    }

    /// <summary>A T-SQL error that goes back to the client as an ERROR token.</summary>
    class SqlError : Exception
    {
        public int Number;
        public byte Class;
        public SqlError(int number, string message, byte cls = 16) : base(message) { Number = number; Class = cls; }
    }

    /// <summary>A buffered result set: column names, TDS types chosen from the declared types and values, rows.</summary>
    class ResultSet
    {
        public string[] Names;
        public string[] DeclTypes;
        public List<object[]> Rows = new List<object[]>();
    }

    class TdsSession
    {
        const byte PktSqlBatch = 1, PktRpc = 3, PktReply = 4, PktAttention = 6, PktTransMgr = 14, PktLogin7 = 16, PktPrelogin = 18;
        // Polish_CI_AS: LCID 0x0415, case-insensitive, kana- and width-insensitive.
        static readonly byte[] Collation = { 0x15, 0x04, 0xD0, 0x00, 0x00 };

        readonly NetworkStream net;
        readonly Server server;
        int packetSize = 4096;
        Engine engine;
        readonly MemoryStream outBuf = new MemoryStream();

        public TdsSession(TcpClient client, Server server)
        {
            net = client.GetStream();
            this.server = server;
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    var msg = ReadMessage(out byte type, out byte status);
                    if (msg == null) break;
                    if ((status & 0x18) != 0 && engine != null) engine.Reset();
                    switch (type)
                    {
                        case PktPrelogin: SendPrelogin(); break;
                        case PktLogin7: if (!Login(msg)) return; break;
                        case PktSqlBatch: Batch(msg); break;
                        case PktRpc: Rpc(msg); break;
                        case PktAttention: Done(0xFD, 0x20, 0, 0); Flush(); break;
                        // A transaction-manager request is answered with a bare DONE and is not
                        // carried out, and no ENVCHANGE with a transaction descriptor follows. SQL
                        // Server acts on begin, commit and rollback requests and reports the new
                        // transaction state.
                        case PktTransMgr: Done(0xFD, 0, 0, 0); Flush(); break;
                        default: Console.Error.WriteLine("stand-in: unknown packet type " + type); return;
                    }
                }
            }
            catch (IOException) { }
            catch (Exception ex) { Console.Error.WriteLine("stand-in: session ended: " + ex); }
            finally { engine?.Dispose(); net.Dispose(); }
        }

        // ---------- packets ----------

        byte[] ReadMessage(out byte type, out byte status)
        {
            var data = new MemoryStream();
            type = 0; status = 0;
            var header = new byte[8];
            while (true)
            {
                if (!ReadFull(header, 8)) return null;
                type = header[0];
                byte st = header[1];
                if (data.Length == 0) status = st;
                int len = (header[2] << 8) | header[3];
                var body = new byte[len - 8];
                if (!ReadFull(body, body.Length)) return null;
                data.Write(body, 0, body.Length);
                if ((st & 1) != 0) return data.ToArray();
            }
        }

        bool ReadFull(byte[] buf, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = net.Read(buf, read, count - read);
                if (n <= 0) return false;
                read += n;
            }
            return true;
        }

        void Flush()
        {
            var data = outBuf.ToArray();
            outBuf.SetLength(0);
            int max = packetSize - 8, pos = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(max, data.Length - pos);
                // Bytes 4 and 5 of each reply header, the SPID, stay zero here. SQL Server fills
                // them with the session's process id.
                var hdr = new byte[] { PktReply, (byte)(pos + n >= data.Length ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, id++, 0 };
                net.Write(hdr, 0, 8);
                net.Write(data, pos, n);
                pos += n;
            } while (pos < data.Length);
            net.Flush();
        }

        // ---------- writers ----------

        void B(byte b) => outBuf.WriteByte(b);
        void U16(int v) { B((byte)v); B((byte)(v >> 8)); }
        void I32(int v) => outBuf.Write(BitConverter.GetBytes(v), 0, 4);
        void I64(long v) => outBuf.Write(BitConverter.GetBytes(v), 0, 8);
        void Bytes(byte[] b) => outBuf.Write(b, 0, b.Length);
        void BVarChar(string s) { s ??= ""; B((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        void UsVarChar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        void Done(byte token, int status, int curCmd, long rows)
        {
            B(token); U16(status); U16(curCmd); I64(rows);
        }

        void EnvChange(byte type, string newValue, string oldValue)
        {
            var nb = Encoding.Unicode.GetBytes(newValue);
            var ob = Encoding.Unicode.GetBytes(oldValue);
            B(0xE3); U16(3 + nb.Length + ob.Length); B(type);
            B((byte)newValue.Length); Bytes(nb); B((byte)oldValue.Length); Bytes(ob);
        }

        void Error(SqlError e)
        {
            var msg = e.Message.Length > 4000 ? e.Message.Substring(0, 4000) : e.Message;
            var body = new MemoryStream();
            var save = outBuf.Length;
            B(0xAA);
            long lenPos = outBuf.Position; U16(0);
            I32(e.Number); B(1); B(e.Class); UsVarChar(msg); BVarChar("SQLSTANDIN"); BVarChar(""); I32(1);
            long end = outBuf.Position;
            outBuf.Position = lenPos; U16((int)(end - lenPos - 2)); outBuf.Position = end;
        }

        void SendPrelogin()
        {
            // VERSION, ENCRYPTION (NOT_SUP), INSTOPT, THREADID, MARS, terminator.
            var opts = new (byte token, byte[] data)[]
            {
                (0, new byte[] { 16, 0, 0x10, 0x00, 0, 0 }),
                (1, new byte[] { 2 }),
                (2, new byte[] { 0 }),
                (3, new byte[0]),
                (4, new byte[] { 0 }),
            };
            int offset = opts.Length * 5 + 1;
            foreach (var o in opts)
            {
                B(o.token); B((byte)(offset >> 8)); B((byte)offset); B((byte)(o.data.Length >> 8)); B((byte)o.data.Length);
                offset += o.data.Length;
            }
            B(0xFF);
            foreach (var o in opts) Bytes(o.data);
            Flush();
        }

        bool Login(byte[] m)
        {
            string Str(int at)
            {
                int off = BitConverter.ToUInt16(m, at), len = BitConverter.ToUInt16(m, at + 2);
                return Encoding.Unicode.GetString(m, off, len * 2);
            }
            int requested = BitConverter.ToInt32(m, 8);
            if (requested >= 512 && requested <= 32767) packetSize = requested;
            string user = Str(40);
            int poff = BitConverter.ToUInt16(m, 44), plen = BitConverter.ToUInt16(m, 46);
            var pw = new byte[plen * 2];
            for (int i = 0; i < pw.Length; i++)
            {
                byte b = (byte)(m[poff + i] ^ 0xA5);
                pw[i] = (byte)(((b & 0x0F) << 4) | (b >> 4));
            }
            string password = Encoding.Unicode.GetString(pw);
            string database = Str(68);
            if (string.IsNullOrEmpty(database)) database = "master";
            try
            {
                if (!string.Equals(user, server.User, StringComparison.OrdinalIgnoreCase) || password != server.Password)
                    throw new SqlError(18456, $"Login failed for user '{user}'.", 14);
                engine = new Engine(server, database);
            }
            catch (SqlError e)
            {
                Error(e);
                Done(0xFD, 2, 0, 0);
                Flush();
                return false;
            }
            EnvChange(1, engine.CurrentDb, "master");
            // Collation: B_VARBYTE new value, empty old value.
            B(0xE3); U16(1 + 1 + 5 + 1); B(7); B(5); Bytes(Collation); B(0);
            EnvChange(4, packetSize.ToString(), "4096");
            var prog = Encoding.Unicode.GetBytes("Microsoft SQL Server");
            B(0xAD); U16(1 + 4 + 1 + prog.Length + 4); B(1);
            B(0x74); B(0x00); B(0x00); B(0x04);
            B((byte)(prog.Length / 2)); Bytes(prog);
            B(16); B(0); B(0x10); B(0x00);
            Done(0xFD, 0, 0, 0);
            Flush();
            return true;
        }

        // ---------- requests ----------

        static int SkipAllHeaders(byte[] m) => m.Length >= 4 ? BitConverter.ToInt32(m, 0) : 0;

        void Batch(byte[] m)
        {
            int start = SkipAllHeaders(m);
            string sql = Encoding.Unicode.GetString(m, start, m.Length - start);
            Execute(sql, new Dictionary<string, Param>(), false);
        }

        void Rpc(byte[] m)
        {
            var r = new Reader(m) { Pos = SkipAllHeaders(m) };
            int nameLen = r.U16();
            string proc;
            // Among numeric procedure ids only 10, sp_executesql, is recognised. Any other id,
            // such as sp_prepare, and any named procedure other than sp_executesql end in error
            // 2812 below, while SQL Server runs them.
            if (nameLen == 0xFFFF) proc = r.U16() == 10 ? "sp_executesql" : "proc#" ;
            else proc = r.Chars(nameLen);
            r.U16(); // option flags
            var prms = new List<Param>();
            while (r.Pos < m.Length && m[r.Pos] != 0xFF && m[r.Pos] != 0x80)
            {
                string name = r.Chars(r.U8());
                r.U8(); // status flags
                var p = r.ReadTypedValue();
                p.Name = name;
                prms.Add(p);
            }
            if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || prms.Count == 0)
            {
                Error(new SqlError(2812, $"Could not find stored procedure '{proc}'."));
                Done(0xFE, 2, 0, 0);
                Flush();
                return;
            }
            var values = new Dictionary<string, Param>(StringComparer.OrdinalIgnoreCase);
            // The second parameter, the declaration list, is skipped, so the types declared there
            // play no part and each value keeps the type it arrived with. SQL Server converts
            // parameters to their declared types.
            foreach (var p in prms.Skip(2)) values[p.Name] = p;
            Execute((string)prms[0].Value, values, true);
        }

        void Execute(string sql, Dictionary<string, Param> prms, bool rpc)
        {
            byte doneToken = rpc ? (byte)0xFF : (byte)0xFD;
            bool any = false;
            void Result(ResultSet rs, long count, int cmd)
            {
                if (rs != null) WriteResult(rs);
                Done(doneToken, (rpc ? 0 : 1) | 0x10, cmd, count);
                any = true;
            }
            try
            {
                engine.ExecuteBatch(sql, prms, Result);
                if (rpc)
                {
                    B(0x79); I32(0);
                    Done(0xFE, 0, 0xE0, 0);
                }
                else if (any)
                {
                    // the last DONE must not carry DONE_MORE
                    outBuf.Position = outBuf.Length - 12;
                    U16(0x10);
                    outBuf.Position = outBuf.Length;
                }
                else Done(0xFD, 0, 0, 0);
            }
            catch (SqlError e)
            {
                Error(e);
                if (rpc) { B(0x79); I32(0); }
                Done(rpc ? (byte)0xFE : (byte)0xFD, 2, 0, 0);
            }
            Flush();
        }

        // ---------- result sets ----------

        enum Col { Int4, Int8, Bit, Float, Decimal, DateTime, NVarChar, NVarCharMax, Binary }

        void WriteResult(ResultSet rs)
        {
            int n = rs.Names.Length;
            var kinds = new Col[n];
            var scales = new int[n];
            for (int i = 0; i < n; i++) kinds[i] = ColumnKind(rs, i, out scales[i]);
            B(0x81); U16(n);
            for (int i = 0; i < n; i++)
            {
                // Every column is sent with user type 0 and the nullable flag set, even where the
                // declared column is NOT NULL. SQL Server clears the flag for such columns.
                I32(0); U16(0x0001);
                switch (kinds[i])
                {
                    case Col.Int4: B(0x26); B(4); break;
                    case Col.Int8: B(0x26); B(8); break;
                    case Col.Bit: B(0x68); B(1); break;
                    case Col.Float: B(0x6D); B(8); break;
                    // Decimal, numeric, money and smallmoney columns all go out as DECIMAL with
                    // precision 38 and the declared scale, capped at 20 and 4 when none is given.
                    // SQL Server sends the declared precision and keeps money as MONEY.
                    case Col.Decimal: B(0x6A); B(17); B(38); B((byte)scales[i]); break;
                    // Columns declared date, datetime2, datetimeoffset, smalldatetime or time, and
                    // expressions whose values look like dates, are all sent as 8-byte DATETIME,
                    // which holds time in 1/300-second steps and has no offset. SQL Server sends
                    // each in its own type.
                    case Col.DateTime: B(0x6F); B(8); break;
                    // uniqueidentifier and xml columns also arrive here and are sent as NVARCHAR
                    // text. SQL Server sends them as GUID and XML types.
                    case Col.NVarChar: B(0xE7); U16(8000); Bytes(Collation); break;
                    case Col.NVarCharMax: B(0xE7); U16(0xFFFF); Bytes(Collation); break;
                    case Col.Binary: B(0xA5); U16(0xFFFF); break;
                }
                BVarChar(rs.Names[i]);
            }
            foreach (var row in rs.Rows)
            {
                B(0xD1);
                for (int i = 0; i < n; i++) WriteValue(kinds[i], scales[i], row[i]);
            }
        }

        static bool LooksLikeDate(string s) =>
            s.Length >= 10 && s.Length <= 26 && char.IsDigit(s[0]) && s[4] == '-' && s[7] == '-' &&
            (s.Length == 10 || s[10] == ' ' || s[10] == 'T') && Engine.ParseDate(s).HasValue;

        static Col ColumnKind(ResultSet rs, int i, out int scale)
        {
            scale = 4;
            string d = (rs.DeclTypes[i] ?? "").ToLowerInvariant();
            var values = rs.Rows.Select(r => r[i]).Where(v => v != null && !(v is DBNull)).ToList();
            bool big = values.Any(v => v is long l && (l > int.MaxValue || l < int.MinValue));
            if (d.StartsWith("decimal") || d.StartsWith("numeric") || d.StartsWith("money") || d.StartsWith("smallmoney"))
            {
                var parts = d.Split('(', ',', ')');
                if (parts.Length >= 3 && int.TryParse(parts[2], out int s)) scale = Math.Min(s, 20);
                return Col.Decimal;
            }
            if (d == "bigint") return Col.Int8;
            if (d.Contains("int")) return big ? Col.Int8 : Col.Int4;
            if (d == "bit") return Col.Bit;
            if (d.Contains("float") || d.Contains("real") || d.Contains("double")) return Col.Float;
            if (d.StartsWith("date") || d.StartsWith("smalldate") || d == "time") return Col.DateTime;
            if (d.Contains("char") || d.Contains("text") || d.Contains("clob") || d == "uniqueidentifier" || d == "xml")
                return values.Any(v => v is string s && s.Length > 4000) ? Col.NVarCharMax : Col.NVarChar;
            if (d.Contains("binary") || d == "image" || d == "blob") return Col.Binary;
            // expressions: no declared type, so the values decide
            if (values.Count == 0) return Col.NVarChar;
            if (values.All(v => v is long)) return big ? Col.Int8 : Col.Int4;
            if (values.All(v => v is long || v is double)) return Col.Float;
            if (values.All(v => v is byte[])) return Col.Binary;
            if (values.All(v => v is string s && LooksLikeDate(s))) return Col.DateTime;
            return values.Any(v => v is string s && s.Length > 4000) ? Col.NVarCharMax : Col.NVarChar;
        }

        void WriteValue(Col kind, int scale, object v)
        {
            bool isNull = v == null || v is DBNull;
            try
            {
                switch (kind)
                {
                    case Col.Int4:
                        if (isNull) { B(0); return; }
                        int iv = Convert.ToInt32(v, System.Globalization.CultureInfo.InvariantCulture);
                        B(4); I32(iv); return;
                    case Col.Int8:
                        if (isNull) { B(0); return; }
                        B(8); I64(Convert.ToInt64(v, System.Globalization.CultureInfo.InvariantCulture)); return;
                    case Col.Bit:
                        if (isNull) { B(0); return; }
                        B(1); B((byte)(Convert.ToInt64(v, System.Globalization.CultureInfo.InvariantCulture) != 0 ? 1 : 0)); return;
                    case Col.Float:
                        if (isNull) { B(0); return; }
                        B(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(v, System.Globalization.CultureInfo.InvariantCulture))); return;
                    case Col.Decimal:
                        {
                            if (isNull) { B(0); return; }
                            decimal dv = Convert.ToDecimal(v, System.Globalization.CultureInfo.InvariantCulture);
                            var scaled = new BigInteger(Math.Round(Math.Abs(dv), Math.Min(scale, 28)) * (decimal)Math.Pow(10, Math.Min(scale, 20)));
                            var mag = scaled.ToByteArray();
                            B(17); B((byte)(dv < 0 ? 0 : 1));
                            for (int k = 0; k < 16; k++) B(k < mag.Length ? mag[k] : (byte)0);
                            return;
                        }
                    case Col.DateTime:
                        {
                            DateTime? dt = isNull ? null : v is string s ? Engine.ParseDate(s) : (DateTime?)null;
                            if (dt == null) { B(0); return; }
                            var days = (dt.Value.Date - new DateTime(1900, 1, 1)).Days;
                            var ticks = (uint)Math.Round(dt.Value.TimeOfDay.TotalMilliseconds * 0.3);
                            B(8); I32(days); I32((int)ticks); return;
                        }
                    case Col.NVarChar:
                        {
                            if (isNull) { U16(0xFFFF); return; }
                            var b = Encoding.Unicode.GetBytes(Engine.ToText(v));
                            U16(b.Length); Bytes(b); return;
                        }
                    case Col.NVarCharMax:
                    case Col.Binary:
                        {
                            if (isNull) { I64(-1); return; }
                            var b = kind == Col.Binary ? (v as byte[] ?? Encoding.UTF8.GetBytes(Engine.ToText(v))) : Encoding.Unicode.GetBytes(Engine.ToText(v));
                            I64(b.Length);
                            if (b.Length > 0) { I32(b.Length); Bytes(b); }
                            I32(0); return;
                        }
                }
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                throw new SqlError(245, $"Conversion failed when converting the value '{v}' to data type {kind}.");
            }
        }

        // ---------- RPC parameter reader ----------

        class Reader
        {
            readonly byte[] m;
            public int Pos;
            public Reader(byte[] m) { this.m = m; }
            public byte U8() => m[Pos++];
            public int U16() { int v = BitConverter.ToUInt16(m, Pos); Pos += 2; return v; }
            public int I32() { int v = BitConverter.ToInt32(m, Pos); Pos += 4; return v; }
            public byte[] Take(int n) { var b = new byte[n]; Array.Copy(m, Pos, b, 0, n); Pos += n; return b; }
            public string Chars(int n) { var s = Encoding.Unicode.GetString(m, Pos, n * 2); Pos += n * 2; return s; }

            byte[] Plp()
            {
                ulong total = BitConverter.ToUInt64(m, Pos); Pos += 8;
                if (total == ulong.MaxValue) return null;
                var ms = new MemoryStream();
                while (true)
                {
                    int chunk = I32();
                    if (chunk == 0) break;
                    ms.Write(m, Pos, chunk); Pos += chunk;
                }
                return ms.ToArray();
            }

            static object FixedValue(byte type, byte[] b)
            {
                switch (type)
                {
                    case 0x30: return (long)b[0];
                    case 0x32: return (long)b[0];
                    case 0x34: return (long)BitConverter.ToInt16(b, 0);
                    case 0x38: return (long)BitConverter.ToInt32(b, 0);
                    case 0x7F: return BitConverter.ToInt64(b, 0);
                    case 0x3B: return (double)BitConverter.ToSingle(b, 0);
                    case 0x3E: return BitConverter.ToDouble(b, 0);
                    // MONEY and SMALLMONEY parameters become doubles here, and so do DECIMAL and
                    // NUMERIC below. Digits beyond what a double holds are lost, whereas SQL
                    // Server keeps the exact value.
                    case 0x3C: return (double)((((long)BitConverter.ToInt32(b, 0)) << 32) | BitConverter.ToUInt32(b, 4)) / 10000.0;
                    case 0x7A: return BitConverter.ToInt32(b, 0) / 10000.0;
                    case 0x3D: return Engine.FormatDate(new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(BitConverter.ToUInt32(b, 4) / 0.3));
                    case 0x3A: return Engine.FormatDate(new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2)));
                }
                throw new SqlError(8016, "Unsupported parameter type 0x" + type.ToString("X2"));
            }

            static readonly Dictionary<byte, int> FixedLen = new Dictionary<byte, int>
            { { 0x30, 1 }, { 0x32, 1 }, { 0x34, 2 }, { 0x38, 4 }, { 0x7F, 8 }, { 0x3B, 4 }, { 0x3E, 8 }, { 0x3C, 8 }, { 0x7A, 4 }, { 0x3D, 8 }, { 0x3A, 4 } };

            public Param ReadTypedValue()
            {
                var p = new Param();
                byte t = U8();
                if (FixedLen.TryGetValue(t, out int fl)) { p.Value = FixedValue(t, Take(fl)); return p; }
                switch (t)
                {
                    case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F:
                        {
                            U8();
                            int len = U8();
                            if (len == 0) return p;
                            var b = Take(len);
                            byte ft = t == 0x26 ? (len == 1 ? (byte)0x30 : len == 2 ? (byte)0x34 : len == 4 ? (byte)0x38 : (byte)0x7F)
                                : t == 0x68 ? (byte)0x32 : t == 0x6D ? (len == 4 ? (byte)0x3B : (byte)0x3E)
                                : t == 0x6E ? (len == 4 ? (byte)0x7A : (byte)0x3C) : (len == 4 ? (byte)0x3A : (byte)0x3D);
                            p.Value = FixedValue(ft, b);
                            return p;
                        }
                    case 0x6A: case 0x6C:
                        {
                            U8(); U8(); int scale = U8();
                            int len = U8();
                            if (len == 0) return p;
                            bool positive = U8() == 1;
                            var mag = Take(len - 1);
                            var big = new BigInteger(mag.Concat(new byte[] { 0 }).ToArray());
                            double v = (double)big / Math.Pow(10, scale);
                            p.Value = positive ? v : -v;
                            return p;
                        }
                    case 0x28:
                        {
                            int len = U8();
                            if (len == 0) return p;
                            var b = Take(3);
                            p.Value = Engine.FormatDate(new DateTime(1, 1, 1).AddDays(b[0] | (b[1] << 8) | (b[2] << 16)));
                            return p;
                        }
                    case 0x29: case 0x2A: case 0x2B:
                        {
                            int scale = U8();
                            int len = U8();
                            if (len == 0) return p;
                            var b = Take(len);
                            int timeLen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                            long units = 0;
                            for (int k = timeLen - 1; k >= 0; k--) units = (units << 8) | b[k];
                            var time = TimeSpan.FromTicks(units * (long)Math.Pow(10, 7 - scale));
                            // A TIME parameter is kept as TimeSpan text, such as "13:45:00", and
                            // DATETIMEOFFSET is read like DATETIME2 with its offset bytes left
                            // unread. SQL Server keeps both as typed values.
                            if (t == 0x29) { p.Value = time.ToString(); return p; }
                            int days = b[timeLen] | (b[timeLen + 1] << 8) | (b[timeLen + 2] << 16);
                            p.Value = Engine.FormatDate(new DateTime(1, 1, 1).AddDays(days).Add(time));
                            return p;
                        }
                    case 0x24:
                        {
                            U8();
                            int len = U8();
                            if (len == 0) return p;
                            p.Value = new Guid(Take(len)).ToString();
                            p.IsString = true;
                            return p;
                        }
                    case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
                        {
                            int max = U16();
                            bool text = t != 0xA5 && t != 0xAD;
                            if (text) Take(5);
                            byte[] b;
                            if (max == 0xFFFF) b = Plp();
                            else { int len = U16(); b = len == 0xFFFF ? null : Take(len); }
                            p.IsString = text;
                            if (b == null) return p;
                            p.Value = !text ? b : (t == 0xE7 || t == 0xEF) ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
                            return p;
                        }
                    case 0x63: case 0x23: case 0x22:
                        {
                            I32();
                            if (t != 0x22) Take(5);
                            int ptr = U8();
                            p.IsString = t != 0x22;
                            if (ptr == 0) return p;
                            Take(ptr + 8);
                            var b = Take(I32());
                            p.Value = t == 0x22 ? b : t == 0x63 ? Encoding.Unicode.GetString(b) : (object)Encoding.Latin1.GetString(b);
                            return p;
                        }
                }
                throw new SqlError(8016, "Unsupported parameter type 0x" + t.ToString("X2"));
            }
        }
    }
}
