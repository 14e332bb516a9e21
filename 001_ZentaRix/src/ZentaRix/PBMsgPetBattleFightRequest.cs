/*
 * Requests a pet arena fight with a uint key in field 1 and an is_robot flag in field 2, both also
 * XML attributes. ProtoMember here is the same attribute as the ProtoMemberAttribute used
 * elsewhere, written in short form.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;

namespace ZentaRix
{
	[XmlType(TypeName="PBMsgPetBattleFightRequest"), Serializable]
	[global::ProtoBuf.ProtoContractAttribute(Name="PBMsgPetBattleFightRequest")]
	public class PBMsgPetBattleFightRequest : global::ProtoBuf.IExtensible
	{
		public PBMsgPetBattleFightRequest() {}
		
		private uint _key;
		/// <summary>
		/// A key of 0 equals the DefaultValue, so it is not written and reads back as 0.
		/// </summary>
		[XmlAttribute("key")]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint key
		{
			get { return _key; }
			set { _key = value; }
		}

		private bool _is_robot;
		/// <summary>
		/// A bool is a one-byte varint; false is the default and is not written, so only true adds
		/// bytes, two with the tag.
		/// </summary>
		[XmlAttribute("is_robot")]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="is_robot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool is_robot
		{
			get { return _is_robot; }
			set { _is_robot = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
