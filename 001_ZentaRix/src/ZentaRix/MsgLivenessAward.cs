/*
 * Defines the wire messages for a liveness award exchange. An info response reports a status code,
 * the award indices already collected and a liveness total. A get request names one award index,
 * and a get response returns the status and the collected list. protobuf-net reads and writes each
 * class by its member numbers, and XmlSerializer maps the same classes through the Xml attributes.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgLivenessAwardInfoResponse")]
	[global::System.Xml.Serialization.XmlType(TypeName = "PBMsgLivenessAwardInfoResponse")]
	public partial class PBMsgLivenessAwardInfoResponse : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net and XmlSerializer both build instances through this parameterless
		/// constructor before filling members from the stream.
		/// </summary>
		public PBMsgLivenessAwardInfoResponse() {}
		
		private uint _ret_code;
		/// <summary>
		/// Field 1 is optional and carries a DefaultValue of 0, so protobuf-net omits a zero
		/// ret_code when writing. A reader that finds no field 1 also sees 0, so the two cases
		/// cannot be told apart on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("ret_code")]
		public uint ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}

		/// <summary>
		/// Starts as an empty list so callers can add to it at once. On reading, protobuf-net
		/// appends each decoded element to the list the property holds. With no IsPacked option,
		/// every element is written under its own field-2 header.
		/// </summary>
		private global::System.Collections.Generic.List<uint> _have_got = new global::System.Collections.Generic.List<uint>();
		[global::ProtoBuf.ProtoMember(2, Name=@"have_got", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement("have_got", Order = 2)]
		public global::System.Collections.Generic.List<uint> have_got
		{
			get { return _have_got; }
			set { _have_got = value; }
		}

		private uint _liveness;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"liveness", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("liveness")]
		public uint liveness
		{
			get { return _liveness; }
			set { _liveness = value; }
		}

		/// <summary>
		/// Holds fields whose numbers this class does not declare. Extensible.GetExtensionObject
		/// creates it lazily only when createIfMissing is true, so unknown data read in is written
		/// back out on re-serialization.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgLivenessAwardGetRequest")]
	[global::System.Xml.Serialization.XmlType(TypeName = "PBMsgLivenessAwardGetRequest")]
	public partial class PBMsgLivenessAwardGetRequest : global::ProtoBuf.IExtensible
	{
		public PBMsgLivenessAwardGetRequest() {}
		
		/// <summary>
		/// An award_index of 0 equals the default and is left out of the encoded request.
		/// </summary>
		private uint _award_index;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"award_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("award_index")]
		public uint award_index
		{
			get { return _award_index; }
			set { _award_index = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgLivenessAwardGetResponse")]
	[global::System.Xml.Serialization.XmlType(TypeName = "PBMsgLivenessAwardGetResponse")]
	public partial class PBMsgLivenessAwardGetResponse : global::ProtoBuf.IExtensible
	{
		public PBMsgLivenessAwardGetResponse() {}
		
		private uint _ret_code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("ret_code")]
		public uint ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}

		private global::System.Collections.Generic.List<uint> _have_got = new global::System.Collections.Generic.List<uint>();
		[global::ProtoBuf.ProtoMember(2, Name=@"have_got", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement("have_got", Order = 2)]
		public global::System.Collections.Generic.List<uint> have_got
		{
			get { return _have_got; }
			set { _have_got = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
