using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace T3Network
{
	/// <summary>
	/// One queued change of an entity property (GameClient.UpdateChanges applies them): Property
	/// below 128 is a visual property, 128 creates the entity ShortId, 129 removes it.
	/// </summary>
	public class Change
	{
		public uint GameCycle;
		public byte ShortId;
		public ushort Property;
		public TPositionInfo PositionInfo;
		public string mStrValue;
		public uint SheetId;
		public TNewEntityInfo NewEntityInfo;
	}

	/// <summary>
	/// The reference position the server's relative positions are taken from.
	/// </summary>
	public class NetProperties
	{
		public float RefX, RefY, RefZ;

		public void SetReferencePosition(float x, float y, float z)
		{
			RefX = x;
			RefY = y;
			RefZ = z;
		}

		/// <summary>
		/// A position the server packs in two 16-bit values (x and y, each a signed offset in tenths
		/// of a unit from the reference position) back in server units: x, y and the reference
		/// height z.
		/// </summary>
		public void DecodePossition(ref int x, ref int y, ref int z, ushort pos1, ushort pos2)
		{
			x = (int)((RefX + (short)pos1 * 0.1f) * 1000.0f);
			y = (int)((RefY + (short)pos2 * 0.1f) * 1000.0f);
			z = (int)(RefZ * 1000.0f);
		}
	}

	/// <summary>
	/// TCP connection to the game server. Every frame, both ways, is a big-endian UInt32 byte count
	/// and a BitMemStream. The stream starts with the action header ActionFactory writes (flag bit,
	/// code): ACTION_GENERIC_CODE frames carry an ActionGeneric whose message is a named-message header
	/// (GenericXmlMsgHeaderManager) and its body, dispatched to the delegate added for that name;
	/// ACTION_PROTO_CODE frames carry a protobuf message: from the client GameplayMessage.SerialTo
	/// (id, sequence number, body), from the server id [, code], body, dispatched by
	/// DalrotecMessageManager to the handler registered for the id.
	/// Frames are read on a background thread and dispatched on the caller's thread in UpdateNetwork.
	/// </summary>
	public class NetManager
	{
		// Seconds without any frame from the server after which a checked connection counts as lost.
		public const float ConnectionTimeout = 60f;
		// Largest frame accepted from the server.
		public const int MaxFrameSize = 16 * 1024 * 1024;

		public System.Action CbUpdateChanges;
		public bool SpanningMode;
		public uint _PingTime;
		public NetProperties Properties = new NetProperties();
		public NetState State = NetState.State_Initialized;
		public int LastCloseReason;

		private TcpClient _Client;
		private NetworkStream _Stream;
		private Thread _RecvThread;
		private readonly object _SendLock = new object();
		private readonly ConcurrentQueue<byte[]> _Received = new ConcurrentQueue<byte[]>();
		private readonly Queue<Change> _Changes = new Queue<Change>();
		private readonly Dictionary<string, MsgHeaderDelegate> _GenericDelegates = new Dictionary<string, MsgHeaderDelegate>();
		private bool _CheckConnection;
		private float _SinceLastFrame;
		private float _AdditionalPing;
		private DateTime _ConnectedAt;

		/// <summary>
		/// Connects to ip:port (an address, or a host name resolved in the family). With blocking, waits for the
		/// connection and answers whether it is made; otherwise starts it and answers whether it could
		/// be started: IsConnected turns true once it is made.
		/// </summary>
		public bool BeginConnectServer(string ip, int port, AddressFamily family, bool blocking)
		{
			IPAddress address = Resolve(ip, family);
			if (address == null || port <= 0 || port > IPEndPoint.MaxPort)
			{
				State = NetState.State_ConnectFailed;
				return false;
			}
			CloseAndJoin();
			TcpClient client = new TcpClient(family);
			client.NoDelay = true;
			_Client = client;
			try
			{
				if (blocking)
				{
					client.Connect(address, port);
					OnConnected(client);
				}
				else
				{
					client.BeginConnect(address, port, ar =>
					{
						try
						{
							client.EndConnect(ar);
							OnConnected(client);
						}
						catch (Exception)
						{
							State = NetState.State_ConnectFailed;
						}
					}, null);
				}
				return true;
			}
			catch (Exception)
			{
				State = NetState.State_ConnectFailed;
				client.Close();
				_Client = null;
				return false;
			}
		}

		/// <summary>
		/// The address itself, or a host name's first address of the family; null if none.
		/// </summary>
		private static IPAddress Resolve(string host, AddressFamily family)
		{
			IPAddress address;
			if (string.IsNullOrEmpty(host))
				return null;
			if (IPAddress.TryParse(host, out address))
				return address;
			try
			{
				foreach (IPAddress a in Dns.GetHostAddresses(host))
				{
					if (a.AddressFamily == family)
						return a;
				}
			}
			catch (Exception)
			{
			}
			return null;
		}

		private void OnConnected(TcpClient client)
		{
			if (client != _Client)
				return;
			_Stream = client.GetStream();
			_SinceLastFrame = 0f;
			_ConnectedAt = DateTime.UtcNow;
			State = NetState.State_Connected;
			_RecvThread = new Thread(() => ReceiveLoop(client, _Stream));
			_RecvThread.IsBackground = true;
			_RecvThread.Start();
		}

		private void ReceiveLoop(TcpClient client, NetworkStream stream)
		{
			byte[] header = new byte[4];
			try
			{
				while (true)
				{
					ReadFully(stream, header);
					int length = (header[0] << 24) | (header[1] << 16) | (header[2] << 8) | header[3];
					if (length < 0 || length > MaxFrameSize)
						throw new IOException("frame of " + length + " bytes");
					byte[] frame = new byte[length];
					ReadFully(stream, frame);
					_Received.Enqueue(frame);
				}
			}
			catch (Exception)
			{
				if (client == _Client && State == NetState.State_Connected)
					State = NetState.State_DisconRecvErr1;
			}
		}

		private static void ReadFully(Stream stream, byte[] buffer)
		{
			int read = 0;
			while (read < buffer.Length)
			{
				int n = stream.Read(buffer, read, buffer.Length - read);
				if (n <= 0)
					throw new EndOfStreamException("server closed the connection");
				read += n;
			}
		}

		public bool IsConnected()
		{
			return State == NetState.State_Connected && _Client != null && _Client.Connected;
		}

		public void SetCheckConnection(bool check)
		{
			_CheckConnection = check;
			_SinceLastFrame = 0f;
		}

		/// <summary>
		/// Extra time (ms) the connection may stay silent, e.g. while the game is paused; used up by
		/// the next frame.
		/// </summary>
		public void SetAdditionalPing(uint milliseconds)
		{
			_AdditionalPing = milliseconds / 1000f;
		}

		public void DisconnectServer(int reason)
		{
			LastCloseReason = reason;
			CloseAndJoin();
			State = NetState.State_ClientClose;
		}

		public void CloseAndJoin()
		{
			TcpClient client = _Client;
			Thread thread = _RecvThread;
			_Client = null;
			_Stream = null;
			_RecvThread = null;
			if (client != null)
				client.Close();
			if (thread != null && thread != Thread.CurrentThread)
				thread.Join(1000);
			byte[] dropped;
			while (_Received.TryDequeue(out dropped))
			{
			}
		}

		/// <summary>
		/// Milliseconds since the connection was made.
		/// </summary>
		public uint GetServerTick()
		{
			return IsConnected() ? (uint)(DateTime.UtcNow - _ConnectedAt).TotalMilliseconds : 0u;
		}

		public Queue<Change> GetChanges()
		{
			return _Changes;
		}

		public void InitGenericMsg(byte[] msgXml)
		{
			GenericXmlMsgHeaderManager.Instance.Init(msgXml);
		}

		/// <summary>
		/// False for a name the message tree does not define.
		/// </summary>
		public bool AddActionGenericDelegate(string name, MsgHeaderDelegate callback)
		{
			if (callback == null || !GenericXmlMsgHeaderManager.Instance.IsDefined(name))
				return false;
			_GenericDelegates[name] = callback;
			return true;
		}

		/// <summary>
		/// Sends a named message (header and body already in outMsg), then empties outMsg: senders
		/// that share MsgClient.mOutMsg without resetting it start from a clean stream.
		/// </summary>
		public bool SendActionGeneric(BitMemStream outMsg)
		{
			if (outMsg == null)
				return false;
			ActionGeneric action = new ActionGeneric();
			action.Message = outMsg;
			BitMemStream frame = new BitMemStream();
			ActionFactory.Pack(action, ref frame);
			outMsg.Reset();
			return SendFrame(frame);
		}

		/// <summary>
		/// Sends one coded action (e.g. the user's ActionPosition) in its own frame.
		/// </summary>
		public bool SendAction(Action action)
		{
			BitMemStream frame = new BitMemStream();
			ActionFactory.Pack(action, ref frame);
			return SendFrame(frame);
		}

		/// <summary>
		/// Sends a protobuf message. The start message (MSG_StartPlay_Request) goes out like any
		/// other: frames leave in the order they are sent.
		/// </summary>
		public bool SendProtoMessage(ZentaRix.GameplayMessage msg, bool isStart)
		{
			if (msg == null)
				return false;
			BitMemStream frame = new BitMemStream();
			WriteActionHeader(frame, Action.ACTION_PROTO_CODE);
			msg.SerialTo(ref frame);
			return SendFrame(frame);
		}

		private static void WriteActionHeader(BitMemStream s, byte code)
		{
			bool isSmallCode = true;
			uint c = code;
			s.Serial(ref isSmallCode);
			s.Serial(ref c, 2);
		}

		private bool SendFrame(BitMemStream frame)
		{
			NetworkStream stream = _Stream;
			if (!IsConnected() || stream == null)
				return false;
			int length = frame.Length();
			byte[] bytes = new byte[4 + length];
			bytes[0] = (byte)(length >> 24);
			bytes[1] = (byte)(length >> 16);
			bytes[2] = (byte)(length >> 8);
			bytes[3] = (byte)length;
			Array.Copy(frame.Buffer(), 0, bytes, 4, length);
			try
			{
				lock (_SendLock)
					stream.Write(bytes, 0, bytes.Length);
				return true;
			}
			catch (Exception)
			{
				State = NetState.State_DisconSendErr1;
				return false;
			}
		}

		/// <summary>
		/// Dispatches the frames received since the last call, applies the queued changes and
		/// watches a checked connection for silence.
		/// </summary>
		public void UpdateNetwork(float deltaTime)
		{
			byte[] frame;
			bool any = false;
			while (_Received.TryDequeue(out frame))
			{
				any = true;
				Dispatch(frame);
			}
			if (any)
			{
				_SinceLastFrame = 0f;
				_AdditionalPing = 0f;
			}
			else if (State == NetState.State_Connected)
			{
				_SinceLastFrame += deltaTime;
				if (_CheckConnection && _SinceLastFrame > ConnectionTimeout + _AdditionalPing)
				{
					CloseAndJoin();
					State = NetState.State_DisconTimeout;
				}
			}
			if (_Changes.Count > 0 && CbUpdateChanges != null)
				CbUpdateChanges();
		}

		/// <summary>
		/// An entity comes into the user's view (VISION:ADD: slot, sheet id, dataset index, alias,
		/// server x and y): its position goes to the entity's database leaves 0 and 1, and the
		/// changes that create it and place it are queued for GameClient.UpdateChanges.
		/// </summary>
		private void AddVision(ref BitMemStream body)
		{
			byte slot = 0;
			uint sheetId = 0, dataSetIndex = 0, alias = 0;
			int x = 0, y = 0;
			body.Serial(ref slot);
			body.Serial(ref sheetId);
			body.Serial(ref dataSetIndex);
			body.Serial(ref alias);
			body.Serial(ref x);
			body.Serial(ref y);
			long node = DBRoot.GetInstance().GetEntityNode(slot);
			DBRoot.GetInstance().SetValue32(DBRoot.GetInstance().GetChildLeaf(node, 0L), x);
			DBRoot.GetInstance().SetValue32(DBRoot.GetInstance().GetChildLeaf(node, 1L), y);
			TNewEntityInfo info = new TNewEntityInfo();
			info.DataSetIndex = dataSetIndex;
			info.Alias = alias;
			_Changes.Enqueue(new Change { ShortId = slot, Property = 128, SheetId = sheetId, NewEntityInfo = info });
			_Changes.Enqueue(new Change { ShortId = slot, Property = 0 });
		}

		/// <summary>
		/// Hands one received frame to its handler. Frames of unknown kind or name are dropped.
		/// </summary>
		public void Dispatch(byte[] frame)
		{
			BitMemStream msg = new BitMemStream(true);
			msg.SetData(frame);
			if (frame.Length == 0)
				return;
			bool isSmallCode = false;
			msg.Serial(ref isSmallCode);
			uint code = 0;
			if (isSmallCode)
				msg.Serial(ref code, 2);
			if (isSmallCode && code == Action.ACTION_PROTO_CODE)
			{
				DalrotecMessageManager.Instance.ExecuteDalrotecMessage(msg);
				return;
			}
			msg.SetPos(0);
			ActionGeneric action = ActionFactory.Unpack(ref msg) as ActionGeneric;
			if (action == null)
				return;
			BitMemStream body = action.Message;
			string name = GenericXmlMsgHeaderManager.Instance.PopNameFromStream(ref body);
			if (name == "VISION:ADD")
			{
				AddVision(ref body);
				return;
			}
			if (name == "VISION:REMOVE")   // an entity leaves the user's view (its slot): change 129 removes it
			{
				byte slot = 0;
				body.Serial(ref slot);
				_Changes.Enqueue(new Change { ShortId = slot, Property = 129 });
				return;
			}
			MsgHeaderDelegate callback;
			if (name != null && _GenericDelegates.TryGetValue(name, out callback))
				callback(ref body);
		}
	}
}
