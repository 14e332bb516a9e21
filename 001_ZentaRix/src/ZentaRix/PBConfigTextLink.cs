/*
 * Protobuf-net and XmlSerializer contract that groups PBConfigLinkFormat entries in one repeated
 * field under tag 1.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBConfigTextLink")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBConfigTextLink")]
	public class PBConfigTextLink : global::ProtoBuf.IExtensible
	{
		public PBConfigTextLink() {}
		
		/// <summary>
		/// Entry order is kept as written; duplicate name values are not rejected, so any lookup by
		/// name must decide which match wins.
		/// </summary>
		private global::System.Collections.Generic.List<PBConfigLinkFormat> _link_info = new global::System.Collections.Generic.List<PBConfigLinkFormat>();
		[global::ProtoBuf.ProtoMember(1, Name=@"link_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("link_info", Order = 1)]
		public global::System.Collections.Generic.List<PBConfigLinkFormat> link_info
		{
			get { return _link_info; }
			set { _link_info = value; }
		}
		/// <summary>
		/// Holds unknown tags read from the wire so they are written back out.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
