/*
 * Holds one unsigned sheet_id sent as protobuf field 1 and XML attribute sheet_id; fields with
 * tags it does not declare are kept in the extension object rather than dropped.
 */
namespace ZentaRix
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBQuickBuildTeamRequire")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBQuickBuildTeamRequire")]
    public partial class PBQuickBuildTeamRequire : global::ProtoBuf.IExtensible
    {
        public PBQuickBuildTeamRequire() {}
        
        /// <summary>
        /// Zero matches the declared default, so protobuf-net writes nothing for it, and a message
        /// with no field 1 reads back as zero.
        /// </summary>
        private uint _sheet_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sheet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
