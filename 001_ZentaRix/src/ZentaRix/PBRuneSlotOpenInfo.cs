/*
 * Protobuf-net and XmlSerializer contract for one PBRuneSlotInfo.open_slot entry: a slot id and
 * level, a cost sheet string, and a cost count.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRuneSlotOpenInfo")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBRuneSlotOpenInfo")]
	public class PBRuneSlotOpenInfo : global::ProtoBuf.IExtensible
	{
		public PBRuneSlotOpenInfo() {}
		
		/// <summary>
		/// ZigZag maps signed ints to unsigned before the varint, so -1 becomes 1 and 1 becomes 2;
		/// a negative slot_id then costs one byte instead of the ten TwosComplement would need.
		/// Changing the format breaks existing encoded data.
		/// </summary>
		private int _slot_id = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"slot_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("slot_id")]
		public int slot_id
		{
			get { return _slot_id; }
			set { _slot_id = value; }
		}

		/// <summary>
		/// Same ZigZag encoding as slot_id; 0 is the default and omitted.
		/// </summary>
		private int _level = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("level")]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private string _cost_sheet = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cost_sheet", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("cost_sheet")]
		public string cost_sheet
		{
			get { return _cost_sheet; }
			set { _cost_sheet = value; }
		}

		/// <summary>
		/// Uses TwosComplement unlike the two ZigZag fields above, so a negative cost_num takes ten
		/// bytes; 0 is not written.
		/// </summary>
		private int _cost_num = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cost_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("cost_num")]
		public int cost_num
		{
			get { return _cost_num; }
			set { _cost_num = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
