/*
 * Reports a slot number and an err_code as a two-field protobuf-net message. Both default to zero
 * and zeros are not written, so a reply with slot 0 and err_code 0 is an empty message and decodes
 * back to the same values.
 */
using System;
using ProtoBuf;
using GameFramework;
using GameFramework.Network;
using UnityEngine;
using System.ComponentModel;


namespace ZentaRix
{
        [Serializable, ProtoContract(Name = @"PBMsgItemDisRet")]
        [System.Xml.Serialization.XmlType(TypeName = "PBMsgItemDisRet")]
        public class PBMsgItemDisRet : ProtoBuf.IExtensible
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
              /// Plain int varint; the meaning of each code is not defined here, and negative codes
              /// cost ten bytes on the wire.
              /// </summary>
              private int _err_code = default(int);
		[System.Xml.Serialization.XmlAttribute("err_code")]
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"err_code", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int err_code
		{
			get { return _err_code; }
			set { _err_code = value; }
		}
              private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
}
