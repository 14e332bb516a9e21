/*
 * Declares a notice message carrying a list of PBFestActivityInfo entries, serialized as repeated
 * embedded messages under field 1.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgFestActivityNotice")]
	[global::System.Xml.Serialization.XmlType(TypeName = "PBMsgFestActivityNotice")]
	public partial class PBMsgFestActivityNotice : global::ProtoBuf.IExtensible
	{
		public PBMsgFestActivityNotice() {}
		
		/// <summary>
		/// The list begins empty. Each entry is written as a length-prefixed nested message, and on
		/// reading protobuf-net adds entries to the existing list rather than replacing it.
		/// </summary>
		private global::System.Collections.Generic.List<ZentaRix.PBFestActivityInfo> _fest_activity_list = new global::System.Collections.Generic.List<ZentaRix.PBFestActivityInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"fest_activity_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("fest_activity_list", Order = 1)]
		public global::System.Collections.Generic.List<ZentaRix.PBFestActivityInfo> fest_activity_list
		{
			get { return _fest_activity_list; }
			set { _fest_activity_list = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
