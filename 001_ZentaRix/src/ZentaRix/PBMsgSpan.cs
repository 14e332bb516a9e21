/*
 * Holds plain data messages for rank queries and their replies, mute and stop notices, a question
 * activity with scores and rewards, items posted to a guild, and mail grants. Each type can be
 * written by protobuf-net and by XmlSerializer, but the two see different member sets.
 * protobuf-net writes only properties tagged with ProtoMember, under their field numbers.
 * XmlSerializer writes every public property as an attribute or as an ordered element. Both
 * serializers leave out a value equal to its DefaultValue, and on read the field initializer
 * supplies it again. Each type also keeps unrecognised protobuf fields in a lazily created
 * extension object, so they survive being read and written back out.
 */
namespace ZentaRix
{
	/// <summary>
	/// Only gateway_id reaches the protobuf wire, as field 1. world_level has no ProtoMember, so it
	/// travels only in XML, and a protobuf round trip returns it as 0.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBSpanGatewayInfo")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBSpanGatewayInfo")]
	public class PBSpanGatewayInfo : global::ProtoBuf.IExtensible
	{
		public PBSpanGatewayInfo() {}
		
		private uint _gateway_id = default(uint);
		/// <summary>
		/// TwosComplement on a uint gives a plain varint. A value under 128 takes one byte after
		/// the tag and 300 takes two. A value of 0 is not written at all, because it equals the
		/// DefaultValue.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gateway_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("gateway_id")]
		public uint gateway_id
		{
			get { return _gateway_id; }
			set { _gateway_id = value; }
		}
		private uint _world_level = default(uint);
		[global::System.Xml.Serialization.XmlAttribute("world_level")]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint world_level
		{
			get { return _world_level; }
			set { _world_level = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// This is where protobuf-net keeps fields it does not recognise. The store behind
		/// extensionObject is created only when createIfMissing is true, so a message with no
		/// unknown fields keeps it null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Of the four properties, only role_id is in the protobuf form, as field 1. channel, period
	/// and op_type have only XML mappings, so a protobuf reader sees each of them as 0.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="PBSpanMuteNotice")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBSpanMuteNotice")]
	public class PBSpanMuteNotice : global::ProtoBuf.IExtensible
	{
		public PBSpanMuteNotice() {}
		
		private uint _role_id = default(uint);
		/// <summary>
		/// A role_id of 0 cannot be told apart from a missing one. The zero default is skipped on
		/// write and restored by the initializer on read.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("role_id")]
		public uint role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}
		private uint _channel = default(uint);
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("channel")]
		public uint channel
		{
			get { return _channel; }
			set { _channel = value; }
		}
		private uint _period = default(uint);
		[global::System.Xml.Serialization.XmlAttribute("period")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint period
		{
			get { return _period; }
			set { _period = value; }
		}
		private uint _op_type = default(uint);
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("op_type")]
		public uint op_type
		{
			get { return _op_type; }
			set { _op_type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Has no fields, so its protobuf encoding is empty apart from any retained unknown fields.
	/// Whatever it conveys lies in which message type is sent.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="PBRksStopNotice")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBRksStopNotice")]
	public class PBRksStopNotice : global::ProtoBuf.IExtensible
	{
		public PBRksStopNotice() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Fields 1 to 4 go over protobuf. rank_scope and rank_ty have no ProtoMember and are written
	/// only to XML, so a protobuf reader gets 0 for both.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="PBSpanGetRankRequest")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBSpanGetRankRequest")]
	public class PBSpanGetRankRequest : global::ProtoBuf.IExtensible
	{
		public PBSpanGetRankRequest() {}
		
		/// <summary>
		/// This is a 64-bit varint. An id that needs the high bits takes up to ten bytes on the
		/// wire, while small ids stay at one or two.
		/// </summary>
		private ulong _role_id = default(ulong);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
		[global::System.Xml.Serialization.XmlAttribute("role_id")]
		public ulong role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}
		/// <summary>
		/// guild_id is field 2 with the same zero-is-absent rule as role_id. A request without a
		/// guild is sent with no bytes for this field.
		/// </summary>
		private ulong _guild_id = default(ulong);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
		[global::System.Xml.Serialization.XmlAttribute("guild_id")]
		public ulong guild_id
		{
			get { return _guild_id; }
			set { _guild_id = value; }
		}
		private uint _gatewayid = default(uint);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"gatewayid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("gatewayid")]
		public uint gatewayid
		{
			get { return _gatewayid; }
			set { _gatewayid = value; }
		}
		/// <summary>
		/// Has no explicit initializer, but a uint field still starts at 0. That agrees with the
		/// DefaultValue, so absent and zero read back the same.
		/// </summary>
		private uint _campid;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired=false, Name=@"campid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("campid")]
		public uint campid
		{
			get { return _campid; }
			set { _campid = value; }
		}
		private int _rank_scope = default(int);
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("rank_scope")]
		public int rank_scope
		{
			get { return _rank_scope; }
			set { _rank_scope = value; }
		}
		private int _rank_ty = default(int);
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("rank_ty")]
		public int rank_ty
		{
			get { return _rank_ty; }
			set { _rank_ty = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries role_id, gatewayid and campid in protobuf fields 1 to 3. The nested response is
	/// mapped only as XML element 4, so a message read from protobuf has response null.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="PBSpanGetRankResponse")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBSpanGetRankResponse")]
	public class PBSpanGetRankResponse : global::ProtoBuf.IExtensible
	{
		public PBSpanGetRankResponse() {}
		
		private uint _role_id;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("role_id")]
		public uint role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}
		private uint _gatewayid = default(uint);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"gatewayid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("gatewayid")]
		public uint gatewayid
		{
			get { return _gatewayid; }
			set { _gatewayid = value; }
		}
		private uint _campid = default(uint);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"campid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("campid")]
		public uint campid
		{
			get { return _campid; }
			set { _campid = value; }
		}
		/// <summary>
		/// Starts as null, and a null payload is left out of the XML. Callers must check for null
		/// before reading from it.
		/// </summary>
		private PBMsgCharRankResponse _response = null;
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		[global::System.Xml.Serialization.XmlElement("response", Order = 4)]
		public PBMsgCharRankResponse response
		{
			get { return _response; }
			set { _response = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Same three protobuf fields as PBSpanGetRankResponse. The PBMsgGuildRankResponse payload is
	/// carried only as XML element 4.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="PBSpanGetGuildRankResponse")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBSpanGetGuildRankResponse")]
	public class PBSpanGetGuildRankResponse : global::ProtoBuf.IExtensible
	{
		public PBSpanGetGuildRankResponse() {}
		
		private uint _role_id = default(uint);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("role_id")]
		public uint role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}
		private uint _gatewayid = default(uint);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"gatewayid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("gatewayid")]
		public uint gatewayid
		{
			get { return _gatewayid; }
			set { _gatewayid = value; }
		}
		private uint _campid = default(uint);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"campid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("campid")]
		public uint campid
		{
			get { return _campid; }
			set { _campid = value; }
		}
		/// <summary>
		/// Null until set. Like the other response payloads here, it is not part of the protobuf
		/// form.
		/// </summary>
		private PBMsgGuildRankResponse _response = null;
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		[global::System.Xml.Serialization.XmlElement("response", Order = 4)]
		public PBMsgGuildRankResponse response
		{
			get { return _response; }
			set { _response = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Shares field numbers 1 to 3 with the other rank responses. Its PBMsgCharMineRankResponse
	/// payload goes only into XML.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="PBSpanGetMainRankResponse")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBSpanGetMainRankResponse")]
	public class PBSpanGetMainRankResponse : global::ProtoBuf.IExtensible
	{
		public PBSpanGetMainRankResponse() {}
		
		private uint _role_id = default(uint);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("role_id")]
		public uint role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}
		private uint _gatewayid = default(uint);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"gatewayid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("gatewayid")]
		public uint gatewayid
		{
			get { return _gatewayid; }
			set { _gatewayid = value; }
		}
		private uint _campid = default(uint);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"campid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("campid")]
		public uint campid
		{
			get { return _campid; }
			set { _campid = value; }
		}
		private PBMsgCharMineRankResponse _response = null;
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		[global::System.Xml.Serialization.XmlElement("response", Order = 4)]
		public PBMsgCharMineRankResponse response
		{
			get { return _response; }
			set { _response = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Same layout again, with a PBMsgGuildMineRankResponse payload that only XML carries. The
	/// differing attribute order on campid does not change its field number 3.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="PBSpanGetMainGuildRankResponse")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBSpanGetMainGuildRankResponse")]
	public class PBSpanGetMainGuildRankResponse : global::ProtoBuf.IExtensible
	{
		public PBSpanGetMainGuildRankResponse() {}
		
		private uint _role_id = default(uint);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("role_id")]
		public uint role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}
		private uint _gatewayid = default(uint);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"gatewayid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("gatewayid")]
		public uint gatewayid
		{
			get { return _gatewayid; }
			set { _gatewayid = value; }
		}
		private uint _campid = default(uint);
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("campid")]
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"campid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint campid
		{
			get { return _campid; }
			set { _campid = value; }
		}
		private PBMsgGuildMineRankResponse _response = null;
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		[global::System.Xml.Serialization.XmlElement("response", Order = 4)]
		public PBMsgGuildMineRankResponse response
		{
			get { return _response; }
			set { _response = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Protobuf carries only camp_id as field 2 and char_name as field 3, and no member uses field
	/// number 1. char_role_id and cur_question_score exist only in XML.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="PBPlayerQuestionInfo")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBPlayerQuestionInfo")]
	public class PBPlayerQuestionInfo : global::ProtoBuf.IExtensible
	{
		public PBPlayerQuestionInfo() {}
		
		private uint _char_role_id;
		[global::System.Xml.Serialization.XmlAttribute("char_role_id")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint char_role_id
		{
			get { return _char_role_id; }
			set { _char_role_id = value; }
		}
		private uint _camp_id = default(uint);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"camp_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("camp_id")]
		public uint camp_id
		{
			get { return _camp_id; }
			set { _camp_id = value; }
		}
		/// <summary>
		/// Starts as an empty string that matches its DefaultValue. An empty name is not written,
		/// and a message without field 3 reads back with "" rather than null.
		/// </summary>
		private string _char_name = "";
		/// <summary>
		/// Strings use the length-delimited form with UTF-8 bytes. The wire size of a name
		/// therefore follows its byte count, not its character count.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"char_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		[global::System.Xml.Serialization.XmlAttribute("char_name")]
		public string char_name
		{
			get { return _char_name; }
			set { _char_name = value; }
		}
		private int _cur_question_score = default(int);
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("cur_question_score")]
		public int cur_question_score
		{
			get { return _cur_question_score; }
			set { _cur_question_score = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// No member has a ProtoMember, so the protobuf encoding of this notice is empty.
	/// question_info, top_num and question_id move only through XML.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="PBMsgEgsAnswerNotice")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBMsgEgsAnswerNotice")]
	public class PBMsgEgsAnswerNotice : global::ProtoBuf.IExtensible
	{
		public PBMsgEgsAnswerNotice() {}
		
		/// <summary>
		/// Created empty with each instance, so a fresh notice iterates as zero entries. In XML
		/// each entry becomes its own question_info element.
		/// </summary>
		private global::System.Collections.Generic.List<PBPlayerQuestionInfo> _question_info = new global::System.Collections.Generic.List<PBPlayerQuestionInfo>();
		[global::System.Xml.Serialization.XmlElement("question_info", Order = 1)]
		public global::System.Collections.Generic.List<PBPlayerQuestionInfo> question_info
		{
			get { return _question_info; }
			set { _question_info = value; }
		}
  
		private int _top_num = default(int);
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("top_num")]
		public int top_num
		{
			get { return _top_num; }
			set { _top_num = value; }
		}
		private uint _question_id = default(uint);
		/// <summary>
		/// XmlSerializer omits the question_id attribute when it is 0 and restores 0 when the
		/// attribute is missing.
		/// </summary>
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("question_id")]
		public uint question_id
		{
			get { return _question_id; }
			set { _question_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
	/// <summary>
	/// reward_num is the only member and has no ProtoMember. The protobuf form is therefore empty,
	/// and the count survives only in XML.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="PBMsgEgsActivityEndNotice")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBMsgEgsActivityEndNotice")]
	public class PBMsgEgsActivityEndNotice : global::ProtoBuf.IExtensible
	{
		public PBMsgEgsActivityEndNotice() {}
		
		private int _reward_num = default(int);
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("reward_num")]
		public int reward_num
		{
			get { return _reward_num; }
			set { _reward_num = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
	/// <summary>
	/// Only camp_id, field 2, is sent over protobuf. The role id, rank and score are mapped for XML
	/// alone, so they read back as 0 from protobuf.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="PBQuestionReward")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBQuestionReward")]
	public class PBQuestionReward : global::ProtoBuf.IExtensible
	{
		public PBQuestionReward() {}
		
		private uint _char_role_id = default(uint);
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("char_role_id")]
		public uint char_role_id
		{
			get { return _char_role_id; }
			set { _char_role_id = value; }
		}
		private uint _camp_id = default(uint);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"camp_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("camp_id")]
		public uint camp_id
		{
			get { return _camp_id; }
			set { _camp_id = value; }
		}
		/// <summary>
		/// char_rank is unsigned while char_score is signed. Only the score can hold a negative
		/// value, and in XML it is written with a minus sign.
		/// </summary>
		private uint _char_rank = default(uint);
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("char_rank")]
		public uint char_rank
		{
			get { return _char_rank; }
			set { _char_rank = value; }
		}
		private int _char_score = default(int);
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("char_score")]
		public int char_score
		{
			get { return _char_score; }
			set { _char_score = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
	/// <summary>
	/// The reward_info list has no ProtoMember, so the protobuf encoding is empty. In XML each
	/// PBQuestionReward becomes one reward_info element.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="PBMsgRksRewardNotice")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBMsgRksRewardNotice")]
	public class PBMsgRksRewardNotice : global::ProtoBuf.IExtensible
	{
		public PBMsgRksRewardNotice() {}
		
		/// <summary>
		/// Starts as an empty list, so a notice built without rewards still serialises as zero
		/// reward_info elements rather than failing on null.
		/// </summary>
		private global::System.Collections.Generic.List<PBQuestionReward> _reward_info = new global::System.Collections.Generic.List<PBQuestionReward>();
		[global::System.Xml.Serialization.XmlElement("reward_info", Order = 1)]
		public global::System.Collections.Generic.List<PBQuestionReward> reward_info
		{
			get { return _reward_info; }
			set { _reward_info = value; }
		}
  
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
	/// <summary>
	/// Both members are XML-only, so this notice encodes to nothing in protobuf.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="PBMsgEgsActivityNotice")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBMsgEgsActivityNotice")]
	public class PBMsgEgsActivityNotice : global::ProtoBuf.IExtensible
	{
		public PBMsgEgsActivityNotice() {}
		
		private uint _char_role_id = default(uint);
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("char_role_id")]
		public uint char_role_id
		{
			get { return _char_role_id; }
			set { _char_role_id = value; }
		}
		private int _top_num = default(int);
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("top_num")]
		public int top_num
		{
			get { return _top_num; }
			set { _top_num = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// item travels as protobuf field 1. max_stack_num and sort_weight are XML-only and read back
	/// as 0 from protobuf.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="PBPostItem")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBPostItem")]
	public class PBPostItem : global::ProtoBuf.IExtensible
	{
		public PBPostItem() {}
		
		private PBMsgItemQuantity _item = null;
		/// <summary>
		/// DataFormat.Default on a message-typed member writes PBMsgItemQuantity as a
		/// length-prefixed nested message. A null item is not written, and reading a message
		/// without field 1 leaves item null.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		[global::System.Xml.Serialization.XmlElement("item", Order = 1)]
		public PBMsgItemQuantity item
		{
			get { return _item; }
			set { _item = value; }
		}
		private int _max_stack_num = default(int);
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("max_stack_num")]
		public int max_stack_num
		{
			get { return _max_stack_num; }
			set { _max_stack_num = value; }
		}
		private int _sort_weight = default(int);
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("sort_weight")]
		public int sort_weight
		{
			get { return _sort_weight; }
			set { _sort_weight = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Both members default to 1 rather than 0. activity_type is XML-only, while rank is protobuf
	/// field 2 with nothing at field 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="PBGuildActivityInfo")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBGuildActivityInfo")]
	public class PBGuildActivityInfo : global::ProtoBuf.IExtensible
	{
		public PBGuildActivityInfo() {}
		
		/// <summary>
		/// The initializer and the DefaultValue are both 1, so XML omits an activity_type of 1 and
		/// a missing attribute reads back as 1. Changing only one of them would turn a stored 1
		/// into 0, or a stored 0 into 1.
		/// </summary>
		private int _activity_type = (int)1;
		[global::System.ComponentModel.DefaultValueAttribute((int)1)]
		[global::System.Xml.Serialization.XmlAttribute("activity_type")]
		public int activity_type
		{
			get { return _activity_type; }
			set { _activity_type = value; }
		}
		private int _rank = (int)1;
		/// <summary>
		/// ZigZag maps signed values to small unsigned ones before the varint: 0 becomes 0, -1
		/// becomes 1, 1 becomes 2 and -2 becomes 3. A negative rank therefore takes one byte
		/// instead of ten. Because 1 is the default, a rank of 1 is never written.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValueAttribute((int)1)]
		[global::System.Xml.Serialization.XmlAttribute("rank")]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// item_list and guild_id are protobuf fields 1 and 2. activity is mapped only to XML element
	/// 3, so a message freshly read from protobuf has activity null.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="PBMsgPostItemRequest")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBMsgPostItemRequest")]
	public class PBMsgPostItemRequest : global::ProtoBuf.IExtensible
	{
		public PBMsgPostItemRequest() {}
		
		private global::System.Collections.Generic.List<PBPostItem> _item_list = new global::System.Collections.Generic.List<PBPostItem>();
		/// <summary>
		/// As a repeated field, each PBPostItem is written as its own length-prefixed entry under
		/// field 1. Merging protobuf data into an existing instance appends to this list rather
		/// than replacing it.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name=@"item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("item_list", Order = 1)]
		public global::System.Collections.Generic.List<PBPostItem> item_list
		{
			get { return _item_list; }
			set { _item_list = value; }
		}
  
		/// <summary>
		/// guild_id is a 64-bit varint. A value of 0 is skipped on write and read back as 0.
		/// </summary>
		private ulong _guild_id = default(ulong);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
		[global::System.Xml.Serialization.XmlAttribute("guild_id")]
		public ulong guild_id
		{
			get { return _guild_id; }
			set { _guild_id = value; }
		}
		/// <summary>
		/// When set, XML writes it as a nested element after item_list, as its Order of 3 requires.
		/// A null activity produces no element.
		/// </summary>
		private PBGuildActivityInfo _activity = null;
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		[global::System.Xml.Serialization.XmlElement("activity", Order = 3)]
		public PBGuildActivityInfo activity
		{
			get { return _activity; }
			set { _activity = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// mail_body is protobuf field 1 and log_action is field 5. param and item_info are XML element
	/// lists only, so fields 2, 3 and 4 are absent from the protobuf form.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="PBMailGrantItem")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBMailGrantItem")]
	public class PBMailGrantItem : global::ProtoBuf.IExtensible
	{
		public PBMailGrantItem() {}
		
		/// <summary>
		/// TwosComplement on a signed int writes negatives as ten-byte varints: -1 costs ten bytes
		/// while 1 costs one. A value of 0 is skipped as the default.
		/// </summary>
		private int _mail_body = default(int);
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="mail_body", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlAttribute("mail_body")]
		public int mail_body
		{
			get { return _mail_body; }
			set { _mail_body = value; }
		}
		/// <summary>
		/// In XML each PBParam is a param element. Order 3 and Order 4 place all param elements
		/// before any item_info element.
		/// </summary>
		private global::System.Collections.Generic.List<PBParam> _param = new global::System.Collections.Generic.List<PBParam>();
		[global::System.Xml.Serialization.XmlElement("param", Order = 3)]
		public global::System.Collections.Generic.List<PBParam> param
		{
			get { return _param; }
			set { _param = value; }
		}
  
		/// <summary>
		/// Starts empty, so a grant with no items writes no item_info elements. A protobuf round
		/// trip leaves it empty whatever it held.
		/// </summary>
		private global::System.Collections.Generic.List<PBMsgItemQuantity> _item_info = new global::System.Collections.Generic.List<PBMsgItemQuantity>();
		[global::System.Xml.Serialization.XmlElement("item_info", Order = 4)]
		public global::System.Collections.Generic.List<PBMsgItemQuantity> item_info
		{
			get { return _item_info; }
			set { _item_info = value; }
		}
  
		/// <summary>
		/// log_action uses the same signed varint rules as mail_body under field 5. Leaving it at 0
		/// adds no bytes.
		/// </summary>
		private int _log_action = default(int);
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name="log_action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlAttribute("log_action")]
		public int log_action
		{
			get { return _log_action; }
			set { _log_action = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
}
