/*
 * Protobuf-net and XmlSerializer contract for one PBRuneLotteryCfg.slot_info entry, combining five
 * optional scalars with a repeated list of PBRuneList entries under tag 6. Scalars are XML
 * attributes and rune_info is a run of elements with Order 6.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRuneLotteryList")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBRuneLotteryList")]
	public class PBRuneLotteryList : global::ProtoBuf.IExtensible
	{
		public PBRuneLotteryList() {}
		
		/// <summary>
		/// Varint under tag 1; 0 is the default and is omitted, so a slot numbered 0 cannot be told
		/// apart from a missing one.
		/// </summary>
		private int _lottery_slot = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lottery_slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("lottery_slot")]
		public int lottery_slot
		{
			get { return _lottery_slot; }
			set { _lottery_slot = value; }
		}

		/// <summary>
		/// No range check; any int is stored as given and 0 is not written.
		/// </summary>
		private int _nextslot_ratio = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nextslot_ratio", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("nextslot_ratio")]
		public int nextslot_ratio
		{
			get { return _nextslot_ratio; }
			set { _nextslot_ratio = value; }
		}

		/// <summary>
		/// Empty string default, omitted when empty; nothing in this class links it to one_cost or
		/// ten_cost.
		/// </summary>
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
		/// Kept as its own value; ten_cost is not computed from it, so setting one_cost to 5 leaves
		/// ten_cost at whatever was read or assigned.
		/// </summary>
		private int _one_cost = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"one_cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("one_cost")]
		public int one_cost
		{
			get { return _one_cost; }
			set { _one_cost = value; }
		}

		/// <summary>
		/// Same varint encoding and zero default as one_cost, under tag 5.
		/// </summary>
		private int _ten_cost = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ten_cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("ten_cost")]
		public int ten_cost
		{
			get { return _ten_cost; }
			set { _ten_cost = value; }
		}
  
		/// <summary>
		/// Starts empty; each PBRuneList decoded from tag 6 is appended in wire order.
		/// </summary>
		private global::System.Collections.Generic.List<PBRuneList> _rune_info = new global::System.Collections.Generic.List<PBRuneList>();
		[global::ProtoBuf.ProtoMember(6, Name=@"rune_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("rune_info", Order = 6)]
		public global::System.Collections.Generic.List<PBRuneList> rune_info
		{
			get { return _rune_info; }
			set { _rune_info = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
