// Stand-in for Microsoft SQL Server, which can't be had here. It listens on 127.0.0.1 and speaks
// the part of TDS that Mono's System.Data.SqlClient uses for the library's calls (PRELOGIN, LOGIN7,
// SQL batches, RPC: sp_executesql and stored procedures by name, transactions), turns the T-SQL
// into MariaDB's form and hands every statement to MariaDB, sending back its rows, row counts
// and errors. Settings come from the environment (stubs/settings.env, loaded by start.sh).
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static void Main()
        {
            string Setting(string name) => Environment.GetEnvironmentVariable(name)
                ?? throw new InvalidOperationException("Setting " + name + " is missing (stubs/settings.env).");

            var mariaDb = new MySqlConnectionStringBuilder
            {
                Server = "127.0.0.1",
                Port = uint.Parse(Setting("MARIADB_PORT")),
                Database = Setting("MARIADB_DATABASE"),
                UserID = Setting("MARIADB_USER"),
                Password = Setting("MARIADB_PASSWORD"),
                AllowUserVariables = true,
            }.ConnectionString;

            var listener = new TcpListener(IPAddress.Loopback, int.Parse(Setting("SQLSERVER_PORT")));
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on " + listener.LocalEndpoint);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                var session = new Session(client, mariaDb);
                new Thread(session.Run) { IsBackground = true }.Start();
            }
        }
    }

    /// <summary>
    /// One client connection, with its own MariaDB connection.
    /// </summary>
    public class Session
    {
        private const byte TokenDone = 0xFD, TokenDoneProc = 0xFE, TokenDoneInProc = 0xFF;
        private const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
        internal static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        private readonly TcpClient client;
        private readonly NetworkStream stream;
        private readonly string mariaDbConnectionString;
        private MySqlConnection db;
        private MySqlTransaction transaction;
        private int packetSize = 4096;
        private long transactionId;

        public Session(TcpClient client, string mariaDbConnectionString)
        {
            this.client = client;
            this.stream = client.GetStream();
            this.mariaDbConnectionString = mariaDbConnectionString;
        }

        public void Run()
        {
            try
            {
                using (client)
                {
                    if (Login())
                    {
                        Serve();
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("SQL Server stand-in: " + ex);
            }
            finally
            {
                db?.Dispose();
            }
        }

        private bool Login()
        {
            var prelogin = ReadMessage();
            if (prelogin == null || prelogin.Value.Type != 0x12)
            {
                return false;
            }
            // VERSION 11.0, ENCRYPTION not supported (2), INSTOPT 0, THREADID 0, MARS off.
            var reply = new Tds();
            byte[][] options = { new byte[] { 11, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                reply.Byte((byte)i).UInt16BE((ushort)offset).UInt16BE((ushort)options[i].Length);
                offset += options[i].Length;
            }
            reply.Byte(0xFF);
            foreach (var option in options)
            {
                reply.Bytes(option);
            }
            Send(0x04, reply);

            var login = ReadMessage();
            if (login == null || login.Value.Type != 0x10)
            {
                return false;
            }
            // The user name and password in the login are never read, so any login succeeds as
            // long as MariaDB accepts the configured account, unlike SQL Server, which checks
            // them.
            byte[] p = login.Value.Payload;
            byte[] tdsVersion = { p[7], p[6], p[5], p[4] };
            int requestedSize = BitConverter.ToInt32(p, 8);
            int newSize = requestedSize >= 512 && requestedSize <= 32767 ? requestedSize : 4096;

            var tokens = new Tds();
            try
            {
                db = new MySqlConnection(mariaDbConnectionString);
                db.Open();
            }
            catch (MySqlException ex)
            {
                tokens.Error(18456, "Login failed: " + ex.Message);
                tokens.Done(TokenDone, DoneError, 0, 0);
                Send(0x04, tokens);
                return false;
            }
            tokens.EnvChange(1, db.Database, "master");
            tokens.Byte(0xE3).UInt16((ushort)(1 + 1 + Collation.Length + 1)).Byte(7).Byte((byte)Collation.Length).Bytes(Collation).Byte(0);
            var ack = new Tds();
            ack.Byte(1).Bytes(tdsVersion).BVarChar("Microsoft SQL Server").Bytes(new byte[] { 11, 0, 0, 0 });
            tokens.Byte(0xAD).UInt16((ushort)ack.Length).Bytes(ack.ToArray());
            tokens.EnvChange(4, newSize.ToString(), packetSize.ToString());
            tokens.Done(TokenDone, 0, 0, 0);
            Send(0x04, tokens);
            packetSize = newSize;
            return true;
        }

        private void Serve()
        {
            while (true)
            {
                var message = ReadMessage();
                if (message == null)
                {
                    return;
                }
                byte[] p = message.Value.Payload;
                var tokens = new Tds();
                switch (message.Value.Type)
                {
                    case 0x01:
                        int headers = BitConverter.ToInt32(p, 0);
                        string sql = Encoding.Unicode.GetString(p, headers, p.Length - headers);
                        Execute(tokens, sql, new List<MySqlParameter>(), CommandType.Text, false);
                        break;
                    case 0x03:
                        try
                        {
                            Rpc(tokens, p);
                        }
                        catch (NotSupportedException ex)
                        {
                            tokens.Error(0, ex.Message);
                            tokens.Done(TokenDoneProc, DoneError, 0, 0);
                        }
                        break;
                    case 0x0E:
                        TransactionRequest(tokens, p);
                        break;
                    // An attention is only answered with a done token and nothing is cancelled,
                    // since each command has run to its end before the next message is read,
                    // unlike SQL Server, which stops the running request.
                    case 0x06:
                        tokens.Done(TokenDone, DoneAttention, 0, 0);
                        break;
                    default:
                        tokens.Error(0, "The stand-in does not take TDS message type " + message.Value.Type + ".");
                        tokens.Done(TokenDone, DoneError, 0, 0);
                        break;
                }
                Send(0x04, tokens);
            }
        }

        /// <summary>
        /// A remote procedure call: sp_executesql (procedure id 10) or a stored procedure by name.
        /// </summary>
        private void Rpc(Tds tokens, byte[] p)
        {
            var reader = new TdsReader(p, BitConverter.ToInt32(p, 0));
            ushort nameLength = reader.UInt16();
            string procedure = null;
            int procedureId = 0;
            if (nameLength == 0xFFFF)
            {
                procedureId = reader.UInt16();
            }
            else
            {
                procedure = reader.Unicode(nameLength);
            }
            reader.UInt16();

            var values = new List<(string Name, object Value)>();
            while (!reader.AtEnd && reader.Peek() != 0x80 && reader.Peek() != 0xFF)
            {
                string name = reader.Unicode(reader.Byte());
                // The parameter's status byte is skipped, so output parameters reach MariaDB as
                // plain inputs and their values never come back, unlike SQL Server, which returns
                // them.
                reader.Byte();
                values.Add((name, reader.Value()));
            }

            if (procedureId == 10 || string.Equals(procedure, "sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                var parameters = values.Skip(2).Select(v => new MySqlParameter(v.Name, v.Value ?? DBNull.Value)).ToList();
                Execute(tokens, (string)values[0].Value, parameters, CommandType.Text, true);
            }
            else if (procedure != null)
            {
                var parameters = values.Select(v => new MySqlParameter(v.Name, v.Value ?? DBNull.Value)).ToList();
                string name = Regex.Replace(procedure, @"\[|\]|^dbo\.", "", RegexOptions.IgnoreCase);
                Execute(tokens, name, parameters, CommandType.StoredProcedure, true);
            }
            else
            {
                // Procedures called by any other id get an error here, though SQL Server runs
                // them.
                tokens.Error(2812, "The stand-in does not run system procedure id " + procedureId + ".");
                tokens.Done(TokenDoneProc, DoneError, 0, 0);
            }
        }

        /// <summary>
        /// Begin (5), commit (7) and rollback (8) of a transaction.
        /// </summary>
        private void TransactionRequest(Tds tokens, byte[] p)
        {
            var reader = new TdsReader(p, BitConverter.ToInt32(p, 0));
            // Only the request type is read. The isolation level and name a begin request carries
            // are ignored, so every transaction runs at MariaDB's default isolation, unlike SQL
            // Server, which applies the requested level.
            ushort request = reader.UInt16();
            byte[] descriptor = BitConverter.GetBytes(transactionId);
            try
            {
                switch (request)
                {
                    case 5:
                        transaction = db.BeginTransaction();
                        descriptor = BitConverter.GetBytes(++transactionId);
                        tokens.Byte(0xE3).UInt16(11).Byte(8).Byte(8).Bytes(descriptor).Byte(0);
                        break;
                    case 7:
                    case 8:
                        if (request == 7)
                        {
                            transaction?.Commit();
                        }
                        else
                        {
                            transaction?.Rollback();
                        }
                        transaction = null;
                        tokens.Byte(0xE3).UInt16(11).Byte((byte)(request == 7 ? 9 : 10)).Byte(0).Byte(8).Bytes(descriptor);
                        break;
                    default:
                        throw new NotSupportedException("The stand-in does not take transaction request " + request + ".");
                }
                tokens.Done(TokenDone, 0, 0, 0);
            }
            catch (Exception ex) when (ex is MySqlException || ex is NotSupportedException || ex is InvalidOperationException)
            {
                tokens.Error(ex is MySqlException my ? my.Number : 0, ex.Message);
                tokens.Done(TokenDone, DoneError, 0, 0);
            }
        }

        /// <summary>
        /// Runs one command on MariaDB and writes its result sets and row count as TDS tokens.
        /// </summary>
        private void Execute(Tds tokens, string text, List<MySqlParameter> parameters, CommandType type, bool rpc)
        {
            var results = new Tds();
            byte done = rpc ? TokenDoneInProc : TokenDone;
            try
            {
                using (var command = new MySqlCommand(type == CommandType.Text ? Translate(text) : text, db, transaction))
                {
                    command.CommandType = type;
                    command.Parameters.AddRange(parameters.ToArray());
                    using (var reader = command.ExecuteReader())
                    {
                        bool anyResult = false;
                        do
                        {
                            if (reader.FieldCount > 0)
                            {
                                anyResult = true;
                                WriteResult(results, reader, done);
                            }
                        }
                        while (reader.NextResult());
                        reader.Close();
                        if (rpc)
                        {
                            if (!anyResult && reader.RecordsAffected >= 0)
                            {
                                results.Done(TokenDoneInProc, DoneMore | DoneCount, 0, reader.RecordsAffected);
                            }
                            // The return status is always 0, whatever the procedure returns,
                            // unlike SQL Server, which sends the procedure's RETURN value.
                            results.Byte(0x79).Int32(0);
                            results.Done(TokenDoneProc, 0, 0, 0);
                        }
                        else if (anyResult || reader.RecordsAffected < 0)
                        {
                            results.Done(TokenDone, 0, 0, 0);
                        }
                        else
                        {
                            results.Done(TokenDone, DoneCount, 0, reader.RecordsAffected);
                        }
                    }
                }
                tokens.Bytes(results.ToArray());
            }
            catch (MySqlException ex)
            {
                // The error number and text are MariaDB's, not SQL Server's, so code that tests
                // for SQL Server error numbers will not match them.
                tokens.Error(ex.Number, ex.Message);
                tokens.Done(rpc ? TokenDoneProc : TokenDone, DoneError, 0, 0);
            }
        }

        private static void WriteResult(Tds tokens, MySqlDataReader reader, byte done)
        {
            var schema = reader.GetColumnSchema();
            var columns = new TdsColumn[reader.FieldCount];
            tokens.Byte(0x81).UInt16((ushort)columns.Length);
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i] = TdsColumn.For(reader.GetFieldType(i), schema[i].ColumnSize ?? 0, schema[i].NumericScale ?? 0);
                // Every column is described with the same fixed user type and flags, whatever
                // MariaDB knows of it, unlike SQL Server, which describes each column's own.
                tokens.UInt32(0).UInt16(0x0001);
                columns[i].WriteType(tokens);
                tokens.BVarChar(reader.GetName(i));
            }
            long rows = 0;
            while (reader.Read())
            {
                tokens.Byte(0xD1);
                for (int i = 0; i < columns.Length; i++)
                {
                    columns[i].WriteValue(tokens, reader.IsDBNull(i) ? null : reader.GetValue(i));
                }
                rows++;
            }
            tokens.Done(done, DoneMore | DoneCount, 0xC1, rows);
        }

        /// <summary>
        /// Turns the T-SQL that EF6 and the library write into MariaDB's form: brackets, dbo.,
        /// TOP (n), EXEC and the engine-edition query EF6 sends on connecting.
        /// </summary>
        public static string Translate(string sql)
        {
            // The engine-edition expression is replaced by a fixed number, so EF6 always sees the
            // same edition.
            sql = Regex.Replace(sql, @"cast\s*\(\s*serverproperty\s*\(\s*'EngineEdition'\s*\)\s*as\s+int\s*\)", "3", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\[dbo\]\.|\bdbo\.", "", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\[([^\]]*)\]", "`$1`");
            // EXEC becomes CALL only when it is the whole batch; T-SQL outside these rewrites goes
            // to MariaDB unchanged and may fail there, where SQL Server would run it.
            sql = Regex.Replace(sql, @"^\s*EXEC(UTE)?\s+([\w`.]+)\s*(.*?)\s*;?\s*$", "CALL $2($3)", RegexOptions.IgnoreCase | RegexOptions.Singleline);

            // TOP (n) becomes LIMIT n at the end of the same query level, innermost first.
            var tops = Regex.Matches(sql, @"\bTOP\s*\(\s*(\d+)\s*\)", RegexOptions.IgnoreCase);
            for (int t = tops.Count - 1; t >= 0; t--)
            {
                Match top = tops[t];
                int end = top.Index + top.Length, depth = 0;
                bool quoted = false;
                for (; end < sql.Length; end++)
                {
                    char c = sql[end];
                    if (c == '\'')
                    {
                        quoted = !quoted;
                    }
                    else if (!quoted && c == '(')
                    {
                        depth++;
                    }
                    else if (!quoted && c == ')' && depth-- == 0)
                    {
                        break;
                    }
                }
                string head = sql.Substring(0, end).TrimEnd().TrimEnd(';');
                sql = head.Remove(top.Index, top.Length) + " LIMIT " + top.Groups[1].Value + sql.Substring(end);
            }
            return sql;
        }

        private (byte Type, byte[] Payload)? ReadMessage()
        {
            var payload = new MemoryStream();
            byte type = 0;
            var header = new byte[8];
            while (true)
            {
                if (!ReadExactly(header))
                {
                    return null;
                }
                type = header[0];
                int length = (header[2] << 8) | header[3];
                var body = new byte[length - 8];
                if (!ReadExactly(body))
                {
                    return null;
                }
                payload.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0)
                {
                    return (type, payload.ToArray());
                }
            }
        }

        private bool ReadExactly(byte[] buffer)
        {
            int read = 0;
            while (read < buffer.Length)
            {
                int n = stream.Read(buffer, read, buffer.Length - read);
                if (n == 0)
                {
                    return false;
                }
                read += n;
            }
            return true;
        }

        private void Send(byte type, Tds message)
        {
            byte[] data = message.ToArray();
            int chunk = packetSize - 8, offset = 0;
            byte packetId = 1;
            do
            {
                int length = Math.Min(chunk, data.Length - offset);
                bool last = offset + length >= data.Length;
                var packet = new byte[length + 8];
                packet[0] = type;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)((length + 8) >> 8);
                packet[3] = (byte)(length + 8);
                packet[5] = 51;
                packet[6] = packetId++;
                Buffer.BlockCopy(data, offset, packet, 8, length);
                stream.Write(packet, 0, packet.Length);
                offset += length;
            }
            while (offset < data.Length);
            stream.Flush();
        }
    }

    /// <summary>
    /// A TDS message under construction: little-endian numbers, UCS-2 text and the tokens.
    /// </summary>
    public class Tds
    {
        private readonly MemoryStream buffer = new MemoryStream();

        public int Length => (int)buffer.Length;

        public byte[] ToArray() => buffer.ToArray();

        public Tds Byte(byte value)
        {
            buffer.WriteByte(value);
            return this;
        }

        public Tds Bytes(byte[] value)
        {
            buffer.Write(value, 0, value.Length);
            return this;
        }

        public Tds UInt16(ushort value) => Bytes(BitConverter.GetBytes(value));

        public Tds UInt16BE(ushort value) => Byte((byte)(value >> 8)).Byte((byte)value);

        public Tds Int32(int value) => Bytes(BitConverter.GetBytes(value));

        public Tds UInt32(uint value) => Bytes(BitConverter.GetBytes(value));

        public Tds Int64(long value) => Bytes(BitConverter.GetBytes(value));

        public Tds BVarChar(string value) => Byte((byte)value.Length).Bytes(Encoding.Unicode.GetBytes(value));

        public Tds UsVarChar(string value) => UInt16((ushort)value.Length).Bytes(Encoding.Unicode.GetBytes(value));

        public Tds EnvChange(byte type, string newValue, string oldValue)
        {
            int length = 1 + 1 + newValue.Length * 2 + 1 + oldValue.Length * 2;
            return Byte(0xE3).UInt16((ushort)length).Byte(type).BVarChar(newValue).BVarChar(oldValue);
        }

        public Tds Done(byte token, ushort status, ushort command, long rows)
        {
            return Byte(token).UInt16(status).UInt16(command).Int64(rows);
        }

        public Tds Error(int number, string message)
        {
            if (message.Length > 4000)
            {
                message = message.Substring(0, 4000);
            }
            // Every error goes out with the same state, class, server name and line, and its text
            // is cut at 4000 characters, unlike SQL Server, which reports each error's own values.
            var body = new Tds().Int32(number).Byte(1).Byte(16).UsVarChar(message).BVarChar("stand-in").BVarChar("").Int32(1);
            return Byte(0xAA).UInt16((ushort)body.Length).Bytes(body.ToArray());
        }
    }

    /// <summary>
    /// Reads the parts of a client message: numbers, UCS-2 text and typed parameter values.
    /// </summary>
    public class TdsReader
    {
        internal static readonly DateTime Epoch = new DateTime(1900, 1, 1);
        private readonly byte[] data;
        private int position;

        public TdsReader(byte[] data, int position)
        {
            this.data = data;
            this.position = position;
        }

        public bool AtEnd => position >= data.Length;

        public byte Peek() => data[position];

        public byte Byte() => data[position++];

        public ushort UInt16()
        {
            position += 2;
            return BitConverter.ToUInt16(data, position - 2);
        }

        public int Int32()
        {
            position += 4;
            return BitConverter.ToInt32(data, position - 4);
        }

        public byte[] Take(int count)
        {
            var value = new byte[count];
            Buffer.BlockCopy(data, position, value, 0, count);
            position += count;
            return value;
        }

        public string Unicode(int characters) => Encoding.Unicode.GetString(Take(characters * 2));

        /// <summary>
        /// One parameter's TYPE_INFO and value; null for NULL.
        /// </summary>
        public object Value()
        {
            byte type = Byte();
            switch (type)
            {
                case 0x26: // INTN: tinyint, smallint, int, bigint
                    Byte();
                    switch (Byte())
                    {
                        case 0: return null;
                        case 1: return Byte();
                        case 2: return (short)UInt16();
                        case 4: return Int32();
                        default: return BitConverter.ToInt64(Take(8), 0);
                    }
                case 0x68: // BITN
                    Byte();
                    return Byte() == 0 ? null : (object)(Byte() != 0);
                case 0x6D: // FLTN: real, float
                    Byte();
                    switch (Byte())
                    {
                        case 0: return null;
                        case 4: return BitConverter.ToSingle(Take(4), 0);
                        default: return BitConverter.ToDouble(Take(8), 0);
                    }
                case 0x6E: // MONEYN: smallmoney, money
                    Byte();
                    switch (Byte())
                    {
                        case 0: return null;
                        case 4: return Int32() / 10000m;
                        default:
                            long high = Int32();
                            long money = (high << 32) | (uint)Int32();
                            return money / 10000m;
                    }
                case 0x6F: // DATETIMN: smalldatetime, datetime
                    Byte();
                    switch (Byte())
                    {
                        case 0: return null;
                        case 4:
                            int days = UInt16();
                            return Epoch.AddDays(days).AddMinutes(UInt16());
                        default:
                            int day = Int32();
                            uint ticks = (uint)Int32();
                            return Epoch.AddDays(day).AddMilliseconds(Math.Round(ticks * 10 / 3.0));
                    }
                case 0x2A: // DATETIME2N
                    int timeScale = Byte();
                    int size = Byte();
                    if (size == 0)
                    {
                        return null;
                    }
                    var time = new byte[8];
                    Buffer.BlockCopy(Take(size - 3), 0, time, 0, size - 3);
                    byte[] date = Take(3);
                    long units = BitConverter.ToInt64(time, 0) * (long)Math.Pow(10, 7 - timeScale);
                    return new DateTime(1, 1, 1).AddDays(date[0] | (date[1] << 8) | (date[2] << 16)).AddTicks(units);
                case 0x6A: // DECIMALN
                case 0x6C: // NUMERICN
                    Byte();
                    Byte();
                    byte scale = Byte();
                    int length = Byte();
                    if (length == 0)
                    {
                        return null;
                    }
                    bool positive = Byte() == 1;
                    var magnitude = new BigInteger(Take(length - 1), isUnsigned: true);
                    decimal value = (decimal)magnitude / (decimal)BigInteger.Pow(10, scale);
                    return positive ? value : -value;
                case 0xE7: // NVARCHAR
                case 0xEF: // NCHAR
                case 0xA7: // VARCHAR
                case 0xAF: // CHAR
                    ushort maxLength = UInt16();
                    Take(5);
                    byte[] bytes = maxLength == 0xFFFF ? Plp() : ShortBytes();
                    return bytes == null ? null : Text(type, bytes);
                case 0x63: // NTEXT
                case 0x23: // TEXT
                    Int32();
                    Take(5);
                    int textLength = Int32();
                    return textLength < 0 ? null : Text(type, Take(textLength));
                default:
                    // Parameter types not handled above, such as varbinary or uniqueidentifier,
                    // are refused with an error, though SQL Server takes them.
                    throw new NotSupportedException("The stand-in does not take parameters of TDS type 0x" + type.ToString("X2") + ".");
            }
        }

        private static string Text(byte type, byte[] bytes)
        {
            bool unicode = type == 0xE7 || type == 0xEF || type == 0x63;
            // Non-Unicode text is decoded as Latin-1 whatever the collation says, unlike SQL
            // Server, which uses the collation's code page.
            return unicode ? Encoding.Unicode.GetString(bytes) : Encoding.Latin1.GetString(bytes);
        }

        private byte[] ShortBytes()
        {
            ushort length = UInt16();
            return length == 0xFFFF ? null : Take(length);
        }

        private byte[] Plp()
        {
            ulong total = BitConverter.ToUInt64(Take(8), 0);
            if (total == ulong.MaxValue)
            {
                return null;
            }
            var value = new MemoryStream();
            for (int chunk = Int32(); chunk > 0; chunk = Int32())
            {
                value.Write(Take(chunk));
            }
            return value.ToArray();
        }
    }

    /// <summary>
    /// How one result column is described and its values written, chosen from the .NET type that
    /// MariaDB's column gives.
    /// </summary>
    public class TdsColumn
    {
        private const int MaxCharacters = 4000;
        private byte type;
        private byte length;
        private byte scale;

        public static TdsColumn For(Type clr, int size, int scale)
        {
            var column = new TdsColumn();
            if (clr == typeof(bool))
            {
                column.type = 0x68;
                column.length = 1;
            }
            else if (clr == typeof(sbyte) || clr == typeof(byte) || clr == typeof(short) || clr == typeof(ushort) || clr == typeof(int) || clr == typeof(uint) || clr == typeof(long) || clr == typeof(ulong))
            {
                column.type = 0x26;
                // MariaDB gives whole-number expressions such as literals as bigint; a narrow one is an int.
                column.length = clr == typeof(sbyte) || clr == typeof(byte) ? (byte)1
                    : clr == typeof(short) || clr == typeof(ushort) ? (byte)2
                    : clr == typeof(int) || clr == typeof(uint) || size <= 11 ? (byte)4 : (byte)8;
            }
            else if (clr == typeof(decimal))
            {
                column.type = 0x6A;
                column.length = 17;
                column.scale = (byte)Math.Min(scale, 38);
            }
            else if (clr == typeof(double) || clr == typeof(float))
            {
                column.type = 0x6D;
                column.length = (byte)(clr == typeof(float) ? 4 : 8);
            }
            else if (clr == typeof(DateTime))
            {
                column.type = 0x6F;
                column.length = 8;
            }
            else
            {
                // Every other type, strings and binary included, is described as nvarchar(4000).
                // Longer text is cut at 4000 characters, and binary values go out as their text
                // form rather than as bytes, unlike SQL Server.
                column.type = 0xE7;
            }
            return column;
        }

        public void WriteType(Tds tokens)
        {
            tokens.Byte(type);
            switch (type)
            {
                case 0xE7:
                    tokens.UInt16(MaxCharacters * 2).Bytes(Session.Collation);
                    break;
                case 0x6A:
                    // Decimals always claim precision 38, not the column's own.
                    tokens.Byte(length).Byte(38).Byte(scale);
                    break;
                default:
                    tokens.Byte(length);
                    break;
            }
        }

        public void WriteValue(Tds tokens, object value)
        {
            if (value == null)
            {
                if (type == 0xE7)
                {
                    tokens.UInt16(0xFFFF);
                }
                else
                {
                    tokens.Byte(0);
                }
                return;
            }
            switch (type)
            {
                case 0x68:
                    tokens.Byte(1).Byte((byte)((bool)value ? 1 : 0));
                    break;
                case 0x26:
                    long whole = Convert.ToInt64(value);
                    byte[] bytes = BitConverter.GetBytes(whole);
                    tokens.Byte(length).Bytes(bytes.Take(length).ToArray());
                    break;
                case 0x6A:
                    decimal number = Math.Round((decimal)value, scale);
                    var unscaled = BigInteger.Abs(new BigInteger(number * (decimal)BigInteger.Pow(10, scale)));
                    var magnitude = new byte[16];
                    unscaled.TryWriteBytes(magnitude, out _, isUnsigned: true);
                    tokens.Byte(17).Byte((byte)(number < 0 ? 0 : 1)).Bytes(magnitude);
                    break;
                case 0x6D:
                    tokens.Byte(length).Bytes(length == 4 ? BitConverter.GetBytes((float)value) : BitConverter.GetBytes(Convert.ToDouble(value)));
                    break;
                case 0x6F:
                    var date = (DateTime)value;
                    var ticks = (uint)Math.Round(date.TimeOfDay.TotalMilliseconds * 0.3);
                    tokens.Byte(8).Int32((date.Date - TdsReader.Epoch).Days).UInt32(ticks);
                    break;
                default:
                    string text = value is DateTime dt ? dt.ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                    if (text.Length > MaxCharacters)
                    {
                        text = text.Substring(0, MaxCharacters);
                    }
                    tokens.UInt16((ushort)(text.Length * 2)).Bytes(Encoding.Unicode.GetBytes(text));
                    break;
            }
        }
    }
}
