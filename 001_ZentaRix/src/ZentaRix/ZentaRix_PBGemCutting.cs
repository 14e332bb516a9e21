/*
 * Defines protobuf-net and XmlSerializer data contracts for gem cutting and lottery messages. Each
 * class is a plain holder whose properties wrap private fields, with no logic beyond storage. The
 * gem cutting requests carry lists of PBGemcuttingStruct sheet/count pairs, and the matching
 * responses return a ret_code plus returned_goods built from the same struct. The detail responses
 * nest a PBGemCuttingDetail that holds PBGemcuttingBuffInfo entries. Lottery data nests
 * PBDrwaLotteryALLData → PBDrawLotteryOneActItems → PBMsgDrawLotteryGoodItemNotice →
 * PBOneLotteryItem, while PBLotteryStatusData lists one PBLotteryStatus per act_id. The
 * ProtoMember tag numbers, not property names or declaration order, define the binary layout, so
 * the peer must use the same numbers and encodings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace ZentaRix
{
	/// <summary>
	/// Holds one buff entry as four scalar fields on tags 1–4. For XML, all four fields become
	/// attributes of a single PBGemcuttingBuffInfo element.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBGemcuttingBuffInfo")]
	[XmlType(TypeName="PBGemcuttingBuffInfo")]
	public class PBGemcuttingBuffInfo : global::ProtoBuf.IExtensible
	{
        private uint _buff_type;
		/// <summary>
		/// TwosComplement on a uint writes a plain varint; for example, 300 takes two bytes.
		/// Because IsRequired is false and the value 0 equals DefaultValue, protobuf-net skips
		/// writing 0, and a reader that finds no tag 1 leaves the field at 0. Either way, the
		/// result is the same value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="buff_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue((uint)0u), XmlAttribute("buff_type")]
		public uint buff_type
		{
			get { return _buff_type; }
			set { _buff_type = value; }
		}
        private uint _buff_value;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="buff_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue((uint)0u), XmlAttribute("buff_value")]
		public uint buff_value
		{
			get { return _buff_value; }
			set { _buff_value = value; }
		}
        /// <summary>
        /// This per-entry buff_addition is a separate field from PBGemCuttingDetail.buff_addition.
        /// Nothing in these classes sums or copies one into the other.
        /// </summary>
        private uint _buff_addition;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="buff_addition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue((uint)0u), XmlAttribute("buff_addition")]
		public uint buff_addition
		{
			get { return _buff_addition; }
			set { _buff_addition = value; }
		}
        private int _battale_score;
		/// <summary>
		/// An int with TwosComplement encodes negative values as ten-byte varints; for example, -1
		/// becomes ten bytes where ZigZag would use one. The peer must declare this field as int32,
		/// not sint32, or it will decode different numbers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="battale_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int)), XmlAttribute("battale_score")]
		public int battale_score
		{
			get { return _battale_score; }
			set { _battale_score = value; }
		}
		/// <summary>
		/// Stores the bytes of any field numbers this class does not declare, so that reading and
		/// then re-writing a message passes them on unchanged. The field stays null until something
		/// needs to be stored.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit IExtensible member used by protobuf-net. The ref lets the Extensible helper
		/// create and store the extension lazily when createIfMissing is true. When it is false,
		/// the helper returns the current object, which may be null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
namespace ZentaRix
{
	/// <summary>
	/// Contains the buff list together with a standalone buff_addition. The field numbers start at
	/// 2, and these numbers must stay as they are to match the peer's layout.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBGemCuttingDetail")]
	[XmlType(TypeName="PBGemCuttingDetail")]
	public class PBGemCuttingDetail : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Initialized at construction, so a fresh instance or one read without any tag 2 items
		/// exposes an empty list rather than null. An empty list writes nothing on the wire.
		/// Merging more data into an existing instance appends items, because repeated fields
		/// concatenate.
		/// </summary>
		private global::System.Collections.Generic.List<PBGemcuttingBuffInfo> _buff_info = new global::System.Collections.Generic.List<PBGemcuttingBuffInfo>();
		[global::ProtoBuf.ProtoMember(2, Name="buff_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement(ElementName="buff_info", Order = 2)]
		public global::System.Collections.Generic.List<PBGemcuttingBuffInfo> buff_info
		{
			get { return _buff_info; }
			set { _buff_info = value; }
		}
        /// <summary>
        /// Tag 3, written only when nonzero. Its value comes straight from the wire or from the
        /// caller and is not derived from buff_info.
        /// </summary>
        private uint _buff_addition;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="buff_addition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue((uint)0u), XmlAttribute("buff_addition")]
		public uint buff_addition
		{
			get { return _buff_addition; }
			set { _buff_addition = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
namespace ZentaRix
{
	/// <summary>
	/// A goods_sheet/goods_num pair. It serves as the element type for the request lists of the gem
	/// cutting requests and the returned_goods lists of their responses.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBGemcuttingStruct")]
	[XmlType(TypeName="PBGemcuttingStruct")]
	public class PBGemcuttingStruct : global::ProtoBuf.IExtensible
	{
        private uint _goods_sheet;
		/// <summary>
		/// Both fields are uint varints. A zero in either one is omitted from the encoding and read
		/// back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="goods_sheet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue((uint)0u), XmlAttribute("goods_sheet")]
		public uint goods_sheet
		{
			get { return _goods_sheet; }
			set { _goods_sheet = value; }
		}
        private uint _goods_num;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="goods_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue((uint)0u), XmlAttribute("goods_num")]
		public uint goods_num
		{
			get { return _goods_num; }
			set { _goods_num = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
namespace ZentaRix
{
	/// <summary>
	/// A request holding a repeated PBGemcuttingStruct list on tag 1 and gem_type on tag 2. In XML,
	/// the list becomes repeated request child elements, and gem_type becomes an attribute.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgBaseGemcuttingRequest")]
	[XmlType(TypeName="PBMsgBaseGemcuttingRequest")]
	public class PBMsgBaseGemcuttingRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A repeated field of embedded messages: each PBGemcuttingStruct is written as its own
		/// length-prefixed tag 1 entry, in list order, and duplicates are kept as separate entries.
		/// </summary>
		private global::System.Collections.Generic.List<PBGemcuttingStruct> _request = new global::System.Collections.Generic.List<PBGemcuttingStruct>();
		[global::ProtoBuf.ProtoMember(1, Name="request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement(ElementName="request", Order = 1)]
		public global::System.Collections.Generic.List<PBGemcuttingStruct> request
		{
			get { return _request; }
			set { _request = value; }
		}
        private int _gem_type;
		/// <summary>
		/// gem_type uses TwosComplement, unlike ret_code's ZigZag, so a negative gem_type costs ten
		/// bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="gem_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int)), XmlAttribute("gem_type")]
		public int gem_type
		{
			get { return _gem_type; }
			set { _gem_type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
namespace ZentaRix
{
	/// <summary>
	/// The response pair for PBMsgBaseGemcuttingRequest. It has ret_code on tag 1 and a goods list
	/// on tag 2, so this list does not sit on the same tag as the request's list.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgBaseGemcuttingResponse")]
	[XmlType(TypeName="PBMsgBaseGemcuttingResponse")]
	public class PBMsgBaseGemcuttingResponse : global::ProtoBuf.IExtensible
	{
        private int _ret_code;
		/// <summary>
		/// ZigZag maps small signed values to small varints: 0→0, -1→1, 1→2, -2→3, each in one
		/// byte. A ret_code of 0 is not written, so a response with no tag 1 reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int)), XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		/// <summary>
		/// Uses the same struct as the request list. The list is empty, not null, when the response
		/// carries no tag 2 entries.
		/// </summary>
		private global::System.Collections.Generic.List<PBGemcuttingStruct> _returned_goods = new global::System.Collections.Generic.List<PBGemcuttingStruct>();
		[global::ProtoBuf.ProtoMember(2, Name="returned_goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement(ElementName="returned_goods", Order = 2)]
		public global::System.Collections.Generic.List<PBGemcuttingStruct> returned_goods
		{
			get { return _returned_goods; }
			set { _returned_goods = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
namespace ZentaRix
{
	/// <summary>
	/// Same shape as the base request minus gem_type: only tag 1 is declared here. A tag 2 arriving
	/// from a peer lands in the extension object instead of a property.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgElementGemcuttingRequest")]
	[XmlType(TypeName="PBMsgElementGemcuttingRequest")]
	public class PBMsgElementGemcuttingRequest : global::ProtoBuf.IExtensible
	{
		private global::System.Collections.Generic.List<PBGemcuttingStruct> _request = new global::System.Collections.Generic.List<PBGemcuttingStruct>();
		[global::ProtoBuf.ProtoMember(1, Name="request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement(ElementName="request", Order = 1)]
		public global::System.Collections.Generic.List<PBGemcuttingStruct> request
		{
			get { return _request; }
			set { _request = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
namespace ZentaRix
{
	/// <summary>
	/// Field for field, this has the same tags and encodings as PBMsgBaseGemcuttingResponse, so the
	/// same bytes decode into either class identically.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgElementGemcuttingResponse")]
	[XmlType(TypeName="PBMsgElementGemcuttingResponse")]
	public class PBMsgElementGemcuttingResponse : global::ProtoBuf.IExtensible
	{
        private int _ret_code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int)), XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		private global::System.Collections.Generic.List<PBGemcuttingStruct> _returned_goods = new global::System.Collections.Generic.List<PBGemcuttingStruct>();
		[global::ProtoBuf.ProtoMember(2, Name="returned_goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement(ElementName="returned_goods", Order = 2)]
		public global::System.Collections.Generic.List<PBGemcuttingStruct> returned_goods
		{
			get { return _returned_goods; }
			set { _returned_goods = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
namespace ZentaRix
{
	/// <summary>
	/// Declares no fields, so an instance writes zero bytes unless extension data was captured when
	/// it was read. Only the message type itself carries meaning.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgBaseCuttingDetailRequest")]
	[XmlType(TypeName="PBMsgBaseCuttingDetailRequest")]
	public class PBMsgBaseCuttingDetailRequest : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
namespace ZentaRix
{
	/// <summary>
	/// Carries ret_code plus an optional nested PBGemCuttingDetail on tag 2.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgBaseCuttingDetailResponse")]
	[XmlType(TypeName="PBMsgBaseCuttingDetailResponse")]
	public class PBMsgBaseCuttingDetailResponse : global::ProtoBuf.IExtensible
	{
        private int _ret_code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int)), XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
        /// <summary>
        /// Starts null, and DefaultValue(null) keeps a null detail off the wire. A reader that sees
        /// no tag 2 leaves detail null, so callers must check for null before reading buff_info
        /// through it.
        /// </summary>
        private PBGemCuttingDetail _detail = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement(ElementName="detail", Order = 2)]
		public PBGemCuttingDetail detail
		{
			get { return _detail; }
			set { _detail = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
namespace ZentaRix
{
	/// <summary>
	/// Like the base detail request, this is empty and encodes to zero bytes when no extension data
	/// is present.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgElementCuttingDetailRequest")]
	[XmlType(TypeName="PBMsgElementCuttingDetailRequest")]
	public class PBMsgElementCuttingDetailRequest : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
namespace ZentaRix
{
	/// <summary>
	/// Uses the same tags, encodings and nested type as PBMsgBaseCuttingDetailResponse, so the two
	/// are interchangeable at the byte level.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgElementCuttingDetailResponse")]
	[XmlType(TypeName="PBMsgElementCuttingDetailResponse")]
	public class PBMsgElementCuttingDetailResponse : global::ProtoBuf.IExtensible
	{
        private int _ret_code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int)), XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
        private PBGemCuttingDetail _detail = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement(ElementName="detail", Order = 2)]
		public PBGemCuttingDetail detail
		{
			get { return _detail; }
			set { _detail = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
namespace ZentaRix
{
	/// <summary>
	/// gem_type sits on tag 1 here, whereas PBMsgBaseGemcuttingRequest places its gem_type on tag
	/// 2.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgResetGemCuttingRequest")]
	[XmlType(TypeName="PBMsgResetGemCuttingRequest")]
	public class PBMsgResetGemCuttingRequest : global::ProtoBuf.IExtensible
	{
        private int _gem_type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="gem_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int)), XmlAttribute("gem_type")]
		public int gem_type
		{
			get { return _gem_type; }
			set { _gem_type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
namespace ZentaRix
{
	/// <summary>
	/// ret_code takes tag 1, which moves gem_type to tag 2. Bytes from PBMsgResetGemCuttingRequest
	/// therefore would not decode into this class with gem_type intact.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgResetGemCuttingResponse")]
	[XmlType(TypeName="PBMsgResetGemCuttingResponse")]
	public class PBMsgResetGemCuttingResponse : global::ProtoBuf.IExtensible
	{
        private int _ret_code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int)), XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
        private int _gem_type;
		/// <summary>
		/// TwosComplement int, matching the request's gem_type encoding, so the same value produces
		/// the same varint bytes in both messages.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="gem_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int)), XmlAttribute("gem_type")]
		public int gem_type
		{
			get { return _gem_type; }
			set { _gem_type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
namespace ZentaRix
{
	/// <summary>
	/// Sends act_id on tag 1 and type on tag 2. Both are omitted when zero.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgDrawLotteryRequest")]
	[XmlType(TypeName="PBMsgDrawLotteryRequest")]
	public class PBMsgDrawLotteryRequest : global::ProtoBuf.IExtensible
	{
        private uint _act_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="act_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue((uint)0u), XmlAttribute("act_id")]
		public uint act_id
		{
			get { return _act_id; }
			set { _act_id = value; }
		}
        private int _type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int)), XmlAttribute("type")]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
namespace ZentaRix
{
	/// <summary>
	/// Shifts act_id and type to tags 2 and 3 because ret_code occupies tag 1. After those come the
	/// drawn items and two free-draw counters on tags 4–6.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgDrwaLotteryResponse")]
	[XmlType(TypeName="PBMsgDrwaLotteryResponse")]
	public class PBMsgDrwaLotteryResponse : global::ProtoBuf.IExtensible
	{
        private int _ret_code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int)), XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
        private uint _act_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="act_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue((uint)0u), XmlAttribute("act_id")]
		public uint act_id
		{
			get { return _act_id; }
			set { _act_id = value; }
		}
        private int _type;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int)), XmlAttribute("type")]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// A repeated PBOneLotteryItem list. It is empty rather than null when nothing was drawn or
		/// the tag is absent.
		/// </summary>
		private global::System.Collections.Generic.List<PBOneLotteryItem> _item = new global::System.Collections.Generic.List<PBOneLotteryItem>();
		[global::ProtoBuf.ProtoMember(4, Name="item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement(ElementName="item", Order = 4)]
		public global::System.Collections.Generic.List<PBOneLotteryItem> item
		{
			get { return _item; }
			set { _item = value; }
		}
        private uint _free_left_time;
		/// <summary>
		/// free_left_time is a uint and free_left_cnt is an int, both stored exactly as received
		/// with no conversion. A zero in either is not written and reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="free_left_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue((uint)0u), XmlAttribute("free_left_time")]
		public uint free_left_time
		{
			get { return _free_left_time; }
			set { _free_left_time = value; }
		}
        private int _free_left_cnt;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="free_left_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int)), XmlAttribute("free_left_cnt")]
		public int free_left_cnt
		{
			get { return _free_left_cnt; }
			set { _free_left_cnt = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
namespace ZentaRix
{
	/// <summary>
	/// Uses tags 2–5 and declares no tag 1. player_name (tag 5) is declared before good_item_list
	/// (tag 4), but protobuf-net orders fields by tag when writing, so declaration order does not
	/// change the bytes. In XML, player_name is an attribute and the list is made of child
	/// elements.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgDrawLotteryGoodItemNotice")]
	[XmlType(TypeName="PBMsgDrawLotteryGoodItemNotice")]
	public class PBMsgDrawLotteryGoodItemNotice : global::ProtoBuf.IExtensible
	{
        private uint _act_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="act_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue((uint)0u), XmlAttribute("act_id")]
		public uint act_id
		{
			get { return _act_id; }
			set { _act_id = value; }
		}
        private int _type;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int)), XmlAttribute("type")]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
        /// <summary>
        /// Initialized to string.Empty so that it equals DefaultValue(""). A fresh instance and one
        /// read without tag 5 therefore hold the same value, and that value is not written back
        /// out.
        /// </summary>
        private string _player_name = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="player_name", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		[XmlAttribute("player_name")]
		public string player_name
		{
			get { return _player_name; }
			set { _player_name = value; }
		}
		private global::System.Collections.Generic.List<PBOneLotteryItem> _good_item_list = new global::System.Collections.Generic.List<PBOneLotteryItem>();
		/// <summary>
		/// Holds PBOneLotteryItem entries, the same item type used by
		/// PBMsgDrwaLotteryResponse.item.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name="good_item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement(ElementName="good_item_list", Order = 4)]
		public global::System.Collections.Generic.List<PBOneLotteryItem> good_item_list
		{
			get { return _good_item_list; }
			set { _good_item_list = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
namespace ZentaRix
{
	/// <summary>
	/// Aggregates the per-act_id PBLotteryStatus list with two top-level uint values, lottery_jifen
	/// and period. Each of those two is omitted when zero.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBLotteryStatusData")]
	[XmlType(TypeName="PBLotteryStatusData")]
	public class PBLotteryStatusData : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// References PBLotteryStatus, which is declared further down. C# resolves the type
		/// regardless of declaration order.
		/// </summary>
		private global::System.Collections.Generic.List<PBLotteryStatus> _act_status = new global::System.Collections.Generic.List<PBLotteryStatus>();
		[global::ProtoBuf.ProtoMember(1, Name="act_status", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement(ElementName="act_status", Order = 1)]
		public global::System.Collections.Generic.List<PBLotteryStatus> act_status
		{
			get { return _act_status; }
			set { _act_status = value; }
		}
        private uint _lottery_jifen;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="lottery_jifen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue((uint)0u), XmlAttribute("lottery_jifen")]
		public uint lottery_jifen
		{
			get { return _lottery_jifen; }
			set { _lottery_jifen = value; }
		}
        private uint _period;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="period", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue((uint)0u), XmlAttribute("period")]
		public uint period
		{
			get { return _period; }
			set { _period = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
namespace ZentaRix
{
	/// <summary>
	/// Per-act_id state: two uint time values and two int counters, all stored as given with no
	/// arithmetic in the class.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBLotteryStatus")]
	[XmlType(TypeName="PBLotteryStatus")]
	public class PBLotteryStatus : global::ProtoBuf.IExtensible
	{
        private uint _act_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="act_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue((uint)0u), XmlAttribute("act_id")]
		public uint act_id
		{
			get { return _act_id; }
			set { _act_id = value; }
		}
        private uint _next_act_time;
		/// <summary>
		/// next_act_time and next_cd_time are uint varints. They are kept as raw numbers, and
		/// nothing here compares them to a clock.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="next_act_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue((uint)0u), XmlAttribute("next_act_time")]
		public uint next_act_time
		{
			get { return _next_act_time; }
			set { _next_act_time = value; }
		}
        private int _free_use_cnt;
		/// <summary>
		/// free_use_cnt and get_item_use_cnt are ints with TwosComplement, so a negative count
		/// would encode as ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="free_use_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int)), XmlAttribute("free_use_cnt")]
		public int free_use_cnt
		{
			get { return _free_use_cnt; }
			set { _free_use_cnt = value; }
		}
        private uint _next_cd_time;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="next_cd_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue((uint)0u), XmlAttribute("next_cd_time")]
		public uint next_cd_time
		{
			get { return _next_cd_time; }
			set { _next_cd_time = value; }
		}
        private int _get_item_use_cnt;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="get_item_use_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int)), XmlAttribute("get_item_use_cnt")]
		public int get_item_use_cnt
		{
			get { return _get_item_use_cnt; }
			set { _get_item_use_cnt = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
namespace ZentaRix
{
	/// <summary>
	/// item_sheet is a string here, while PBGemcuttingStruct.goods_sheet is a uint. Values from the
	/// two classes cannot be assigned to each other without conversion.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBOneLotteryItem")]
	[XmlType(TypeName="PBOneLotteryItem")]
	public class PBOneLotteryItem : global::ProtoBuf.IExtensible
	{
        private string _item_sheet = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="item_sheet", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		[XmlAttribute("item_sheet")]
		public string item_sheet
		{
			get { return _item_sheet; }
			set { _item_sheet = value; }
		}
        private uint _num;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue((uint)0u), XmlAttribute("num")]
		public uint num
		{
			get { return _num; }
			set { _num = value; }
		}
        private bool _valuable;
		/// <summary>
		/// Encoded as a varint of 1 when true. false equals the DefaultValue and is not written, so
		/// a missing tag 3 reads back as false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="valuable", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(bool)), XmlAttribute("valuable")]
		public bool valuable
		{
			get { return _valuable; }
			set { _valuable = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
namespace ZentaRix
{
	/// <summary>
	/// act_id here is an int with ZigZag, while the other classes use uint with TwosComplement. For
	/// example, act_id 5 is written as 10 here but as 5 elsewhere, so the peer field must be
	/// sint32.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBDrawLotteryOneActItems")]
	[XmlType(TypeName="PBDrawLotteryOneActItems")]
	public class PBDrawLotteryOneActItems : global::ProtoBuf.IExtensible
	{
        private int _act_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="act_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int)), XmlAttribute("act_id")]
		public int act_id
		{
			get { return _act_id; }
			set { _act_id = value; }
		}
		/// <summary>
		/// Reuses PBMsgDrawLotteryGoodItemNotice as a nested entry. Each entry keeps its own act_id
		/// field, and nothing in the class checks that it equals the outer act_id.
		/// </summary>
		private global::System.Collections.Generic.List<PBMsgDrawLotteryGoodItemNotice> _draw_lottery_data = new global::System.Collections.Generic.List<PBMsgDrawLotteryGoodItemNotice>();
		[global::ProtoBuf.ProtoMember(2, Name="draw_lottery_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement(ElementName="draw_lottery_data", Order = 2)]
		public global::System.Collections.Generic.List<PBMsgDrawLotteryGoodItemNotice> draw_lottery_data
		{
			get { return _draw_lottery_data; }
			set { _draw_lottery_data = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
namespace ZentaRix
{
	/// <summary>
	/// The top of the lottery nesting: a single repeated field of per-act_id groups.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBDrwaLotteryALLData")]
	[XmlType(TypeName="PBDrwaLotteryALLData")]
	public class PBDrwaLotteryALLData : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Tag 1 repeated list, empty rather than null when no groups arrive. Merging additional
		/// data into the same instance appends further groups.
		/// </summary>
		private global::System.Collections.Generic.List<PBDrawLotteryOneActItems> _items = new global::System.Collections.Generic.List<PBDrawLotteryOneActItems>();
		[global::ProtoBuf.ProtoMember(1, Name="items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement(ElementName="items", Order = 1)]
		public global::System.Collections.Generic.List<PBDrawLotteryOneActItems> items
		{
			get { return _items; }
			set { _items = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
