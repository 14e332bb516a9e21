/*
 * Holds one PBCharFriendBase at tag 1 under the contract name PBCharFriendEnemy. It has the same
 * layout as the other single-member wrappers, so only the type name tells them apart.
 */
namespace ZentaRix
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCharFriendEnemy")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBCharFriendEnemy")]
    public class PBCharFriendEnemy : global::ProtoBuf.IExtensible
    {
        public PBCharFriendEnemy() {}
        
        /// <summary>
        /// Null until assigned or read from a stream that contains tag 1. Its nested fields are
        /// encoded by PBCharFriendBase's own tags.
        /// </summary>
        private PBCharFriendBase _char_base = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"char_base", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.Xml.Serialization.XmlElement("char_base", Order=1)]
        public PBCharFriendBase char_base
        {
            get { return _char_base; }
            set { _char_base = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
