/*
 * Describes a reply with two signed values, result and cd, and an unsigned sheet_id, as protobuf
 * fields 1 to 3 and as XML attributes. A field equal to zero is left out when written, and an
 * absent field reads back as zero.
 */
namespace ZentaRix
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCallFriendResponse")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBCallFriendResponse")]
    public partial class PBCallFriendResponse : global::ProtoBuf.IExtensible
    {
        public PBCallFriendResponse() {}
        
        private int _result;
        /// <summary>
        /// ZigZag maps signed values to small unsigned ones before varint coding, so -1 becomes 1
        /// and 1 becomes 2, each taking one byte; plain varint would spend ten bytes on -1.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("result")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _cd;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cd", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("cd")]
        public int cd
        {
            get { return _cd; }
            set { _cd = value; }
        }
        private uint _sheet_id;
        /// <summary>
        /// Unsigned, so plain varint suffices: a value below 128 takes one byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sheet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("sheet_id")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint sheet_id
        {
            get { return _sheet_id; }
            set { _sheet_id = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
