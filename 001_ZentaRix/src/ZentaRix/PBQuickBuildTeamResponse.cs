/*
 * Describes a reply pairing a signed ret_code with an unsigned sheet_id, as protobuf fields 1 and
 * 2 and as XML attributes, so either serializer fills the same properties. Unknown incoming fields
 * are held by the extension object.
 */
namespace ZentaRix
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBQuickBuildTeamResponse")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBQuickBuildTeamResponse")]
    public partial class PBQuickBuildTeamResponse : global::ProtoBuf.IExtensible
    {
        public PBQuickBuildTeamResponse() {}
        
        /// <summary>
        /// Encoded ZigZag, so a negative ret_code such as -2 goes out as 3 in one byte; a zero
        /// ret_code is not written at all.
        /// </summary>
        private int _ret_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private uint _sheet_id;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sheet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("sheet_id")]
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
