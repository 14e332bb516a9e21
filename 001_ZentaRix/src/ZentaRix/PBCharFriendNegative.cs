/*
 * Contains one PBCharFriendBase at tag 1 and is named PBCharFriendNegative in both protobuf and
 * XML. Apart from that name, its layout matches the other single-member wrappers.
 */
namespace ZentaRix
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCharFriendNegative")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBCharFriendNegative")]
    public class PBCharFriendNegative : global::ProtoBuf.IExtensible
    {
        public PBCharFriendNegative() {}
        
        /// <summary>
        /// Left null unless set. XmlElement with Order=1 places it as the first child element when
        /// the record is written to XML.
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
