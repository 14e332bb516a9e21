/*
 * Carries the reply to a character info query: a numeric return code, an optional nested
 * PBMsgCharInfo and the client id. protobuf-net reads and writes each member by its tag, and
 * XmlSerializer writes the scalars as attributes.
 */
namespace ZentaRix
{
	#region Proto Serializable class
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgCharInfoResponse")]
	[global::System.Xml.Serialization.XmlType(TypeName = "PBMsgCharInfoResponse")]
	public class PBMsgCharInfoResponse : global::ProtoBuf.IExtensible
	{
		private int _ret_code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		/// <summary>
		/// Left null unless it is set or read from tag 2, so a reply may carry only ret_code, and
		/// readers need a null check before using it.
		/// </summary>
		private ZentaRix.PBMsgCharInfo _char_info = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="char_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		[global::System.Xml.Serialization.XmlElement("char_info", Order = 2)]
		public ZentaRix.PBMsgCharInfo char_info
		{
			get { return _char_info; }
			set { _char_info = value; }
		}
		/// <summary>
		/// ZigZag here, as in the request's client_id, so a value copied from a request into its
		/// reply is encoded the same way in both messages.
		/// </summary>
		private int _client_id;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"client_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("client_id")]
		public int client_id
		{
			get { return _client_id; }
			set { _client_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	#endregion
	
}
