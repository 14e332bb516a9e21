/*
 * Response returning a signed result code, an unsigned guard_slot, and a repeated list of
 * PBPetGuardBattleScore messages. Scalars map to XML attributes and the list to repeated score
 * elements.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBMsgQueryUpgradeGuardBattleScoreResponse")]
	[XmlType(TypeName="PBMsgQueryUpgradeGuardBattleScoreResponse")]
	public class PBMsgQueryUpgradeGuardBattleScoreResponse : IExtensible
	{
		/// <summary>
		/// ZigZag lets a negative code such as -1 go out as the single byte 1.
		/// </summary>
		private int _ret_code;
		/// <summary>
		/// A plain unsigned varint; an absent field reads as 0.
		/// </summary>
		private uint _guard_slot;
		/// <summary>
		/// Initialised empty, so callers can add to or loop over it without a null check.
		/// Deserialized entries are appended to this list, and an empty list writes no field 3.
		/// </summary>
		private List<PBPetGuardBattleScore> _score = new List<PBPetGuardBattleScore>();
		private IExtension extensionObject;

		[XmlAttribute("ret_code"), ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=DataFormat.ZigZag), DefaultValue(0)]
		public int ret_code
		{
			get
			{
				return this._ret_code;
			}
			set
			{
				this._ret_code = value;
			}
		}

		[XmlAttribute("guard_slot"), ProtoMember(2, IsRequired=false, Name="guard_slot", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint guard_slot
		{
			get
			{
				return this._guard_slot;
			}
			set
			{
				this._guard_slot = value;
			}
		}

		/// <summary>
		/// Each list item becomes its own field-3 entry in protobuf and its own score element in
		/// XML. The order of the list is kept.
		/// </summary>
		[XmlElement("score", Order=3), ProtoMember(3, Name="score", DataFormat=DataFormat.Default)]
		public List<PBPetGuardBattleScore> score
		{
			get
			{
				return this._score;
			}
			set
			{
				this._score = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
