/*
 * Carries a query for one character: its id, a repeated list of PBEGetCharInfoType values, an
 * optional pet id, and the client and gateway ids. protobuf-net writes each member by its tag and
 * skips any member still at its default. It keeps unknown tags in the extension object.
 */
namespace ZentaRix
{
	#region Proto Serializable class
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgCharInfoResquest")]
	[global::System.Xml.Serialization.XmlType(TypeName = "PBMsgCharInfoResquest")]
	public class PBMsgCharInfoResquest : global::ProtoBuf.IExtensible
	{
		private ulong _char_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		[global::System.Xml.Serialization.XmlAttribute("char_id")]
		public ulong char_id
		{
			get { return _char_id; }
			set { _char_id = value; }
		}
		/// <summary>
		/// Repeated field with no default. Each entry is written as its own tag 2 varint in list
		/// order, so a list of two values writes two tag 2 entries, and an empty list writes
		/// nothing. Because the initializer creates the list, reading a message adds entries to it,
		/// and duplicates are kept as sent.
		/// </summary>
		private global::System.Collections.Generic.List<ZentaRix.PBEGetCharInfoType> _get_type = new global::System.Collections.Generic.List<ZentaRix.PBEGetCharInfoType>();
		[global::ProtoBuf.ProtoMember(2, Name=@"get_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement("get_type", Order = 2)]
		public global::System.Collections.Generic.List<ZentaRix.PBEGetCharInfoType> get_type
		{
			get { return _get_type; }
			set { _get_type = value; }
		}
		  
		/// <summary>
		/// A pet_id of 0 is not written, so a reader cannot tell it apart from a request that never
		/// set one.
		/// </summary>
		private ulong _pet_id;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		[global::System.Xml.Serialization.XmlAttribute("pet_id")]
		public ulong pet_id
		{
			get { return _pet_id; }
			set { _pet_id = value; }
		}
		private int _client_id;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"client_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("client_id")]
		public int client_id
		{
			get { return _client_id; }
			set { _client_id = value; }
		}
		private uint _gateway_id;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gateway_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("gateway_id")]
		public uint gateway_id
		{
			get { return _gateway_id; }
			set { _gateway_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	#endregion
	
}
