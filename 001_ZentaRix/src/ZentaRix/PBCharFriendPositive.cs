/*
 * Holds a nested PBCharFriendBase followed by a sign string, a focus state, a friend value and a
 * guild id at tags 1 to 5. Those tags match the first five of PBCharFriendNormal in number and
 * encoding, but this class has no energy fields.
 */
namespace ZentaRix
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCharFriendPositive")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBCharFriendPositive")]
    public class PBCharFriendPositive : global::ProtoBuf.IExtensible
    {
        public PBCharFriendPositive() {}
        
        /// <summary>
        /// Null by default and omitted when null, so check it before reading nested fields.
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
        /// <summary>
        /// An empty string is the default and is not written.
        /// </summary>
        private string _char_sign = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"char_sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        [global::System.Xml.Serialization.XmlAttribute("char_sign")]
        public string char_sign
        {
            get { return _char_sign; }
            set { _char_sign = value; }
        }
        /// <summary>
        /// A signed value encoded with ZigZag. A value of 0 is omitted, and negatives stay short:
        /// -2 encodes as 3.
        /// </summary>
        private int _focus_state;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"focus_state", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("focus_state")]
        public int focus_state
        {
            get { return _focus_state; }
            set { _focus_state = value; }
        }
        /// <summary>
        /// A ZigZag-encoded signed value with the same tag as in PBCharFriendNormal.
        /// </summary>
        private int _friend_val;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"friend_val", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("friend_val")]
        public int friend_val
        {
            get { return _friend_val; }
            set { _friend_val = value; }
        }
        /// <summary>
        /// A ulong written as a plain varint. It is independent of the guild_id inside char_base.
        /// </summary>
        private ulong _guild_id = default(ulong);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [global::System.Xml.Serialization.XmlAttribute("guild_id")]
        public ulong guild_id
        {
            get { return _guild_id; }
            set { _guild_id = value; }
        }
        /// <summary>
        /// This keeps any tag this contract does not declare, such as Normal's tags 6 to 9, when
        /// bytes from that type are read here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
