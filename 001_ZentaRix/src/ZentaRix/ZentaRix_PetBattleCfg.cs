/*
 * Declares protobuf-net contracts for a pet-battle configuration tree, with no logic beyond
 * property access. PBPetBattleCfg is the root: it holds scalar limits, a dungeon_sheet string,
 * lists of PBRobotArrayCfg and PBRankRewardCfg entries, one PBFightRewardCfg, and further nested
 * and repeated members. Each PBRobotArrayCfg lists PBRobotOne pets, and PBFightRewardCfg holds
 * winner and loser lists of PBRewardOne. Every repeated member follows one pattern: a readonly
 * list created with the object, returned by the getter and refilled in place by the setter, into
 * which protobuf-net and XmlSerializer append items while decoding.
 */
namespace ZentaRix{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Scalars are ZigZag ints, skipped when 0. Nested single messages are skipped when null and
    /// stay null if absent. The four repeated members are never null, because their lists exist
    /// from construction.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPetBattleCfg")]
    [XmlTypeAttribute(TypeName="PBPetBattleCfg")]
    public class PBPetBattleCfg : global::ProtoBuf.IExtensible
    {
        private string _dungeon_sheet = string.Empty;
        private int _max_rank_num;
        private int _max_record_num;
        private int _push_rank_num;
        private PBFightRewardCfg _fight_reward_cfg;
        private PBWorldNoticeCfg _world_notice_cfg;
        private PBSkipConfig _quick_end_battle_cfg;

        public PBPetBattleCfg() {}
        
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dungeon_sheet", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValueAttribute("")]
        [XmlAttribute("dungeon_sheet")]
        public string dungeon_sheet
        {
            get { return _dungeon_sheet; }
            set { _dungeon_sheet = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"max_rank_num", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValueAttribute(default(int))]
        [XmlAttribute("max_rank_num")]
        public int max_rank_num
        {
            get { return _max_rank_num; }
            set { _max_rank_num = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"max_record_num", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValueAttribute(default(int))]
        [XmlAttribute("max_record_num")]
        public int max_record_num
        {
            get { return _max_record_num; }
            set { _max_record_num = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"push_rank_num", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValueAttribute(default(int))]
        [XmlAttribute("push_rank_num")]
        public int push_rank_num
        {
            get { return _push_rank_num; }
            set { _push_rank_num = value; }
        }
        /// <summary>
        /// Readonly, so the list object itself is fixed for the life of the config, and decoding
        /// adds each tag 5 item to this same list. Lists have no DefaultValue or IsRequired: an
        /// empty list writes nothing, and a decoded message without tag 5 leaves it empty rather
        /// than null. Items are written as one length-delimited record per element.
        /// </summary>
        private readonly List<PBRobotArrayCfg> _robot_array_cfg = new List<PBRobotArrayCfg>();
        [global::ProtoBuf.ProtoMember(5, Name=@"robot_array_cfg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("robot_array_cfg", Order=5)]
        public List<PBRobotArrayCfg> robot_array_cfg
        {
            get { return _robot_array_cfg; }
            // The setter clears the existing list and copies value's items into it, so callers
            // keep the same list reference. Assigning a two-item list always leaves Count at 2,
            // whatever was there before. Passing null throws from AddRange after the clear has
            // already emptied the list.
            set { robot_array_cfg.Clear(); robot_array_cfg.AddRange(value);}
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"fight_reward_cfg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValueAttribute(null)]
        [XmlElement(ElementName="fight_reward_cfg", Order=6)]
        public PBFightRewardCfg fight_reward_cfg
        {
            get { return _fight_reward_cfg; }
            set { _fight_reward_cfg = value; }
        }
        private readonly List<PBRankRewardCfg> _rank_reward_cfg = new List<PBRankRewardCfg>();
        [global::ProtoBuf.ProtoMember(7, Name=@"rank_reward_cfg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("rank_reward_cfg", Order=7)]
        public List<PBRankRewardCfg> rank_reward_cfg
        {
            get { return _rank_reward_cfg; }
            set { rank_reward_cfg.Clear(); rank_reward_cfg.AddRange(value);}
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"world_notice_cfg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValueAttribute(null)]
        [XmlElement(ElementName="world_notice_cfg", Order=8)]
        public PBWorldNoticeCfg world_notice_cfg
        {
            get { return _world_notice_cfg; }
            set { _world_notice_cfg = value; }
        }
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"quick_end_battle_cfg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValueAttribute(null)]
        [XmlElement(ElementName="quick_end_battle_cfg", Order=9)]
        public PBSkipConfig quick_end_battle_cfg
        {
            get { return _quick_end_battle_cfg; }
            set { _quick_end_battle_cfg = value; }
        }
        /// <summary>
        /// Each string becomes its own tag 10 field on the wire and its own settle_up_time element
        /// in XML, with no wrapper element around the list. The strings are not parsed here.
        /// </summary>
        private readonly List<string> _settle_up_time = new List<string>();
        [global::ProtoBuf.ProtoMember(10, Name=@"settle_up_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("settle_up_time", Order=10)]
        public List<string> settle_up_time
        {
            get { return _settle_up_time; }
            set { settle_up_time.Clear(); settle_up_time.AddRange(value);}
        }
        private readonly List<PBRobotPetProperty> _robot_pet_property = new List<PBRobotPetProperty>();
        [global::ProtoBuf.ProtoMember(11, Name=@"robot_pet_property", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("robot_pet_property", Order=11)]
        public List<PBRobotPetProperty> robot_pet_property
        {
            get { return _robot_pet_property; }
            set { robot_pet_property.Clear(); robot_pet_property.AddRange(value);}
        }
    }

    /// <summary>
    /// One robot pet: a 64-bit pet_entity_id written FixedSize (always eight bytes), a pet_sheet
    /// string and a ZigZag pet_level.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRobotOne")]
    [XmlTypeAttribute(TypeName="PBRobotOne")]
    public class PBRobotOne : global::ProtoBuf.IExtensible
    {
        private ulong _pet_entity_id;
        private string _pet_sheet = string.Empty;
        private int _pet_level;

        public PBRobotOne() {}
        
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pet_entity_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValueAttribute(default(ulong))]
        [XmlAttribute("pet_entity_id")]
        public ulong pet_entity_id
        {
            get { return _pet_entity_id; }
            set { _pet_entity_id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pet_sheet", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValueAttribute("")]
        [XmlAttribute("pet_sheet")]
        public string pet_sheet
        {
            get { return _pet_sheet; }
            set { _pet_sheet = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pet_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValueAttribute(default(int))]
        [XmlAttribute("pet_level")]
        public int pet_level
        {
            get { return _pet_level; }
            set { _pet_level = value; }
        }
    }

    /// <summary>
    /// Describes one robot player and its pet list. Tag order differs from field order:
    /// robot_player_name is tag 1 and robot_player_role is tag 2, while the private fields list the
    /// role first, and only the tags matter on the wire. The four uint members use FixedSize, so
    /// each costs four bytes whenever it is written, however small the value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRobotArrayCfg")]
    [XmlTypeAttribute(TypeName="PBRobotArrayCfg")]
    public class PBRobotArrayCfg : global::ProtoBuf.IExtensible
    {
        private uint _robot_player_role;
        private string _robot_player_name = string.Empty;
        private uint _robot_player_gender;
        /// <summary>
        /// Starts at 100 to match DefaultValue((uint)100). A level of 100 is not written, and a
        /// message without tag 4 decodes as 100 because the field keeps this initial value. The two
        /// must change together: with an initializer of 50 and a DefaultValue of 100, a sender's
        /// 100 would be omitted and read back as 50. A level of 0 differs from the default and is
        /// written.
        /// </summary>
        private uint _robot_player_level = (uint)100;
        private uint _robot_id;

        public PBRobotArrayCfg() {}
        
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"robot_player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValueAttribute("")]
        [XmlAttribute("robot_player_name")]
        public string robot_player_name
        {
            get { return _robot_player_name; }
            set { _robot_player_name = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"robot_player_role", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValueAttribute(default(uint))]
        [XmlAttribute("robot_player_role")]
        public uint robot_player_role
        {
            get { return _robot_player_role; }
            set { _robot_player_role = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"robot_player_gender", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValueAttribute(default(uint))]
        [XmlAttribute("robot_player_gender")]
        public uint robot_player_gender
        {
            get { return _robot_player_gender; }
            set { _robot_player_gender = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"robot_player_level", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValueAttribute((uint)100)]
        [XmlAttribute("robot_player_level")]
        public uint robot_player_level
        {
            get { return _robot_player_level; }
            set { _robot_player_level = value; }
        }
        /// <summary>
        /// Pets are written and read back in list order, so their sequence survives a round trip.
        /// </summary>
        private readonly List<PBRobotOne> _robot_pet_list = new List<PBRobotOne>();
        [global::ProtoBuf.ProtoMember(5, Name=@"robot_pet_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("robot_pet_list", Order=5)]
        public List<PBRobotOne> robot_pet_list
        {
            get { return _robot_pet_list; }
            set { robot_pet_list.Clear(); robot_pet_list.AddRange(value);}
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"robot_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValueAttribute(default(uint))]
        [XmlAttribute("robot_id")]
        public uint robot_id
        {
            get { return _robot_id; }
            set { _robot_id = value; }
        }
    }

    /// <summary>
    /// sheet_id names an entry by string, and count is a ZigZag int, so negative counts pass
    /// through unchanged. Nothing here bounds either value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRewardOne")]
    [XmlTypeAttribute(TypeName="PBRewardOne")]
    public class PBRewardOne : global::ProtoBuf.IExtensible
    {
        private string _sheet_id = string.Empty;
        private int _count;

        public PBRewardOne() {}
        
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sheet_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValueAttribute("")]
        [XmlAttribute("sheet_id")]
        public string sheet_id
        {
            get { return _sheet_id; }
            set { _sheet_id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValueAttribute(default(int))]
        [XmlAttribute("count")]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
    }

    /// <summary>
    /// Has no scalar members, only two lists, so an instance with both lists empty encodes to zero
    /// bytes. Nested in PBPetBattleCfg, it is still sent as tag 6 with length 0 whenever it is
    /// non-null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFightRewardCfg")]
    [XmlTypeAttribute(TypeName="PBFightRewardCfg")]
    public class PBFightRewardCfg : global::ProtoBuf.IExtensible
    {

        public PBFightRewardCfg() {}
        
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        /// <summary>
        /// winner_reward and loser_reward use separate tags (1 and 2), so their items stay apart on
        /// the wire even though both lists hold PBRewardOne.
        /// </summary>
        private readonly List<PBRewardOne> _winner_reward = new List<PBRewardOne>();
        [global::ProtoBuf.ProtoMember(1, Name=@"winner_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("winner_reward", Order=1)]
        public List<PBRewardOne> winner_reward
        {
            get { return _winner_reward; }
            set { winner_reward.Clear(); winner_reward.AddRange(value);}
        }
        private readonly List<PBRewardOne> _loser_reward = new List<PBRewardOne>();
        [global::ProtoBuf.ProtoMember(2, Name=@"loser_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("loser_reward", Order=2)]
        public List<PBRewardOne> loser_reward
        {
            get { return _loser_reward; }
            set { loser_reward.Clear(); loser_reward.AddRange(value);}
        }
    }
}
