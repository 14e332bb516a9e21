/*
 * Drives QRCodeNet against a loopback listener. After BeginConnectServer, OnConnected fires, bytes
 * the peer writes reach OnMessage with their count, and SendSockMsg writes to the peer. A second
 * test shows that unusable addresses are refused at once, while a refused connection is reported
 * later through OnConnectFailed.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

public class QRCodeNetTests
{
    // The QR-code link connects, hands reads to OnMessage and writes what it is given.
    [Fact]
    public void QRCodeNetExchangesMessagesWithTheScanService()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        var net = new QRCodeNet();
        var connected = new ManualResetEventSlim();
        var received = new ManualResetEventSlim();
        string got = null;
        // The callbacks are set before connecting, and the test waits on events with a 5-second
        // limit for them to fire.
        net.OnConnected = () => connected.Set();
        // msg may be longer than the data, so only the first read bytes are decoded.
        net.OnMessage = (ref byte[] msg, int read) => { got = Encoding.UTF8.GetString(msg, 0, read); received.Set(); };
        try
        {
            Assert.True(net.BeginConnectServer("127.0.0.1", port));
            using (TcpClient peer = listener.AcceptTcpClient())
            {
                Assert.True(connected.Wait(5000));
                NetworkStream stream = peer.GetStream();
                byte[] hello = Encoding.UTF8.GetBytes("{\"command\":\"VerifyConnectionIDRes\"}\n");
                stream.Write(hello, 0, hello.Length);
                Assert.True(received.Wait(5000));
                Assert.Equal("{\"command\":\"VerifyConnectionIDRes\"}\n", got);

                net.SendSockMsg(Encoding.UTF8.GetBytes("ok"));
                var buf = new byte[16];
                // The timeout keeps a missing reply from blocking the test, and one read is enough
                // for the two bytes.
                stream.ReadTimeout = 5000;
                int n = stream.Read(buf, 0, buf.Length);
                Assert.Equal("ok", Encoding.UTF8.GetString(buf, 0, n));
            }
        }
        finally
        {
            net.DisconnectServer();
            listener.Stop();
        }
    }

    // A refused connection reports failure; a malformed address never starts one.
    [Fact]
    public void QRCodeNetReportsRefusedAndRejectsBadAddresses()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int closedPort = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();

        var net = new QRCodeNet();
        var failed = new ManualResetEventSlim();
        bool connected = false;
        net.OnConnected = () => connected = true;
        net.OnConnectFailed = () => failed.Set();
        // An empty host, port 0 and a port above 65535 are all rejected before any attempt,
        // returning false.
        Assert.False(net.BeginConnectServer("", 80));
        Assert.False(net.BeginConnectServer("127.0.0.1", 0));
        Assert.False(net.BeginConnectServer("127.0.0.1", 70000));
        // A usable address starts the attempt and returns true; the refusal arrives later through
        // OnConnectFailed, and OnConnected never runs.
        Assert.True(net.BeginConnectServer("127.0.0.1", closedPort));
        Assert.True(failed.Wait(5000));
        Assert.False(connected);
        net.SendSockMsg(new byte[] { 1 });   // no link: nothing to write, no throw
    }
}
