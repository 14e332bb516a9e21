/*
 * Defines two chat message contracts that both protobuf-net and XmlSerializer can read and write.
 * PBChatExRequire carries a PBChatContent together with chat_type, camp_id, guild_id and a list of
 * role ids, and PBGatePrivateChat pairs a PBChatContent with a single receiver_role_id. Each class
 * keeps its own protobuf-net extension slot. Each scalar and content field starts at the value its
 * DefaultValue attribute names, so a member left out of the output reads back unchanged.
 */
namespace ZentaRix{

    [System.Serializable, ProtoBuf.ProtoContract(Name=@"PBChatExRequire")]
    [System.Xml.Serialization.XmlType(TypeName ="PBChatExRequire")]
    public partial class PBChatExRequire : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts at 0, which is the value DefaultValue gives chat_type, so an omitted chat_type
        /// still reads as 0.
        /// </summary>
        private uint _chat_type = default(uint);
        private uint _camp_id = default(uint);
        /// <summary>
        /// Created empty, so role_id is never null unless a caller assigns null through the setter.
        /// XmlSerializer writes one role_id element per entry and none for an empty list.
        /// </summary>
        private System.Collections.Generic.List<uint> _role_id = new System.Collections.Generic.List<uint>();
        private ulong _guild_id = default(ulong);
        private PBChatContent _content = null;

        public PBChatExRequire() { }

        ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This explicit IExtensible member can only be reached through the interface.
        /// Extensible.GetExtensionObject creates the object in extensionObject only when
        /// createIfMissing is true, and protobuf-net stores fields it has no member for there so
        /// they survive a re-serialize.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [System.ComponentModel.DefaultValue(default(uint))]
        [System.Xml.Serialization.XmlAttribute("chat_type")]
        public uint chat_type
        {
            get { return _chat_type; }
            set { _chat_type = value; }
        }
        /// <summary>
        /// Tag 2 is a plain varint (TwosComplement, not ZigZag). Because IsRequired is false and
        /// the DefaultValue is 0, a camp_id of 0 is not written.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = "camp_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        [System.Xml.Serialization.XmlAttribute("camp_id")]
        public uint camp_id
        {
            get { return _camp_id; }
            set { _camp_id = value; }
        }

        /// <summary>
        /// Order 3 sits between camp_id's tag 2 and guild_id's tag 4, so XML order and protobuf
        /// tags share one numbering.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("role_id", Order = 3)]
        public System.Collections.Generic.List<uint> role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        /// <summary>
        /// TwosComplement on a ulong writes a 64-bit varint, so a guild id of 2^40 (41 bits) takes
        /// six 7-bit groups, or six bytes, rather than a fixed eight.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = "guild_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlAttribute("guild_id")]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong guild_id
        {
            get { return _guild_id; }
            set { _guild_id = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("content", Order = 5)]
        [System.ComponentModel.DefaultValue(null)]
        public PBChatContent content
        {
            get { return _content; }
            set { _content = value; }
        }
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name=@"PBGatePrivateChat")]
    [System.Xml.Serialization.XmlType(TypeName="PBGatePrivateChat")]
    public partial class PBGatePrivateChat : ProtoBuf.IExtensible
    {
        private uint _receiver_role_id = default(uint);
        /// <summary>
        /// Null by default, matching DefaultValue(null), so a private chat with no content writes
        /// no content element.
        /// </summary>
        private PBChatContent _content = null;

        public PBGatePrivateChat() { }

        ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [System.Xml.Serialization.XmlAttribute("receiver_role_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint receiver_role_id
        {
            get { return _receiver_role_id; }
            set { _receiver_role_id = value; }
        }

        /// <summary>
        /// Order 2 places content after receiver_role_id, which XmlSerializer writes as an
        /// attribute on the opening tag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("content", Order = 2)]
        [System.ComponentModel.DefaultValue(null)]
        public PBChatContent content
        {
            get { return _content; }
            set { _content = value; }
        }
    }
}
