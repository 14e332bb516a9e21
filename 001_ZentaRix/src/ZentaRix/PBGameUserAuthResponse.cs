/*
 * Carries an authentication reply as protobuf-net fields 1 to 8: a signed result code, user and
 * game identifiers, two strings, a timestamp, a game token and a list of role summaries. Scalar
 * members map to XML attributes, while role_list maps to repeated XML elements of
 * PBGameRoleSummary. The names game_id, user_id, timestamp and game_token recur in
 * PBSelectGameGatewayRequest, but this type only holds values and copies nothing between messages.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using ProtoBuf;

namespace ZentaRix
{
	[global::System.Serializable, XmlType(TypeName="PBGameUserAuthResponse")]
	[global::ProtoBuf.ProtoContract(Name=@"PBGameUserAuthResponse")]
	public class PBGameUserAuthResponse : global::ProtoBuf.IExtensible
	{		
		public PBGameUserAuthResponse() {}
		
		/// <summary>
		/// result_code is a signed int encoded as a plain varint, not ZigZag. A negative value such
		/// as -1 therefore takes ten bytes on the wire, while 0 is omitted entirely.
		/// </summary>
		private int _result_code;
        private uint _game_id;
        private uint _user_id;
        private string _user_name = string.Empty;
        private string _cp_ret_msg = string.Empty;
        private uint _timestamp;
        private string _game_token = string.Empty;
        /// <summary>
        /// The list is created up front, so decoding appends each incoming field-8 entry to it.
        /// When no roles arrive, the property reads as an empty list rather than null. An empty
        /// list writes no bytes.
        /// </summary>
        private List<PBGameRoleSummary> _role_list = new List<PBGameRoleSummary>();
        private global::ProtoBuf.IExtension extensionObject;

        [XmlAttribute("result_code"), DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result_code
		{
			get { return _result_code; }
			set { _result_code = value; }
		}

        [XmlAttribute("game_id"), DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"game_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint game_id
        {
            get { return _game_id; }
            set { _game_id = value; }
        }

        [XmlAttribute("user_id"), DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        [XmlAttribute("user_name"), DefaultValue("")]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_name
        {
            get { return _user_name; }
            set { _user_name = value; }
        }

        [XmlAttribute("cp_ret_msg"), DefaultValue("")]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"cp_ret_msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string cp_ret_msg
        {
            get { return _cp_ret_msg; }
            set { _cp_ret_msg = value; }
        }

        [XmlAttribute("timestamp"), DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        [XmlAttribute("game_token"), DefaultValue("")]
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"game_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string game_token
        {
            get { return _game_token; }
            set { _game_token = value; }
        }

        /// <summary>
        /// Neither DefaultValue nor IsRequired applies to this repeated field. Each element is
        /// written with the key byte 0x42 (field 8, length-delimited), followed by its encoded
        /// length and its body.
        /// </summary>
        [XmlElement("role_list", Order = 8)]
        [global::ProtoBuf.ProtoMember(8, Name = @"role_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PBGameRoleSummary> role_list
        {
            get { return _role_list; }
            set { _role_list = value; }
        }
		
		
		  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
