/*
 * Runs a named-pipe server that serves one client and answers framed JSON requests by querying a
 * MySQL database named masterfuel. Main accepts a connection, sends a HelloResponse, then loops:
 * it reads payloads through PipeProtocol and switches on their message type. Each database request
 * carries its own host, port and credentials, so a new MasterfuelDatabase and connection are made
 * per request and nothing is kept between requests. Handlers catch any database exception into
 * Success=false and ErrorMsg and always write a reply of the same message type; Quit and unknown
 * types get no reply. The loop ends when the client disconnects or sends Quit.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Pipes;
using System.Threading;
using System.IO;
using MySqlConnector;
using Newtonsoft.Json;


namespace selvofen
{
    /// <summary>
    /// Stateless holder for the query over current and history pump sales.
    /// </summary>
    public class fc_pump_sale_combinedFactory
        {
            /// <summary>
            /// Builds one SELECT over fc_pump_sale (active_shift true) and fc_pump_sale_h
            /// (active_shift false), keeping only rows that have a fuelsalekey. It then appends the
            /// optional filter, newest-first ordering and the optional LIMIT. The query runs on the
            /// caller's connection and transaction, and each row is mapped by column position into
            /// a new list; no matching rows gives an empty list.
            /// </summary>
            public static List<fc_pump_sale_combined> Retrieve(MySqlConnection connection, MySqlTransaction trans, string where_clause = null, int limit = 0)
            {
                // The outer select names all 24 columns, which fixes the ordinals 0 to 23 used by
                // the reader below; changing this list means changing every GetX index.
                string what = "SELECT PumpSaleNumber,transdatetime,shiftnumber,unitname,Pump,Hose,Attendant,Cashier,MiniPOSCode,FuelType,UnitCost,Quantity,TotalCurr,TotaliserLiters,TotaliserCurrency,SaleType,salelineuniqueid,Updated,DayEndshiftnumber,fuelsalekey,calltime,dispstart,dispend,active_shift FROM (";
                // SELECT * plus one literal column only unions while both tables have the same
                // column count in compatible order; UNION ALL keeps duplicates, so a sale present
                // in both tables appears twice.
                what += $"SELECT *,true as active_shift FROM fc_pump_sale WHERE fuelsalekey IS NOT NULL UNION ALL SELECT *,false as active_shift FROM fc_pump_sale_h WHERE fuelsalekey IS NOT NULL";
                // MySQL requires an alias on a derived table. The filter below applies to this
                // derived table, so it can name any of the 24 outer columns, including
                // active_shift.
                what += ") AS A";
                if (!string.IsNullOrEmpty(where_clause))
                {
                    // Appended verbatim after WHERE. For example, where_clause "Pump = 3" with
                    // limit 10 gives "... ) AS A WHERE Pump = 3 ORDER BY transdatetime desc LIMIT
                    // 10".
                    what +=  " WHERE " + where_clause;
                }
                // Newest first. MySQL sorts NULL lowest, so rows without a transdatetime come
                // last, and with a limit the most recent rows are returned.
                what += " ORDER BY transdatetime desc";

                // A limit of zero or below adds no LIMIT clause, so every matching row is
                // returned.
                if (limit > 0)
                {
                    what += $" LIMIT {limit}";
                }

                // The command joins the caller's transaction; the caller commits it and owns the
                // connection.
                using (MySqlCommand cmd = new MySqlCommand(what, connection, trans))
                {
                    List<fc_pump_sale_combined> result_data = new List<fc_pump_sale_combined>();
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            fc_pump_sale_combined data = new fc_pump_sale_combined();
                            // PumpSaleNumber and DayEndshiftnumber (index 18) are read without a
                            // null check, so a NULL in either column throws and aborts the whole
                            // retrieval.
                            data.PumpSaleNumber = reader.GetUInt64(0);
                            data.transdatetime = reader.IsDBNull(1) ? null : reader.GetDateTime(1);
                            data.shiftnumber = reader.IsDBNull(2) ? null : reader.GetString(2);
                            data.unitname = reader.IsDBNull(3) ? null : reader.GetString(3);
                            data.Pump = reader.IsDBNull(4) ? null : reader.GetByte(4);
                            data.Hose = reader.IsDBNull(5) ? null : reader.GetByte(5);
                            data.Attendant = reader.IsDBNull(6) ? null : reader.GetString(6);
                            data.Cashier = reader.IsDBNull(7) ? null : reader.GetString(7);
                            data.MiniPOSCode = reader.IsDBNull(8) ? null : reader.GetString(8);
                            data.FuelType = reader.IsDBNull(9) ? null : reader.GetString(9);
                            data.UnitCost = reader.IsDBNull(10) ? null : reader.GetDecimal(10);
                            data.Quantity = reader.IsDBNull(11) ? null : reader.GetDecimal(11);
                            data.TotalCurr = reader.IsDBNull(12) ? null : reader.GetDecimal(12);
                            data.TotaliserLiters = reader.IsDBNull(13) ? null : reader.GetString(13);
                            data.TotaliserCurrency = reader.IsDBNull(14) ? null : reader.GetDecimal(14);
                            data.SaleType = reader.IsDBNull(15) ? null : reader.GetString(15);
                            data.salelineuniqueid = reader.IsDBNull(16) ? null : reader.GetString(16);
                            data.Updated = reader.IsDBNull(17) ? null : reader.GetString(17);
                            data.DayEndshiftnumber = reader.GetUInt32(18);
                            data.fuelsalekey = reader.IsDBNull(19) ? null : reader.GetString(19);
                            data.calltime = reader.IsDBNull(20) ? null : reader.GetDateTime(20);
                            data.dispstart = reader.IsDBNull(21) ? null : reader.GetDateTime(21);
                            data.dispend = reader.IsDBNull(22) ? null : reader.GetDateTime(22);
                            // Comes from the true/false literals in the union, which MySQL returns
                            // as 1 or 0.
                            data.active_shift = reader.GetBoolean(23);
                            result_data.Add(data);
                        }
                    }
                    return result_data;
                }
            }
        }
    /// <summary>
    /// Holds only a connection string. Each public method opens its own connection, works inside
    /// one transaction and closes it, so no connection stays open between calls.
    /// </summary>
    class MasterfuelDatabase
    {
        private string connectionstring;
        /// <summary>
        /// Builds the connection string once. The database name is fixed to masterfuel, and both
        /// the connect timeout and the default command timeout are 5 seconds, so an unreachable
        /// host or a slow query fails with an exception after about 5 seconds.
        /// </summary>
        public MasterfuelDatabase(string host, string username, string password, uint port)
        {
            MySqlConnectionStringBuilder myconnectionstring = new MySqlConnectionStringBuilder();
            myconnectionstring.Server = host;
            myconnectionstring.UserID = username;
            myconnectionstring.Password = password;
            myconnectionstring.Port = port;
            myconnectionstring.Database = "masterfuel";
            myconnectionstring.ConnectionTimeout = 5;
            myconnectionstring.DefaultCommandTimeout = 5;
            connectionstring = myconnectionstring.ToString();
        }
        /// <summary>
        /// Success is signalled only by not throwing. Open and Ping raise an exception on a bad
        /// host, port or login, and otherwise the method returns true, so callers must catch
        /// exceptions to see a failure.
        /// </summary>
        public bool TestConnection()
         {
            using (MySqlConnection connection = new MySqlConnection(connectionstring))
            {
                connection.Open();
                connection.Ping();
                connection.Close();
            }
            return true;
        }
        /// <summary>
        /// Reads pump_display_data rows through pump_display_dataFactory.Retrieve, passing null and
        /// 0 as its last two arguments, inside a serializable transaction opened with
        /// MySqlConnector's read-only flag set.
        /// </summary>
        public List<pump_display_data> Retrieve()
        {
            List<pump_display_data> result_data = new List<pump_display_data>();
            using (MySqlConnection connection = new MySqlConnection(connectionstring))
            {
               connection.Open();
                // If the factory throws, disposing the transaction without a commit rolls it back,
                // and the exception reaches the handler in Main.
                using (MySqlTransaction trans = connection.BeginTransaction(System.Data.IsolationLevel.Serializable, true))
                {
                    result_data = pump_display_dataFactory.Retrieve(connection, trans, null, 0);
                    trans.Commit();
                    connection.Close();
                }
            }
            return result_data;
        }

        /// <summary>
        /// Passes the request's Where_Clause and Limit straight to the factory inside a
        /// serializable read-only transaction. The default request values (null and 0) return every
        /// row of both tables that has a fuelsalekey.
        /// </summary>
        public List<fc_pump_sale_combined> RetrieveFcPumpSaleCombined(fc_pump_sale_combinedRequest request)
        {
            List<fc_pump_sale_combined> result_data = new List<fc_pump_sale_combined>();
            using (MySqlConnection connection = new MySqlConnection(connectionstring))
            {
                connection.Open();
                using (MySqlTransaction trans = connection.BeginTransaction(System.Data.IsolationLevel.Serializable, true))
                {
                    result_data = fc_pump_sale_combinedFactory.Retrieve(connection, trans, request.Where_Clause, request.Limit );
                    trans.Commit();
                    connection.Close();
                }
            }
            return result_data;
        }

        /// <summary>
        /// Deletes every pump_display_data row whose salelineuniqueid matches, in a transaction
        /// that is not read-only because it writes. It returns true even when no row matched, so a
        /// repeated or unknown id is not an error; only an exception signals failure.
        /// </summary>
        public bool TransactionSettled(string salelineuniqueid)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionstring))
            {
                connection.Open();
                using (MySqlTransaction trans = connection.BeginTransaction(System.Data.IsolationLevel.Serializable, false))
                {
                    using (MySqlCommand cmd = new MySqlCommand("DELETE  FROM pump_display_data WHERE salelineuniqueid = @salelineuniqueid", connection, trans))
                    {
                        // The id is bound as a command parameter rather than placed in the SQL
                        // text.
                        cmd.Parameters.AddWithValue("salelineuniqueid", salelineuniqueid);
                        cmd.ExecuteNonQuery();
                        // The commit runs only after ExecuteNonQuery succeeds; an exception before
                        // it leaves the transaction uncommitted, and disposal rolls the delete
                        // back.
                        trans.Commit();
                        connection.Close();
                    }
                }
            }
            return true;
        }


    }
    class Program
    {
    
        /// <summary>
        /// Returns 0 after a Quit or a disconnect between messages, and -1 when pipe I/O fails
        /// during the session.
        /// </summary>
        static int Main(string[] args)
        {
            string pipeName = PipeProtocol.DebugPipeName;
            // Only args[0] is used as the pipe name; any further arguments are ignored.
            if (args.Length>0)
            {
                pipeName = args[0];
            }
            // At most one server instance may use this name. The server handles a single client
            // for its whole lifetime, and Main returns once that client leaves.
            using (NamedPipeServerStream pipeStream = new NamedPipeServerStream(pipeName, PipeDirection.InOut, 1))
            {
                int threadId = Thread.CurrentThread.ManagedThreadId;

                // Wait for a client to connect
                Console.WriteLine("Server waiting for client connection on pipe '{0}'", pipeName);
                // Blocks until the client connects; nothing is read or written before this.
                pipeStream.WaitForConnection();

                Console.WriteLine("Client connected on thread[{0}].", threadId);

                try
                {
                    // PipeProtocol wraps the pipe with UTF-16 readers and writers. The Hello,
                    // which carries the protocol version, is sent before any request is read, so
                    // the client must read it first.
                    PipeProtocol protocol = new PipeProtocol(pipeStream);

                    // Send Hello
                    protocol.WriteObject<HelloResponse>(new HelloResponse("Welcome to #" + pipeName));

                    bool quit = false;
                    // IsConnected is checked only between messages. A disconnect during
                    // ReadPayload shows up instead as an EndOfStreamException, which derives from
                    // IOException, and Main returns -1.
                    while (pipeStream.IsConnected && !quit)
                    {
                        Console.WriteLine("Waiting for client...");

                        PipeProtocol.Payload clientPayload = protocol.ReadPayload();
                        switch (clientPayload.payloadtype)
                        {
                            case MessageTypes.TestConnection:
                                // Each handler follows the same pattern. It reads the typed
                                // request and builds a response whose constructor has already set
                                // Success to true and the matching MessageType. It then always
                                // writes that response, whether or not the database call threw.
                                TestConnectionRequest testdb_req = clientPayload.ReadAs<TestConnectionRequest>();
                                TestConnectionResponse testdb_rsp = new TestConnectionResponse();
                                testdb_rsp.ConnectorVersionString = "2025-03-06";
                                try
                                {
                                    // Uses the connection details sent in this message, so each
                                    // request can target a different server.
                                    MasterfuelDatabase testdb_connection = new MasterfuelDatabase(testdb_req.DatabaseHost, testdb_req.DatabaseUsername, testdb_req.DatabasePassword, testdb_req.DatabasePort);
                                    testdb_connection.TestConnection();
                                    testdb_rsp.Success = true;
                                }
                                catch (Exception ex)
                                {
                                    testdb_rsp.Success = false;
                                    // Only the exception message is returned; the exception type
                                    // and stack trace are dropped.
                                    testdb_rsp.ErrorMsg = ex.Message;
                                }

                                protocol.WriteObject<TestConnectionResponse>(testdb_rsp);
                                break;

                            case MessageTypes.TransactionList:
                                TransactionListRequest tranlist_req = clientPayload.ReadAs<TransactionListRequest>();
                                TransactionListResponse tranlist_rsp = new TransactionListResponse();
                                try
                                {
                                    MasterfuelDatabase tranlist_connection = new MasterfuelDatabase(tranlist_req.DatabaseHost, tranlist_req.DatabaseUsername, tranlist_req.DatabasePassword, tranlist_req.DatabasePort);
                                    // Data stays null when Retrieve throws, so clients must check
                                    // Success before using it.
                                    tranlist_rsp.Data = tranlist_connection.Retrieve();
                                    tranlist_rsp.Success = true;
                                }
                                catch (Exception ex)
                                {
                                    tranlist_rsp.Success = false;
                                    tranlist_rsp.ErrorMsg = ex.Message;
                                }

                                protocol.WriteObject<TransactionListResponse>(tranlist_rsp);
                                break;

                            case MessageTypes.fc_pump_sale_combined:
                                fc_pump_sale_combinedRequest fc_pump_sale_combined_req = clientPayload.ReadAs<fc_pump_sale_combinedRequest>();
                                fc_pump_sale_combinedResponse fc_pump_sale_combined_rsp = new fc_pump_sale_combinedResponse();
                                try
                                {
                                    MasterfuelDatabase fc_pump_sale_combined_connection = new MasterfuelDatabase(fc_pump_sale_combined_req.DatabaseHost, fc_pump_sale_combined_req.DatabaseUsername, fc_pump_sale_combined_req.DatabasePassword, fc_pump_sale_combined_req.DatabasePort);
                                    // The whole request is passed on so that its Where_Clause and
                                    // Limit reach the SQL.
                                    fc_pump_sale_combined_rsp.Data = fc_pump_sale_combined_connection.RetrieveFcPumpSaleCombined(fc_pump_sale_combined_req);
                                    fc_pump_sale_combined_rsp.Success = true;
                                }
                                catch (Exception ex)
                                {
                                    fc_pump_sale_combined_rsp.Success = false;
                                    fc_pump_sale_combined_rsp.ErrorMsg = ex.Message;
                                }

                                protocol.WriteObject<fc_pump_sale_combinedResponse>(fc_pump_sale_combined_rsp);
                                break;

                            case MessageTypes.SettleTransaction:
                                SettleTransactionRequest settletran_req = clientPayload.ReadAs<SettleTransactionRequest>();
                                SettleTransactionResponse settletran_rsp = new SettleTransactionResponse();
                                try
                                {
                                    MasterfuelDatabase settletran_connection = new MasterfuelDatabase(settletran_req.DatabaseHost, settletran_req.DatabaseUsername, settletran_req.DatabasePassword, settletran_req.DatabasePort);
                                    // The bool result is not inspected. Success reflects only
                                    // whether an exception was thrown, so deleting zero rows still
                                    // reports success.
                                    settletran_connection.TransactionSettled(settletran_req.salelineuniqueid);
                                    settletran_rsp.Success = true;
                                }
                                catch (Exception ex)
                                {
                                    settletran_rsp.Success = false;
                                    settletran_rsp.ErrorMsg = ex.Message;
                                }

                                protocol.WriteObject<SettleTransactionResponse>(settletran_rsp);
                                break;

                            // Quit gets no reply; setting quit ends the loop, and Main returns 0.
                            case MessageTypes.Quit:
                                Console.WriteLine("Client Quit");
                                quit = true;
                                break;

                            // Unknown message types are read and discarded without a reply, so the
                            // client must not wait for one.
                            default:
                                break;
                        }
                    }
                    return 0;
                }
                catch (IOException e)
                {
                    Console.WriteLine("ERROR: {0}", e.Message);
                    return -1;
                }
                finally
                {
                    // Gracefully close the connection if it didn't drop already
                    pipeStream.Close();
                }
            }
        }
    }


    /// <summary>
    /// Frames each message as a little-endian Int32 message type and an Int32 byte count, followed
    /// by that many bytes of UTF-16LE JSON. For example, a 10-character JSON text becomes 20 bytes,
    /// giving a frame of 4 + 4 + 20 = 28 bytes. Both ends must use this layout.
    /// </summary>
    public class PipeProtocol
    {
        /// <summary>
        /// Reported to the client in every HelloResponse.
        /// </summary>
        public const UInt32 PipeProtocolVersion = 2;
        public const string DebugPipeName = "masterfuel-connector-default";

        private Stream ioStream;
        private Encoding streamEncoding;
        /// <summary>
        /// Reader and writer share one stream and are not disposed here, so the pipe's lifetime
        /// stays with its owner.
        /// </summary>
        private BinaryWriter binwriter;
        private BinaryReader binreader;

        public PipeProtocol(Stream ioStream)
        {
            this.ioStream = ioStream;
            // Encoding.Unicode is UTF-16 little-endian, and GetBytes adds no byte-order mark, so
            // the body is pure JSON text.
            streamEncoding = Encoding.Unicode;
            binwriter = new BinaryWriter(ioStream, streamEncoding);
            binreader = new BinaryReader(ioStream, streamEncoding);
        }

        /// <summary>
        /// Flushing after the body means the peer, blocked in ReadPayload, gets the complete frame
        /// without waiting for later writes.
        /// </summary>
        private void WritePayload(MessageTypes payloadtype, byte[] outBuffer)
        {
            binwriter.Write((Int32)payloadtype);
            binwriter.Write(outBuffer.Length);
            binwriter.Write(outBuffer);
            binwriter.Flush();
        }
        /// <summary>
        /// Reads exactly the layout that WritePayload produces. The type is cast without range
        /// checks, so unknown values pass through to the caller's switch. If the stream ends early,
        /// ReadInt32 throws EndOfStreamException, while ReadBytes returns fewer than plen bytes.
        /// </summary>
        public Payload ReadPayload()
        {
            Payload p = new Payload(streamEncoding);
            p.payloadtype = (MessageTypes)binreader.ReadInt32();
            Int32 plen = binreader.ReadInt32();
            p.payload = binreader.ReadBytes(plen);
            return p;
        }
        /// <summary>
        /// The JSON also contains MessageType, but receivers switch on the frame header, which is
        /// taken from ob.MessageType.
        /// </summary>
        public void WriteObject<T>(T ob) where T: MessageBase
        {
            string json = JsonConvert.SerializeObject(ob);
            byte[] outBuffer = streamEncoding.GetBytes(json);
            WritePayload(ob.MessageType, outBuffer);
        }

        /// <summary>
        /// Client-side round trip: it sends the request and reads one frame, requiring the reply
        /// type to equal the request type. This works because each response class sets the same
        /// MessageTypes value as its request. Calling it before reading the initial Hello throws
        /// here, because that frame's type is Hello.
        /// </summary>
        public TReply RequestReply<TReq,TReply>(TReq ob) where TReq : RequestBase where TReply : ResponseBase
        {
            WriteObject<TReq>(ob);
            Payload rp = ReadPayload();
            if (rp.payloadtype != ob.MessageType)
            {
                throw new System.Exception(String.Format("Unexpected Reply - expected {0} received {1}", ob.MessageType, rp.payloadtype));
            }
            return rp.ReadAs<TReply>();
        }

        /// <summary>
        /// Holds one received frame; the body stays as raw bytes until the caller picks a target
        /// type based on payloadtype.
        /// </summary>
        public class Payload
        {
            private Encoding streamEncoding;

            public MessageTypes payloadtype;
            public byte[] payload;

            public Payload(Encoding enc)
            {
                streamEncoding = enc;
            }
            /// <summary>
            /// Decodes with the same encoding the protocol writes with, then deserializes with
            /// Newtonsoft.Json, which throws if the text is not valid JSON for T.
            /// </summary>
            public T ReadAs<T>()
            {
                return JsonConvert.DeserializeObject<T>(this.streamEncoding.GetString(this.payload));
            }
        }

    }
    // the root message base object.
    // for requests/responses this is derived as RequestBase or ResponseBase
    public class MessageBase
    {
        /// <summary>
        /// Also serialized into the JSON body; each concrete message sets it in its constructor.
        /// </summary>
        public MessageTypes MessageType { get; set; }

    }
    public class RequestBase : MessageBase
    {
    }

    // default ResponseBase has some common values
    //
    // NOTE: if Success =FALSE then ErrorMsg should be added to the caller
    public class ResponseBase : MessageBase
    {
        /// <summary>
        /// Starts as true through the constructor, so handlers must set it to false on failure.
        /// </summary>
        public bool Success { get; set; }
        public string ErrorMsg { get; set; }

        public ResponseBase()
        {
            Success = true;
        }

    }

    public class HelloResponse: ResponseBase
    {
        public string HelloMessage { get; set; }
        public UInt32 PipeProtocolVersion { get; set; }

        public HelloResponse(string msg)
            :base()
        {
            MessageType = MessageTypes.Hello;
            HelloMessage = msg;
            // Always the constant from PipeProtocol, currently 2.
            PipeProtocolVersion = PipeProtocol.PipeProtocolVersion;
        }
    }

// RequestBase MessageTypes
public class QuitRequest : RequestBase
{
    public QuitRequest()
    {
        MessageType = MessageTypes.Quit;
    }
}
//database requests all have a base type to get values for database connection
public class DatabaseRequestBase : RequestBase
{
    /// <summary>
    /// Each database request carries these four connection values, and Main builds a
    /// MasterfuelDatabase from them for every request.
    /// </summary>
    public string DatabaseHost { get; set; }
    /// <summary>
    /// UInt32 to match the uint port parameter of MasterfuelDatabase.
    /// </summary>
    public UInt32 DatabasePort { get; set; }
    public string DatabaseUsername { get; set; }
    public string DatabasePassword { get; set; }
    public DatabaseRequestBase() : base()
    {
    }
}
public class TestConnectionRequest:DatabaseRequestBase
{
    public TestConnectionRequest()
    {
        MessageType = MessageTypes.TestConnection;
    }
}

public class TestConnectionResponse : ResponseBase
{
    /// <summary>
    /// Main sets a fixed version string on every TestConnection reply, whether the test succeeded
    /// or failed.
    /// </summary>
    public string? ConnectorVersionString { get; set; }


    public TestConnectionResponse() : base()
    {
        MessageType = MessageTypes.TestConnection;
    }
}

    public class TransactionListRequest : DatabaseRequestBase
    {
        public TransactionListRequest()
        {
            MessageType = MessageTypes.TransactionList;
        }
    }
    // handle returning data
    public class TransactionListResponse : ResponseBase
    {
    
        /// <summary>
        /// Null on failure; otherwise holds the rows read from pump_display_data.
        /// </summary>
        public List<pump_display_data> Data { get; set; }
        public TransactionListResponse()
        {
            MessageType = MessageTypes.TransactionList;
        }
    }
public class fc_pump_sale_combinedRequest : DatabaseRequestBase
{
    /// <summary>
    /// Inserted as raw SQL after WHERE on the combined derived table; null or empty means no
    /// filter.
    /// </summary>
    public string? Where_Clause { get; set; }
    /// <summary>
    /// Values of zero or below mean no LIMIT.
    /// </summary>
    public int Limit { get; set; }
    public fc_pump_sale_combinedRequest()
    {
        Where_Clause = null;
        Limit = 0;
        MessageType = MessageTypes.fc_pump_sale_combined;
    }
}
// handle returning data
public class fc_pump_sale_combinedResponse : ResponseBase
{

    /// <summary>
    /// Each element's active_shift shows whether it came from fc_pump_sale (true) or fc_pump_sale_h
    /// (false).
    /// </summary>
    public List<fc_pump_sale_combined> Data { get; set; }
    public fc_pump_sale_combinedResponse()
    {
        MessageType = MessageTypes.fc_pump_sale_combined;
    }
}

public class SettleTransactionRequest : DatabaseRequestBase
{
    /// <summary>
    /// Every pump_display_data row with this id is deleted when the request is handled.
    /// </summary>
    public string salelineuniqueid { get; set; }
    public SettleTransactionRequest()
    {
        MessageType = MessageTypes.SettleTransaction;
    }
}
public class SettleTransactionResponse : ResponseBase
{
    public SettleTransactionResponse()
    {
        MessageType = MessageTypes.SettleTransaction;
    }
}

}
