// Stand-in for Memcached.ClientLibrary (not served by any package registry): only the members
// that GALRAREN.Library.Core.Memcache.MemcacheHelper calls. It speaks memcached's text protocol
// to the servers of its pool; strings are stored as UTF-8 text, other objects are serialized
// with BinaryFormatter and flagged so that Get returns them as objects again.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace Memcached.ClientLibrary
{
    /// <summary>Named list of memcached servers ("host:port").</summary>
    public class SockIOPool
    {
        private static readonly Dictionary<string, SockIOPool> pools = new Dictionary<string, SockIOPool>();
        private string[] servers = new string[0];

        public static SockIOPool GetInstance(string poolName)
        {
            lock (pools)
            {
                SockIOPool pool;
                if (!pools.TryGetValue(poolName, out pool))
                {
                    pool = new SockIOPool();
                    pools[poolName] = pool;
                }
                return pool;
            }
        }

        public void SetServers(string[] serverList)
        {
            servers = serverList;
        }

        /// <summary>
        /// This stub only checks that servers were given, whereas the library's
        /// SockIOPool.Initialize also sets up its socket connections to them.
        /// </summary>
        public void Initialize()
        {
            if (servers.Length == 0)
            {
                throw new InvalidOperationException("SockIOPool has no servers");
            }
        }

        internal string ServerFor(string key)
        {
            uint hash = 2166136261;
            foreach (byte b in Encoding.UTF8.GetBytes(key))
            {
                hash = (hash ^ b) * 16777619;
            }
            return servers[hash % (uint)servers.Length].Trim();
        }
    }

    public class MemcachedClient
    {
        private const int FlagSerialized = 1;

        public string PoolName { get; set; }
        /// <summary>
        /// This property is never read in this stub, so values are always stored uncompressed; the
        /// library compresses large values when it is true.
        /// </summary>
        public bool EnableCompression { get; set; }

        public bool Set(string key, object value) { return Store("set", key, value, DateTime.MaxValue); }
        public bool Set(string key, object value, DateTime expiry) { return Store("set", key, value, expiry); }
        public bool Replace(string key, object value) { return Store("replace", key, value, DateTime.MaxValue); }
        public bool Replace(string key, object value, DateTime expiry) { return Store("replace", key, value, expiry); }

        public bool Delete(string key)
        {
            return Command(key, Encoding.UTF8.GetBytes("delete " + key + "\r\n"), r => ReadLine(r) == "DELETED");
        }

        public bool KeyExists(string key)
        {
            return Get(key) != null;
        }

        public object Get(string key)
        {
            return Command(key, Encoding.UTF8.GetBytes("get " + key + "\r\n"), r =>
            {
                object result = null;
                string line;
                while ((line = ReadLine(r)) != "END")
                {
                    string[] parts = line.Split(' ');
                    if (parts[0] != "VALUE")
                    {
                        throw new IOException("memcached: " + line);
                    }
                    int flags = int.Parse(parts[2]);
                    byte[] data = r.ReadBytes(int.Parse(parts[3]));
                    ReadLine(r);
                    result = flags == FlagSerialized
                        ? new BinaryFormatter().Deserialize(new MemoryStream(data))
                        : Encoding.UTF8.GetString(data);
                }
                return result;
            });
        }

        private bool Store(string command, string key, object value, DateTime expiry)
        {
            int flags = 0;
            byte[] data;
            if (value is string)
            {
                data = Encoding.UTF8.GetBytes((string)value);
            }
            else
            {
                MemoryStream stream = new MemoryStream();
                new BinaryFormatter().Serialize(stream, value);
                data = stream.ToArray();
                flags = FlagSerialized;
            }
            MemoryStream request = new MemoryStream();
            byte[] head = Encoding.UTF8.GetBytes(command + " " + key + " " + flags + " " + ExpiryOf(expiry) + " " + data.Length + "\r\n");
            request.Write(head, 0, head.Length);
            request.Write(data, 0, data.Length);
            request.Write(new byte[] { 13, 10 }, 0, 2);
            return Command(key, request.ToArray(), r => ReadLine(r) == "STORED");
        }

        // memcached reads values above 30 days as absolute Unix times, so a set date is sent as one.
        private static long ExpiryOf(DateTime expiry)
        {
            if (expiry == DateTime.MaxValue || expiry == DateTime.MinValue)
            {
                return 0;
            }
            long unix = (long)(expiry.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
            return Math.Max(unix, 1);
        }

        private T Command<T>(string key, byte[] request, Func<BinaryReader, T> readReply)
        {
            string[] server = SockIOPool.GetInstance(PoolName).ServerFor(key).Split(':');
            // This stub opens and closes a new TCP connection for every command, where the library
            // takes a socket from its pool.
            using (TcpClient client = new TcpClient(server[0], server.Length > 1 ? int.Parse(server[1]) : 11211))
            using (NetworkStream stream = client.GetStream())
            {
                stream.Write(request, 0, request.Length);
                return readReply(new BinaryReader(stream));
            }
        }

        private static string ReadLine(BinaryReader reader)
        {
            StringBuilder line = new StringBuilder();
            byte b;
            while ((b = reader.ReadByte()) != 10)
            {
                if (b != 13) line.Append((char)b);
            }
            return line.ToString();
        }
    }
}
