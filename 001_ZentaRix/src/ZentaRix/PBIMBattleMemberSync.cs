/*
 * Syncs a battle's member list and camp list, keyed by a battle id and a token_player value. Each
 * camp entry is a nested PBIMBattleCampInfo message and each member a PBMemberSync. The field
 * number, not the declaration order, ties each value to the wire, so listing members (2) and camps
 * (3) before battle_id (1) here has no effect.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;
using System.ComponentModel;
namespace ZentaRix
{
	[Serializable, ProtoContract(Name="PBIMBattleMemberSync")]
	[XmlType(TypeName="PBIMBattleMemberSync")]
	public class PBIMBattleMemberSync : IExtensible
	{
		private ulong _battle_id;
		private ulong _token_player;
		private IExtension extensionObject;
		/// <summary>
		/// On a fresh object both lists are empty rather than null, so they can be iterated at
		/// once, and a repeated field read from the wire adds one entry per element.
		/// </summary>
		private List<PBMemberSync> _members = new List<PBMemberSync>();
		[XmlElement("members", Order=2)]
		[ProtoMember(2, Name="members", DataFormat=DataFormat.Default)]
		public List<PBMemberSync> members
		{
			get { return this._members; }
			set { this._members = value; }
		}

		private List<PBIMBattleCampInfo> _camps = new List<PBIMBattleCampInfo>();
		[ProtoMember(3, Name="camps", DataFormat=DataFormat.Default)]
		[XmlElement("camps", Order=3)]
		public List<PBIMBattleCampInfo> camps
		{
			get { return this._camps; }
			set { this._camps = value; }
		}

		[ProtoMember(1, IsRequired = false, Name="battle_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
		[XmlAttribute("battle_id")]
		public ulong battle_id
		{
			get { return this._battle_id; }
			set { this._battle_id = value; }
		}
		[ProtoMember(4, IsRequired = false, Name="token_player", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
		[XmlAttribute("token_player")]
		public ulong token_player
		{
			get { return this._token_player; }
			set { this._token_player = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
