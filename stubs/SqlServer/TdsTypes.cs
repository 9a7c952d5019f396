// Part of the SQL Server stand-in (see Program.cs): TDS data types, read from requests and
// written in results.
using System;
using System.Numerics;
using System.Text;
using NpgsqlTypes;

namespace SqlServerStandIn
{
    /// <summary>A TYPE_INFO of TDS.</summary>
    internal class TdsType
    {
        public const byte IntN = 0x26, BitN = 0x68, FltN = 0x6D, MoneyN = 0x6E, DateTimeN = 0x6F, Guid = 0x24,
            DecimalN = 0x6A, NumericN = 0x6C, DateTime2N = 0x2A,
            BigVarChar = 0xA7, BigChar = 0xAF, NVarChar = 0xE7, NChar = 0xEF, BigVarBinary = 0xA5, BigBinary = 0xAD,
            Text = 0x23, NText = 0x63, Image = 0x22;

        public static readonly byte[] DefaultCollation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        public byte Type;
        public int MaxLength;
        public byte Precision, Scale;
        public bool Fixed;

        public bool Plp => MaxLength == 0xFFFF && (Type == BigVarChar || Type == BigChar || Type == NVarChar || Type == NChar || Type == BigVarBinary || Type == BigBinary);
        private bool UsLength => Type == BigVarChar || Type == BigChar || Type == NVarChar || Type == NChar || Type == BigVarBinary || Type == BigBinary;
        private bool LongLength => Type == Text || Type == NText || Type == Image;

        public static TdsType Read(TdsReader r)
        {
            TdsType t = new TdsType { Type = r.Byte() };
            switch (t.Type)
            {
                case 0x1F: t.Fixed = true; break;
                case 0x30: case 0x32: t.Fixed = true; t.MaxLength = 1; break;
                case 0x34: t.Fixed = true; t.MaxLength = 2; break;
                case 0x38: case 0x3B: case 0x3A: case 0x7A: t.Fixed = true; t.MaxLength = 4; break;
                case 0x7F: case 0x3E: case 0x3D: case 0x3C: t.Fixed = true; t.MaxLength = 8; break;
                case IntN: case BitN: case FltN: case MoneyN: case DateTimeN: case Guid: t.MaxLength = r.Byte(); break;
                case DecimalN: case NumericN: case 0x37: case 0x3F: t.MaxLength = r.Byte(); t.Precision = r.Byte(); t.Scale = r.Byte(); break;
                case DateTime2N: t.Scale = r.Byte(); break;
                case BigVarChar: case BigChar: case NVarChar: case NChar: t.MaxLength = r.UShort(); r.Bytes(5); break;
                case BigVarBinary: case BigBinary: t.MaxLength = r.UShort(); break;
                case Text: case NText: t.MaxLength = (int)r.UInt(); r.Bytes(5); break;
                case Image: t.MaxLength = (int)r.UInt(); break;
                // Type codes not listed above throw, so a request whose parameters are date, time,
                // datetimeoffset or xml, which SQL Server accepts, fails here instead.
                default: throw new NotSupportedException("TDS type 0x" + t.Type.ToString("X2") + " is not supported by this stand-in");
            }
            return t;
        }

        public object ReadValue(TdsReader r)
        {
            byte[] bytes;
            if (Fixed)
            {
                bytes = r.Bytes(MaxLength);
            }
            else if (Plp)
            {
                ulong total = r.ULong();
                if (total == ulong.MaxValue) return DBNull.Value;
                System.IO.MemoryStream plp = new System.IO.MemoryStream();
                for (uint chunk = r.UInt(); chunk != 0; chunk = r.UInt())
                {
                    plp.Write(r.Bytes((int)chunk), 0, (int)chunk);
                }
                bytes = plp.ToArray();
            }
            else if (UsLength)
            {
                ushort length = r.UShort();
                if (length == 0xFFFF) return DBNull.Value;
                bytes = r.Bytes(length);
            }
            else if (LongLength)
            {
                uint length = r.UInt();
                if (length == uint.MaxValue) return DBNull.Value;
                bytes = r.Bytes((int)length);
            }
            else
            {
                int length = r.Byte();
                if (length == 0) return DBNull.Value;
                bytes = r.Bytes(length);
            }
            return Decode(bytes);
        }

        private object Decode(byte[] b)
        {
            switch (Type)
            {
                case 0x30: return (short)b[0];
                case 0x32: case BitN: return b[0] != 0;
                case 0x34: case 0x38: case 0x7F: case IntN:
                    switch (b.Length) { case 1: return (short)b[0]; case 2: return BitConverter.ToInt16(b, 0); case 4: return BitConverter.ToInt32(b, 0); default: return BitConverter.ToInt64(b, 0); }
                case 0x3B: case 0x3E: case FltN:
                    return b.Length == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                case 0x3C: case 0x7A: case MoneyN:
                    return b.Length == 4 ? BitConverter.ToInt32(b, 0) / 10000m
                        : (((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4)) / 10000m;
                case 0x3A: case 0x3D: case DateTimeN:
                    return b.Length == 4
                        ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2))
                        : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddTicks((long)Math.Round(BitConverter.ToUInt32(b, 4) * (TimeSpan.TicksPerSecond / 300.0)));
                case Guid: return new System.Guid(b);
                case DecimalN: case NumericN: case 0x37: case 0x3F:
                    {
                        byte[] magnitude = new byte[b.Length];
                        Array.Copy(b, 1, magnitude, 0, b.Length - 1);
                        decimal value = (decimal)new BigInteger(magnitude) / (decimal)BigInteger.Pow(10, Scale);
                        return b[0] == 1 ? value : -value;
                    }
                case DateTime2N: return Date(b, b.Length - 3).AddTicks(Time(b, b.Length - 3));
                case NVarChar: case NChar: case NText: return Encoding.Unicode.GetString(b);
                // Single-byte text is decoded as Latin-1 whatever the collation that Read skipped
                // says, unlike SQL Server, which uses the code page of that collation.
                case BigVarChar: case BigChar: case Text: return Encoding.Latin1.GetString(b);
                default: return b;
            }
        }

        private static DateTime Date(byte[] b, int at)
        {
            return new DateTime(1, 1, 1).AddDays(b[at] | (b[at + 1] << 8) | (b[at + 2] << 16));
        }

        private long Time(byte[] b, int length)
        {
            long units = 0;
            for (int i = length - 1; i >= 0; i--) units = (units << 8) | b[i];
            for (int i = Scale; i < 7; i++) units *= 10;
            return units;
        }

        /// <summary>The PostgreSQL type that a parameter of this type is sent as.</summary>
        public NpgsqlDbType PostgresType
        {
            get
            {
                switch (Type)
                {
                    case 0x30: case 0x34: return NpgsqlDbType.Smallint;
                    case 0x38: return NpgsqlDbType.Integer;
                    case 0x7F: return NpgsqlDbType.Bigint;
                    case IntN: return MaxLength <= 2 ? NpgsqlDbType.Smallint : MaxLength == 4 ? NpgsqlDbType.Integer : NpgsqlDbType.Bigint;
                    case 0x32: case BitN: return NpgsqlDbType.Boolean;
                    case 0x3B: return NpgsqlDbType.Real;
                    case 0x3E: return NpgsqlDbType.Double;
                    case FltN: return MaxLength == 4 ? NpgsqlDbType.Real : NpgsqlDbType.Double;
                    case 0x3C: case 0x7A: case MoneyN: case DecimalN: case NumericN: case 0x37: case 0x3F: return NpgsqlDbType.Numeric;
                    case 0x3A: case 0x3D: case DateTimeN: case DateTime2N: return NpgsqlDbType.Timestamp;
                    case Guid: return NpgsqlDbType.Uuid;
                    case BigVarBinary: case BigBinary: case Image: return NpgsqlDbType.Bytea;
                    default: return NpgsqlDbType.Text;
                }
            }
        }

        /// <summary>The TDS type that a result column of this CLR type is sent as.</summary>
        public static TdsType ForColumn(Type clr, int? size, int? scale)
        {
            if (clr == typeof(short)) return new TdsType { Type = IntN, MaxLength = 2 };
            if (clr == typeof(int)) return new TdsType { Type = IntN, MaxLength = 4 };
            if (clr == typeof(long)) return new TdsType { Type = IntN, MaxLength = 8 };
            if (clr == typeof(bool)) return new TdsType { Type = BitN, MaxLength = 1 };
            if (clr == typeof(float)) return new TdsType { Type = FltN, MaxLength = 4 };
            if (clr == typeof(double)) return new TdsType { Type = FltN, MaxLength = 8 };
            if (clr == typeof(decimal)) return new TdsType { Type = DecimalN, MaxLength = 17, Precision = 38, Scale = (byte)(scale ?? 6) };
            // Date and time values always go out as datetime2 with scale 7, and decimals as
            // precision 38, even where SQL Server would describe the column as datetime or with
            // its declared precision.
            if (clr == typeof(DateTime)) return new TdsType { Type = DateTime2N, Scale = 7 };
            if (clr == typeof(System.Guid)) return new TdsType { Type = Guid, MaxLength = 16 };
            if (clr == typeof(byte[])) return new TdsType { Type = BigVarBinary, MaxLength = size > 0 && size <= 8000 ? size.Value : 0xFFFF };
            // Every other CLR type, strings included, is described as nvarchar with the fixed
            // DefaultCollation, so a varchar column comes back as nvarchar, unlike SQL Server.
            return new TdsType { Type = NVarChar, MaxLength = size > 0 && size <= 4000 ? size.Value * 2 : 0xFFFF };
        }

        public void Write(TdsWriter w)
        {
            w.Byte(Type);
            switch (Type)
            {
                case DecimalN: w.Byte(MaxLength).Byte(Precision).Byte(Scale); break;
                case DateTime2N: w.Byte(Scale); break;
                case NVarChar: w.UShort(MaxLength).Raw(DefaultCollation); break;
                case BigVarBinary: w.UShort(MaxLength); break;
                default: w.Byte(MaxLength); break;
            }
        }

        public void WriteValue(TdsWriter w, object value)
        {
            if (value == null || value is DBNull)
            {
                if (Plp) w.ULong(ulong.MaxValue);
                else if (Type == NVarChar || Type == BigVarBinary) w.UShort(0xFFFF);
                else w.Byte(0);
                return;
            }
            byte[] b;
            switch (Type)
            {
                case IntN:
                    long l = Convert.ToInt64(value);
                    b = MaxLength == 2 ? BitConverter.GetBytes((short)l) : MaxLength == 4 ? BitConverter.GetBytes((int)l) : BitConverter.GetBytes(l);
                    break;
                case BitN: b = new[] { (byte)((bool)value ? 1 : 0) }; break;
                case FltN: b = MaxLength == 4 ? BitConverter.GetBytes((float)value) : BitConverter.GetBytes((double)value); break;
                case Guid: b = ((System.Guid)value).ToByteArray(); break;
                case DecimalN:
                    {
                        decimal d = Math.Round((decimal)value, Scale);
                        BigInteger units = new BigInteger(Math.Abs(d) * (decimal)BigInteger.Pow(10, Scale));
                        b = new byte[17];
                        b[0] = (byte)(d >= 0 ? 1 : 0);
                        byte[] magnitude = units.ToByteArray();
                        Array.Copy(magnitude, 0, b, 1, Math.Min(16, magnitude.Length));
                        break;
                    }
                case DateTime2N:
                    {
                        DateTime dt = (DateTime)value;
                        b = new byte[8];
                        Array.Copy(BitConverter.GetBytes(dt.TimeOfDay.Ticks), 0, b, 0, 5);
                        Array.Copy(BitConverter.GetBytes((int)(dt.Date - DateTime.MinValue).TotalDays), 0, b, 5, 3);
                        break;
                    }
                case BigVarBinary: b = (byte[])value; break;
                default: b = Encoding.Unicode.GetBytes(value is string s ? s : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)); break;
            }
            if (Plp)
            {
                w.ULong((ulong)b.Length);
                if (b.Length > 0) w.UInt((uint)b.Length).Raw(b);
                w.UInt(0);
            }
            else if (Type == NVarChar || Type == BigVarBinary)
            {
                w.UShort(b.Length).Raw(b);
            }
            else
            {
                w.Byte(b.Length).Raw(b);
            }
        }
    }
}
