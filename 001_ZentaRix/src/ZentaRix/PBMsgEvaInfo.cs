/*
 * Defines a protobuf-net message that pairs an item slot with cost, score, property-set and star
 * values in _cur and _ech forms, plus an item_sheet string and an item_count. The field numbers
 * jump from 1 to 3 and from 5 to 8. No member uses 2, 6 or 7, so incoming data under those numbers
 * lands in the extension object rather than in a property. Every scalar is a plain varint, and
 * every nested message or string is left out while it holds its default.
 */
using System;
using ProtoBuf;
using GameFramework;
using GameFramework.Network;
using UnityEngine;
using System.ComponentModel;


namespace ZentaRix
{
        [Serializable, ProtoContract(Name = @"PBMsgEvaInfo")]
        [System.Xml.Serialization.XmlType(TypeName = "PBMsgEvaInfo")]
        public class PBMsgEvaInfo : ProtoBuf.IExtensible
        {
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
              /// Numbered 3, not 2; renumbering it would make existing encoded data decode into a
              /// different member or into the extension object.
              /// </summary>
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
              /// Both sta_pro members are nested PBProperties that stay null unless their field is
              /// present; Order 8 and 9 keep the XML element sequence after item_slot's 1.
              /// </summary>
              private PBProperties _sta_pro_cur = null;
		[System.Xml.Serialization.XmlElement("sta_pro_cur", Order = 8)]
		[DefaultValue(null)]
		[ProtoMember(8, IsRequired = false, Name=@"sta_pro_cur", DataFormat = ProtoBuf.DataFormat.Default)]
		public PBProperties sta_pro_cur
		{
			get { return _sta_pro_cur; }
			set { _sta_pro_cur = value; }
		}
              private PBProperties _sta_pro_ech = null;
		[System.Xml.Serialization.XmlElement("sta_pro_ech", Order = 9)]
		[DefaultValue(null)]
		[ProtoMember(9, IsRequired = false, Name=@"sta_pro_ech", DataFormat = ProtoBuf.DataFormat.Default)]
		public PBProperties sta_pro_ech
		{
			get { return _sta_pro_ech; }
			set { _sta_pro_ech = value; }
		}
              /// <summary>
              /// uint values go out as plain varints: the largest, 4294967295, takes five bytes,
              /// and 0 is skipped as the default. The _ech star is field 10 and the _cur star is
              /// field 11, the reverse of the order used for the property pairs.
              /// </summary>
              private uint _pro_ech_star = default(uint);
		[System.Xml.Serialization.XmlAttribute("pro_ech_star")]
		[DefaultValue(default(uint))]
		[ProtoMember(10, IsRequired = false, Name=@"pro_ech_star", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint pro_ech_star
		{
			get { return _pro_ech_star; }
			set { _pro_ech_star = value; }
		}
              private uint _pro_cur_star = default(uint);
		[System.Xml.Serialization.XmlAttribute("pro_cur_star")]
		[DefaultValue(default(uint))]
		[ProtoMember(11, IsRequired = false, Name=@"pro_cur_star", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint pro_cur_star
		{
			get { return _pro_cur_star; }
			set { _pro_cur_star = value; }
		}
              /// <summary>
              /// Starts as an empty string rather than null; an empty value matches the
              /// DefaultValue, so it is not written, and XML puts the string in an attribute.
              /// </summary>
              private string _item_sheet = string.Empty;
		[System.Xml.Serialization.XmlAttribute("item_sheet")]
		[DefaultValue("")]
		[ProtoMember(12, IsRequired = false, Name=@"item_sheet", DataFormat = ProtoBuf.DataFormat.Default)]
		public string item_sheet
		{
			get { return _item_sheet; }
			set { _item_sheet = value; }
		}
              /// <summary>
              /// Plain int varint; a count of 300 encodes as the two bytes 0xAC 0x02.
              /// </summary>
              private int _item_count = default(int);
		[System.Xml.Serialization.XmlAttribute("item_count")]
		[DefaultValue(default(int))]
		[ProtoMember(13, IsRequired = false, Name=@"item_count", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int item_count
		{
			get { return _item_count; }
			set { _item_count = value; }
		}
              /// <summary>
              /// Keeps unknown fields, including any sent under the unused numbers 2, 6 and 7.
              /// </summary>
              private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
}
