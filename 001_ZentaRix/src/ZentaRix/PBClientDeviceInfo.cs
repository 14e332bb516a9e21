/*
 * Describes a client device as a protobuf-net message with six optional fields numbered 1 to 6,
 * which XmlSerializer can also map to attributes of the same names. Every field is a simple value,
 * so each one maps to an XML attribute. Any field equal to its declared default (an empty string
 * or 0) is left out of both encodings. Unknown fields from newer senders are kept in the extension
 * object, so they survive a decode and re-encode.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
	[global::System.Serializable, XmlType(TypeName="PBClientDeviceInfo")]
	[global::ProtoBuf.ProtoContract(Name=@"PBClientDeviceInfo")]
	public class PBClientDeviceInfo : global::ProtoBuf.IExtensible
	{		
		public PBClientDeviceInfo() {}
		
		/// <summary>
		/// The strings start empty rather than null, so a freshly built or partly decoded message
		/// reads them as "". The setters do no checking, so null can still be stored.
		/// </summary>
		private string _mac_addr = string.Empty;
        private ulong _phone_no;
        private string _idfa = string.Empty;
        private string _desc = string.Empty;
        private uint _client_type;
        private uint _app_version;
        private global::ProtoBuf.IExtension extensionObject;

        [XmlAttribute("mac_addr"), DefaultValue("")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mac_addr", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string mac_addr
		{
			get { return _mac_addr; }
			set { _mac_addr = value; }
		}

        /// <summary>
        /// phone_no is a 64-bit unsigned varint on the wire and takes from 1 to 10 bytes, depending
        /// on its size.
        /// </summary>
        [XmlAttribute("phone_no"), DefaultValue(default(ulong))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"phone_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong phone_no
        {
            get { return _phone_no; }
            set { _phone_no = value; }
        }

        [XmlAttribute("idfa"), DefaultValue("")]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"idfa", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string idfa
        {
            get { return _idfa; }
            set { _idfa = value; }
        }

        [XmlAttribute("desc"), DefaultValue("")]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }

        [XmlAttribute("client_type"), DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"client_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint client_type
        {
            get { return _client_type; }
            set { _client_type = value; }
        }

        [XmlAttribute("app_version"), DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"app_version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint app_version
        {
            get { return _app_version; }
            set { _app_version = value; }
        }

		  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
