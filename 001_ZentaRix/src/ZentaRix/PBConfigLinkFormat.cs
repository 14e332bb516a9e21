/*
 * Protobuf-net and XmlSerializer contract pairing two strings, name and format, used as one
 * element of PBConfigTextLink.link_info.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBConfigLinkFormat")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBConfigLinkFormat")]
	public class PBConfigLinkFormat : global::ProtoBuf.IExtensible
	{
		public PBConfigLinkFormat() {}
		
		/// <summary>
		/// Empty equals the declared default, so an unset name is skipped on write and reads back
		/// as empty; both properties are XML attributes.
		/// </summary>
		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("name")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// Stored and passed through exactly as given; nothing in this class parses or checks the
		/// format text.
		/// </summary>
		private string _format = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"format", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("format")]
		public string format
		{
			get { return _format; }
			set { _format = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
