/*
 * Defines three serializable data contracts: a reward entry, a goal and a quest record that holds
 * both. They are mapped for protobuf-net by wire tag and for XmlSerializer by attribute or element
 * name. Each class has plain get/set properties over private fields, with no validation and no
 * logic beyond serialization. PBQuest nests PBGoal as one optional sub-message and PBReward as a
 * repeated one, while PBGoal in turn nests a PBDynStr. Each class keeps fields it doesn't
 * recognise in its own extension slot, so they can be written back out unchanged.
 */
namespace ZentaRix
{
    /// <summary>
    /// The contract Name sets the message name that protobuf-net reports for this type, for example
    /// in a generated schema. XmlType gives the same name to the XML type, so both formats use one
    /// identifier.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBReward")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBReward")]
    [global::System.Serializable]
    public class PBReward : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Stays 0 until set or read from the stream, which matches the DefaultValue declared on
        /// the property.
        /// </summary>
        private uint _sheet_id;

        /// <summary>
        /// Signed count, so unlike sheet_id it can hold a negative value.
        /// </summary>
        private int _quantity;


        /// <summary>
        /// Tag 1 is the wire key, not the property name, so renaming the property is harmless but
        /// renumbering breaks compatibility with peers that already use tag 1. TwosComplement on a
        /// uint writes a plain varint. Because the default is 0 and the field is optional,
        /// protobuf-net skips writing 0, and a missing field reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"sheet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::System.Xml.Serialization.XmlAttribute("sheet_id")]
        public uint sheet_id
        {
            get => _sheet_id;
            set => _sheet_id = value;
        }

        /// <summary>
        /// ZigZag keeps small negative numbers short on the wire by mapping n to (n &lt;&lt; 1) ^
        /// (n &gt;&gt; 31). For example 1 becomes 2, -1 becomes 1 and -3 becomes 5, so each takes
        /// one byte instead of the ten a negative two's-complement varint needs. The reader must
        /// use the same ZigZag format, or the values decode wrongly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"quantity", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("quantity")]
        public int quantity
        {
            get => _quantity;
            set => _quantity = value;
        }

        /// <summary>
        /// Holds fields from the stream whose tags match no property here, and stays null until
        /// protobuf-net first needs it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Implemented explicitly, so it is reachable only through the IExtensible interface. When
        /// createIfMissing is true, Extensible creates the slot on first use; when it is false, an
        /// empty slot stays null. Unknown fields kept this way are written out again on the next
        /// serialize.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Pairs a nested dynamic-string message with a plain progress string, and is carried inside
    /// PBQuest as its goal.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBGoal")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBGoal")]
    [global::System.Serializable]
    public class PBGoal : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null by default: no sub-message is written while it is null, and an absent tag 1 leaves
        /// it null after reading, so callers must check before use.
        /// </summary>
        private PBDynStr _dyn_str;


        /// <summary>
        /// Starts as string.Empty instead of null, so a freshly built or decoded goal without tag 2
        /// still returns a usable string.
        /// </summary>
        private string _process_str = string.Empty;
        /// <summary>
        /// Serialized as a length-prefixed nested message under tag 1. In XML it becomes a child
        /// element, since an attribute cannot hold a complex type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"dyn_str", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        [global::System.Xml.Serialization.XmlElement("dyn_str", Order = 1)]
        public PBDynStr dyn_str
        {
            get => _dyn_str;
            set => _dyn_str = value;
        }
        /// <summary>
        /// DefaultValue("") matches the field initializer, so protobuf-net leaves an empty string
        /// off the wire and the receiver sees the empty default again.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"process_str", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [global::System.Xml.Serialization.XmlAttribute("process_str")]
        public string process_str
        {
            get => _process_str;
            set => _process_str = value;
        }

        /// <summary>
        /// Keeps unrecognised PBGoal fields separate from those of the quest that contains the
        /// goal.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The main record. Its fields are numbered 1 to 33 without gaps, and it is the only type here
    /// with a repeated member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBQuest")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBQuest")]
    [global::System.Serializable]
    public class PBQuest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The unsigned identifiers and state codes below go on the wire as plain varints, while
        /// the signed ints further down use ZigZag.
        /// </summary>
        private uint _quest_id;

        private uint _quest_state;

        private uint _quest_type;

        private uint _quest_goal_type;

        /// <summary>
        /// Each string field starts empty rather than null, which keeps it consistent with its
        /// DefaultValue("") and skips writing it when unset.
        /// </summary>
        private string _quest_title = string.Empty;

        private string _quest_desc = string.Empty;

        private uint _npc_accept;

        private uint _npc_commit;

        /// <summary>
        /// Created eagerly, so callers can add rewards without a null check. protobuf-net appends
        /// decoded items to an existing list rather than replacing it.
        /// </summary>
        private global::System.Collections.Generic.List<PBReward> _rewards = new global::System.Collections.Generic.List<PBReward>();
        /// <summary>
        /// false is the default, so it is written only when true.
        /// </summary>
        private bool _may_giveup;

        private string _dlg_accept = string.Empty;
        private string _dlg_commit = string.Empty;

        /// <summary>
        /// Left null unless a goal is assigned or tag 13 is present in the input.
        /// </summary>
        private PBGoal _goal;

        /// <summary>
        /// Signed and ZigZag encoded like the other int fields, so a negative weight still fits in
        /// a short varint.
        /// </summary>
        private int _weight;

        private uint _award_state;

        private string _acc_story_id = string.Empty;
        private string _com_story_id = string.Empty;

        private int _star;

        private int _camp;

        private int _league;

        private string _title = string.Empty;

        private int _group_id;

        private int _group_process;

        private int _event_type;

        private int _acc_cinema_id;
        private int _com_cinema_id;

        private int _min_level;

        private int _max_level;

        private int _quality;

        private int _npc_accept_camp;

        private int _npc_commit_camp;

        private bool _is_support_teleport;

        /// <summary>
        /// Unsigned 32-bit value sent with TwosComplement as a plain varint, so its range is 0 to
        /// 4294967295 and it can never be negative.
        /// </summary>
        private uint _expire_time;

        /// <summary>
        /// Every optional scalar here follows the same rule: a value equal to its DefaultValue is
        /// omitted on write, and an omitted tag reads back as that default. A receiver therefore
        /// cannot tell an explicit 0 from an unset field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"quest_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::System.Xml.Serialization.XmlAttribute("quest_id")]
        public uint quest_id
        {
            get => _quest_id;
            set => _quest_id = value;
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"quest_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::System.Xml.Serialization.XmlAttribute("quest_state")]
        public uint quest_state
        {
            get => _quest_state;
            set => _quest_state = value;
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"quest_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::System.Xml.Serialization.XmlAttribute("quest_type")]
        public uint quest_type
        {
            get => _quest_type;
            set => _quest_type = value;
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"quest_goal_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::System.Xml.Serialization.XmlAttribute("quest_goal_type")]
        public uint quest_goal_type
        {
            get => _quest_goal_type;
            set => _quest_goal_type = value;
        }

        /// <summary>
        /// Strings are written as UTF-8 bytes with a length prefix; an empty string is treated as
        /// the default and dropped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"quest_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [global::System.Xml.Serialization.XmlAttribute("quest_title")]
        public string quest_title
        {
            get => _quest_title;
            set => _quest_title = value;
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"quest_desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [global::System.Xml.Serialization.XmlAttribute("quest_desc")]
        public string quest_desc
        {
            get => _quest_desc;
            set => _quest_desc = value;
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"npc_accept", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::System.Xml.Serialization.XmlAttribute("npc_accept")]
        public uint npc_accept
        {
            get => _npc_accept;
            set => _npc_accept = value;
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"npc_commit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::System.Xml.Serialization.XmlAttribute("npc_commit")]
        public uint npc_commit
        {
            get => _npc_commit;
            set => _npc_commit = value;
        }

        /// <summary>
        /// A repeated field with no IsRequired or DefaultValue: each PBReward is written as its own
        /// tag-9 sub-message, and an empty list writes nothing. XmlElement without a wrapper turns
        /// each reward into a sibling rewards element, in the order given by Order 9.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name = @"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("rewards", Order = 9)]
        public global::System.Collections.Generic.List<PBReward> rewards
        {
            get => _rewards;
            set => _rewards = value;
        }

        /// <summary>
        /// Bools use the Default format, which is a varint of 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"may_giveup", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        [global::System.Xml.Serialization.XmlAttribute("may_giveup")]
        public bool may_giveup
        {
            get => _may_giveup;
            set => _may_giveup = value;
        }
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"dlg_accept", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [global::System.Xml.Serialization.XmlAttribute("dlg_accept")]
        public string dlg_accept
        {
            get => _dlg_accept;
            set => _dlg_accept = value;
        }
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"dlg_commit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [global::System.Xml.Serialization.XmlAttribute("dlg_commit")]
        public string dlg_commit
        {
            get => _dlg_commit;
            set => _dlg_commit = value;
        }

        /// <summary>
        /// Only goal and rewards are XML elements here; every other member is an attribute.
        /// XmlSerializer applies Order to elements, which places rewards (9) before goal (13).
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"goal", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        [global::System.Xml.Serialization.XmlElement("goal", Order = 13)]
        public PBGoal goal
        {
            get => _goal;
            set => _goal = value;
        }

        /// <summary>
        /// A value of 0 is never written, so a sender cannot tell a receiver apart an explicit zero
        /// weight from a missing one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"weight", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("weight")]
        public int weight
        {
            get => _weight;
            set => _weight = value;
        }

        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"award_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::System.Xml.Serialization.XmlAttribute("award_state")]
        public uint award_state
        {
            get => _award_state;
            set => _award_state = value;
        }

        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"acc_story_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [global::System.Xml.Serialization.XmlAttribute("acc_story_id")]
        public string acc_story_id
        {
            get => _acc_story_id;
            set => _acc_story_id = value;
        }
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"com_story_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [global::System.Xml.Serialization.XmlAttribute("com_story_id")]
        public string com_story_id
        {
            get => _com_story_id;
            set => _com_story_id = value;
        }

        /// <summary>
        /// Signed with ZigZag, so for example -2 travels as 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"star", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("star")]
        public int star
        {
            get => _star;
            set => _star = value;
        }

        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"camp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("camp")]
        public int camp
        {
            get => _camp;
            set => _camp = value;
        }

        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"league", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("league")]
        public int league
        {
            get => _league;
            set => _league = value;
        }

        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [global::System.Xml.Serialization.XmlAttribute("title")]
        public string title
        {
            get => _title;
            set => _title = value;
        }

        /// <summary>
        /// group_id and group_process are stored and sent separately. No code here checks them
        /// against each other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"group_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("group_id")]
        public int group_id
        {
            get => _group_id;
            set => _group_id = value;
        }

        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"group_process", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("group_process")]
        public int group_process
        {
            get => _group_process;
            set => _group_process = value;
        }

        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"event_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("event_type")]
        public int event_type
        {
            get => _event_type;
            set => _event_type = value;
        }

        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"acc_cinema_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("acc_cinema_id")]
        public int acc_cinema_id
        {
            get => _acc_cinema_id;
            set => _acc_cinema_id = value;
        }
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"com_cinema_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("com_cinema_id")]
        public int com_cinema_id
        {
            get => _com_cinema_id;
            set => _com_cinema_id = value;
        }

        /// <summary>
        /// min_level and max_level are separate signed fields with no check that the minimum is not
        /// above the maximum, so callers must enforce any ordering themselves.
        /// </summary>
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"min_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("min_level")]
        public int min_level
        {
            get => _min_level;
            set => _min_level = value;
        }

        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"max_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("max_level")]
        public int max_level
        {
            get => _max_level;
            set => _max_level = value;
        }

        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"quality", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("quality")]
        public int quality
        {
            get => _quality;
            set => _quality = value;
        }

        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"npc_accept_camp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("npc_accept_camp")]
        public int npc_accept_camp
        {
            get => _npc_accept_camp;
            set => _npc_accept_camp = value;
        }

        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"npc_commit_camp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("npc_commit_camp")]
        public int npc_commit_camp
        {
            get => _npc_commit_camp;
            set => _npc_commit_camp = value;
        }

        /// <summary>
        /// Tag 32 is the first tag that needs two bytes for its key, because a one-byte key holds
        /// only tags 1 to 15.
        /// </summary>
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = @"is_support_teleport", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        [global::System.Xml.Serialization.XmlAttribute("is_support_teleport")]
        public bool is_support_teleport
        {
            get => _is_support_teleport;
            set => _is_support_teleport = value;
        }

        /// <summary>
        /// Tag 33 is the highest tag in this message, so a new field should take a free number from
        /// 34 up and leave every existing number as it is.
        /// </summary>
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name = @"expire_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::System.Xml.Serialization.XmlAttribute("expire_time")]
        public uint expire_time
        {
            get => _expire_time;
            set => _expire_time = value;
        }

        /// <summary>
        /// Separate from the unknown-field slots of the nested PBGoal and of each PBReward.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Same extension pattern as the two smaller types. protobuf-net calls it while reading,
        /// with createIfMissing true, when it meets an unknown tag such as one added later by a
        /// newer peer.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
