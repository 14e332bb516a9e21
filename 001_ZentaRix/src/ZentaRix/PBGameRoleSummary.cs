/*
 * Summarises one game role as a flat protobuf-net message of seven optional scalar fields,
 * numbered 1 to 7, which XmlSerializer can also write as attributes. It is the element type of the
 * repeated role_list in PBGameUserAuthResponse, where each summary is encoded as its own
 * length-delimited entry. Only role_name is a string. The rest are unsigned varints, so values
 * below 128 take a single byte after the field key.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace ZentaRix
{
	[global::System.Serializable, XmlType(TypeName="PBGameRoleSummary")]
	[global::ProtoBuf.ProtoContract(Name=@"PBGameRoleSummary")]
	public class PBGameRoleSummary : global::ProtoBuf.IExtensible
	{		
		public PBGameRoleSummary() {}
		
		/// <summary>
		/// Any numeric field left at 0 matches its DefaultValue and is skipped when encoding. A
		/// decoder therefore cannot tell an explicit 0 from an absent field, and both read back as
		/// 0.
		/// </summary>
		private uint _gateway_id;
        private uint _role_id;
        private string _role_name = string.Empty;
        private uint _role_level;
        private uint _role_gender;
        private uint _role_occupation;
        private uint _role_create_time;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// The ProtoMember numbers, not the property names or their order, identify fields on the
        /// wire. Renumbering a field breaks the reading of data encoded with the old numbers. For
        /// example, gateway_id is field 1 encoded as a varint, so it starts with the key byte 0x08.
        /// </summary>
        [XmlAttribute("gateway_id"), DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gateway_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint gateway_id
		{
			get { return _gateway_id; }
			set { _gateway_id = value; }
		}

        [XmlAttribute("role_id"), DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        [XmlAttribute("role_name"), DefaultValue("")]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"role_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string role_name
        {
            get { return _role_name; }
            set { _role_name = value; }
        }

        [XmlAttribute("role_level"), DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"role_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint role_level
        {
            get { return _role_level; }
            set { _role_level = value; }
        }

        [XmlAttribute("role_gender"), DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"role_gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint role_gender
        {
            get { return _role_gender; }
            set { _role_gender = value; }
        }

        [XmlAttribute("role_occupation"), DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"role_occupation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint role_occupation
        {
            get { return _role_occupation; }
            set { _role_occupation = value; }
        }

        [XmlAttribute("role_create_time"), DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"role_create_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint role_create_time
        {
            get { return _role_create_time; }
            set { _role_create_time = value; }
        }

		  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
