/*
 * Asks to join a battle, naming a match id and a battle id; both are ulongs written as plain
 * varints. A zero id equals its DefaultValue and is not written, so it reads back the same as an
 * absent one.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
using System.ComponentModel;
namespace ZentaRix
{
	[Serializable, ProtoContract(Name="PBRequireJoinBattle")]
	[XmlType(TypeName="PBRequireJoinBattle")]
	public class PBRequireJoinBattle : IExtensible
	{
		private ulong _match_id;
		private ulong _battle_id;
		private IExtension extensionObject;

		/// <summary>
		/// Field numbers 1 and 2 must match the peer's schema. Renaming the property leaves the
		/// wire format unchanged, but renumbering it does not.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="match_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
		[XmlAttribute("match_id")]
		public ulong match_id
		{
			get { return this._match_id; }
			set { this._match_id = value; }
		}
		[ProtoMember(2, IsRequired = false, Name="battle_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
		[XmlAttribute("battle_id")]
		public ulong battle_id
		{
			get { return this._battle_id; }
			set { this._battle_id = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
