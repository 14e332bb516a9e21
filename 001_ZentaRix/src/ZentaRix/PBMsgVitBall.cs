/*
 * Defines one ball entry as a protobuf-net message with eight int fields numbered 1 to 8.
 * PBMsgVitaInfo carries a list of these in its repeated ball_info. Each field is a plain varint
 * and is left out when zero. An entry with only slot 3 set therefore encodes as two bytes: the tag
 * 0x08 (field 1, varint) and then 0x03.
 */
using System;
using ProtoBuf;
using GameFramework;
using GameFramework.Network;
using UnityEngine;
using System.ComponentModel;


namespace ZentaRix
{
        [Serializable, ProtoContract(Name = @"PBMsgVitBall")]
        [System.Xml.Serialization.XmlType(TypeName = "PBMsgVitBall")]
        public class PBMsgVitBall : ProtoBuf.IExtensible
        {
              private int _slot = default(int);
		[System.Xml.Serialization.XmlAttribute("slot")]
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"slot", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int slot
		{
			get { return _slot; }
			set { _slot = value; }
		}
              /// <summary>
              /// Any int, including negatives, is accepted here and round-trips; no range is
              /// enforced.
              /// </summary>
              private int _state = default(int);
		[System.Xml.Serialization.XmlAttribute("state")]
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}
              /// <summary>
              /// The setter argument named value is what gets stored in _value; the property name
              /// does not clash with it.
              /// </summary>
              private int _value = default(int);
		[System.Xml.Serialization.XmlAttribute("value")]
		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"value", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int value
		{
			get { return _value; }
			set { _value = value; }
		}
              private int _quantity = default(int);
		[System.Xml.Serialization.XmlAttribute("quantity")]
		[DefaultValue(default(int))]
		[ProtoMember(4, IsRequired = false, Name=@"quantity", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int quantity
		{
			get { return _quantity; }
			set { _quantity = value; }
		}
              /// <summary>
              /// cost_lq and cost_my are fields 5 and 6 here but 2 and 3 in PBMsgEchInfo; numbers
              /// belong to each message, so the same name carries a different tag in each class.
              /// </summary>
              private int _cost_lq = default(int);
		[System.Xml.Serialization.XmlAttribute("cost_lq")]
		[DefaultValue(default(int))]
		[ProtoMember(5, IsRequired = false, Name=@"cost_lq", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int cost_lq
		{
			get { return _cost_lq; }
			set { _cost_lq = value; }
		}
              private int _cost_my = default(int);
		[System.Xml.Serialization.XmlAttribute("cost_my")]
		[DefaultValue(default(int))]
		[ProtoMember(6, IsRequired = false, Name=@"cost_my", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int cost_my
		{
			get { return _cost_my; }
			set { _cost_my = value; }
		}
              /// <summary>
              /// The protobuf Name and the XmlAttribute both spell sus_ration explicitly, so
              /// renaming the C# property alone would change neither the wire name nor the XML
              /// name.
              /// </summary>
              private int _sus_ration = default(int);
		[System.Xml.Serialization.XmlAttribute("sus_ration")]
		[DefaultValue(default(int))]
		[ProtoMember(7, IsRequired = false, Name=@"sus_ration", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int sus_ration
		{
			get { return _sus_ration; }
			set { _sus_ration = value; }
		}
              /// <summary>
              /// Field 8 is the last one declared; a negative first_value takes ten bytes, as with
              /// the other TwosComplement ints.
              /// </summary>
              private int _first_value = default(int);
		[System.Xml.Serialization.XmlAttribute("first_value")]
		[DefaultValue(default(int))]
		[ProtoMember(8, IsRequired = false, Name=@"first_value", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int first_value
		{
			get { return _first_value; }
			set { _first_value = value; }
		}
              /// <summary>
              /// Receives any field numbers beyond 1 to 8 that a sender includes.
              /// </summary>
              private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
}
