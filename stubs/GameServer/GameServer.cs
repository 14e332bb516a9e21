// Stand-in for the game server: a TCP server on this machine speaking NetManager's framing, keeping
// no game rules. It logs each message it gets ("server got: NAME {fields as JSON}") and answers from
// the rules files (rules/enter.json beside it, the other rules/*.json in name order, then the
// files given to Start): a later file's rule replaces an earlier one for the same request, but the
// "connect" rules add up (each file's messages sent after the earlier files').
//
// Frames, both ways, are a big-endian UInt32 byte count and a BitMemStream (the project's own
// classes do the encoding): a protobuf message (ACTION_PROTO_CODE: from the client id, sequence
// number, body; to the client id [| 0x4000, code], body), a named message (ActionGeneric: the
// GenericXmlMsgHeaderManager header, then its values) or, from the client, the user's moves
// (ActionPosition: X, Y, Z in server units, logged as ACTION_POSITION). The named messages' tree
// is the one the client loads from its config package (the stand-in runs in the client's process).
//
// A rules file is a JSON array of rules:
//   [ { "on": "MSG_Chat_Request",              // an EDalrotecMessageId name, a named message
//                                               // ("BRANCH:LEAF"), or "connect" (sent when the
//                                               // client connects)
//       "request": "PBChatRequest",             // protobuf requests: the request's class, to log
//                                               // its fields by name and read $fields; named
//                                               // requests: its values in order, ["u16 map_id"]
//       "send": [ { "msg": "MSG_Chat_Response", "pb": "PBChatContent", "code": 0,
//                   "fields": { "chat_channel": "$chat_channel", "sender_name": "Hero" } },
//                 { "msg": "BRANCH:LINE_NUM", "body": [ { "u32": 3 }, { "str": "$sender_name" } ] } ] } ]
// A protobuf message sent names its class ("pb") and fills its members by name ("fields": nested
// objects and arrays for nested and repeated messages, enums by name or number); "code" (optional)
// is the message code the handler reads. A named message sent gives its values in order ("body"):
// { "bool" | "u8" | "s8" | "u16" | "s16" | "u32" | "s32" | "u64" | "s64" | "f32" | "str" | "ucstr": value }
// or { "pb": "Class", "fields": {...} } for a protobuf body. A string value "$name" anywhere takes the
// request's field (member or named value) of that name. A message sent with "when": { "field": value }
// goes only when the request's fields have those values (one request, several kinds: the mailbox's
// read, take and delete); a nested object names only the nested fields it checks. A request without a rule is logged (a
// protobuf one by field number) and left unanswered. An answer's messages go out in one write.
// No state, no game rules.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Threading;
using T3Network;
using ZentaRix;

public static class GameServer
{
	private static readonly JsonSerializerOptions Json = new JsonSerializerOptions
	{
		PreferredObjectCreationHandling = JsonObjectCreationHandling.Populate,
		Converters = { new JsonStringEnumConverter() },
		Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
	};

	private static readonly object Lock = new object();
	private static TcpListener _Listener;
	private static readonly List<TcpClient> _Clients = new List<TcpClient>();
	private static Dictionary<string, JsonObject> _Rules = new Dictionary<string, JsonObject>();

	public static void Start(int port, IList<string> ruleFiles)
	{
		Dictionary<string, JsonObject> rules = new Dictionary<string, JsonObject>();
		string shipped = Path.Combine(AppContext.BaseDirectory, "rules");
		List<string> files = new List<string>();
		if (Directory.Exists(shipped))
		{
			string[] found = Directory.GetFiles(shipped, "*.json");
			// enter.json, the way into the world, first; the others build on it.
			Array.Sort(found, (a, b) => Path.GetFileName(a) == "enter.json" ? -1 : Path.GetFileName(b) == "enter.json" ? 1 : string.CompareOrdinal(a, b));
			files.AddRange(found);
		}
		if (ruleFiles != null)
			files.AddRange(ruleFiles);
		foreach (string file in files)
		{
			foreach (JsonNode rule in JsonNode.Parse(File.ReadAllText(file), null, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip }).AsArray())
			{
				string on = (string)rule["on"];
				if (on == "connect" && rules.ContainsKey(on) && rule["send"] != null)
				{
					foreach (JsonNode send in rule["send"].AsArray())
						rules[on]["send"].AsArray().Add(send.DeepClone());
				}
				else
					rules[on] = rule.AsObject();
			}
		}
		_Rules = rules;
		_Listener = new TcpListener(IPAddress.Loopback, port);
		_Listener.Start();
		TcpListener listener = _Listener;
		Thread accept = new Thread(() => AcceptLoop(listener));
		accept.IsBackground = true;
		accept.Start();
	}

	public static void Stop()
	{
		if (_Listener == null)
			return;
		_Listener.Stop();
		_Listener = null;
		lock (Lock)
		{
			foreach (TcpClient client in _Clients)
				client.Close();
			_Clients.Clear();
		}
	}

	private static void AcceptLoop(TcpListener listener)
	{
		try
		{
			while (true)
			{
				TcpClient client = listener.AcceptTcpClient();
				client.NoDelay = true;
				lock (Lock)
					_Clients.Add(client);
				Thread thread = new Thread(() => Serve(client));
				thread.IsBackground = true;
				thread.Start();
			}
		}
		catch (Exception)
		{
		}
	}

	private static void Serve(TcpClient client)
	{
		try
		{
			NetworkStream stream = client.GetStream();
			Console.WriteLine("server got: connect {}");
			Answer(stream, "connect", new JsonObject());
			byte[] header = new byte[4];
			while (true)
			{
				ReadFully(stream, header);
				byte[] frame = new byte[(header[0] << 24) | (header[1] << 16) | (header[2] << 8) | header[3]];
				ReadFully(stream, frame);
				string name = null;
				try
				{
					JsonObject fields = Decode(frame, out name);
					if (name == null)
						continue;
					Console.WriteLine("server got: " + name + " " + fields.ToJsonString(Json));
					Answer(stream, name, fields);
				}
				catch (Exception e) when (!(e is IOException))
				{
					Console.WriteLine("server error: " + name + ": " + e.Message);
				}
			}
		}
		catch (Exception)
		{
		}
		finally
		{
			client.Close();
			lock (Lock)
				_Clients.Remove(client);
		}
	}

	private static void ReadFully(Stream stream, byte[] buffer)
	{
		int read = 0;
		while (read < buffer.Length)
		{
			int n = stream.Read(buffer, read, buffer.Length - read);
			if (n <= 0)
				throw new EndOfStreamException();
			read += n;
		}
	}

	private static JsonObject Rule(string name)
	{
		JsonObject rule;
		return _Rules.TryGetValue(name, out rule) ? rule : null;
	}

	/// <summary>
	/// The message's name and its fields; a null name for a frame that is neither kind.
	/// </summary>
	private static JsonObject Decode(byte[] frame, out string name)
	{
		name = null;
		BitMemStream msg = new BitMemStream(true);
		msg.SetData(frame);
		bool isSmallCode = false;
		uint code = 0;
		msg.Serial(ref isSmallCode);
		if (!isSmallCode)
			return null;
		msg.Serial(ref code, 2);
		if (code == T3Network.Action.ACTION_PROTO_CODE)
		{
			uint id = 0, sequence = 0;
			byte[] body = null;
			msg.Serial(ref id);
			msg.Serial(ref sequence);
			msg.SerialArray(ref body);
			name = Enum.IsDefined(typeof(EDalrotecMessageId), (int)id) ? ((EDalrotecMessageId)id).ToString() : id.ToString();
			JsonObject rule = Rule(name);
			Type type = rule != null && rule["request"] != null ? PbType((string)rule["request"]) : null;
			if (type == null)
				return WireFields(body);
			object pb = ProtoBuf.Serializer.NonGeneric.Deserialize(type, new MemoryStream(body));
			return JsonSerializer.SerializeToNode(pb, type, Json).AsObject();
		}
		if (code == T3Network.Action.ACTION_POSITION_CODE)
		{
			ActionPosition position = new ActionPosition();
			position.Unpack(ref msg);
			name = "ACTION_POSITION";
			return new JsonObject { ["X"] = position.X, ["Y"] = position.Y, ["Z"] = position.Z };
		}
		if (code != T3Network.Action.ACTION_GENERIC_CODE)
			return null;
		ActionGeneric action = new ActionGeneric();
		action.Unpack(ref msg);
		BitMemStream message = action.Message;
		name = GenericXmlMsgHeaderManager.Instance.PopNameFromStream(ref message);
		if (name == null)
			return null;
		JsonObject values = new JsonObject();
		JsonObject named = Rule(name);
		if (named != null && named["request"] is JsonArray)
		{
			foreach (JsonNode value in named["request"].AsArray())
			{
				string[] typeAndName = ((string)value).Split(' ');
				values[typeAndName[1]] = ReadValue(message, typeAndName[0]);
			}
		}
		return values;
	}

	private static Type PbType(string name)
	{
		Type type = typeof(EDalrotecMessageId).Assembly.GetType("ZentaRix." + name);
		if (type == null)
			throw new InvalidDataException("no protobuf class " + name);
		return type;
	}

	/// <summary>
	/// A protobuf body without a known class: its fields by number (a repeated one as an array).
	/// </summary>
	private static JsonObject WireFields(byte[] body)
	{
		JsonObject fields = new JsonObject();
		int pos = 0;
		while (pos < body.Length)
		{
			ulong key = Varint(body, ref pos);
			JsonNode value;
			switch (key & 7)
			{
				case 0: value = Varint(body, ref pos); break;
				case 1: value = BitConverter.ToUInt64(body, pos); pos += 8; break;
				case 5: value = BitConverter.ToUInt32(body, pos); pos += 4; break;
				case 2:
					int length = (int)Varint(body, ref pos);
					value = Encoding.UTF8.GetString(body, pos, length);
					pos += length;
					break;
				default: return fields;
			}
			string number = (key >> 3).ToString();
			if (fields[number] == null)
				fields[number] = value;
			else
			{
				if (!(fields[number] is JsonArray))
				{
					JsonNode first = fields[number];
					fields.Remove(number);
					fields[number] = new JsonArray(first);
				}
				fields[number].AsArray().Add(value);
			}
		}
		return fields;
	}

	private static ulong Varint(byte[] bytes, ref int pos)
	{
		ulong value = 0;
		for (int shift = 0; ; shift += 7)
		{
			byte b = bytes[pos++];
			value |= (ulong)(b & 0x7F) << shift;
			if ((b & 0x80) == 0)
				return value;
		}
	}

	private static JsonNode ReadValue(BitMemStream s, string type)
	{
		switch (type)
		{
			case "bool": { bool v = false; s.Serial(ref v); return v; }
			case "u8": { byte v = 0; s.Serial(ref v); return v; }
			case "s8": { sbyte v = 0; s.Serial(ref v); return v; }
			case "u16": { ushort v = 0; s.Serial(ref v); return v; }
			case "s16": { short v = 0; s.Serial(ref v); return v; }
			case "u32": { uint v = 0; s.Serial(ref v); return v; }
			case "s32": { int v = 0; s.Serial(ref v); return v; }
			case "u64": { ulong v = 0; s.Serial(ref v); return v; }
			case "s64": { long v = 0; s.Serial(ref v); return v; }
			case "f32": { float v = 0; s.Serial(ref v); return v; }
			case "str": { string v = null; s.Serial(ref v); return v; }
			case "ucstr": { string v = null; s.SerialUnicodeString(ref v); return v; }
		}
		throw new InvalidDataException("no value type " + type);
	}

	private static void WriteValue(BitMemStream s, string type, JsonNode node)
	{
		switch (type)
		{
			case "bool": { bool v = node.GetValue<bool>(); s.Serial(ref v); return; }
			case "u8": { byte v = node.GetValue<byte>(); s.Serial(ref v); return; }
			case "s8": { sbyte v = node.GetValue<sbyte>(); s.Serial(ref v); return; }
			case "u16": { ushort v = node.GetValue<ushort>(); s.Serial(ref v); return; }
			case "s16": { short v = node.GetValue<short>(); s.Serial(ref v); return; }
			case "u32": { uint v = node.GetValue<uint>(); s.Serial(ref v); return; }
			case "s32": { int v = node.GetValue<int>(); s.Serial(ref v); return; }
			case "u64": { ulong v = node.GetValue<ulong>(); s.Serial(ref v); return; }
			case "s64": { long v = node.GetValue<long>(); s.Serial(ref v); return; }
			case "f32": { float v = node.GetValue<float>(); s.Serial(ref v); return; }
			case "str": { string v = node.GetValue<string>(); s.Serial(ref v); return; }
			case "ucstr": { string v = node.GetValue<string>(); s.SerialUnicodeString(ref v); return; }
		}
		throw new InvalidDataException("no value type " + type);
	}

	/// <summary>
	/// A copy of node with each "$name" string replaced by the request's field of that name.
	/// </summary>
	private static JsonNode Fill(JsonNode node, JsonObject request)
	{
		if (node is JsonObject obj)
		{
			JsonObject copy = new JsonObject();
			foreach (KeyValuePair<string, JsonNode> pair in obj)
				copy[pair.Key] = Fill(pair.Value, request);
			return copy;
		}
		if (node is JsonArray array)
		{
			JsonArray copy = new JsonArray();
			foreach (JsonNode item in array)
				copy.Add(Fill(item, request));
			return copy;
		}
		if (node is JsonValue value && value.TryGetValue(out string text) && text.StartsWith("$"))
		{
			JsonNode field = request[text.Substring(1)];
			return field == null ? null : field.DeepClone();
		}
		return node == null ? null : node.DeepClone();
	}

	private static byte[] PbBytes(string className, JsonNode fields)
	{
		Type type = PbType(className);
		object pb = fields == null ? Activator.CreateInstance(type) : JsonSerializer.Deserialize(fields, type, Json);
		MemoryStream body = new MemoryStream();
		ProtoBuf.Serializer.NonGeneric.Serialize(body, pb);
		return body.ToArray();
	}

	private static bool Matches(JsonObject when, JsonObject request)
	{
		foreach (KeyValuePair<string, JsonNode> field in when)
		{
			JsonNode value;
			if (!request.TryGetPropertyValue(field.Key, out value) || value == null)
				return false;
			if (field.Value is JsonObject inner && value is JsonObject nested ? !Matches(inner, nested) : value.ToJsonString() != field.Value.ToJsonString())
				return false;
		}
		return true;
	}

	private static void Answer(NetworkStream stream, string name, JsonObject request)
	{
		JsonObject rule = Rule(name);
		if (rule == null || rule["send"] == null)
			return;
		// An answer's messages go out in one write, as one burst, so the client reads them together.
		MemoryStream burst = new MemoryStream();
		foreach (JsonNode template in rule["send"].AsArray())
		{
			if (template["when"] is JsonObject when && !Matches(when, request))
				continue;
			JsonObject send = Fill(template, request).AsObject();
			string msgName = (string)send["msg"];
			BitMemStream frame = new BitMemStream();
			EDalrotecMessageId id;
			if (Enum.TryParse(msgName, out id))
			{
				bool isSmallCode = true;
				uint code = T3Network.Action.ACTION_PROTO_CODE;
				frame.Serial(ref isSmallCode);
				frame.Serial(ref code, 2);
				uint idBits = (uint)id | (send["code"] != null ? 0x4000u : 0u);
				frame.Serial(ref idBits);
				if (send["code"] != null)
				{
					int messageCode = send["code"].GetValue<int>();
					frame.Serial(ref messageCode);
				}
				byte[] body = PbBytes((string)send["pb"], send["fields"]);
				frame.SerialArray(ref body);
			}
			else
			{
				ActionGeneric action = new ActionGeneric();
				BitMemStream message = action.Message;
				if (!GenericXmlMsgHeaderManager.Instance.PushNameToStream(msgName, ref message))
					throw new InvalidDataException("no message " + msgName + " in the message tree");
				if (send["body"] != null)
				{
					foreach (JsonNode item in send["body"].AsArray())
					{
						JsonObject value = item.AsObject();
						if (value["pb"] != null)
						{
							byte[] bytes = PbBytes((string)value["pb"], value["fields"]);
							message.SerialArray(ref bytes);
							continue;
						}
						foreach (KeyValuePair<string, JsonNode> pair in value)
							WriteValue(message, pair.Key, pair.Value);
					}
				}
				ActionFactory.Pack(action, ref frame);
			}
			int length = frame.Length();
			byte[] bytesOut = new byte[4 + length];
			bytesOut[0] = (byte)(length >> 24);
			bytesOut[1] = (byte)(length >> 16);
			bytesOut[2] = (byte)(length >> 8);
			bytesOut[3] = (byte)length;
			Array.Copy(frame.Buffer(), 0, bytesOut, 4, length);
			burst.Write(bytesOut, 0, bytesOut.Length);
		}
		stream.Write(burst.GetBuffer(), 0, (int)burst.Length);
	}
}
