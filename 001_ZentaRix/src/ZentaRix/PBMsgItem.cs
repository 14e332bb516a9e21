/*
 * Links an inventory id, a nested PBMsgInvSlot and a 64-bit char_id in one protobuf-net message.
 * Fields 3 and 4 are not declared, so values under those numbers are kept only in the extension
 * object.
 */
using System;
using ProtoBuf;
using GameFramework;
using GameFramework.Network;
using UnityEngine;
using System.ComponentModel;


namespace ZentaRix
{
        [Serializable, ProtoContract(Name = @"PBMsgItem")]
        [System.Xml.Serialization.XmlType(TypeName = "PBMsgItem")]
        public class PBMsgItem : ProtoBuf.IExtensible
        {
              /// <summary>
              /// uint plain varint at field 1; zero is the default and is not written.
              /// </summary>
              private uint _inv_id = default(uint);
		[System.Xml.Serialization.XmlAttribute("inv_id")]
		[DefaultValue(default(uint))]
		[ProtoMember(1, IsRequired = false, Name=@"inv_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint inv_id
		{
			get { return _inv_id; }
			set { _inv_id = value; }
		}
              /// <summary>
              /// Null until set or decoded; field 2 is written only when it is non-null, so readers
              /// must check for null.
              /// </summary>
              private PBMsgInvSlot _slot_info = null;
		[System.Xml.Serialization.XmlElement("slot_info", Order = 2)]
		[DefaultValue(null)]
		[ProtoMember(2, IsRequired = false, Name=@"slot_info", DataFormat = ProtoBuf.DataFormat.Default)]
		public PBMsgInvSlot slot_info
		{
			get { return _slot_info; }
			set { _slot_info = value; }
		}
              /// <summary>
              /// ulong as a plain varint: values from 2^63 upward take the full ten bytes, while
              /// small ids take one or two.
              /// </summary>
              private ulong _char_id = default(ulong);
		[System.Xml.Serialization.XmlAttribute("char_id")]
		[DefaultValue(default(ulong))]
		[ProtoMember(5, IsRequired = false, Name=@"char_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public ulong char_id
		{
			get { return _char_id; }
			set { _char_id = value; }
		}
              private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
}
