// Part of the SQL Server stand-in (see Program.cs): one client connection, speaking the TDS that
// SqlClient sends for this project's calls, with each statement run on PostgreSQL.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Npgsql;

namespace SqlServerStandIn
{
    internal class TdsSession
    {
        private const byte SqlBatch = 1, Rpc = 3, Tabular = 4, Attention = 6, BulkLoad = 7, TransactionManager = 14, Login7 = 16, PreLogin = 18;
        private const int DoneMore = 0x1, DoneError = 0x2, DoneCount = 0x10, DoneAttention = 0x20;
        private const byte TokenDone = 0xFD, TokenDoneProc = 0xFE, TokenDoneInProc = 0xFF;

        private static readonly Regex BulkMetadataQuery = new Regex(@"^\s*select\s+@@trancount\s*;?\s*SET\s+FMTONLY\s+ON\s+select\s+\*\s+from\s+(.+?)\s+SET\s+FMTONLY\s+OFF", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex InsertBulk = new Regex(@"^\s*insert\s+bulk\s+(.+?)\s*\(", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private readonly Stream stream;
        private readonly string postgres;
        private readonly bool verbose;
        private NpgsqlConnection pg;
        private NpgsqlTransaction transaction;
        private long transactionId;
        private int packetSize = 4096;
        private string bulkTable;

        public TdsSession(TcpClient client, string postgres, bool verbose)
        {
            stream = client.GetStream();
            this.postgres = postgres;
            this.verbose = verbose;
        }

        public void Run()
        {
            try
            {
                byte type, status;
                byte[] payload;
                while ((payload = ReadMessage(out type, out status)) != null)
                {
                    // RESETCONNECTION only rolls back an open transaction here, whereas SQL Server
                    // also resets the rest of the session state, such as temporary tables and SET
                    // options.
                    if ((status & 0x08) != 0 && transaction != null)   // RESETCONNECTION: the pool hands the connection on
                    {
                        transaction.Rollback();
                        transaction = null;
                    }
                    Handle(type, payload);
                }
            }
            catch (Exception e)
            {
                if (!(e is IOException)) Console.Error.WriteLine("connection closed: " + e);
            }
            finally
            {
                pg?.Dispose();
                stream.Dispose();
            }
        }

        private byte[] ReadMessage(out byte type, out byte status)
        {
            MemoryStream message = new MemoryStream();
            type = status = 0;
            byte[] header = new byte[8];
            bool first = true;
            while (true)
            {
                if (!ReadFully(header, 8)) return null;
                if (first) { type = header[0]; status = header[1]; first = false; }
                int length = (header[2] << 8 | header[3]) - 8;
                byte[] body = new byte[length];
                if (!ReadFully(body, length)) return null;
                message.Write(body, 0, length);
                if ((header[1] & 0x01) != 0) return message.ToArray();
            }
        }

        private bool ReadFully(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0) return false;
                read += n;
            }
            return true;
        }

        private void Handle(byte type, byte[] payload)
        {
            TdsWriter w = new TdsWriter();
            TdsReader r = new TdsReader(payload);
            switch (type)
            {
                case PreLogin: PreLoginResponse(w); break;
                case Login7: LoginResponse(r, w); break;
                case SqlBatch:
                    r.SkipAllHeaders();
                    Batch(r.Unicode((payload.Length - r.Position) / 2), w);
                    break;
                case Rpc: RpcRequest(r, w); break;
                case TransactionManager: TransactionRequest(r, w); break;
                case BulkLoad: BulkRows(r, w); break;
                // An attention is only acknowledged. Each request has already run to its end
                // before the next message is read, so nothing is cancelled, whereas SQL Server
                // stops the running request.
                case Attention: Done(w, TokenDone, DoneAttention, 0); break;
                default: throw new IOException("unexpected TDS packet type " + type);
            }
            w.Send(stream, Tabular, packetSize);
        }

        private static void PreLoginResponse(TdsWriter w)
        {
            // VERSION 11.0.2100, ENCRYPTION = not supported, INSTOPT, THREADID, MARS off
            byte[][] options = { new byte[] { 11, 0, 0x08, 0x34, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                w.Byte(i).Byte(offset >> 8).Byte(offset).Byte(options[i].Length >> 8).Byte(options[i].Length);
                offset += options[i].Length;
            }
            w.Byte(0xFF);
            foreach (byte[] option in options) w.Raw(option);
        }

        private void LoginResponse(TdsReader r, TdsWriter w)
        {
            r.Position = 8;
            packetSize = (int)Math.Clamp(r.UInt(), 512, 32767);
            r.Position = 68;
            int databaseOffset = r.UShort(), databaseLength = r.UShort();
            r.Position = databaseOffset;
            string database = r.Unicode(databaseLength);
            pg = new NpgsqlConnection(postgres);
            pg.Open();

            // An empty database name is reported as "master", where SQL Server would use the
            // login's default database. The connection always goes to the one PostgreSQL database
            // named by the connection string, whatever database the client asked for.
            w.Token(0xE3, t => t.Byte(1).BVarChar(database == "" ? "master" : database).BVarChar(""));
            w.Token(0xE3, t => t.Byte(7).Byte(5).Raw(TdsType.DefaultCollation).Byte(0));
            w.Token(0xE3, t => t.Byte(4).BVarChar(packetSize.ToString()).BVarChar(packetSize.ToString()));
            // LOGINACK always reports TDS 7.4 and server version 11.0.2100, whatever version the
            // client's LOGIN7 asked for, whereas SQL Server answers with the version it agrees on.
            w.Token(0xAD, t => t.Byte(1).Byte(0x74).Byte(0).Byte(0).Byte(4).BVarChar("Microsoft SQL Server").Byte(11).Byte(0).Byte(0x08).Byte(0x34));
            Done(w, TokenDone, 0, 0);
        }

        private void Batch(string sql, TdsWriter w)
        {
            Log(sql);
            Match bulkMetadata = BulkMetadataQuery.Match(sql);
            Match insertBulk = InsertBulk.Match(sql);
            if (bulkMetadata.Success)
            {
                BulkMetadata(bulkMetadata.Groups[1].Value, w);
            }
            else if (insertBulk.Success)
            {
                bulkTable = Translate(insertBulk.Groups[1].Value, new List<string>());
                Done(w, TokenDone, 0, 0);
            }
            else
            {
                Execute(sql, new Dictionary<string, (TdsType, object)>(), w, false);
            }
        }

        private void RpcRequest(TdsReader r, TdsWriter w)
        {
            r.SkipAllHeaders();
            int nameLength = r.UShort();
            string procedure = nameLength == 0xFFFF ? (r.UShort() == 10 ? "sp_executesql" : "procedure id") : r.Unicode(nameLength);
            r.UShort();
            List<(string Name, TdsType Type, object Value)> parameters = new List<(string, TdsType, object)>();
            while (!r.AtEnd)
            {
                string name = r.BVarChar();
                r.Byte();
                TdsType type = TdsType.Read(r);
                parameters.Add((name, type, type.ReadValue(r)));
            }
            if (!procedure.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                Error(w, 2812, "Could not find stored procedure '" + procedure + "'. This stand-in runs sp_executesql only.");
                Done(w, TokenDoneProc, DoneError, 0);
                return;
            }
            // The first two sp_executesql parameters, the statement and its declaration string,
            // are skipped. Parameter types come from each parameter's TDS metadata rather than
            // from the declaration as in SQL Server, and names are matched without regard to case.
            Dictionary<string, (TdsType, object)> named = parameters.Skip(2)
                .ToDictionary(p => p.Name.TrimStart('@').ToLowerInvariant(), p => (p.Type, p.Value));
            Log(parameters[0].Value + "  -- " + string.Join(", ", named.Select(p => p.Key + "=" + p.Value.Item2)));
            Execute((string)parameters[0].Value, named, w, true);
        }

        /// <summary>Runs T-SQL on PostgreSQL and writes its result sets, counts or error.</summary>
        private void Execute(string sql, Dictionary<string, (TdsType Type, object Value)> parameters, TdsWriter w, bool rpc)
        {
            byte statementDone = rpc ? TokenDoneInProc : TokenDone;
            try
            {
                List<string> names = new List<string>();
                string pgSql = Translate(sql, names);
                using (NpgsqlCommand command = new NpgsqlCommand(pgSql, pg, transaction))
                {
                    foreach (string name in names)
                    {
                        if (!parameters.TryGetValue(name, out var p))
                        {
                            throw new PostgresException("Must declare the scalar variable \"@" + name + "\".", "ERROR", "ERROR", "42P02");
                        }
                        command.Parameters.Add(new NpgsqlParameter { NpgsqlDbType = p.Type.PostgresType, Value = p.Value });
                    }
                    using (NpgsqlDataReader reader = command.ExecuteReader())
                    {
                        bool anyResult = false;
                        do
                        {
                            if (reader.FieldCount > 0)
                            {
                                anyResult = true;
                                WriteResult(w, reader, statementDone);
                            }
                        } while (reader.NextResult());
                        if (!anyResult || reader.RecordsAffected > 0)
                        {
                            Done(w, statementDone, DoneCount | (rpc ? DoneMore : 0), (ulong)Math.Max(0, reader.RecordsAffected));
                        }
                    }
                }
                if (rpc)
                {
                    // The return status is always 0.
                    w.Byte(0x79).Int(0);   // RETURNSTATUS
                    Done(w, TokenDoneProc, 0, 0);
                }
                else
                {
                    Done(w, TokenDone, 0, 0);
                }
            }
            catch (Exception e) when (e is NpgsqlException || e is InvalidOperationException || e is NotSupportedException)
            {
                Log("error: " + e.Message);
                Error(w, e is PostgresException pe ? ErrorNumber(pe.SqlState) : 50000, e.Message);
                Done(w, rpc ? TokenDoneProc : TokenDone, DoneError, 0);
            }
        }

        private static int ErrorNumber(string sqlState)
        {
            switch (sqlState)
            {
                case "42P01": return 208;      // invalid object name
                case "42703": return 207;      // invalid column name
                case "23505": return 2627;     // duplicate key
                case "42P07": return 2714;     // object already exists
                case "42P02": return 137;      // undeclared variable
                default: return 50000;
            }
        }

        private static void WriteResult(TdsWriter w, NpgsqlDataReader reader, byte doneToken)
        {
            var schema = reader.GetColumnSchema();
            TdsType[] types = new TdsType[reader.FieldCount];
            w.Byte(0x81).UShort(types.Length);
            for (int i = 0; i < types.Length; i++)
            {
                types[i] = TdsType.ForColumn(reader.GetFieldType(i), schema[i].ColumnSize, schema[i].NumericScale);
                // Every column gets user type 0 and the same flags word, whatever its nullability
                // in PostgreSQL.
                w.UInt(0).UShort(0x0009);
                types[i].Write(w);
                w.BVarChar(reader.GetName(i) == "?column?" ? "" : reader.GetName(i));
            }
            ulong rows = 0;
            while (reader.Read())
            {
                w.Byte(0xD1);
                for (int i = 0; i < types.Length; i++) types[i].WriteValue(w, reader.GetValue(i));
                rows++;
            }
            Done(w, doneToken, DoneMore | DoneCount, rows, 0xC1);
        }

        /// <summary>
        /// SqlBulkCopy's first query: the transaction count, the target's columns (FMTONLY) and its
        /// collations (sp_tablecollations_100: colid, name, tds_collation_100, collation_name).
        /// </summary>
        private void BulkMetadata(string table, TdsWriter w)
        {
            w.Byte(0x81).UShort(1).UInt(0).UShort(0x0009);
            TdsType intType = TdsType.ForColumn(typeof(int), null, null);
            intType.Write(w);
            w.BVarChar("");
            w.Byte(0xD1);
            intType.WriteValue(w, transaction == null ? 0 : 1);
            Done(w, TokenDone, DoneMore | DoneCount, 1, 0xC1);
            List<string> columns = new List<string>();
            try
            {
                using (NpgsqlCommand command = new NpgsqlCommand("SELECT * FROM " + Translate(table, new List<string>()) + " LIMIT 0", pg, transaction))
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    for (int i = 0; i < reader.FieldCount; i++) columns.Add(reader.GetName(i));
                    WriteResult(w, reader, TokenDone);
                }
            }
            catch (PostgresException e)
            {
                Error(w, ErrorNumber(e.SqlState), e.Message);
                Done(w, TokenDone, DoneError, 0);
                return;
            }
            TdsType nameType = TdsType.ForColumn(typeof(string), 128, null);
            TdsType binaryType = TdsType.ForColumn(typeof(byte[]), null, null);
            w.Byte(0x81).UShort(4);
            foreach ((TdsType type, string name) in new[] { (intType, "colid"), (nameType, "name"), (binaryType, "tds_collation_100"), (nameType, "collation_name") })
            {
                w.UInt(0).UShort(0x0009);
                type.Write(w);
                w.BVarChar(name);
            }
            for (int i = 0; i < columns.Count; i++)
            {
                w.Byte(0xD1);
                intType.WriteValue(w, i + 1);
                nameType.WriteValue(w, columns[i]);
                // Each column's collation is sent as null, whereas SQL Server gives the collation
                // of each character column.
                binaryType.WriteValue(w, null);
                nameType.WriteValue(w, null);
            }
            Done(w, TokenDone, DoneMore | DoneCount, (ulong)columns.Count, 0xC1);
            Done(w, TokenDone, 0, 0);
        }

        /// <summary>
        /// T-SQL translated (Translator.ToPostgres) with the tables on the search path and their
        /// columns, whose names SQL Server matches without regard to case, bare or bracketed.
        /// </summary>
        private string Translate(string sql, List<string> parameterNames)
        {
            List<(string Table, string Column)> catalog = new List<(string, string)>();
            using (NpgsqlCommand command = new NpgsqlCommand("SELECT table_name, column_name FROM information_schema.columns"
                + " WHERE table_schema = ANY (current_schemas(false))", pg, transaction))
            using (NpgsqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read()) catalog.Add((reader.GetString(0), reader.GetString(1)));
            }
            return Translator.ToPostgres(sql, parameterNames, catalog.ToLookup(n => n.Table, n => n.Column));
        }

        /// <summary>The rows that SqlBulkCopy sends after "insert bulk": COLMETADATA, ROWs, DONE.</summary>
        private void BulkRows(TdsReader r, TdsWriter w)
        {
            List<(string Name, TdsType Type)> columns = new List<(string, TdsType)>();
            List<object[]> rows = new List<object[]>();
            while (!r.AtEnd)
            {
                byte token = r.Byte();
                if (token == 0x81)
                {
                    int count = r.UShort();
                    for (int i = 0; i < count; i++)
                    {
                        r.UInt();
                        r.UShort();
                        TdsType type = TdsType.Read(r);
                        columns.Add((r.BVarChar(), type));
                    }
                }
                else if (token == 0xD1)
                {
                    rows.Add(columns.Select(c => c.Type.ReadValue(r)).ToArray());
                }
                else
                {
                    break;   // DONE
                }
            }
            Log("bulk insert into " + bulkTable + ": " + rows.Count + " rows");
            try
            {
                string sql = "INSERT INTO " + bulkTable + " (" + string.Join(", ", columns.Select(c => "\"" + c.Name.Replace("\"", "\"\"") + "\""))
                    + ") VALUES (" + string.Join(", ", columns.Select((c, i) => "$" + (i + 1))) + ")";
                foreach (object[] row in rows)
                {
                    // Each row is a separate INSERT rather than a bulk load. Without an open
                    // transaction, every row commits on its own, so rows before a failing one stay
                    // inserted.
                    using (NpgsqlCommand command = new NpgsqlCommand(sql, pg, transaction))
                    {
                        for (int i = 0; i < columns.Count; i++)
                        {
                            command.Parameters.Add(new NpgsqlParameter { NpgsqlDbType = columns[i].Type.PostgresType, Value = row[i] });
                        }
                        command.ExecuteNonQuery();
                    }
                }
                Done(w, TokenDone, DoneCount, (ulong)rows.Count);
            }
            catch (PostgresException e)
            {
                Error(w, ErrorNumber(e.SqlState), e.Message);
                Done(w, TokenDone, DoneError, 0);
            }
        }

        private void TransactionRequest(TdsReader r, TdsWriter w)
        {
            r.SkipAllHeaders();
            int request = r.UShort();
            switch (request)
            {
                case 5:   // TM_BEGIN_XACT
                    Begin(r.Byte(), w);
                    break;
                case 7:   // TM_COMMIT_XACT
                case 8:   // TM_ROLLBACK_XACT
                    r.BVarChar();
                    bool beginAgain = !r.AtEnd && (r.Byte() & 0x01) != 0;
                    if (transaction != null)
                    {
                        Log(request == 7 ? "commit" : "rollback");
                        if (request == 7) transaction.Commit(); else transaction.Rollback();
                        transaction = null;
                        long ended = transactionId;
                        w.Token(0xE3, t => t.Byte(request == 7 ? 9 : 10).Byte(0).Byte(8).Raw(BitConverter.GetBytes(ended)));
                    }
                    if (beginAgain) Begin(0, w); else Done(w, TokenDone, 0, 0);
                    break;
                default:
                    Error(w, 8509, "Transaction manager request " + request + " (distributed transactions) is not supported by this stand-in.");
                    Done(w, TokenDone, DoneError, 0);
                    break;
            }
        }

        private void Begin(byte isolation, TdsWriter w)
        {
            System.Data.IsolationLevel level = isolation == 1 ? System.Data.IsolationLevel.ReadUncommitted
                : isolation == 3 ? System.Data.IsolationLevel.RepeatableRead
                : isolation == 4 ? System.Data.IsolationLevel.Serializable
                : isolation == 5 ? System.Data.IsolationLevel.Snapshot
                : System.Data.IsolationLevel.ReadCommitted;
            Log("begin " + level);
            transaction = pg.BeginTransaction(level);
            long id = ++transactionId;
            w.Token(0xE3, t => t.Byte(8).Byte(8).Raw(BitConverter.GetBytes(id)).Byte(0));
            Done(w, TokenDone, 0, 0);
        }

        /// <summary>DONE, DONEPROC or DONEINPROC; the count of a result set is marked SELECT (0xC1).</summary>
        private static void Done(TdsWriter w, byte token, int status, ulong rows, int command = 0)
        {
            w.Byte(token).UShort(status).UShort(command).ULong(rows);
        }

        private static void Error(TdsWriter w, int number, string message)
        {
            // Every error carries state 1, class 16, line number 1 and no procedure name, whatever
            // the PostgreSQL error was.
            w.Token(0xAA, t => t.Int(number).Byte(1).Byte(16).UsVarChar(message).BVarChar("SqlServerStandIn").BVarChar("").Int(1));
        }

        private void Log(string message)
        {
            if (verbose) Console.Error.WriteLine(message);
        }
    }
}
