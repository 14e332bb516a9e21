/*
 * Describes one message posted to a character's zone. It is the item type of
 * PBCharFriendZone.char_messages, and each item is read and written as a nested protobuf message.
 * It carries the poster's id, name, level, head value and the message text at tags 1 to 5.
 */
namespace ZentaRix
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCharFriendZoneMessage")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBCharFriendZoneMessage")]
    public class PBCharFriendZoneMessage : global::ProtoBuf.IExtensible
    {
        public PBCharFriendZoneMessage() {}
        
        /// <summary>
        /// A ulong written as a plain varint, with the same tag number as char_id in
        /// PBCharFriendBase.
        /// </summary>
        private ulong _char_id = default(ulong);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [global::System.Xml.Serialization.XmlAttribute("char_id")]
        public ulong char_id
        {
            get { return _char_id; }
            set { _char_id = value; }
        }
        private string _char_name = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"char_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        [global::System.Xml.Serialization.XmlAttribute("char_name")]
        public string char_name
        {
            get { return _char_name; }
            set { _char_name = value; }
        }
        /// <summary>
        /// Here the level is a ulong encoded as a plain varint. In PBCharFriendBase the level is a
        /// ZigZag-encoded int, so copying one into the other needs a cast, and a negative level
        /// cannot be stored here.
        /// </summary>
        private ulong _char_level = default(ulong);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"char_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [global::System.Xml.Serialization.XmlAttribute("char_level")]
        public ulong char_level
        {
            get { return _char_level; }
            set { _char_level = value; }
        }
        /// <summary>
        /// A ulong plain varint, while PBCharFriendBase.char_head is a ZigZag int. Both use tag 4
        /// in their own contracts, but with different encodings.
        /// </summary>
        private ulong _char_head = default(ulong);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"char_head", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [global::System.Xml.Serialization.XmlAttribute("char_head")]
        public ulong char_head
        {
            get { return _char_head; }
            set { _char_head = value; }
        }
        /// <summary>
        /// The text defaults to an empty string, and an empty message is not written.
        /// </summary>
        private string _char_message = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"char_message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        [global::System.Xml.Serialization.XmlAttribute("char_message")]
        public string char_message
        {
            get { return _char_message; }
            set { _char_message = value; }
        }
        /// <summary>
        /// Any tag other than 1 to 5 found in an item is kept here, so it can be written back when
        /// the zone is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
