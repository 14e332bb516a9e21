/*
 * Describes one property as a protobuf-net message: a 64-bit prop_id, a current value, a max_value
 * and an is_fixed flag held as an int. No member here ties value to max_value, so a decoded value
 * may exceed it.
 */
using System;
using ProtoBuf;
using GameFramework;
using GameFramework.Network;
using UnityEngine;
using System.ComponentModel;


namespace ZentaRix
{
        [Serializable, ProtoContract(Name = @"PBMsgProp")]
        [System.Xml.Serialization.XmlType(TypeName = "PBMsgProp")]
        public class PBMsgProp : ProtoBuf.IExtensible
        {
              /// <summary>
              /// ulong plain varint at field 1; an id of 0 is treated as the default and not sent.
              /// </summary>
              private ulong _prop_id = default(ulong);
		[System.Xml.Serialization.XmlAttribute("prop_id")]
		[DefaultValue(default(ulong))]
		[ProtoMember(1, IsRequired = false, Name=@"prop_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public ulong prop_id
		{
			get { return _prop_id; }
			set { _prop_id = value; }
		}
              /// <summary>
              /// Inside the setter, the keyword value means the incoming argument, not this
              /// property, so the assignment stores that argument in _value.
              /// </summary>
              private int _value = default(int);
		[System.Xml.Serialization.XmlAttribute("value")]
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int value
		{
			get { return _value; }
			set { _value = value; }
		}
              private int _max_value = default(int);
		[System.Xml.Serialization.XmlAttribute("max_value")]
		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"max_value", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int max_value
		{
			get { return _max_value; }
			set { _max_value = value; }
		}
              /// <summary>
              /// An int rather than a bool, so any integer round-trips unchanged; zero is the
              /// default and is left out of the encoding.
              /// </summary>
              private int _is_fixed = default(int);
		[System.Xml.Serialization.XmlAttribute("is_fixed")]
		[DefaultValue(default(int))]
		[ProtoMember(4, IsRequired = false, Name=@"is_fixed", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int is_fixed
		{
			get { return _is_fixed; }
			set { _is_fixed = value; }
		}
              private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
}
