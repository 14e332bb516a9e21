/*
 * Defines the messages exchanged around PBXiuXianInfo. An empty info request pairs with a response
 * holding one PBXiuXianInfo, and a xue wei up request naming a jing_mai_index with a response
 * carrying one PBJingMaiInfo, a cooldown and a signed code. An empty PBMsgDuJieReqeust pairs with
 * a response holding a code plus a PBXiuXianInfo, and an empty cooldown reset request with a code
 * alone. PBXiuXianInfo nests lists of PBJingMaiInfo and PBProperty, and each PBJingMaiInfo nests
 * one PBProperty, so a full info message is a tree of length-prefixed embedded messages.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgXiuXianInfoRequest")]
	[global::System.Xml.Serialization.XmlType(TypeName = "PBMsgXiuXianInfoRequest")]
	public partial class PBMsgXiuXianInfoRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Carries no declared fields, so it encodes to zero bytes apart from any extension data.
		/// </summary>
		public PBMsgXiuXianInfoRequest() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgXiuXianInfoResponse")]
	[global::System.Xml.Serialization.XmlType(TypeName = "PBMsgXiuXianInfoResponse")]
	public partial class PBMsgXiuXianInfoResponse : global::ProtoBuf.IExtensible
	{
		public PBMsgXiuXianInfoResponse() {}
		
		/// <summary>
		/// info defaults to null, and protobuf-net skips a null member when writing. A response
		/// without info is therefore valid on the wire, and readers must check info for null before
		/// use.
		/// </summary>
		private ZentaRix.PBXiuXianInfo _info;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		[global::System.Xml.Serialization.XmlElement("info", Order = 1)]
		public ZentaRix.PBXiuXianInfo info
		{
			get { return _info; }
			set { _info = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBXiuXianInfo")]
	[global::System.Xml.Serialization.XmlType(TypeName = "PBXiuXianInfo")]
	public partial class PBXiuXianInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Field numbers here do not follow declaration order: du_jie_index is 1, cd_time 2,
		/// jing_mai 3 and du_jie_pro 4. protobuf-net matches by number, not member position, so
		/// reordering the declarations is harmless, but renumbering any member breaks compatibility
		/// with existing encoded data.
		/// </summary>
		public PBXiuXianInfo() {}
		
		private int _du_jie_index;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"du_jie_index", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("du_jie_index")]
		public int du_jie_index
		{
			get { return _du_jie_index; }
			set { _du_jie_index = value; }
		}

		/// <summary>
		/// jing_mai is repeated field 3 of nested PBJingMaiInfo messages. Its XmlElement Order of 3
		/// matches the field number, while cd_time, being an XmlAttribute, takes no Order.
		/// </summary>
		private global::System.Collections.Generic.List<ZentaRix.PBJingMaiInfo> _jing_mai = new global::System.Collections.Generic.List<ZentaRix.PBJingMaiInfo>();
		[global::ProtoBuf.ProtoMember(3, Name=@"jing_mai", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("jing_mai", Order = 3)]
		public global::System.Collections.Generic.List<ZentaRix.PBJingMaiInfo> jing_mai
		{
			get { return _jing_mai; }
			set { _jing_mai = value; }
		}
  
		/// <summary>
		/// du_jie_pro holds PBProperty entries under repeated field 4, each length-prefixed.
		/// Because it starts as an empty list, reading a message that lacks field 4 leaves it empty
		/// rather than null.
		/// </summary>
		private global::System.Collections.Generic.List<ZentaRix.PBProperty> _du_jie_pro = new global::System.Collections.Generic.List<ZentaRix.PBProperty>();
		[global::ProtoBuf.ProtoMember(4, Name=@"du_jie_pro", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("du_jie_pro", Order = 4)]
		public global::System.Collections.Generic.List<ZentaRix.PBProperty> du_jie_pro
		{
			get { return _du_jie_pro; }
			set { _du_jie_pro = value; }
		}
  
		private uint _cd_time;
		/// <summary>
		/// cd_time is an unsigned varint, so it cannot carry negative values, and 0 is omitted as
		/// the default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cd_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("cd_time")]
		public uint cd_time
		{
			get { return _cd_time; }
			set { _cd_time = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Unknown fields read into PBXiuXianInfo, such as numbers outside 1 to 4, are kept in this
		/// extension object and re-emitted when the object is serialized again.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBJingMaiInfo")]
	[global::System.Xml.Serialization.XmlType(TypeName = "PBJingMaiInfo")]
	public partial class PBJingMaiInfo : global::ProtoBuf.IExtensible
	{
		public PBJingMaiInfo() {}
		
		/// <summary>
		/// sheet_id is unsigned while xue_wei_index is signed ZigZag, so a negative xue_wei_index
		/// such as -1 encodes in one byte as 1.
		/// </summary>
		private uint _sheet_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sheet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("sheet_id")]
		public uint sheet_id
		{
			get { return _sheet_id; }
			set { _sheet_id = value; }
		}

		private int _xue_wei_index;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"xue_wei_index", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("xue_wei_index")]
		public int xue_wei_index
		{
			get { return _xue_wei_index; }
			set { _xue_wei_index = value; }
		}

		private ZentaRix.PBProperty _cur_property;
		/// <summary>
		/// cur_property is a single nested PBProperty with a null default. When null it is not
		/// written, and when set its bytes go out as a length-prefixed block under field 3.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cur_property", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		[global::System.Xml.Serialization.XmlElement("cur_property", Order = 3)]
		public ZentaRix.PBProperty cur_property
		{
			get { return _cur_property; }
			set { _cur_property = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgXueWeiUpRequest")]
	[global::System.Xml.Serialization.XmlType(TypeName = "PBMsgXueWeiUpRequest")]
	public partial class PBMsgXueWeiUpRequest : global::ProtoBuf.IExtensible
	{
		public PBMsgXueWeiUpRequest() {}
		
		private int _jing_mai_index;
		/// <summary>
		/// jing_mai_index is a signed ZigZag int. An index of 0 equals the default and is omitted,
		/// yet it still decodes on the other side as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"jing_mai_index", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("jing_mai_index")]
		public int jing_mai_index
		{
			get { return _jing_mai_index; }
			set { _jing_mai_index = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgXueWeiUpResponse")]
	[global::System.Xml.Serialization.XmlType(TypeName = "PBMsgXueWeiUpResponse")]
	public partial class PBMsgXueWeiUpResponse : global::ProtoBuf.IExtensible
	{
		public PBMsgXueWeiUpResponse() {}
		
		/// <summary>
		/// jing_mai holds one PBJingMaiInfo rather than the list carried by PBXiuXianInfo, and it
		/// is null if the sender omitted it.
		/// </summary>
		private ZentaRix.PBJingMaiInfo _jing_mai;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"jing_mai", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		[global::System.Xml.Serialization.XmlElement("jing_mai", Order = 1)]
		public ZentaRix.PBJingMaiInfo jing_mai
		{
			get { return _jing_mai; }
			set { _jing_mai = value; }
		}

		private uint _cd_time;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cd_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("cd_time")]
		public uint cd_time
		{
			get { return _cd_time; }
			set { _cd_time = value; }
		}

		private int _ret_code;
		/// <summary>
		/// Unlike the liveness award responses, ret_code here is a signed int encoded with ZigZag,
		/// so negative codes are representable and -1 takes a single byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgDuJieReqeust")]
	[global::System.Xml.Serialization.XmlType(TypeName = "PBMsgDuJieReqeust")]
	public partial class PBMsgDuJieReqeust : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Declares no fields, so every instance without extension data encodes identically, to
		/// zero bytes.
		/// </summary>
		public PBMsgDuJieReqeust() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgDuJieResponse")]
	[global::System.Xml.Serialization.XmlType(TypeName = "PBMsgDuJieResponse")]
	public partial class PBMsgDuJieResponse : global::ProtoBuf.IExtensible
	{
		public PBMsgDuJieResponse() {}
		
		private int _ret_code;
		/// <summary>
		/// ret_code is field 1 here and info is field 2, whereas PBMsgXiuXianInfoResponse puts info
		/// at field 1. Each contract decodes correctly only with its own numbering.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}

		private ZentaRix.PBXiuXianInfo _info;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		[global::System.Xml.Serialization.XmlElement("info", Order = 2)]
		public ZentaRix.PBXiuXianInfo info
		{
			get { return _info; }
			set { _info = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgXiuXianResetCDRequest")]
	[global::System.Xml.Serialization.XmlType(TypeName = "PBMsgXiuXianResetCDRequest")]
	public partial class PBMsgXiuXianResetCDRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Empty like the other requests in this file; its response carries only a signed ret_code.
		/// </summary>
		public PBMsgXiuXianResetCDRequest() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgXiuXianResetCDResponse")]
	[global::System.Xml.Serialization.XmlType(TypeName = "PBMsgXiuXianResetCDResponse")]
	public partial class PBMsgXiuXianResetCDResponse : global::ProtoBuf.IExtensible
	{
		public PBMsgXiuXianResetCDResponse() {}
		
		private int _ret_code;
		/// <summary>
		/// A ret_code of 0 equals the default and is not written, so a response holding only a zero
		/// code and no extension data is an empty message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
