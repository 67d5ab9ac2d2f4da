/*
 * Integration tests that start the connector's entry point in-process on a fresh named pipe,
 * connect as its client and exchange typed requests and replies through PipeProtocol against a
 * live MySQL database. Setting and WithDatabase fill connection details from environment
 * variables, with local defaults when a variable is unset. Sql seeds tables directly through
 * MySqlConnector before a session starts, so the connector reads rows whose values the test knows.
 * Session owns the pipe and the server task: its constructor consumes the greeting, Ask sends one
 * request and reads its reply, and Quit collects the exit code.
 */
using System.IO.Pipes;
using MySqlConnector;
using selvofen;
using Xunit;

// Each test runs the connector's own entry point on a pipe of its own, talks to it as a front end does,
// and reads the masterfuel database of stubs/masterfuel-db.sh with rows that it puts there itself.
public class ConnectorTests
{
    /// <summary>
    /// The fallback is used only when the variable is unset; a variable that is set but empty is
    /// returned unchanged.
    /// </summary>
    static string Setting(string name, string fallback) => Environment.GetEnvironmentVariable(name) ?? fallback;

    /// <summary>
    /// Sets the four database fields on any request type and returns the same object, so it can be
    /// built inline. An explicit password overrides the environment one, which is how the refusal
    /// test logs in wrongly. uint.Parse throws if the port setting is not a number.
    /// </summary>
    static T WithDatabase<T>(T request, string? password = null) where T : DatabaseRequestBase
    {
        request.DatabaseHost = Setting("MASTERFUEL_DB_HOST", "127.0.0.1");
        request.DatabasePort = uint.Parse(Setting("MASTERFUEL_DB_PORT", "3306"));
        request.DatabaseUsername = Setting("MASTERFUEL_DB_USER", "masterfuel");
        request.DatabasePassword = password ?? Setting("MASTERFUEL_DB_PASSWORD", "masterfuel");
        return request;
    }

    /// <summary>
    /// Opens its own connection from the same settings, using a TestConnectionRequest only to carry
    /// them. Each seed string is sent as a single command holding several semicolon-separated
    /// statements.
    /// </summary>
    static void Sql(string sql)
    {
        var request = WithDatabase(new TestConnectionRequest());
        var builder = new MySqlConnectionStringBuilder { Server = request.DatabaseHost, Port = request.DatabasePort, UserID = request.DatabaseUsername, Password = request.DatabasePassword, Database = "masterfuel" };
        using var connection = new MySqlConnection(builder.ToString());
        connection.Open();
        new MySqlCommand(sql, connection).ExecuteNonQuery();
    }

    sealed class Session : IDisposable
    {
        /// <summary>
        /// A GUID in "N" form gives each session its own pipe name, so tests don't connect to each
        /// other's servers.
        /// </summary>
        public readonly string PipeName = "masterfuel-test-" + Guid.NewGuid().ToString("N");
        public readonly Task<int> Server;
        public readonly NamedPipeClientStream Pipe;
        public readonly PipeProtocol Protocol;
        public readonly HelloResponse Hello;

        public Session()
        {
            var main = typeof(PipeProtocol).Assembly.EntryPoint!;
            // Runs the program's Main on a pool thread with the pipe name as its only argument.
            // The cast expects Main to return an int, which becomes the exit code the tests
            // compare.
            Server = Task.Run(() => (int)main.Invoke(null, new object[] { new[] { PipeName } })!);
            Pipe = new NamedPipeClientStream(".", PipeName, PipeDirection.InOut);
            // Waits up to ten seconds for the server to create the pipe; Connect throws a
            // TimeoutException otherwise.
            Pipe.Connect(10000);
            Protocol = new PipeProtocol(Pipe);
            // The server speaks first, so its greeting must be read here before any request is
            // written, or replies would be misread.
            Hello = Protocol.ReadPayload().ReadAs<HelloResponse>();
        }

        public TReply Ask<TReq, TReply>(TReq request) where TReq : RequestBase where TReply : ResponseBase
            => Protocol.RequestReply<TReq, TReply>(request);

        public int Quit()
        {
            Protocol.WriteObject(new QuitRequest());
            // int.MinValue marks a server that did not finish within ten seconds, distinct from
            // the 0 and -1 codes the tests expect.
            return Server.Wait(10000) ? Server.Result : int.MinValue;
        }

        /// <summary>
        /// Closing the client end without a quit request is what makes the server end with -1 in
        /// the dropped-client test.
        /// </summary>
        public void Dispose() => Pipe.Dispose();
    }

    [Fact]
    public void Greets_and_quits_with_zero()
    {
        using var session = new Session();
        Assert.Equal(MessageTypes.Hello, session.Hello.MessageType);
        // The greeting embeds the pipe name, which shows the server used the argument it was
        // given.
        Assert.Equal("Welcome to #" + session.PipeName, session.Hello.HelloMessage);
        Assert.Equal(2u, session.Hello.PipeProtocolVersion);
        Assert.Equal(0, session.Quit());
    }

    [Fact]
    public async Task Dropped_client_ends_with_minus_one()
    {
        var session = new Session();
        session.Dispose();
        // WaitAsync throws after ten seconds instead of letting a stuck server hang the test.
        Assert.Equal(-1, await session.Server.WaitAsync(TimeSpan.FromSeconds(10)));
    }

    [Fact]
    public void TestConnection_answers_success_or_the_servers_error()
    {
        using var session = new Session();
        var ok = session.Ask<TestConnectionRequest, TestConnectionResponse>(WithDatabase(new TestConnectionRequest()));
        Assert.True(ok.Success, ok.ErrorMsg);
        Assert.Equal("2025-03-06", ok.ConnectorVersionString);

        // The same session serves a second request after a failed login, so one refusal does not
        // end the connector.
        var refused = session.Ask<TestConnectionRequest, TestConnectionResponse>(WithDatabase(new TestConnectionRequest(), "wrong password"));
        Assert.False(refused.Success);
        Assert.Contains("Access denied", refused.ErrorMsg);
        Assert.Equal(0, session.Quit());
    }

    [Fact]
    public void TransactionList_returns_every_pump_display_row()
    {
        Sql("DELETE FROM pump_display_data;" +
            "INSERT INTO pump_display_data (transdatetime, pump, hose, PPL, Quantity, Saletotal, salelineuniqueid) VALUES " +
            "('2026-12-01 10:15:00', '1', '2', 1.5000, 10.0000, 15.00, 'line-a'), (NULL, '3', '1', NULL, NULL, NULL, 'line-b')");
        using var session = new Session();
        var list = session.Ask<TransactionListRequest, TransactionListResponse>(WithDatabase(new TransactionListRequest()));
        Assert.True(list.Success, list.ErrorMsg);
        // Ids are sorted before comparing because the test does not depend on the order of
        // returned rows.
        Assert.Equal(new[] { "line-a", "line-b" }, list.Data.Select(row => row.salelineuniqueid).OrderBy(id => id));
        var a = list.Data.Single(row => row.salelineuniqueid == "line-a");
        Assert.Equal((new DateTime(2026, 12, 1, 10, 15, 0), "1", "2", 15.00m), (a.transdatetime, a.pump, a.hose, a.Saletotal));
        // A row whose other columns are NULL still comes back, with a null transdatetime.
        Assert.Null(list.Data.Single(row => row.salelineuniqueid == "line-b").transdatetime);
        Assert.Equal(0, session.Quit());
    }

    [Fact]
    public void SettleTransaction_deletes_the_settled_line()
    {
        Sql("DELETE FROM pump_display_data; INSERT INTO pump_display_data (pump, salelineuniqueid) VALUES ('1', 'line-a'), ('2', 'line-b')");
        using var session = new Session();
        var settle = new SettleTransactionRequest { salelineuniqueid = "line-a" };
        Assert.True(session.Ask<SettleTransactionRequest, SettleTransactionResponse>(WithDatabase(settle)).Success);
        var left = session.Ask<TransactionListRequest, TransactionListResponse>(WithDatabase(new TransactionListRequest()));
        // Assert.Single also fails if the settle removed nothing or removed both lines.
        Assert.Equal("line-b", Assert.Single(left.Data).salelineuniqueid);
        Assert.Equal(0, session.Quit());
    }

    [Fact]
    public void Fc_pump_sale_combined_returns_keyed_sales_of_both_tables_newest_first()
    {
        Sql("DELETE FROM fc_pump_sale; DELETE FROM fc_pump_sale_h;" +
            "INSERT INTO fc_pump_sale (transdatetime, Pump, Hose, UnitCost, DayEndshiftnumber, fuelsalekey) VALUES " +
            "('2026-12-02 08:00:00', 1, 2, 1.6000, 41, 'open-1'), ('2026-12-04 08:00:00', 2, 1, 1.6000, 41, NULL);" +
            "INSERT INTO fc_pump_sale_h (transdatetime, Pump, Hose, UnitCost, DayEndshiftnumber, fuelsalekey) VALUES " +
            "('2026-12-03 08:00:00', 2, 1, 1.5500, 40, 'closed-1'), ('2026-12-01 08:00:00', 1, 1, 1.5500, 40, 'closed-2')");
        using var session = new Session();
        var all = session.Ask<fc_pump_sale_combinedRequest, fc_pump_sale_combinedResponse>(WithDatabase(new fc_pump_sale_combinedRequest()));
        Assert.True(all.Success, all.ErrorMsg);
        // Four rows are seeded but the open-table row with a NULL fuelsalekey is absent, leaving
        // three, ordered by transdatetime descending across both tables.
        Assert.Equal(new[] { "closed-1", "open-1", "closed-2" }, all.Data.Select(sale => sale.fuelsalekey));
        // active_shift is true only for the row read from fc_pump_sale and false for both history
        // rows.
        Assert.Equal(new[] { false, true, false }, all.Data.Select(sale => sale.active_shift));
        var open = all.Data[1];
        Assert.Equal(((byte?)1, (byte?)2, 1.6m, 41u), (open.Pump, open.Hose, open.UnitCost!.Value, open.DayEndshiftnumber));

        // The filter runs against the combined active_shift column, and Limit 1 keeps only the
        // newest closed sale, closed-1.
        var narrowed = new fc_pump_sale_combinedRequest { Where_Clause = "active_shift = false", Limit = 1 };
        var closed = session.Ask<fc_pump_sale_combinedRequest, fc_pump_sale_combinedResponse>(WithDatabase(narrowed));
        Assert.Equal("closed-1", Assert.Single(closed.Data).fuelsalekey);
        Assert.Equal(0, session.Quit());
    }
}
