/*
 * Carries a money_type and a count as a protobuf-net message that XmlSerializer can also write as
 * two XML attributes. Both use ZigZag encoding, so a count of -1 becomes zigzag 1 and costs one
 * byte, where a plain varint would spend ten.
 */
using System;
using ProtoBuf;
using GameFramework;
using GameFramework.Network;
using UnityEngine;
using System.ComponentModel;


namespace ZentaRix
{
        [Serializable, ProtoContract(Name = @"PBMoneyInfo")]
        [System.Xml.Serialization.XmlType(TypeName = "PBMoneyInfo")]
        public class PBMoneyInfo : ProtoBuf.IExtensible
        {
              private int _money_type = default(int);
		[System.Xml.Serialization.XmlAttribute("money_type")]
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"money_type", DataFormat = ProtoBuf.DataFormat.ZigZag)]
		public int money_type
		{
			get { return _money_type; }
			set { _money_type = value; }
		}
              private int _count = default(int);
		[System.Xml.Serialization.XmlAttribute("count")]
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = ProtoBuf.DataFormat.ZigZag)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
              /// <summary>
              /// Holds wire fields whose numbers match no member here, so a decode followed by a
              /// re-encode keeps them; protobuf-net creates it only when it asks with
              /// createIfMissing true.
              /// </summary>
              private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
}
