/*
 * Wraps a single PBCharFriendBase as nested message tag 1 under the name PBCharFriendBlack. It
 * adds no fields of its own and keeps unknown tags in its extension object.
 */
namespace ZentaRix
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCharFriendBlack")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBCharFriendBlack")]
    public class PBCharFriendBlack : global::ProtoBuf.IExtensible
    {
        public PBCharFriendBlack() {}
        
        /// <summary>
        /// Starts as null, matching DefaultValue(null), so an unset record writes no tag 1. A
        /// reader that finds no tag 1 leaves it null, so callers must check for null before use.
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
