/*
 * Defines three related contracts: a require, a response and a cancel. PBBianJingTPRequire carries
 * a request_id, a role id, source and destination camp and gateway ids, a PBPosition, a
 * PBLoginToken, server_list_ip and client_type. PBBianJingTPResponse repeats request_id, the role
 * id, the source camp, the token and both gateway ids, and adds fs_address and a signed ret_code.
 * PBBianJingTPCancel names only a role. Each class keeps its own protobuf-net extension slot, and
 * its field initializers match its DefaultValue attributes, so members omitted on write read back
 * as 0, empty or null.
 */
namespace ZentaRix{

    [System.Serializable, ProtoBuf.ProtoContract(Name=@"PBBianJingTPRequire")]
    [System.Xml.Serialization.XmlType(TypeName ="PBBianJingTPRequire")]
    public partial class PBBianJingTPRequire : ProtoBuf.IExtensible
    {
        /// <summary>
        /// request_id heads the field list. role_id below carries tag 2, and position and token
        /// take XML Order 5 and 6, so the declared order follows one numbering.
        /// </summary>
        private uint _request_id = default(uint);
        private uint _role_id = default(uint);
        private uint _src_camp_id = default(uint);
        private uint _dst_camp_id = default(uint);
        /// <summary>
        /// position and token start null, matching their DefaultValue(null), so XmlSerializer
        /// writes neither element until a caller sets it.
        /// </summary>
        private PBPosition _position = null;
        private PBLoginToken _token = null;
        /// <summary>
        /// Held as a plain uint. Like the other numeric fields, it starts at 0 and is omitted while
        /// it stays 0.
        /// </summary>
        private uint _server_list_ip = default(uint);
        private uint _client_type = default(uint);
        private uint _src_gateway_id = default(uint);
        private uint _dst_gateway_id = default(uint);

        public PBBianJingTPRequire() { }

        ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Extensible.GetExtensionObject fills extensionObject on the first call with
        /// createIfMissing set to true. Before that, a call with false gets no object back.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [System.ComponentModel.DefaultValue(default(uint))]
        [System.Xml.Serialization.XmlAttribute("request_id")]
        public uint request_id
        {
            get { return _request_id; }
            set { _request_id = value; }
        }
        /// <summary>
        /// Tag 2, varint-encoded. A role_id of 0 equals the DefaultValue and is not written, so 0
        /// cannot be told apart from an unset role.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        [System.Xml.Serialization.XmlAttribute("role_id")]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        [System.Xml.Serialization.XmlAttribute("src_camp_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint src_camp_id
        {
            get { return _src_camp_id; }
            set { _src_camp_id = value; }
        }

        [System.ComponentModel.DefaultValue(default(uint))]
        [System.Xml.Serialization.XmlAttribute("dst_camp_id")]
        public uint dst_camp_id
        {
            get { return _dst_camp_id; }
            set { _dst_camp_id = value; }
        }

        /// <summary>
        /// XML Order 5 puts position before token (Order 6). XmlSerializer emits child elements in
        /// Order and writes all the XmlAttribute members on the opening tag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("position", Order = 5)]
        [System.ComponentModel.DefaultValue(null)]
        public PBPosition position
        {
            get { return _position; }
            set { _position = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("token", Order = 6)]
        [System.ComponentModel.DefaultValue(null)]
        public PBLoginToken token
        {
            get { return _token; }
            set { _token = value; }
        }

        [System.ComponentModel.DefaultValue(default(uint))]
        [System.Xml.Serialization.XmlAttribute("server_list_ip")]
        public uint server_list_ip
        {
            get { return _server_list_ip; }
            set { _server_list_ip = value; }
        }

        [System.Xml.Serialization.XmlAttribute("client_type")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint client_type
        {
            get { return _client_type; }
            set { _client_type = value; }
        }

        [System.ComponentModel.DefaultValue(default(uint))]
        [System.Xml.Serialization.XmlAttribute("src_gateway_id")]
        public uint src_gateway_id
        {
            get { return _src_gateway_id; }
            set { _src_gateway_id = value; }
        }

        [System.Xml.Serialization.XmlAttribute("dst_gateway_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint dst_gateway_id
        {
            get { return _dst_gateway_id; }
            set { _dst_gateway_id = value; }
        }
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name=@"PBBianJingTPResponse")]
    [System.Xml.Serialization.XmlType(TypeName = "PBBianJingTPResponse")]
    public partial class PBBianJingTPResponse : ProtoBuf.IExtensible
    {
        private uint _src_camp_id = default(uint);
        private uint _request_id = default(uint);
		/// <summary>
		/// Starts as string.Empty to match DefaultValue(""), so an unset fs_address writes no
		/// attribute.
		/// </summary>
		private string _fs_address = string.Empty;
		/// <summary>
		/// Starts null and is written only once it is set. In the response it sits at XML Order 4,
		/// after the three members declared above it.
		/// </summary>
		private PBLoginToken _token = null;
		private uint _src_gateway_id = default(uint);
		private uint _dst_gateway_id = default(uint);
        private uint _role_id = default(uint);
        /// <summary>
        /// A signed int here, unlike the uint ret_code in the team responses, so negative codes can
        /// be held. 0 is the default and is omitted.
        /// </summary>
        private int _ret_code = default(int);

        public PBBianJingTPResponse() { }

        ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [System.Xml.Serialization.XmlAttribute("src_camp_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint src_camp_id
        {
            get { return _src_camp_id; }
            set { _src_camp_id = value; }
        }

        [System.ComponentModel.DefaultValue(default(uint))]
        [System.Xml.Serialization.XmlAttribute("request_id")]
        public uint request_id
        {
            get { return _request_id; }
            set { _request_id = value; }
        }

        [System.ComponentModel.DefaultValue("")]
        [System.Xml.Serialization.XmlAttribute("fs_address")]
        public string fs_address
        {
            get { return _fs_address; }
            set { _fs_address = value; }
        }

		[System.ComponentModel.DefaultValue(null)]
		[System.Xml.Serialization.XmlElement("token", Order = 4)]
        public PBLoginToken token
		{
			get { return _token; }
			set { _token = value; }
		}

        /// <summary>
        /// Tag 5 matches src_gateway_id's place in the field list, right after token's Order 4.
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name = "src_gateway_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlAttribute("src_gateway_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint src_gateway_id
        {
            get { return _src_gateway_id; }
            set { _src_gateway_id = value; }
        }

        [System.Xml.Serialization.XmlAttribute("dst_gateway_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint dst_gateway_id
        {
            get { return _dst_gateway_id; }
            set { _dst_gateway_id = value; }
        }

        /// <summary>
        /// Tag 7 for role_id, with dst_gateway_id declared between it and src_gateway_id's tag 5,
        /// so tag numbers keep following declaration order.
        /// </summary>
        [ProtoBuf.ProtoMember(7, IsRequired = false, Name = "role_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlAttribute("role_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        [System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name=@"PBBianJingTPCancel")]
    [System.Xml.Serialization.XmlType(TypeName = "PBBianJingTPCancel")]
    public partial class PBBianJingTPCancel : ProtoBuf.IExtensible
    {
        /// <summary>
        /// The only field of PBBianJingTPCancel. A cancel for role 0 with no extension data
        /// serializes to an empty protobuf message, because 0 is the default and is skipped.
        /// </summary>
        private uint _role_id = default(uint);

        public PBBianJingTPCancel() { }

        ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Tag 1 as a standard varint: role 300 needs two value bytes, and role 100 needs one.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = "role_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        [System.Xml.Serialization.XmlAttribute("role_id")]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
    }
}
