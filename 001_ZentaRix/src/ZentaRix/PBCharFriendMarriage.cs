/*
 * Wraps one PBCharFriendBase at tag 1 under the contract name PBCharFriendMarriage. It defines
 * nothing beyond that member and the extension store that keeps unknown fields across a read and
 * write.
 */
namespace ZentaRix
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCharFriendMarriage")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBCharFriendMarriage")]
    public class PBCharFriendMarriage : global::ProtoBuf.IExtensible
    {
        public PBCharFriendMarriage() {}
        
        /// <summary>
        /// The nested record is written as a length-prefixed submessage when it is set. A null
        /// value writes nothing and reads back as null.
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
