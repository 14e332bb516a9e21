/*
 * Bundles a pet arena summary: a result code, a rank, reward item quantities, a pet list, a rank
 * table and a reward_jifen count. The three lists start empty and the scalars start at 0, so a new
 * response can be serialized before any member is set, and callers fill it field by field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZentaRix
{
	/// <summary>
	/// Pet arena summary sent to the client. Each member maps to XmlSerializer; ret_code, rank and
	/// reward_jifen also map to protobuf-net, the lists by their Order.
	/// </summary>
	[XmlType(TypeName="PBMsgPetPvPInfoResponse"), Serializable]
	[global::ProtoBuf.ProtoContractAttribute(Name="PBMsgPetPvPInfoResponse")]
	public class PBMsgPetPvPInfoResponse : global::ProtoBuf.IExtensible
	{
		public PBMsgPetPvPInfoResponse() {}

		private int _ret_code;
		/// <summary>
		/// -1 zigzags to 1 and takes one byte after the tag, while 0 is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		[XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}

		private uint _rank;
		/// <summary>
		/// A rank of 0 is not written and reads back as 0, the same as an absent rank.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlAttribute("rank")]
		[DefaultValue(default(uint))]
		public uint rank
		{
			get { return _rank; }
			set { _rank = value; }
		}

		/// <summary>
		/// XmlSerializer requires Order on every element once one member uses it, so a new list or
		/// nested member here needs its own unused Order to avoid an inconsistent-sequencing error.
		/// </summary>
		private List<PBMsgItemQuantity> _reward = new List<PBMsgItemQuantity>();
		[XmlElement("reward", Order=3)]
		public List<PBMsgItemQuantity> reward
		{
			get { return _reward; }
			set { _reward = value; }
		}

		private List<PBPetBattleInfoOne> _pet_info_list = new List<PBPetBattleInfoOne>();
		[XmlElement("pet_info_list", Order=4)]
		public List<PBPetBattleInfoOne> pet_info_list
		{
			get { return _pet_info_list; }
			set { _pet_info_list = value; }
		}

		private List<PBPetPvPRankInfo> _rank_info_list = new List<PBPetPvPRankInfo>();
		[XmlElement("rank_info_list", Order=5)]
		public List<PBPetPvPRankInfo> rank_info_list
		{
			get { return _rank_info_list; }
			set { _rank_info_list = value; }
		}

		private uint _reward_jifen;
		/// <summary>
		/// reward_jifen is field 6, after the lists' Orders 3 to 5; as a uint varint, 300 takes two
		/// bytes and 0 is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name="reward_jifen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlAttribute("reward_jifen")]
		[DefaultValue(default(uint))]
		public uint reward_jifen
		{
			get { return _reward_jifen; }
			set { _reward_jifen = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
