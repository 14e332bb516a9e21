/*
 * Carries the fields of the enter-game request: three simple fields, two nested messages and a
 * trailing string, numbered 1 to 6 on the protobuf wire. The nested PBLoginToken and
 * PBClientDeviceInfo are encoded as length-delimited submessages. An XML attribute can only hold a
 * simple value, so these two map to ordered XML elements instead. Both nested members start null
 * and stay null when the incoming data lacks them, so readers must check them before use.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
	[global::System.Serializable, XmlType(TypeName="PBEnterGameRequest")]
	[global::ProtoBuf.ProtoContract(Name=@"PBEnterGameRequest")]
	public class PBEnterGameRequest : global::ProtoBuf.IExtensible
	{		
		public PBEnterGameRequest() {}
		
		private string _account = string.Empty;
        private string _language = string.Empty;
        private uint _gateway_id;
        /// <summary>
        /// Null is the declared default, so an unset token or device block is not written at all.
        /// When decoding meets field 4, protobuf-net creates a new PBLoginToken and stores it here.
        /// </summary>
        private PBLoginToken _login_token = null;
        private PBClientDeviceInfo _device_info = null;
        private string _client_chid = string.Empty;
        private global::ProtoBuf.IExtension extensionObject;

        [XmlAttribute("account"), DefaultValue("")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string account
		{
			get { return _account; }
			set { _account = value; }
		}

        [XmlAttribute("language"), DefaultValue("")]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"language", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string language
        {
            get { return _language; }
            set { _language = value; }
        }

        [XmlAttribute("gateway_id"), DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gateway_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint gateway_id
        {
            get { return _gateway_id; }
            set { _gateway_id = value; }
        }

        [XmlElement("login_token", Order = 4), DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"login_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PBLoginToken login_token
        {
            get { return _login_token; }
            set { _login_token = value; }
        }

        [XmlElement("device_info", Order = 5), DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"device_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PBClientDeviceInfo device_info
        {
            get { return _device_info; }
            set { _device_info = value; }
        }

        [XmlAttribute("client_chid"), DefaultValue("")]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"client_chid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string client_chid
        {
            get { return _client_chid; }
            set { _client_chid = value; }
        }
		  /// <summary>
		  /// This explicit interface member is called by protobuf-net to store fields it does not
		  /// recognise. The buffer in extensionObject is created lazily, and only when
		  /// createIfMissing is true.
		  /// </summary>
		  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
