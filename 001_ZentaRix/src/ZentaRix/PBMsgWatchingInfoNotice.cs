/*
 * Names a battle by its type, map id, match id and battle id, as a protobuf-net message that is
 * also mapped to XML attributes. Every field is optional and is written as a plain varint. A field
 * equal to its DefaultValue is not written.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
using System.ComponentModel;
namespace ZentaRix
{
	[Serializable, ProtoContract(Name="PBMsgWatchingInfoNotice")]
	[XmlType(TypeName="PBMsgWatchingInfoNotice")]
	public class PBMsgWatchingInfoNotice : IExtensible
	{
		private EPBSpanImbattleType _battle_type;
		private uint _map_id;
		private ulong _match_id;
		private ulong _battle_id;
		private IExtension extensionObject;

		/// <summary>
		/// The enum is written as its numeric value. A value equal to enImbType_None is left off,
		/// so when field 1 is absent the reader's value comes from how the object sets
		/// _battle_type.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="battle_type", DataFormat = DataFormat.TwosComplement), DefaultValue(EPBSpanImbattleType.enImbType_None)]
		[XmlAttribute("battle_type")]
		public EPBSpanImbattleType battle_type
		{
			get { return this._battle_type; }
			set { this._battle_type = value; }
		}
		[ProtoMember(2, IsRequired = false, Name="map_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
		[XmlAttribute("map_id")]
		public uint map_id
		{
			get { return this._map_id; }
			set { this._map_id = value; }
		}
		[ProtoMember(3, IsRequired = false, Name="match_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
		[XmlAttribute("match_id")]
		public ulong match_id
		{
			get { return this._match_id; }
			set { this._match_id = value; }
		}
		[ProtoMember(4, IsRequired = false, Name="battle_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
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
