/*
 * Holds one unsigned privilege value as a protobuf-net message, as field 1 encoded as a varint,
 * that XmlSerializer can also write as an attribute. A value of 0 matches the declared default and
 * is left out of both encodings.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
	[global::System.Serializable, XmlType(TypeName="PBAccountInfo")]
	[global::ProtoBuf.ProtoContract(Name=@"PBAccountInfo")]
	public class PBAccountInfo : global::ProtoBuf.IExtensible
	{		
		public PBAccountInfo() {}
		
		private uint _privilege;
        private global::ProtoBuf.IExtension extensionObject;

        [XmlAttribute("privilege"), DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"privilege", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint privilege
		{
			get { return _privilege; }
			set { _privilege = value; }
		}

		  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
