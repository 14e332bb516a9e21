/*
 * Protobuf-net and XmlSerializer contract that carries a repeated list of PBFuncHide entries under
 * tag 1.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBConfigGameFuncHide")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBConfigGameFuncHide")]
	public class PBConfigGameFuncHide : global::ProtoBuf.IExtensible
	{
		public PBConfigGameFuncHide() {}
		
		/// <summary>
		/// Begins as an empty list, so a message with no func entries reads back as empty rather
		/// than null; decoded entries are appended to it in wire order.
		/// </summary>
		private global::System.Collections.Generic.List<PBFuncHide> _func = new global::System.Collections.Generic.List<PBFuncHide>();
		[global::ProtoBuf.ProtoMember(1, Name=@"func", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("func", Order = 1)]
		public global::System.Collections.Generic.List<PBFuncHide> func
		{
			get { return _func; }
			set { _func = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
