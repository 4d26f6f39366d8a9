// Stand-in for SQL Server (a plain stand-in, not the product): TDS packets, tokens and values as
// System.Data.SqlClient reads and writes them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>Reads and writes whole TDS messages, split into packets of PacketSize.</summary>
    sealed class TdsStream
    {
        readonly Stream stream;
        public int PacketSize = 4096;
        byte packetId;

        public TdsStream(Stream stream) { this.stream = stream; }

        /// <summary>The message type, or -1 when the client has closed the connection.</summary>
        public int ReadMessage(out byte[] data)
        {
            var body = new MemoryStream();
            var header = new byte[8];
            data = null;
            while (true)
            {
                if (!ReadExact(header, 8)) return -1;
                var packet = new byte[((header[2] << 8) | header[3]) - 8];
                if (!ReadExact(packet, packet.Length)) return -1;
                body.Write(packet, 0, packet.Length);
                if ((header[1] & 1) != 0) break;
            }
            data = body.ToArray();
            return header[0];
        }

        bool ReadExact(byte[] buffer, int count)
        {
            for (int done = 0, n; done < count; done += n)
                if ((n = stream.Read(buffer, done, count - done)) <= 0) return false;
            return true;
        }

        public void WriteMessage(byte type, byte[] data)
        {
            int offset = 0;
            do
            {
                int n = Math.Min(PacketSize - 8, data.Length - offset);
                var packet = new byte[n + 8];
                packet[0] = type;
                packet[1] = (byte)(offset + n >= data.Length ? 1 : 0);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                packet[5] = 51;
                packet[6] = ++packetId;
                Buffer.BlockCopy(data, offset, packet, 8, n);
                stream.Write(packet, 0, packet.Length);
                offset += n;
            } while (offset < data.Length);
            stream.Flush();
        }
    }

    /// <summary>A column's or parameter's TDS type: the TYPE_INFO the client reads.</summary>
    sealed class TdsType
    {
        public byte Code;      // TDS type byte
        public int Length;     // length byte (fixed types), max length (var types)
        public byte Precision, Scale;

        public bool IsPlp { get { return Length == 0xFFFF && (Code == 0xE7 || Code == 0xA7 || Code == 0xA5 || Code == 0xEF || Code == 0xAF || Code == 0xAD); } }

        /// <summary>
        /// Every character column and parameter is announced with this one collation, whatever it
        /// was declared with. SQL Server sends each column's own collation.
        /// </summary>
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
        public static TdsType Int(int len) { return new TdsType { Code = 0x26, Length = len }; }
        public static readonly TdsType Bit = new TdsType { Code = 0x68, Length = 1 };
        public static readonly TdsType Float = new TdsType { Code = 0x6D, Length = 8 };
        public static readonly TdsType DateTime = new TdsType { Code = 0x6F, Length = 8 };
        public static readonly TdsType Guid = new TdsType { Code = 0x24, Length = 16 };
        public static readonly TdsType NVarCharMax = new TdsType { Code = 0xE7, Length = 0xFFFF };
        public static readonly TdsType VarBinaryMax = new TdsType { Code = 0xA5, Length = 0xFFFF };
        /// <summary>
        /// Decimal columns always go out with precision 38 and 17 bytes, where SQL Server sends the
        /// column's declared precision and a length to match.
        /// </summary>
        public static TdsType Decimal(byte scale) { return new TdsType { Code = 0x6A, Length = 17, Precision = 38, Scale = scale }; }

        public static Encoding Ansi { get { return Encoding.GetEncoding(1252); } }

        /// <summary>Reads a TYPE_INFO.</summary>
        public static TdsType Read(TdsReader r)
        {
            var t = new TdsType { Code = r.Byte() };
            switch (t.Code)
            {
                case 0x30: t.Length = 1; break; // tinyint
                case 0x32: t.Length = 1; break; // bit
                case 0x34: t.Length = 2; break; // smallint
                case 0x38: t.Length = 4; break; // int
                case 0x7F: t.Length = 8; break; // bigint
                case 0x3E: t.Length = 8; break; // float
                case 0x3B: t.Length = 4; break; // real
                case 0x3D: t.Length = 8; break; // datetime
                case 0x3A: t.Length = 4; break; // smalldatetime
                case 0x3C: t.Length = 8; break; // money
                case 0x28: t.Length = 3; break; // date
                case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x24: case 0x6E:
                    t.Length = r.Byte(); break;
                case 0x6A: case 0x6C:
                    t.Length = r.Byte(); t.Precision = r.Byte(); t.Scale = r.Byte(); break;
                case 0x29: case 0x2A: case 0x2B:
                    t.Scale = r.Byte(); break;
                case 0xE7: case 0xA7: case 0xEF: case 0xAF:
                    // The collation the client sends is skipped, so strings decode as Unicode or
                    // code page 1252 by type code alone. SQL Server uses the collation to decode
                    // them.
                    t.Length = r.UShort(); r.Skip(5); break;
                case 0xA5: case 0xAD:
                    t.Length = r.UShort(); break;
                case 0x23: case 0x63:
                    t.Length = r.Int(); r.Skip(5); break;
                case 0x22:
                    t.Length = r.Int(); break;
                default:
                    // Types such as xml, sql_variant and user-defined types throw here, while SQL
                    // Server accepts them.
                    throw new NotSupportedException("TDS type 0x" + t.Code.ToString("X2") + " is not supported");
            }
            return t;
        }

        public void Write(TdsWriter w)
        {
            w.Byte(Code);
            switch (Code)
            {
                case 0x6A: case 0x6C: w.Byte((byte)Length); w.Byte(Precision); w.Byte(Scale); break;
                case 0xE7: case 0xA7: case 0xEF: case 0xAF: w.UShort(Length); w.Bytes(Collation); break;
                case 0xA5: case 0xAD: w.UShort(Length); break;
                case 0x29: case 0x2A: case 0x2B: w.Byte(Scale); break;
                case 0x28: break;
                default: w.Byte((byte)Length); break;
            }
        }

        /// <summary>Reads a value of this type as the SQLite side keeps it: long, double, string, byte[] or null.</summary>
        public object ReadValue(TdsReader r)
        {
            switch (Code)
            {
                case 0x30: return (long)r.Byte();
                case 0x32: return (long)r.Byte();
                case 0x34: return (long)(short)r.UShort();
                case 0x38: return (long)r.Int();
                case 0x7F: return r.Long();
                case 0x3E: return BitConverter.Int64BitsToDouble(r.Long());
                case 0x3B: return (double)BitConverter.Int32BitsToSingle(r.Int());
                case 0x3D: return ReadFixed(r, 8, 0x6F);
                case 0x3A: return ReadFixed(r, 4, 0x6F);
                case 0x3C: return ReadFixed(r, 8, 0x6E);
                case 0x28: case 0x29: case 0x2A: case 0x2B:
                    {
                        int len = r.Byte();
                        return len == 0 ? null : ReadDateTime2(r, len);
                    }
                case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x24: case 0x6E: case 0x6A: case 0x6C:
                    {
                        int len = r.Byte();
                        return len == 0 ? null : ReadFixed(r, len, Code);
                    }
                case 0x23: case 0x63: case 0x22:
                    {
                        int len = r.Int();
                        return len < 0 ? null : Decode(r.Bytes(len));
                    }
                default:
                    {
                        if (IsPlp) return ReadPlp(r);
                        int len = r.UShort();
                        return len == 0xFFFF ? null : Decode(r.Bytes(len));
                    }
            }
        }

        object ReadFixed(TdsReader r, int len, byte code)
        {
            switch (code)
            {
                case 0x26: return len == 1 ? r.Byte() : len == 2 ? (short)r.UShort() : len == 4 ? (long)r.Int() : r.Long();
                case 0x68: return (long)r.Byte();
                case 0x6D: return len == 4 ? (double)BitConverter.Int32BitsToSingle(r.Int()) : BitConverter.Int64BitsToDouble(r.Long());
                case 0x24: return new Guid(r.Bytes(16)).ToString().ToUpperInvariant();
                case 0x6E:
                    {
                        long money = len == 4 ? r.Int() : ((long)r.Int() << 32) | (uint)r.Int();
                        return money / 10000.0;
                    }
                case 0x6F:
                    {
                        var day = new System.DateTime(1900, 1, 1);
                        if (len == 4) return FormatDate(day.AddDays(r.UShort()).AddMinutes(r.UShort()));
                        int days = r.Int();
                        uint ticks = (uint)r.Int();
                        return FormatDate(day.AddDays(days).AddMilliseconds(Math.Round(ticks * 10 / 3.0)));
                    }
                default: // decimal / numeric
                    {
                        byte sign = r.Byte();
                        var magnitude = new BigInteger(r.Bytes(len - 1), isUnsigned: true);
                        // Decimal and money values become double, so digits beyond a double's
                        // precision are lost. SQL Server keeps decimal values exact up to 38
                        // digits.
                        double value = (double)magnitude / Math.Pow(10, Scale);
                        return sign == 1 ? value : -value;
                    }
            }
        }

        object ReadDateTime2(TdsReader r, int len)
        {
            long time = 0;
            int timeLen = Code == 0x28 ? 0 : len - (Code == 0x2B ? 5 : 3);
            for (int i = 0; i < timeLen; i++) time |= (long)r.Byte() << (8 * i);
            int days = r.Byte() | (r.Byte() << 8) | (r.Byte() << 16);
            // The two-byte offset of a datetimeoffset is dropped, and the date and time are
            // returned as sent, without the offset.
            if (Code == 0x2B) r.Skip(2);
            if (Code == 0x29) return new TimeSpan(time * (long)Math.Pow(10, 7 - Scale)).ToString();
            return FormatDate(new System.DateTime(1, 1, 1).AddDays(days).AddTicks(time * (long)Math.Pow(10, 7 - Scale)));
        }

        object ReadPlp(TdsReader r)
        {
            ulong total = (ulong)r.Long();
            if (total == ulong.MaxValue) return null;
            var data = new MemoryStream();
            for (int chunk; (chunk = r.Int()) != 0;) data.Write(r.Bytes(chunk), 0, chunk);
            return Decode(data.ToArray());
        }

        object Decode(byte[] bytes)
        {
            switch (Code)
            {
                case 0xE7: case 0xEF: case 0x63: return Encoding.Unicode.GetString(bytes);
                case 0xA7: case 0xAF: case 0x23: return Ansi.GetString(bytes);
                default: return bytes;
            }
        }

        public static string FormatDate(System.DateTime value)
        {
            // Dates come back as text to the millisecond, so datetime2 and datetimeoffset lose any
            // finer fraction that SQL Server keeps.
            return value.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
        }

        /// <summary>Writes a value (as SQLite returned it) in this type.</summary>
        public void WriteValue(TdsWriter w, object value)
        {
            if (value is DBNull) value = null;
            if (IsPlp)
            {
                if (value == null) { w.Long(-1); return; }
                byte[] bytes = Encode(value);
                w.Long(bytes.Length);
                if (bytes.Length > 0) { w.Int(bytes.Length); w.Bytes(bytes); }
                w.Int(0);
                return;
            }
            switch (Code)
            {
                case 0xE7: case 0xA7: case 0xEF: case 0xAF: case 0xA5: case 0xAD:
                    {
                        if (value == null) { w.UShort(0xFFFF); return; }
                        byte[] bytes = Encode(value);
                        w.UShort(bytes.Length);
                        w.Bytes(bytes);
                        return;
                    }
            }
            if (value == null) { w.Byte(0); return; }
            w.Byte((byte)Length);
            var inv = CultureInfo.InvariantCulture;
            switch (Code)
            {
                case 0x26:
                    {
                        long n = Convert.ToInt64(value, inv);
                        for (int i = 0; i < Length; i++) w.Byte((byte)(n >> (8 * i)));
                        break;
                    }
                case 0x68:
                    {
                        bool bit = value is string text ? text != "0" && !text.Equals("false", StringComparison.OrdinalIgnoreCase) : Convert.ToBoolean(value, inv);
                        w.Byte((byte)(bit ? 1 : 0));
                        break;
                    }
                case 0x6D:
                    if (Length == 4) w.Int(BitConverter.SingleToInt32Bits(Convert.ToSingle(value, inv)));
                    else w.Long(BitConverter.DoubleToInt64Bits(Convert.ToDouble(value, inv)));
                    break;
                case 0x24: w.Bytes(new Guid(value.ToString()).ToByteArray()); break;
                case 0x6E:
                    {
                        long money = (long)Math.Round(Convert.ToDecimal(value, inv) * 10000);
                        if (Length == 4) w.Int((int)money); else { w.Int((int)(money >> 32)); w.Int((int)money); }
                        break;
                    }
                case 0x6F:
                    {
                        var dt = value is System.DateTime d ? d : System.DateTime.Parse(value.ToString(), inv);
                        var baseDay = new System.DateTime(1900, 1, 1);
                        int days = (dt.Date - baseDay).Days;
                        if (Length == 4) { w.UShort(days); w.UShort((int)dt.TimeOfDay.TotalMinutes); break; }
                        long ticks = (long)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3);
                        if (ticks >= 25920000) { days++; ticks = 0; }
                        w.Int(days);
                        w.Int((int)ticks);
                        break;
                    }
                default: // decimal / numeric
                    {
                        decimal d = Convert.ToDecimal(value, inv);
                        var scaled = new BigInteger(Math.Round(Math.Abs(d) * (decimal)Math.Pow(10, Scale)));
                        w.Byte((byte)(d < 0 ? 0 : 1));
                        var bytes = new byte[Length - 1];
                        var raw = scaled.ToByteArray(isUnsigned: true);
                        Buffer.BlockCopy(raw, 0, bytes, 0, Math.Min(raw.Length, bytes.Length));
                        w.Bytes(bytes);
                        break;
                    }
            }
        }

        byte[] Encode(object value)
        {
            if (value is byte[] b) return b;
            string s = Convert.ToString(value, CultureInfo.InvariantCulture);
            return Code == 0xA7 || Code == 0xAF ? Ansi.GetBytes(s) : Encoding.Unicode.GetBytes(s);
        }
    }

    sealed class TdsReader
    {
        readonly byte[] data;
        public int Position;
        public TdsReader(byte[] data, int position = 0) { this.data = data; Position = position; }
        public bool AtEnd { get { return Position >= data.Length; } }
        public byte Byte() { return data[Position++]; }
        public int UShort() { int v = data[Position] | (data[Position + 1] << 8); Position += 2; return v; }
        public int Int() { int v = BitConverter.ToInt32(data, Position); Position += 4; return v; }
        public long Long() { long v = BitConverter.ToInt64(data, Position); Position += 8; return v; }
        public void Skip(int n) { Position += n; }
        public byte[] Bytes(int n) { var b = new byte[n]; Buffer.BlockCopy(data, Position, b, 0, n); Position += n; return b; }
        public string Unicode(int chars) { string s = Encoding.Unicode.GetString(data, Position, chars * 2); Position += chars * 2; return s; }
        public string BVarChar() { return Unicode(Byte()); }
    }

    /// <summary>Builds a message of tokens.</summary>
    sealed class TdsWriter
    {
        readonly MemoryStream ms = new MemoryStream();
        public byte[] ToArray() { return ms.ToArray(); }
        public void Byte(byte b) { ms.WriteByte(b); }
        public void UShort(int v) { ms.WriteByte((byte)v); ms.WriteByte((byte)(v >> 8)); }
        public void Int(int v) { Bytes(BitConverter.GetBytes(v)); }
        public void Long(long v) { Bytes(BitConverter.GetBytes(v)); }
        public void Bytes(byte[] b) { ms.Write(b, 0, b.Length); }
        public void BVarChar(string s) { s = s ?? ""; Byte((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void USVarChar(string s) { s = s ?? ""; UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            Byte(0xE3);
            UShort(3 + 2 * (newValue.Length + oldValue.Length));
            Byte(type); BVarChar(newValue); BVarChar(oldValue);
        }

        public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
        {
            Byte(0xE3);
            UShort(3 + newValue.Length + oldValue.Length);
            Byte(type);
            Byte((byte)newValue.Length); Bytes(newValue);
            Byte((byte)oldValue.Length); Bytes(oldValue);
        }

        public void Error(int number, byte state, byte severity, string message, string server)
        {
            Byte(0xAA);
            UShort(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 2 * server.Length + 1 + 4);
            Int(number); Byte(state); Byte(severity);
            // The procedure name is always empty and the line number always 1, where SQL Server
            // reports the actual procedure and line.
            USVarChar(message); BVarChar(server); BVarChar(""); Int(1);
        }

        public void Done(byte token, int status, int command, long count)
        {
            Byte(token); UShort(status); UShort(command); Long(count);
        }

        public void ColumnMetadata(IList<string> names, IList<TdsType> types)
        {
            Byte(0x81);
            UShort(names.Count);
            for (int i = 0; i < names.Count; i++)
            {
                Int(0);          // user type
                // Every column is flagged nullable whatever the table says, unlike SQL Server,
                // which reports each column's real nullability.
                UShort(0x0009);  // nullable, updatable unknown
                types[i].Write(this);
                BVarChar(names[i]);
            }
        }
    }
}
