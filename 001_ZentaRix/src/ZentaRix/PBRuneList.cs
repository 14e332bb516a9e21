/*
 * Protobuf-net and XmlSerializer contract for one PBRuneLotteryList.rune_info entry: a sheet name
 * string and an integer ratio.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRuneList")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBRuneList")]
	public class PBRuneList : global::ProtoBuf.IExtensible
	{
		public PBRuneList() {}
		
		/// <summary>
		/// Empty by default and left out of the output when empty.
		/// </summary>
		private string _rune_sheet = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rune_sheet", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("rune_sheet")]
		public string rune_sheet
		{
			get { return _rune_sheet; }
			set { _rune_sheet = value; }
		}

		/// <summary>
		/// Plain varint; no range is enforced, so zero and negative values are accepted, and a
		/// negative one takes ten bytes as TwosComplement.
		/// </summary>
		private int _ratio = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ratio", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("ratio")]
		public int ratio
		{
			get { return _ratio; }
			set { _ratio = value; }
		}
		/// <summary>
		/// Keeps unrecognized tags for re-serialization.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
