/*
 * Protobuf-net and XmlSerializer contract with a single optional string, sheet_name, stored under
 * tag 1 and as an XML attribute.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRedPacketRewardShowInfo")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBRedPacketRewardShowInfo")]
	public class PBRedPacketRewardShowInfo : global::ProtoBuf.IExtensible
	{
		public PBRedPacketRewardShowInfo() {}
		
		/// <summary>
		/// Empty equals the default, so an unset sheet_name adds no bytes and a message with no
		/// fields reads back as an empty string.
		/// </summary>
		private string _sheet_name = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sheet_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("sheet_name")]
		public string sheet_name
		{
			get { return _sheet_name; }
			set { _sheet_name = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
