/*
 * Defines a protobuf-net message that pairs an item slot with two costs, a current and an _ech
 * score, current and _ech property sets, and a last_type enum. Field numbers 1 to 8 name each
 * value on the wire and must agree with the peer's schema. The ints are plain varints
 * (TwosComplement), unlike the ZigZag fields of PBMoneyInfo, so small negatives cost ten bytes
 * each.
 */
using System;
using ProtoBuf;
using GameFramework;
using GameFramework.Network;
using UnityEngine;
using System.ComponentModel;


namespace ZentaRix
{
        [Serializable, ProtoContract(Name = @"PBMsgEchInfo")]
        [System.Xml.Serialization.XmlType(TypeName = "PBMsgEchInfo")]
        public class PBMsgEchInfo : ProtoBuf.IExtensible
        {
              /// <summary>
              /// Null by default, and not written while null; a message without field 1 decodes
              /// with item_slot still null, so readers must check it before use.
              /// </summary>
              private PBMsgSlot _item_slot = null;
		[System.Xml.Serialization.XmlElement("item_slot", Order = 1)]
		[DefaultValue(null)]
		[ProtoMember(1, IsRequired = false, Name=@"item_slot", DataFormat = ProtoBuf.DataFormat.Default)]
		public PBMsgSlot item_slot
		{
			get { return _item_slot; }
			set { _item_slot = value; }
		}
              /// <summary>
              /// Plain varint: 5 takes one byte, but -5 takes ten, because a negative int is
              /// sign-extended to 64 bits. Zero equals the DefaultValue and is not written at all.
              /// </summary>
              private int _cost_lq = default(int);
		[System.Xml.Serialization.XmlAttribute("cost_lq")]
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"cost_lq", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int cost_lq
		{
			get { return _cost_lq; }
			set { _cost_lq = value; }
		}
              private int _cost_my = default(int);
		[System.Xml.Serialization.XmlAttribute("cost_my")]
		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"cost_my", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int cost_my
		{
			get { return _cost_my; }
			set { _cost_my = value; }
		}
              private int _score_cur = default(int);
		[System.Xml.Serialization.XmlAttribute("score_cur")]
		[DefaultValue(default(int))]
		[ProtoMember(4, IsRequired = false, Name=@"score_cur", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int score_cur
		{
			get { return _score_cur; }
			set { _score_cur = value; }
		}
              private int _score_ech = default(int);
		[System.Xml.Serialization.XmlAttribute("score_ech")]
		[DefaultValue(default(int))]
		[ProtoMember(5, IsRequired = false, Name=@"score_ech", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int score_ech
		{
			get { return _score_ech; }
			set { _score_ech = value; }
		}
              /// <summary>
              /// pro_cur and pro_ech are separate nested messages, fields 6 and 7, and either can
              /// arrive null on its own. Once any element of a type carries an XmlElement Order,
              /// XmlSerializer requires every element to carry one; hence the 1, 6, 7 sequence.
              /// </summary>
              private PBProperties _pro_cur = null;
		[System.Xml.Serialization.XmlElement("pro_cur", Order = 6)]
		[DefaultValue(null)]
		[ProtoMember(6, IsRequired = false, Name=@"pro_cur", DataFormat = ProtoBuf.DataFormat.Default)]
		public PBProperties pro_cur
		{
			get { return _pro_cur; }
			set { _pro_cur = value; }
		}
              private PBProperties _pro_ech = null;
		[System.Xml.Serialization.XmlElement("pro_ech", Order = 7)]
		[DefaultValue(null)]
		[ProtoMember(7, IsRequired = false, Name=@"pro_ech", DataFormat = ProtoBuf.DataFormat.Default)]
		public PBProperties pro_ech
		{
			get { return _pro_ech; }
			set { _pro_ech = value; }
		}
              /// <summary>
              /// Starts at Enchant_Null, which is also the DefaultValue, so that member is never
              /// written; other members go out as their underlying integer in a varint.
              /// </summary>
              private ELastEnchantType _last_type = ELastEnchantType.Enchant_Null;
		[System.Xml.Serialization.XmlAttribute("last_type")]
		[DefaultValue(ELastEnchantType.Enchant_Null)]
		[ProtoMember(8, IsRequired = false, Name=@"last_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public ELastEnchantType last_type
		{
			get { return _last_type; }
			set { _last_type = value; }
		}
              /// <summary>
              /// Backing store for unknown fields, shared with protobuf-net through the explicit
              /// IExtensible method below.
              /// </summary>
              private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
}
