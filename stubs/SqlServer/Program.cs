// Stand-in for SQL Server, which can't be had on these machines. A small TDS listener on 127.0.0.1
// that speaks as much TDS as SqlClient sends for this project's own calls (PRELOGIN without
// encryption, LOGIN7, SQL batch, RPC sp_executesql, transaction-manager requests, SqlBulkCopy's
// bulk load) and hands every statement, translated from T-SQL (Translator.cs), to PostgreSQL
// through Npgsql, returning the real rows, counts and errors. It is not SQL Server: only the
// T-SQL that the project's statements and EF's SQL Server SQL use is understood.
//
// usage: SqlServer --port 14330 --postgres "<Npgsql connection string>" [--init schema.sql] [--verbose]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Npgsql;

namespace SqlServerStandIn
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // Unlike SQL Server's usual 1433, the default port is 14330, and only the loopback
            // address is listened on.
            int port = 14330;
            string postgres = null, init = null;
            bool verbose = false;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[++i]); break;
                    case "--postgres": postgres = args[++i]; break;
                    case "--init": init = args[++i]; break;
                    case "--verbose": verbose = true; break;
                    default: Console.Error.WriteLine("unknown argument " + args[i]); return 2;
                }
            }
            if (postgres == null)
            {
                Console.Error.WriteLine("usage: SqlServer --port 14330 --postgres \"<Npgsql connection string>\" [--init schema.sql] [--verbose]");
                return 2;
            }
            if (init != null)
            {
                // A T-SQL script (the schema): translated and run once before listening.
                using (NpgsqlConnection pg = new NpgsqlConnection(postgres))
                {
                    pg.Open();
                    new NpgsqlCommand(Translator.ToPostgres(File.ReadAllText(init), new System.Collections.Generic.List<string>()), pg).ExecuteNonQuery();
                }
            }
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                client.NoDelay = true;
                new Thread(() => new TdsSession(client, postgres, verbose).Run()) { IsBackground = true }.Start();
            }
        }
    }
}
