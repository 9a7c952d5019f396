// Part of the SQL Server stand-in (see Program.cs): reading and writing TDS fields.
using System;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>Reads the fields of one TDS message (little-endian, UCS-2 strings).</summary>
    internal class TdsReader
    {
        private readonly byte[] data;

        public TdsReader(byte[] data, int position = 0)
        {
            this.data = data;
            Position = position;
        }

        public int Position { get; set; }
        public bool AtEnd => Position >= data.Length;

        public byte Byte() => data[Position++];
        public ushort UShort() { ushort v = BitConverter.ToUInt16(data, Position); Position += 2; return v; }
        public uint UInt() { uint v = BitConverter.ToUInt32(data, Position); Position += 4; return v; }
        public ulong ULong() { ulong v = BitConverter.ToUInt64(data, Position); Position += 8; return v; }
        public byte[] Bytes(int count) { byte[] v = new byte[count]; Array.Copy(data, Position, v, 0, count); Position += count; return v; }
        public string Unicode(int chars) { string v = Encoding.Unicode.GetString(data, Position, chars * 2); Position += chars * 2; return v; }
        public string BVarChar() => Unicode(Byte());

        /// <summary>Skips ALL_HEADERS (TDS 7.2+), which starts SQL batch, RPC and transaction requests.</summary>
        public void SkipAllHeaders()
        {
            // The headers are skipped unread, so the transaction descriptor that SQL Server reads
            // from them has no effect here; the open transaction is tracked per connection
            // instead.
            uint total = BitConverter.ToUInt32(data, Position);
            Position += (int)total;
        }
    }

    /// <summary>Builds a server response and sends it split into packets of the negotiated size.</summary>
    internal class TdsWriter
    {
        private readonly MemoryStream buffer = new MemoryStream();

        public TdsWriter Byte(int v) { buffer.WriteByte((byte)v); return this; }
        public TdsWriter UShort(int v) { return Raw(BitConverter.GetBytes((ushort)v)); }
        public TdsWriter UInt(uint v) { return Raw(BitConverter.GetBytes(v)); }
        public TdsWriter Int(int v) { return Raw(BitConverter.GetBytes(v)); }
        public TdsWriter ULong(ulong v) { return Raw(BitConverter.GetBytes(v)); }
        public TdsWriter Raw(byte[] v) { buffer.Write(v, 0, v.Length); return this; }
        public TdsWriter Unicode(string v) { return Raw(Encoding.Unicode.GetBytes(v)); }
        public TdsWriter BVarChar(string v) { Byte(v.Length); return Unicode(v); }
        public TdsWriter UsVarChar(string v) { UShort(v.Length); return Unicode(v); }

        /// <summary>A token whose u16 length comes first, written by body.</summary>
        public TdsWriter Token(byte token, Action<TdsWriter> body)
        {
            TdsWriter inner = new TdsWriter();
            body(inner);
            byte[] bytes = inner.buffer.ToArray();
            Byte(token).UShort(bytes.Length);
            return Raw(bytes);
        }

        public void Send(Stream stream, byte packetType, int packetSize)
        {
            byte[] payload = buffer.ToArray();
            int chunk = packetSize - 8;
            int offset = 0;
            byte packetId = 1;
            do
            {
                int length = Math.Min(chunk, payload.Length - offset);
                bool last = offset + length >= payload.Length;
                // Header bytes 4 and 5, which carry the server process id in packets from SQL
                // Server, are always zero here.
                byte[] header = { packetType, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, packetId++, 0 };
                stream.Write(header, 0, 8);
                stream.Write(payload, offset, length);
                offset += length;
            } while (offset < payload.Length);
            stream.Flush();
            buffer.SetLength(0);
        }
    }
}
