/*
 * Declares a notice with a single boolean flag, is_show, as optional field 1.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgNewCharacterNotice")]
	[global::System.Xml.Serialization.XmlType(TypeName = "PBMsgNewCharacterNotice")]
	public partial class PBMsgNewCharacterNotice : global::ProtoBuf.IExtensible
	{
		public PBMsgNewCharacterNotice() {}
		
		private bool _is_show;
		/// <summary>
		/// Because the DefaultValue is false, protobuf-net writes field 1 only when is_show is
		/// true. A notice with is_show false has no field 1 on the wire and decodes back to false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_show", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(default(bool))]
		[global::System.Xml.Serialization.XmlAttribute("is_show")]
		public bool is_show
		{
			get { return _is_show; }
			set { _is_show = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
