/*
 * Protobuf-net and XmlSerializer contract that ties together a repeated PBRuneLotteryList under
 * tag 1, one optional PBRuneSlotInfo under tag 2, and a repeated PBRuneLotteryReward under tag 3.
 * In XML the three appear as elements in that Order.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRuneLotteryCfg")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBRuneLotteryCfg")]
	public class PBRuneLotteryCfg : global::ProtoBuf.IExtensible
	{
		public PBRuneLotteryCfg() {}
		
		/// <summary>
		/// Order follows the wire; lottery_slot values inside are not sorted or deduplicated here.
		/// </summary>
		private global::System.Collections.Generic.List<PBRuneLotteryList> _slot_info = new global::System.Collections.Generic.List<PBRuneLotteryList>();
		[global::ProtoBuf.ProtoMember(1, Name=@"slot_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("slot_info", Order = 1)]
		public global::System.Collections.Generic.List<PBRuneLotteryList> slot_info
		{
			get { return _slot_info; }
			set { _slot_info = value; }
		}

		/// <summary>
		/// Null unless tag 2 is present; a null value is skipped on write, so readers must
		/// null-check before reaching open_slot.
		/// </summary>
		private PBRuneSlotInfo _runeslot_info = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"runeslot_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		[global::System.Xml.Serialization.XmlElement("runeslot_info", Order = 2)]
		public PBRuneSlotInfo runeslot_info
		{
			get { return _runeslot_info; }
			set { _runeslot_info = value; }
		}
  
		/// <summary>
		/// Empty by default; entries are appended as decoded.
		/// </summary>
		private global::System.Collections.Generic.List<PBRuneLotteryReward> _runereward_info = new global::System.Collections.Generic.List<PBRuneLotteryReward>();
		[global::ProtoBuf.ProtoMember(3, Name=@"runereward_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("runereward_info", Order = 3)]
		public global::System.Collections.Generic.List<PBRuneLotteryReward> runereward_info
		{
			get { return _runereward_info; }
			set { _runereward_info = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
