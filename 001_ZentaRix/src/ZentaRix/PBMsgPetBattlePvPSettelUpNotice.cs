/*
 * Settlement notice for a two-sided battle. It carries a result enum, paired values for each side
 * (names, two sets of ranks, camp ids) and three repeated lists: each side's pet entries and the
 * rewards. Scalar members are optional and dropped when they equal their defaults. The lists start
 * empty, so a message that has no entries for a list still gives an empty list rather than null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBMsgPetBattlePvPSettelUpNotice")]
	[XmlType(TypeName="PBMsgPetBattlePvPSettelUpNotice")]
	public class PBMsgPetBattlePvPSettelUpNotice : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The initializer matches the declared default, so a result of eFightResult_Success is not
		/// written, and a reader without tag 1 sees that value.
		/// </summary>
		private PBPetBattleFightResult _result = PBPetBattleFightResult.eFightResult_Success;
		private string _my_name = string.Empty;
		private string _fighter_name = string.Empty;
		private uint _my_org_rank;
		private uint _fighter_org_rank;
		private uint _my_cur_rank;
		private uint _fighter_cur_rank;
		private List<PBPetBattleInfoOne> _my_pet_array = new List<PBPetBattleInfoOne>();
		private List<PBPetBattleInfoOne> _fighter_pet_array = new List<PBPetBattleInfoOne>();
		private List<PBMsgReward> _reward = new List<PBMsgReward>();
		private uint _my_camp_id;
		private uint _fighter_camp_id;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(PBPetBattleFightResult.eFightResult_Success)]
		[XmlAttribute("result")]
		public PBPetBattleFightResult result
		{
			get
			{
				return this._result;
			}
			set
			{
				this._result = value;
			}
		}

		/// <summary>
		/// Both names start as string.Empty, matching DefaultValue(""), so an omitted name reads
		/// back as an empty string.
		/// </summary>
		[ProtoMember(2, IsRequired=false, Name="my_name", DataFormat=DataFormat.Default)]
		[DefaultValue("")]
		[XmlAttribute("my_name")]
		public string my_name
		{
			get
			{
				return this._my_name;
			}
			set
			{
				this._my_name = value;
			}
		}

		[ProtoMember(3, IsRequired=false, Name="fighter_name", DataFormat=DataFormat.Default)]
		[DefaultValue("")]
		[XmlAttribute("fighter_name")]
		public string fighter_name
		{
			get
			{
				return this._fighter_name;
			}
			set
			{
				this._fighter_name = value;
			}
		}

		/// <summary>
		/// The four rank fields, tags 4 to 7, are unsigned varints, and each is left out when it is
		/// 0.
		/// </summary>
		[ProtoMember(4, IsRequired=false, Name="my_org_rank", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		[XmlAttribute("my_org_rank")]
		public uint my_org_rank
		{
			get
			{
				return this._my_org_rank;
			}
			set
			{
				this._my_org_rank = value;
			}
		}

		[ProtoMember(5, IsRequired=false, Name="fighter_org_rank", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		[XmlAttribute("fighter_org_rank")]
		public uint fighter_org_rank
		{
			get
			{
				return this._fighter_org_rank;
			}
			set
			{
				this._fighter_org_rank = value;
			}
		}

		[ProtoMember(6, IsRequired=false, Name="my_cur_rank", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		[XmlAttribute("my_cur_rank")]
		public uint my_cur_rank
		{
			get
			{
				return this._my_cur_rank;
			}
			set
			{
				this._my_cur_rank = value;
			}
		}

		[ProtoMember(7, IsRequired=false, Name="fighter_cur_rank", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		[XmlAttribute("fighter_cur_rank")]
		public uint fighter_cur_rank
		{
			get
			{
				return this._fighter_cur_rank;
			}
			set
			{
				this._fighter_cur_rank = value;
			}
		}

		/// <summary>
		/// A repeated field has no default; every element is written under tag 8. On reading,
		/// protobuf-net adds items to the list the getter returns, which is why the field is
		/// created up front.
		/// </summary>
		[XmlElement("my_pet_array", Order=8)]
		[ProtoMember(8, Name="my_pet_array", DataFormat=DataFormat.Default)]
		public List<PBPetBattleInfoOne> my_pet_array
		{
			get
			{
				return this._my_pet_array;
			}
			set
			{
				this._my_pet_array = value;
			}
		}

		/// <summary>
		/// Same repeated handling as my_pet_array under tag 9. XmlSerializer requires Order on
		/// every element member once any member uses it, so all three lists set it.
		/// </summary>
		[ProtoMember(9, Name="fighter_pet_array", DataFormat=DataFormat.Default)]
		[XmlElement("fighter_pet_array", Order=9)]
		public List<PBPetBattleInfoOne> fighter_pet_array
		{
			get
			{
				return this._fighter_pet_array;
			}
			set
			{
				this._fighter_pet_array = value;
			}
		}

		/// <summary>
		/// Rewards are repeated under tag 10; an empty list writes nothing, and reading adds
		/// entries to the preset list.
		/// </summary>
		[ProtoMember(10, Name="reward", DataFormat=DataFormat.Default)]
		[XmlElement("reward", Order=10)]
		public List<PBMsgReward> reward
		{
			get
			{
				return this._reward;
			}
			set
			{
				this._reward = value;
			}
		}

		/// <summary>
		/// Camp ids use tags 11 and 12. They come after the lists because readers match fields by
		/// tag number, not by where a member is declared.
		/// </summary>
		[ProtoMember(11, IsRequired=false, Name="my_camp_id", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		[XmlAttribute("my_camp_id")]
		public uint my_camp_id
		{
			get
			{
				return this._my_camp_id;
			}
			set
			{
				this._my_camp_id = value;
			}
		}

		/// <summary>
		/// Unsigned varint under tag 12, omitted when it equals the default of 0.
		/// </summary>
		[ProtoMember(12, IsRequired=false, Name="fighter_camp_id", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		[XmlAttribute("fighter_camp_id")]
		public uint fighter_camp_id
		{
			get
			{
				return this._fighter_camp_id;
			}
			set
			{
				this._fighter_camp_id = value;
			}
		}
	}
}
