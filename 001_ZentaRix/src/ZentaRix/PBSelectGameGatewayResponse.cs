/*
 * Holds a signed result_code as field 1 and an optional nested PBLoginToken as field 2, the same
 * token type that PBEnterGameRequest carries. login_token starts null and stays null when field 2
 * is absent, so callers must check it before reading its values.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
	[global::System.Serializable, XmlType(TypeName="PBSelectGameGatewayResponse")]
	[global::ProtoBuf.ProtoContract(Name=@"PBSelectGameGatewayResponse")]
	public class PBSelectGameGatewayResponse : global::ProtoBuf.IExtensible
	{		
		public PBSelectGameGatewayResponse() {}
		
		private int _result_code;
		private PBLoginToken _login_token;
		private global::ProtoBuf.IExtension extensionObject;

        [XmlAttribute("result_code"), DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result_code
		{
			get { return _result_code; }
			set { _result_code = value; }
		}

        /// <summary>
        /// The token maps to an XML element rather than an attribute because it is a complex type.
        /// </summary>
        [XmlElement("login_token", Order = 2), DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"login_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PBLoginToken login_token
        {
            get { return _login_token; }
            set { _login_token = value; }
        }

		  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
