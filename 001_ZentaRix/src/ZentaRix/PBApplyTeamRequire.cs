/*
 * Holds one unsigned team_Id, mapped to protobuf field 1 and to an XML attribute; protobuf-net
 * skips it when zero, so zero and absent read back alike.
 */
namespace ZentaRix
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBApplyTeamRequire")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBApplyTeamRequire")]
    public partial class PBApplyTeamRequire : global::ProtoBuf.IExtensible
    {
        public PBApplyTeamRequire() {}
        
        private uint _team_Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"team_Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::System.Xml.Serialization.XmlAttribute("team_Id")]
        public uint team_Id
        {
            get { return _team_Id; }
            set { _team_Id = value; }
        }
        /// <summary>
        /// Keeps fields with unknown tags so they survive a read-then-write; stays null until
        /// requested with createIfMissing true.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
