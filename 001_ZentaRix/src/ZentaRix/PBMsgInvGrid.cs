/*
 * Carries two integers, total and open, as a protobuf-net message with fields 1 and 2, which
 * XmlSerializer can also write as attributes. Nothing here checks that open stays within total, so
 * any pair of ints is accepted.
 */
using System;
using ProtoBuf;
using GameFramework;
using GameFramework.Network;
using UnityEngine;
using System.ComponentModel;


namespace ZentaRix
{
        [Serializable, ProtoContract(Name = @"PBMsgInvGrid")]
        [System.Xml.Serialization.XmlType(TypeName = "PBMsgInvGrid")]
        public class PBMsgInvGrid : ProtoBuf.IExtensible
        {
              /// <summary>
              /// Both values are plain varints and are left out when zero, so an all-zero grid
              /// encodes to an empty message.
              /// </summary>
              private int _total = default(int);
		[System.Xml.Serialization.XmlAttribute("total")]
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"total", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int total
		{
			get { return _total; }
			set { _total = value; }
		}
              private int _open = default(int);
		[System.Xml.Serialization.XmlAttribute("open")]
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"open", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int open
		{
			get { return _open; }
			set { _open = value; }
		}
              private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
}
