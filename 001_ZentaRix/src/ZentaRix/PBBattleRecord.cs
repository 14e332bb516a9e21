/*
 * Holds one battle-history entry that both protobuf-net and XmlSerializer read and write. It
 * carries two integer codes as protobuf fields 1 and 2, written as XML attributes, and a nested
 * PBCharPetPVPRankInfo. That nested object carries XmlElement Order 3 instead of a ProtoMember
 * attribute.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;

namespace ZentaRix
{
	[XmlType(TypeName="PBBattleRecord"), Serializable]
	[global::ProtoBuf.ProtoContractAttribute(Name="PBBattleRecord")]
	public class PBBattleRecord : global::ProtoBuf.IExtensible
	{
		public PBBattleRecord() {}
		
		private int _fight_type;
		/// <summary>
		/// DefaultValue 0 matches the field's initial value, so a 0 is left off both the wire and
		/// the XML and reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="fight_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		[XmlAttribute("fight_type")]
		public int fight_type
		{
			get { return _fight_type; }
			set { _fight_type = value; }
		}

		private int _fight_result;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="fight_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlAttribute("fight_result")]
		[DefaultValue(default(int))]
		public int fight_result
		{
			get { return _fight_result; }
			set { _fight_result = value; }
		}

		/// <summary>
		/// Starts null, and a null reference is written by neither serializer, so a record read
		/// without this element keeps null and callers must check it.
		/// </summary>
		private PBCharPetPVPRankInfo _player_info = null;
		[DefaultValue(null)]
		[XmlElement("player_info", Order=3)]
		public PBCharPetPVPRankInfo player_info
		{
			get { return _player_info; }
			set { _player_info = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
