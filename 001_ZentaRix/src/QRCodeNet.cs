using System;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// The TCP link of the QR-code scan service (QRCodeManager): connects to the address the service
/// handed out, sends text messages as given, and hands every read to OnMessage (the bytes and how
/// many were read; the manager splits them into lines). Connect results and reads arrive on the
/// link's own thread.
/// </summary>
public class QRCodeNet
{
    public delegate void MessageDelegate(ref byte[] msg, int bytesRead);

    private const int ReadBufferSize = 8 * 1024;

    private static QRCodeNet mInstance = null;

    public static QRCodeNet instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new QRCodeNet();
            }
            return mInstance;
        }
    }

    public Action OnConnected;
    public Action OnConnectFailed;
    public MessageDelegate OnMessage;

    private readonly object mLock = new object();
    private TcpClient mClient = null;
    private NetworkStream mStream = null;

    /// <summary>
    /// Starts connecting to ip:port, closing any earlier link first; false when the attempt cannot
    /// start (bad address or port). OnConnected or OnConnectFailed tells the outcome.
    /// </summary>
    public bool BeginConnectServer(string ip, int port)
    {
        if (string.IsNullOrEmpty(ip) || port <= 0 || port > 65535)
        {
            return false;
        }
        DisconnectServer();
        TcpClient client = new TcpClient();
        lock (mLock)
        {
            mClient = client;
        }
        Thread thread = new Thread(() => ConnectAndReceive(client, ip, port));
        thread.IsBackground = true;
        thread.Start();
        return true;
    }

    /// <summary>
    /// Sends the bytes on the open link; nothing happens without one, and a failed write closes it.
    /// </summary>
    public void SendSockMsg(byte[] data)
    {
        if (data == null || data.Length == 0)
        {
            return;
        }
        lock (mLock)
        {
            if (mStream == null)
            {
                return;
            }
            try
            {
                mStream.Write(data, 0, data.Length);
            }
            catch (Exception e)
            {
                Common.DebugLog.LogException(e.Message);
                CloseLocked();
            }
        }
    }

    public void DisconnectServer()
    {
        lock (mLock)
        {
            CloseLocked();
        }
    }

    private void CloseLocked()
    {
        if (mStream != null)
        {
            mStream.Close();
            mStream = null;
        }
        if (mClient != null)
        {
            mClient.Close();
            mClient = null;
        }
    }

    private void ConnectAndReceive(TcpClient client, string ip, int port)
    {
        NetworkStream stream;
        try
        {
            client.Connect(ip, port);
            stream = client.GetStream();
        }
        catch (Exception)
        {
            bool current;
            lock (mLock)
            {
                current = mClient == client;
                if (current)
                {
                    CloseLocked();
                }
            }
            // A link dropped by DisconnectServer meanwhile reports nothing.
            if (current && OnConnectFailed != null)
            {
                OnConnectFailed();
            }
            return;
        }

        lock (mLock)
        {
            if (mClient != client)
            {
                client.Close();
                return;
            }
            mStream = stream;
        }
        if (OnConnected != null)
        {
            OnConnected();
        }

        byte[] buffer = new byte[ReadBufferSize];
        while (true)
        {
            int read;
            try
            {
                read = stream.Read(buffer, 0, buffer.Length);
            }
            catch (Exception)
            {
                break;
            }
            if (read <= 0)
            {
                break;
            }
            if (OnMessage != null)
            {
                OnMessage(ref buffer, read);
            }
        }
        lock (mLock)
        {
            if (mClient == client)
            {
                CloseLocked();
            }
        }
    }
}
