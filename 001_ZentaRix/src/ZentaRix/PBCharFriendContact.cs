/*
 * Carries a single nested PBCharFriendBase at tag 1, with the contract named PBCharFriendContact.
 * Like the other one-member wrappers, it only adds its own type name and a store for unknown tags.
 */
namespace ZentaRix
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCharFriendContact")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBCharFriendContact")]
    public class PBCharFriendContact : global::ProtoBuf.IExtensible
    {
        public PBCharFriendContact() {}
        
        /// <summary>
        /// Null by default and then omitted from output. Under XmlSerializer it becomes a child
        /// element named char_base rather than an attribute, because the field is a complex type.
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
