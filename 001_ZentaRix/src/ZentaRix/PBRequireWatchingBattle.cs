/*
 * Asks to watch a battle, naming a match id and a battle id. It uses the same two fields, types
 * and numbers as PBRequireJoinBattle, so only the message type tells the two apart.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
using System.ComponentModel;
namespace ZentaRix
{
	[Serializable, ProtoContract(Name="PBRequireWatchingBattle")]
	[XmlType(TypeName="PBRequireWatchingBattle")]
	public class PBRequireWatchingBattle : IExtensible
	{
		private ulong _match_id;
		private ulong _battle_id;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name="match_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
		[XmlAttribute("match_id")]
		public ulong match_id
		{
			get { return this._match_id; }
			set { this._match_id = value; }
		}
		/// <summary>
		/// Zero is the default and is not written, so a reader finds battle_id zero whether it was
		/// sent as zero or left out.
		/// </summary>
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
