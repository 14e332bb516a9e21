/*
 * Combines a nested PBCharFriendBase with extra per-entry values: a sign string, a focus state, a
 * friend value, a guild id, and two pairs of energy values, each pair with a state flag. Tags run
 * from 1 to 9 in declaration order. Signed counts use ZigZag and unsigned flags use plain varints.
 * Its first five tags have the same numbers and types as PBCharFriendPositive, so the two classes
 * read those fields from each other's bytes the same way.
 */
namespace ZentaRix
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCharFriendNormal")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBCharFriendNormal")]
    public class PBCharFriendNormal : global::ProtoBuf.IExtensible
    {
        public PBCharFriendNormal() {}
        
        /// <summary>
        /// The shared record sits at tag 1 and is null by default. A reader gets null rather than
        /// an empty record when the sender left it out.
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
        /// Defaults to an empty string, and an empty value is not written. In XML it becomes an
        /// attribute next to the char_base element.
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
        /// A signed value encoded with ZigZag, so -1 takes one byte. A value of 0 equals the
        /// default and is omitted.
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
        /// This guild_id is separate from char_base.guild_id (tag 13 inside the nested record).
        /// Setting one leaves the other unchanged, and the two may differ on the wire.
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
        /// give_energy and gather_energy are ZigZag integers. give_state and gather_state are uint
        /// values encoded as plain varints, so they cannot be negative.
        /// </summary>
        private int _give_energy;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"give_energy", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("give_energy")]
        public int give_energy
        {
            get { return _give_energy; }
            set { _give_energy = value; }
        }
        /// <summary>
        /// A uint with default 0. Like every scalar here, it is written only when it differs from
        /// that default.
        /// </summary>
        private uint _give_state = default(uint);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"give_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::System.Xml.Serialization.XmlAttribute("give_state")]
        public uint give_state
        {
            get { return _give_state; }
            set { _give_state = value; }
        }
        private int _gather_energy;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"gather_energy", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("gather_energy")]
        public int gather_energy
        {
            get { return _gather_energy; }
            set { _gather_energy = value; }
        }
        private uint _gather_state = default(uint);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"gather_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::System.Xml.Serialization.XmlAttribute("gather_state")]
        public uint gather_state
        {
            get { return _gather_state; }
            set { _gather_state = value; }
        }
        /// <summary>
        /// Unknown tags are kept here. If bytes from a PBCharFriendNormal are read into a
        /// PBCharFriendPositive, tags 6 to 9 end up in the Positive object's extension store, while
        /// tags 1 to 5 fill its declared members.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
