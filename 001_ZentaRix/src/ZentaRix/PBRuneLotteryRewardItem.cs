/*
 * Protobuf-net and XmlSerializer contract for one reward_list entry: a sheet string plus
 * reward_num and odds integers, all optional and written as XML attributes.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRuneLotteryRewardItem")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBRuneLotteryRewardItem")]
	public class PBRuneLotteryRewardItem : global::ProtoBuf.IExtensible
	{
		public PBRuneLotteryRewardItem() {}
		
		/// <summary>
		/// Empty default, skipped on write.
		/// </summary>
		private string _reward_sheet = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward_sheet", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("reward_sheet")]
		public string reward_sheet
		{
			get { return _reward_sheet; }
			set { _reward_sheet = value; }
		}

		/// <summary>
		/// Varint-encoded; 0 is both initializer and default, so a zero count is not serialized.
		/// </summary>
		private int _reward_num = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("reward_num")]
		public int reward_num
		{
			get { return _reward_num; }
			set { _reward_num = value; }
		}

		/// <summary>
		/// Stored as given with no normalization; nothing here sums odds across a reward_list or
		/// requires them to be positive, so a 0 entry is kept and simply omitted from the bytes.
		/// </summary>
		private int _odds = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"odds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("odds")]
		public int odds
		{
			get { return _odds; }
			set { _odds = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
