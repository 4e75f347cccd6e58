// A stand-in for Microsoft SQL Server on this machine, which cannot run SQL Server. It is not
// SQL Server: it speaks only the part of SQL Server's TDS protocol that the program's own
// System.Data.SqlClient (Mono's) sends for its jobs (PRELOGIN without TLS, LOGIN7, SQL batches),
// and hands every SQL batch, unchanged, to the local MariaDB, on a MariaDB session of its own for
// each client connection. MariaDB does the real work; credentials are not checked.
// Usage: dotnet SqlServer.dll [port]   (listens on 127.0.0.1, port 1433 by default)
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using MySqlConnector;

// Accepts loopback TCP connections and starts a background thread with its own Session for each
// one. A Session reads TDS messages, builds one reply for each in a buffer, and runs SQL batches
// on a MariaDB connection that it opens at login.
int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}");
while (true)
{
    TcpClient client = listener.AcceptTcpClient();
    new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
}

class Session
{
    const string MariaDb = "Server=/run/mysqld/mysqld.sock;Protocol=Unix;User ID=root;AllowUserVariables=True;Pooling=False";
    static readonly Regex Use = new Regex(@"^\s*use\s+\[([^\]]+)\]\s*;?\s*$", RegexOptions.IgnoreCase);

    readonly TcpClient client;
    readonly NetworkStream stream;
    readonly MemoryStream reply = new MemoryStream();
    MySqlConnection db;

    public Session(TcpClient client)
    {
        this.client = client;
        stream = client.GetStream();
    }

    public void Run()
    {
        try
        {
            while (ReadMessage(out byte type, out byte status, out byte[] body))
            {
                // A pooled connection taken again asks for a reset: a new session, no database.
                if ((status & 0x18) != 0)
                    OpenMariaDb();
                // Only PRELOGIN, LOGIN7 and SQL batch messages are handled. RPC requests and
                // attention signals, which SQL Server serves, get error 50000 here instead.
                if (type == 0x12)
                    PreLogin();
                else if (type == 0x10)
                    Login();
                else if (type == 0x01)
                    Batch(body);
                else
                    Error(50000, $"The SQL Server stand-in does not take TDS messages of type {type}.");
                Send();
            }
        }
        catch (IOException) { }
        finally
        {
            db?.Dispose();
            client.Dispose();
        }
    }

    void OpenMariaDb()
    {
        db?.Dispose();
        db = new MySqlConnection(MariaDb);
        db.Open();
    }

    // One message: packets read up to the one with the end-of-message bit.
    bool ReadMessage(out byte type, out byte status, out byte[] body)
    {
        var message = new MemoryStream();
        type = status = 0;
        byte[] header = new byte[8];
        for (bool first = true; ; first = false)
        {
            if (!ReadFully(header))
            {
                body = null;
                return false;
            }
            if (first)
            {
                type = header[0];
                status = header[1];
            }
            byte[] data = new byte[(header[2] << 8 | header[3]) - 8];
            if (!ReadFully(data))
                throw new IOException("connection closed inside a packet");
            message.Write(data);
            if ((header[1] & 0x01) != 0)
                break;
        }
        body = message.ToArray();
        return true;
    }

    bool ReadFully(byte[] buffer)
    {
        for (int read = 0, n; read < buffer.Length; read += n)
            if ((n = stream.Read(buffer, read, buffer.Length - read)) == 0)
                return false;
        return true;
    }

    // The reply goes out as tabular result packets of at most 4096 bytes.
    void Send()
    {
        byte[] data = reply.ToArray();
        reply.SetLength(0);
        int offset = 0;
        byte packetId = 1;
        do
        {
            int size = Math.Min(4088, data.Length - offset);
            bool last = offset + size == data.Length;
            stream.Write(new byte[] { 0x04, (byte)(last ? 0x01 : 0x00), (byte)((size + 8) >> 8), (byte)(size + 8), 0, 0, packetId++, 0 });
            stream.Write(data, offset, size);
            offset += size;
        } while (offset < data.Length);
    }

    void PreLogin()
    {
        // Options VERSION (6 bytes) and ENCRYPTION (1 byte: 0x02, not supported), then their data.
        reply.Write(new byte[] { 0x00, 0, 11, 0, 6, 0x01, 0, 17, 0, 1, 0xFF });
        reply.Write(new byte[] { 16, 0, 0, 0, 0, 0, 0x02 });
    }

    /// <summary>
    /// The LOGIN7 body is ignored, so the database named in it is never selected and no database
    /// change is reported. SQL Server switches to that database at login.
    /// </summary>
    void Login()
    {
        OpenMariaDb();
        var ack = new MemoryStream();
        ack.WriteByte(1);
        ack.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        BVarChar(ack, "SQL Server stand-in");
        ack.Write(new byte[] { 16, 0, 0, 0 });
        Token(0xAD, ack.ToArray());
        Done(0, 0);
    }

    void Batch(byte[] body)
    {
        int headers = BitConverter.ToInt32(body, 0);
        string sql = Encoding.Unicode.GetString(body, headers, body.Length - headers);
        Match use = Use.Match(sql);
        try
        {
            if (use.Success)
            {
                string old = db.Database ?? "";
                db.ChangeDatabase(use.Groups[1].Value);
                var change = new MemoryStream();
                change.WriteByte(1);
                BVarChar(change, use.Groups[1].Value);
                BVarChar(change, old);
                Token(0xE3, change.ToArray());
                Done(0, 0);
            }
            else if (string.IsNullOrWhiteSpace(sql))
                Done(0, 0);
            else
                Execute(sql);
        }
        catch (MySqlException e) when (e.ErrorCode == MySqlErrorCode.EmptyQuery)
        {
            // A batch of comments alone: SQL Server runs it and does nothing.
            Done(0, 0);
        }
        catch (MySqlException e)
        {
            // The client sees MariaDB's own error number and message as the SQL Server error,
            // always with class 16 and state 1, so the numbers do not match SQL Server's.
            Error(e.Number, e.Message);
        }
    }

    void Execute(string sql)
    {
        using var command = new MySqlCommand(sql, db);
        using var reader = command.ExecuteReader();
        do
        {
            if (reader.FieldCount == 0)
                continue;
            // Every column goes out as NVARCHAR(MAX), nullable, with the value's text.
            var meta = new MemoryStream();
            meta.Write(BitConverter.GetBytes((ushort)reader.FieldCount));
            for (int i = 0; i < reader.FieldCount; i++)
            {
                meta.Write(new byte[] { 0, 0, 0, 0, 0x01, 0x00, 0xE7, 0xFF, 0xFF, 0x09, 0x04, 0xD0, 0x00, 0x34 });
                BVarChar(meta, reader.GetName(i));
            }
            reply.WriteByte(0x81);
            reply.Write(meta.ToArray());
            long rows = 0;
            for (; reader.Read(); rows++)
            {
                reply.WriteByte(0xD1);
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    if (reader.IsDBNull(i))
                    {
                        reply.Write(BitConverter.GetBytes(ulong.MaxValue));
                        continue;
                    }
                    byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture));
                    reply.Write(BitConverter.GetBytes((ulong)text.Length));
                    if (text.Length > 0)
                    {
                        reply.Write(BitConverter.GetBytes(text.Length));
                        reply.Write(text);
                    }
                    reply.Write(BitConverter.GetBytes(0));
                }
            }
            Done(0x0001 | 0x0010, rows);
        } while (reader.NextResult());
        Done(0x0010, Math.Max(reader.RecordsAffected, 0));
    }

    void Error(int number, string message)
    {
        var error = new MemoryStream();
        error.Write(BitConverter.GetBytes(number));
        error.WriteByte(1);
        error.WriteByte(16);
        error.Write(BitConverter.GetBytes((ushort)message.Length));
        error.Write(Encoding.Unicode.GetBytes(message));
        BVarChar(error, "localhost");
        BVarChar(error, "");
        error.Write(BitConverter.GetBytes(1));
        Token(0xAA, error.ToArray());
        Done(0x0002, 0);
    }

    void Done(ushort status, long rows)
    {
        reply.WriteByte(0xFD);
        reply.Write(BitConverter.GetBytes(status));
        reply.Write(BitConverter.GetBytes((ushort)0));
        reply.Write(BitConverter.GetBytes((ulong)rows));
    }

    void Token(byte token, byte[] data)
    {
        reply.WriteByte(token);
        reply.Write(BitConverter.GetBytes((ushort)data.Length));
        reply.Write(data);
    }

    static void BVarChar(Stream to, string text)
    {
        to.WriteByte((byte)text.Length);
        to.Write(Encoding.Unicode.GetBytes(text));
    }
}
