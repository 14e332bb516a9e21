/*
 * Describes a character's zone page with five scalar values and a repeated list of
 * PBCharFriendZoneMessage entries. The scalars follow the same pattern as the other contracts:
 * ZigZag for signed ints and empty-string defaults that are not written. Tag 6 is the only
 * repeated field in these files, and each list item is written as its own nested message.
 */
namespace ZentaRix
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCharFriendZone")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBCharFriendZone")]
    public class PBCharFriendZone : global::ProtoBuf.IExtensible
    {
        public PBCharFriendZone() {}
        
        /// <summary>
        /// popular_val, get_gifts, give_gifts and head_pic are signed ints encoded with ZigZag.
        /// Each one is omitted when it is 0.
        /// </summary>
        private int _popular_val;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"popular_val", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("popular_val")]
        public int popular_val
        {
            get { return _popular_val; }
            set { _popular_val = value; }
        }
        private int _get_gifts;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"get_gifts", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("get_gifts")]
        public int get_gifts
        {
            get { return _get_gifts; }
            set { _get_gifts = value; }
        }
        private int _give_gifts;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"give_gifts", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("give_gifts")]
        public int give_gifts
        {
            get { return _give_gifts; }
            set { _give_gifts = value; }
        }
        /// <summary>
        /// The sign text defaults to an empty string, and an empty value is not written.
        /// </summary>
        private string _sign_str = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sign_str", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        [global::System.Xml.Serialization.XmlAttribute("sign_str")]
        public string sign_str
        {
            get { return _sign_str; }
            set { _sign_str = value; }
        }
        /// <summary>
        /// Unlike head_icon in PBCharFriendBase, which is a string at tag 12, this picture value is
        /// an int at tag 5.
        /// </summary>
        private int _head_pic;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"head_pic", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("head_pic")]
        public int head_pic
        {
            get { return _head_pic; }
            set { _head_pic = value; }
        }
        /// <summary>
        /// The list is created with the instance, so a fresh object reads back an empty list rather
        /// than null. protobuf-net by default adds decoded items to the existing list. The setter
        /// can replace the list, including with null.
        /// </summary>
        private global::System.Collections.Generic.List<global::ZentaRix.PBCharFriendZoneMessage> _char_messages = new global::System.Collections.Generic.List<global::ZentaRix.PBCharFriendZoneMessage>();
        /// <summary>
        /// No DefaultValue or IsRequired is set here, and the list is written as one tag-6 entry
        /// per message. An empty list writes nothing and reads back as the empty list made by the
        /// field initializer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"char_messages", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("char_messages", Order=6)]
        public global::System.Collections.Generic.List<global::ZentaRix.PBCharFriendZoneMessage> char_messages
        {
            get { return _char_messages; }
            set { _char_messages = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
