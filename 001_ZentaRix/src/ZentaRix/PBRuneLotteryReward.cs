/*
 * Protobuf-net and XmlSerializer contract pairing an integer lottery_time with a repeated list of
 * PBRuneLotteryRewardItem entries.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRuneLotteryReward")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBRuneLotteryReward")]
	public class PBRuneLotteryReward : global::ProtoBuf.IExtensible
	{
		public PBRuneLotteryReward() {}
		
		/// <summary>
		/// Varint with default 0; several entries in PBRuneLotteryCfg.runereward_info may share a
		/// value, since nothing here enforces uniqueness.
		/// </summary>
		private int _lottery_time = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lottery_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("lottery_time")]
		public int lottery_time
		{
			get { return _lottery_time; }
			set { _lottery_time = value; }
		}
  
		/// <summary>
		/// Empty by default; an entry with lottery_time set but no items still round-trips with an
		/// empty list.
		/// </summary>
		private global::System.Collections.Generic.List<PBRuneLotteryRewardItem> _reward_list = new global::System.Collections.Generic.List<PBRuneLotteryRewardItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("reward_list", Order = 2)]
		public global::System.Collections.Generic.List<PBRuneLotteryRewardItem> reward_list
		{
			get { return _reward_list; }
			set { _reward_list = value; }
		}
		/// <summary>
		/// Holder for tags not declared here, created on first request only when createIfMissing is
		/// true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
