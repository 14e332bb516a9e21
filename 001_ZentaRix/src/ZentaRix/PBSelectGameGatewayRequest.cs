/*
 * Carries a gateway-selection request as five optional protobuf-net fields: four unsigned varints
 * numbered 1 to 4, and the string game_token as field 5. Every member is a simple value and so
 * becomes an XML attribute under XmlSerializer. Any member equal to its default is omitted.
 * game_id, user_id, timestamp and game_token share names and types with PBGameUserAuthResponse,
 * though this class holds the values without any link to it.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
	[global::System.Serializable, XmlType(TypeName="PBSelectGameGatewayRequest")]
	[global::ProtoBuf.ProtoContract(Name=@"PBSelectGameGatewayRequest")]
	public class PBSelectGameGatewayRequest : global::ProtoBuf.IExtensible
	{		
		public PBSelectGameGatewayRequest() {}
		
		private uint _gateway_id;
        private uint _game_id;
        private uint _user_id;
        private uint _timestamp;
        /// <summary>
        /// The token starts as an empty string. On the wire it is length-delimited with the key
        /// byte 0x2A (field 5, wire type 2), and an empty token writes nothing.
        /// </summary>
        private string _game_token = string.Empty;
        private global::ProtoBuf.IExtension extensionObject;

        [XmlAttribute("gateway_id"), DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gateway_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint gateway_id
		{
			get { return _gateway_id; }
			set { _gateway_id = value; }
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

        [XmlAttribute("timestamp"), DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        [XmlAttribute("game_token"), DefaultValue("")]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"game_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string game_token
        {
            get { return _game_token; }
            set { _game_token = value; }
        }

		  /// <summary>
		  /// Keeps unknown fields from the decoded data, so re-encoding this request preserves
		  /// them.
		  /// </summary>
		  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
