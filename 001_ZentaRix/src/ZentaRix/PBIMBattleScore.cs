/*
 * Carries a battle id, two scores (score_a and score_b), own_camp_id and require_score as a
 * protobuf-net message that is also mapped to XML attributes. The four ints use ZigZag and the
 * battle id a plain varint. A field equal to its DefaultValue of zero is not written, so a zero
 * score and an absent one read back the same.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
using System.ComponentModel;
namespace ZentaRix
{
	[Serializable, ProtoContract(Name="PBIMBattleScore")]
	[XmlType(TypeName="PBIMBattleScore")]
	public class PBIMBattleScore : IExtensible
	{
		private ulong _battle_id;
		private int _score_a;
		private int _score_b;
		private int _own_camp_id;
		private int _require_score;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name="battle_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
		[XmlAttribute("battle_id")]
		public ulong battle_id
		{
			get { return this._battle_id; }
			set { this._battle_id = value; }
		}
		/// <summary>
		/// With ZigZag, a score of -1 is written as 1 and a score of 2 as 4, one byte each. The
		/// DataFormat must match what the peer uses, or the values decode wrongly.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="score_a", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
		[XmlAttribute("score_a")]
		public int score_a
		{
			get { return this._score_a; }
			set { this._score_a = value; }
		}
		[ProtoMember(3, IsRequired = false, Name="score_b", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
		[XmlAttribute("score_b")]
		public int score_b
		{
			get { return this._score_b; }
			set { this._score_b = value; }
		}
		[ProtoMember(4, IsRequired = false, Name="own_camp_id", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
		[XmlAttribute("own_camp_id")]
		public int own_camp_id
		{
			get { return this._own_camp_id; }
			set { this._own_camp_id = value; }
		}
		[ProtoMember(5, IsRequired = false, Name="require_score", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
		[XmlAttribute("require_score")]
		public int require_score
		{
			get { return this._require_score; }
			set { this._require_score = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
