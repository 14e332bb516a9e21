/*
 * Defines one character's summary record as a protobuf-net contract that can also be written as
 * XML. Each property wraps a private backing field and carries three attributes: a protobuf tag
 * and wire format, a default value, and an XML attribute name. The record does not nest inside any
 * other type in this file, but the list wrappers in the sibling files each hold one of these in
 * their char_base member. The extension object at the end keeps any fields the reader did not
 * recognise, so they are not lost when the record is read and then written again.
 */
namespace ZentaRix
{
    /// <summary>
    /// The ProtoContract Name and the XmlType TypeName set the schema name to the class name, so
    /// renaming the class in C# leaves the wire and XML names unchanged.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCharFriendBase")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBCharFriendBase")]
    public class PBCharFriendBase : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor, and protobuf-net uses it by
        /// default too; each one builds an empty instance and then fills its members.
        /// </summary>
        public PBCharFriendBase() {}
        
        /// <summary>
        /// TwosComplement on an unsigned 64-bit value is a plain varint. Because DefaultValue is 0,
        /// an id of 0 is not written, and a reader that sees no tag 1 leaves the field at 0.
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
        /// <summary>
        /// The field starts as an empty string and DefaultValue is also empty, so an empty name is
        /// omitted on the wire and comes back as empty rather than null.
        /// </summary>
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
        /// ZigZag maps signed values so that small magnitudes stay short: 0 becomes 0, -1 becomes
        /// 1, 1 becomes 2 and -2 becomes 3. A level of -1 therefore takes one byte instead of the
        /// ten bytes a plain varint would need.
        /// </summary>
        private int _char_level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"char_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("char_level")]
        public int char_level
        {
            get { return _char_level; }
            set { _char_level = value; }
        }
        private int _char_job;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"char_job", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("char_job")]
        public int char_job
        {
            get { return _char_job; }
            set { _char_job = value; }
        }
        private int _char_gender;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"char_gender", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("char_gender")]
        public int char_gender
        {
            get { return _char_gender; }
            set { _char_gender = value; }
        }
        private int _char_head;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"char_head", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("char_head")]
        public int char_head
        {
            get { return _char_head; }
            set { _char_head = value; }
        }
        /// <summary>
        /// Tag 12 sits between tags 6 and 7 in the source. On the wire, only the tag number
        /// identifies a member, not its place in the class. Tags 1 to 15 are each used once, so a
        /// new member needs a number outside that set.
        /// </summary>
        private string _head_icon = "";
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"head_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        [global::System.Xml.Serialization.XmlAttribute("head_icon")]
        public string head_icon
        {
            get { return _head_icon; }
            set { _head_icon = value; }
        }
        /// <summary>
        /// A signed 64-bit value that is also ZigZag encoded, so negative values stay compact. A
        /// value of 0 matches the default and is skipped when writing.
        /// </summary>
        private long _add_time = default(long);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"add_time", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        [global::System.Xml.Serialization.XmlAttribute("add_time")]
        public long add_time
        {
            get { return _add_time; }
            set { _add_time = value; }
        }
        /// <summary>
        /// An unsigned 32-bit value written as a plain varint; it cannot hold negative numbers.
        /// </summary>
        private uint _char_state = default(uint);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"char_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::System.Xml.Serialization.XmlAttribute("char_state")]
        public uint char_state
        {
            get { return _char_state; }
            set { _char_state = value; }
        }
        private int _char_battlescore;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"char_battlescore", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("char_battlescore")]
        public int char_battlescore
        {
            get { return _char_battlescore; }
            set { _char_battlescore = value; }
        }
        private int _char_camp;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"char_camp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("char_camp")]
        public int char_camp
        {
            get { return _char_camp; }
            set { _char_camp = value; }
        }
        private int _role_id;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("role_id")]
        public int role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        /// <summary>
        /// Tag 13 carries a ulong as a plain varint. The guild_id members in PBCharFriendNormal and
        /// PBCharFriendPositive are separate fields that sit next to this record, not copies of it.
        /// </summary>
        private ulong _guild_id = default(ulong);
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [global::System.Xml.Serialization.XmlAttribute("guild_id")]
        public ulong guild_id
        {
            get { return _guild_id; }
            set { _guild_id = value; }
        }
        private string _guild_name = "";
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        [global::System.Xml.Serialization.XmlAttribute("guild_name")]
        public string guild_name
        {
            get { return _guild_name; }
            set { _guild_name = value; }
        }
        /// <summary>
        /// Another ZigZag integer. Together with tags 13 and 14, it is numbered after head_icon's
        /// tag 12.
        /// </summary>
        private int _intimate_num;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"intimate_num", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("intimate_num")]
        public int intimate_num
        {
            get { return _intimate_num; }
            set { _intimate_num = value; }
        }
        /// <summary>
        /// Null until protobuf-net meets a tag this class does not declare. It then holds those raw
        /// fields so they can be written back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The call passes the field by ref to the library helper. When createIfMissing is true,
        /// the helper allocates and stores a new extension if none exists. When it is false, it
        /// returns whatever is stored, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
