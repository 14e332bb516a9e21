/*
 * Defines plain data holders for game configuration that both protobuf-net and
 * System.Xml.Serialization can read and write; each class pairs private backing fields with public
 * get/set properties and has no logic of its own. Scalar settings map to XML attributes, while
 * lists and nested objects map to child elements, so a parent such as PBInteractionConfig,
 * PBSkipConfig, ILucky99Lottery or PBWestRegionConfig loads as one tree of nested elements. List
 * fields start as empty lists and nested-object fields start as null, so callers can iterate lists
 * at once but must check child objects before use. Every class implements IExtensible through a
 * private extension field, which protobuf-net uses to keep fields it does not recognise.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    /// <summary>
    /// One band of a rank reward table, with min_rank and max_rank as attributes, reward as
    /// repeated child elements and reward_jifen as another attribute. Nothing here checks that
    /// min_rank is not above max_rank or that bands do not overlap. For example, min_rank=1,
    /// max_rank=3, reward_jifen=0 and two rewards serialize as an element carrying min_rank="1"
    /// max_rank="3" with no reward_jifen attribute, followed by two reward children.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "PBRankRewardCfg")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBRankRewardCfg")]
    [global::System.Serializable]
    public class PBRankRewardCfg : global::ProtoBuf.IExtensible
    {
        private uint _min_rank;
        private uint _max_rank;
        /// <summary>
        /// Starts as an empty list, so a record with no reward elements still gives a non-null,
        /// empty list. The setter can still replace it with any list, including null.
        /// </summary>
        private List<PBRewardOne> _reward = new List<PBRewardOne>();
        private uint _reward_jifen;
        /// <summary>
        /// Protobuf-net's store for fields this class does not map. It stays null until
        /// GetExtensionObject is called with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// DefaultValue(0) makes XmlSerializer leave the attribute out when the value is 0, and a
        /// missing attribute leaves the field at 0 on load. An absent min_rank and an explicit 0
        /// therefore cannot be told apart after a round trip.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("min_rank")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint min_rank
        {
            get { return _min_rank; }
            set { _min_rank = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("max_rank")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint max_rank
        {
            get { return _max_rank; }
            set { _max_rank = value; }
        }

        /// <summary>
        /// Each PBRewardOne is written as its own sibling reward element, with no wrapper element
        /// around the list. XmlSerializer requires Order on every element member once any element
        /// member in the class uses it, so a new element property here needs an Order too.
        /// </summary>
        [global::System.Xml.Serialization.XmlElement("reward", Order = 3)]
        public List<PBRewardOne> reward
        {
            get { return _reward; }
            set { _reward = value; }
        }

        /// <summary>
        /// Held as uint like the rank bounds, so it cannot hold negatives. An XML value such as
        /// "-1" fails to parse and makes deserialization throw instead of wrapping around.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("reward_jifen")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint reward_jifen
        {
            get { return _reward_jifen; }
            set { _reward_jifen = value; }
        }

        #region IExtensible
        /// <summary>
        /// Explicit IExtensible member through which protobuf-net reaches extensionObject.
        /// Extensible.GetExtensionObject creates the store only when createIfMissing is true, so an
        /// object that never meets an unknown field keeps a null store.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }


    /// <summary>
    /// Holds the continuity_win and continuity_lose notice settings: one int threshold of each kind
    /// as an attribute and one int list of each kind as repeated elements. Values 3 and 5 in
    /// continuity_win_reach_notice are written as two continuity_win_reach_notice elements holding
    /// 3 and 5. The ints are signed, and nothing here rejects negatives or duplicate list values.
    /// </summary>
    [global::System.Xml.Serialization.XmlType(TypeName = "PBWorldNoticeCfg")]
    [global::ProtoBuf.ProtoContract(Name = "PBWorldNoticeCfg")]
    [global::System.Serializable]
    public class PBWorldNoticeCfg : global::ProtoBuf.IExtensible
    {
        private int _continuity_win_exceed_notice;
        private int _continuity_lose_exceed_notice;
        private List<int> _continuity_win_reach_notice = new List<int>();
        private List<int> _continuity_lose_reach_notice = new List<int>();
        private global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlAttribute("continuity_win_exceed_notice")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int continuity_win_exceed_notice
        {
            get { return _continuity_win_exceed_notice; }
            set { _continuity_win_exceed_notice = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("continuity_lose_exceed_notice")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int continuity_lose_exceed_notice
        {
            get { return _continuity_lose_exceed_notice; }
            set { _continuity_lose_exceed_notice = value; }
        }

        /// <summary>
        /// Orders 3 and 4 place every win-list element ahead of every lose-list element when the
        /// object is written. An empty list writes no elements at all, and on load it leaves the
        /// field as the initial empty list.
        /// </summary>
        [global::System.Xml.Serialization.XmlElement("continuity_win_reach_notice", Order = 3)]
        public List<int> continuity_win_reach_notice
        {
            get { return _continuity_win_reach_notice; }
            set { _continuity_win_reach_notice = value; }
        }

        [global::System.Xml.Serialization.XmlElement("continuity_lose_reach_notice", Order = 4)]
        public List<int> continuity_lose_reach_notice
        {
            get { return _continuity_lose_reach_notice; }
            set { _continuity_lose_reach_notice = value; }
        }

        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }


    /// <summary>
    /// Wraps a single float so that PBSkipConfig can hold a list of elements, each carrying a
    /// battleper attribute. A value of 0 matches DefaultValue and is left out of the XML; an absent
    /// attribute reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "PBSkipBattlePer")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBSkipBattlePer")]
    [global::System.Serializable]
    public class PBSkipBattlePer : global::ProtoBuf.IExtensible
    {
        private float _battleper;
        private global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlAttribute("battleper")]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float battleper
        {
            get { return _battleper; }
            set { _battleper = value; }
        }

        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }


    /// <summary>
    /// One row that pairs the int bounds maxbattle and minbattle with a float resper. No check here
    /// keeps minbattle at or below maxbattle. All three default to 0, so a row of zeros serializes
    /// as an element with no attributes and reads back as zeros.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "PBBattleResult")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBBattleResult")]
    [global::System.Serializable]
    public class PBBattleResult : global::ProtoBuf.IExtensible
    {
        private int _maxbattle;
        private int _minbattle;
        private float _resper;
        private global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlAttribute("maxbattle")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxbattle
        {
            get { return _maxbattle; }
            set { _maxbattle = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("minbattle")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int minbattle
        {
            get { return _minbattle; }
            set { _minbattle = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("resper")]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float resper
        {
            get { return _resper; }
            set { _resper = value; }
        }

        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }


    /// <summary>
    /// Container read as two separate repeated children, skipbattleper first and battleresult
    /// second. Nothing links the Nth entry of one list to the Nth entry of the other, and the lists
    /// need not be the same length.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "PBSkipConfig")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBSkipConfig")]
    [global::System.Serializable]
    public class PBSkipConfig : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both lists start empty rather than null, so a configuration that has only battleresult
        /// rows still yields a usable, empty skipbattleper list.
        /// </summary>
        private List<PBSkipBattlePer> _skipbattleper = new List<PBSkipBattlePer>();
        private List<PBBattleResult> _battleresult = new List<PBBattleResult>();
        private global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlElement("skipbattleper", Order = 1)]
        public List<PBSkipBattlePer> skipbattleper
        {
            get { return _skipbattleper; }
            set { _skipbattleper = value; }
        }

        [global::System.Xml.Serialization.XmlElement("battleresult", Order = 2)]
        public List<PBBattleResult> battleresult
        {
            get { return _battleresult; }
            set { _battleresult = value; }
        }

        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }


    /// <summary>
    /// Maps to both serializers. entity_id, level and sheet_name carry ProtoMember tags 1, 2 and 4,
    /// and every member also has an XML mapping. A new ProtoMember needs an unused tag number, and
    /// existing numbers must stay fixed, or previously written data would be read into the wrong
    /// field.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "PBRobotPetProperty")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBRobotPetProperty")]
    [global::System.Serializable]
    public class PBRobotPetProperty : global::ProtoBuf.IExtensible
    {
        private ulong _entity_id;
        private int _level;
        private int _rand_grow_battle;
        private string _sheet_name = string.Empty;
        private List<int> _rand_base = new List<int>();
        private List<int> _rand_grow_base = new List<int>();
        private int _pet_battle_score;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// TwosComplement writes the ulong as a plain varint. Small ids take one byte, but an id
        /// with the top bit set takes the full ten bytes. IsRequired=false together with
        /// DefaultValue(0) lets protobuf-net skip the field when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"entity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [global::System.Xml.Serialization.XmlAttribute("entity_id")]
        public ulong entity_id
        {
            get { return _entity_id; }
            set { _entity_id = value; }
        }

        /// <summary>
        /// ZigZag maps signed values to unsigned ones before varint encoding: -1 becomes 1 and 1
        /// becomes 2. A small negative level therefore stays one byte instead of ten. A reader that
        /// decodes this field with a different format gets wrong values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("level")]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        /// <summary>
        /// Has an XML attribute mapping but no ProtoMember tag, unlike entity_id and level above.
        /// The same holds for pet_battle_score below.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("rand_grow_battle")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rand_grow_battle
        {
            get { return _rand_grow_battle; }
            set { _rand_grow_battle = value; }
        }

        /// <summary>
        /// The field starts as string.Empty, which matches DefaultValue(""). An empty name is
        /// omitted from the XML and protobuf output and reads back as "" rather than null when
        /// absent. An explicit null can still be assigned through the setter.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"sheet_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        [global::System.Xml.Serialization.XmlAttribute("sheet_name")]
        public string sheet_name
        {
            get { return _sheet_name; }
            set { _sheet_name = value; }
        }

        /// <summary>
        /// Written as repeated rand_base elements at Order 5, followed by rand_grow_base elements
        /// at Order 6. Nothing here ties the lengths of the two lists together.
        /// </summary>
        [global::System.Xml.Serialization.XmlElement("rand_base", Order = 5)]
        public List<int> rand_base
        {
            get { return _rand_base; }
            set { _rand_base = value; }
        }

        [global::System.Xml.Serialization.XmlElement("rand_grow_base", Order = 6)]
        public List<int> rand_grow_base
        {
            get { return _rand_grow_base; }
            set { _rand_grow_base = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("pet_battle_score")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pet_battle_score
        {
            get { return _pet_battle_score; }
            set { _pet_battle_score = value; }
        }

        #region IExtensible
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }


    /// <summary>
    /// Root of the interaction table, where interaction_list holds one PBOneInteraction per entry,
    /// each written as an interaction_list element. Duplicate action_id values are not detected
    /// here, so a caller that builds a lookup by action_id must decide which entry wins.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "PBInteractionConfig")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBInteractionConfig")]
    [global::System.Serializable]
    public class PBInteractionConfig : global::ProtoBuf.IExtensible
    {
        private List<PBOneInteraction> _interaction_list = new List<PBOneInteraction>();
        private global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlElement("interaction_list", Order = 1)]
        public List<PBOneInteraction> interaction_list
        {
            get { return _interaction_list; }
            set { _interaction_list = value; }
        }

        #region IExtensible
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }


    /// <summary>
    /// Splits one entry into an action_id attribute and three optional child objects holding logic,
    /// client and UI data.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "PBOneInteraction")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBOneInteraction")]
    [global::System.Serializable]
    public class PBOneInteraction : global::ProtoBuf.IExtensible
    {
        private int _action_id;
        /// <summary>
        /// The three children start as null. DefaultValue(null) keeps a null child out of the XML,
        /// so an entry loaded without, for example, client_data has client_data == null, and code
        /// must check each child before reading its fields.
        /// </summary>
        private PBOneInteractionLogic _logic_data;
        private PBOneInteractionClient _client_data;
        private PBOneInteractionUI _client_ui_data;
        private global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlAttribute("action_id")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int action_id
        {
            get { return _action_id; }
            set { _action_id = value; }
        }

        [global::System.Xml.Serialization.XmlElement("logic_data", Order = 2)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBOneInteractionLogic logic_data
        {
            get { return _logic_data; }
            set { _logic_data = value; }
        }

        [global::System.Xml.Serialization.XmlElement("client_data", Order = 3)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBOneInteractionClient client_data
        {
            get { return _client_data; }
            set { _client_data = value; }
        }


        [global::System.Xml.Serialization.XmlElement("client_ui_data", Order = 4)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBOneInteractionUI client_ui_data
        {
            get { return _client_ui_data; }
            set { _client_ui_data = value; }
        }

        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }


    /// <summary>
    /// Only type carries a ProtoMember tag (1, ZigZag); the other settings are mapped only to XML
    /// attributes. Nothing here bounds cd or dis, so a negative value is kept as given.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "PBOneInteractionLogic")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBOneInteractionLogic")]
    [global::System.Serializable]
    public class PBOneInteractionLogic : global::ProtoBuf.IExtensible
    {
        private int _type;
        private bool _affect_target;
        private int _sys_mode;
        /// <summary>
        /// Both prompt keys start as string.Empty, matching DefaultValue(""), so a missing
        /// attribute reads back as "" rather than null.
        /// </summary>
        private string _src_sys_prompt_key = string.Empty;
        private string _tar_sys_prompt_key = string.Empty;
        private int _cd;
        private float _dis;
        private bool _is_notice;
        private bool _is_lover;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("type")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// With DefaultValue(false), XmlSerializer writes only the value true, so an absent
        /// affect_target, is_notice or is_lover attribute means false.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("affect_target")]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool affect_target
        {
            get { return _affect_target; }
            set { _affect_target = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("sys_mode")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sys_mode
        {
            get { return _sys_mode; }
            set { _sys_mode = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("src_sys_prompt_key")]
        [global::System.ComponentModel.DefaultValue("")]
        public string src_sys_prompt_key
        {
            get { return _src_sys_prompt_key; }
            set { _src_sys_prompt_key = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("tar_sys_prompt_key")]
        [global::System.ComponentModel.DefaultValue("")]
        public string tar_sys_prompt_key
        {
            get { return _tar_sys_prompt_key; }
            set { _tar_sys_prompt_key = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("cd")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cd
        {
            get { return _cd; }
            set { _cd = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("dis")]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float dis
        {
            get { return _dis; }
            set { _dis = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("is_notice")]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_notice
        {
            get { return _is_notice; }
            set { _is_notice = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("is_lover")]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_lover
        {
            get { return _is_lover; }
            set { _is_lover = value; }
        }


        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }


    /// <summary>
    /// Client-side presentation settings for one interaction: floats for distances and time, ints
    /// for direction and effect ids, and bool switches. The int ids and float values all default to
    /// 0 and are omitted from the XML at that value.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "PBOneInteractionClient")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBOneInteractionClient")]
    [global::System.Serializable]
    public class PBOneInteractionClient : global::ProtoBuf.IExtensible
    {
        private float _client_dis;
        private int _dir_type;
        private int _src_sta_afx_id;
        private int _src_loop_afx_id;
        /// <summary>
        /// Unlike the other bools in the file, src_only_anim_loop, tar_only_anim_loop and
        /// delete_fx_when_over start as true and declare DefaultValue(true). XmlSerializer writes
        /// them only when they are false, and an absent attribute means true. If the initializer
        /// changed to false while the attribute stayed true, a saved true would be omitted and
        /// would load back as false.
        /// </summary>
        private bool _src_only_anim_loop = true;
        private int _tar_sta_afx_id;
        private int _tar_loop_afx_id;
        private bool _tar_only_anim_loop = true;
        private bool _delete_fx_when_over = true;
        /// <summary>
        /// No range check applies to force_dis, last_time or client_dis, so negative or zero values
        /// are stored as given.
        /// </summary>
        private float _force_dis;
        private float _last_time;
        private bool _hide_weapon;
        private bool _hide_wing;
        private global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlAttribute("client_dis")]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float client_dis
        {
            get { return _client_dis; }
            set { _client_dis = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("dir_type")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dir_type
        {
            get { return _dir_type; }
            set { _dir_type = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("src_sta_afx_id")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int src_sta_afx_id
        {
            get { return _src_sta_afx_id; }
            set { _src_sta_afx_id = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("src_loop_afx_id")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int src_loop_afx_id
        {
            get { return _src_loop_afx_id; }
            set { _src_loop_afx_id = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("src_only_anim_loop")]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool src_only_anim_loop
        {
            get { return _src_only_anim_loop; }
            set { _src_only_anim_loop = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("tar_sta_afx_id")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int tar_sta_afx_id
        {
            get { return _tar_sta_afx_id; }
            set { _tar_sta_afx_id = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("tar_loop_afx_id")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int tar_loop_afx_id
        {
            get { return _tar_loop_afx_id; }
            set { _tar_loop_afx_id = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("tar_only_anim_loop")]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool tar_only_anim_loop
        {
            get { return _tar_only_anim_loop; }
            set { _tar_only_anim_loop = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("delete_fx_when_over")]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool delete_fx_when_over
        {
            get { return _delete_fx_when_over; }
            set { _delete_fx_when_over = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("force_dis")]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float force_dis
        {
            get { return _force_dis; }
            set { _force_dis = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("last_time")]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float last_time
        {
            get { return _last_time; }
            set { _last_time = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("hide_weapon")]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool hide_weapon
        {
            get { return _hide_weapon; }
            set { _hide_weapon = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("hide_wing")]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool hide_wing
        {
            get { return _hide_wing; }
            set { _hide_wing = value; }
        }

        #region IExtensible
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }


    /// <summary>
    /// name carries ProtoMember tag 1 as well as an XML attribute mapping, while picture is mapped
    /// only to XML. Both start as string.Empty, so an absent value reads back as "" rather than
    /// null.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "PBOneInteractionUI")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBOneInteractionUI")]
    [global::System.Serializable]
    public class PBOneInteractionUI : global::ProtoBuf.IExtensible
    {
        private string _name = string.Empty;
        private string _picture = string.Empty;
        private global::ProtoBuf.IExtension extensionObject;



        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        [global::System.Xml.Serialization.XmlAttribute("name")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("picture")]
        [global::System.ComponentModel.DefaultValue("")]
        public string picture
        {
            get { return _picture; }
            set { _picture = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }


    /// <summary>
    /// Holds a single optional vacuum_phase child. It is null until it is set or loaded, and
    /// DefaultValue(null) keeps a null child out of the XML, so code must check it before reaching
    /// vacuum_phase.vacuum_list.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "ILucky99Lottery")]
    [global::System.Xml.Serialization.XmlType(TypeName = "ILucky99Lottery")]
    [global::System.Serializable]
    public class ILucky99Lottery : global::ProtoBuf.IExtensible
    {
        private VacuumPhase _vacuum_phase;
        private global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlElement("vacuum_phase", Order = 1)]
        [global::System.ComponentModel.DefaultValue(null)]
        public VacuumPhase vacuum_phase
        {
            get { return _vacuum_phase; }
            set { _vacuum_phase = value; }
        }

        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }


    /// <summary>
    /// Wraps a list of VacuumPhaseList entries, written as repeated vacuum_list elements. An empty
    /// list writes nothing and loads as an empty list.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "VacuumPhase")]
    [global::System.Xml.Serialization.XmlType(TypeName = "VacuumPhase")]
    [global::System.Serializable]
    public class VacuumPhase : global::ProtoBuf.IExtensible
    {
        private List<VacuumPhaseList> _vacuum_list = new List<VacuumPhaseList>();
        private global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlElement("vacuum_list", Order = 1)]
        public List<VacuumPhaseList> vacuum_list
        {
            get { return _vacuum_list; }
            set { _vacuum_list = value; }
        }

        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }


    /// <summary>
    /// Each entry stores a start and an end as week and hour pairs. Nothing here checks ranges,
    /// orders the start before the end, or rejects pairs that wrap around. For example,
    /// start_week=6, start_hour=22, end_week=0, end_hour=2 is stored exactly as given, and its
    /// meaning depends on the code that reads it.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "VacuumPhaseList")]
    [global::System.Xml.Serialization.XmlType(TypeName = "VacuumPhaseList")]
    [global::System.Serializable]
    public class VacuumPhaseList : global::ProtoBuf.IExtensible
    {
        private int _start_week;
        private int _start_hour;
        private int _end_week;
        private int _end_hour;
        private global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlAttribute("start_week")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int start_week
        {
            get { return _start_week; }
            set { _start_week = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("start_hour")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int start_hour
        {
            get { return _start_hour; }
            set { _start_hour = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("end_week")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int end_week
        {
            get { return _end_week; }
            set { _end_week = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("end_hour")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int end_hour
        {
            get { return _end_hour; }
            set { _end_hour = value; }
        }

        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }


    /// <summary>
    /// Root of the west region settings: an optional basic_info child that is null when absent,
    /// followed by repeated west_group and npc_postions elements at Orders 2 and 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "PBWestRegionConfig")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBWestRegionConfig")]
    [global::System.Serializable]
    public class PBWestRegionConfig : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Because basic_info may be null after loading, any code that reads its fields needs a
        /// null check first, even when west_group is filled.
        /// </summary>
        private PBWestRegionBasic _basic_info;
        private List<PBWestRegionGroup> _west_group = new List<PBWestRegionGroup>();
        private List<PBWestRegionPostions> _npc_postions = new List<PBWestRegionPostions>();
        private global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlElement("basic_info", Order = 1)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBWestRegionBasic basic_info
        {
            get { return _basic_info; }
            set { _basic_info = value; }
        }

        [global::System.Xml.Serialization.XmlElement("west_group", Order = 2)]
        public List<PBWestRegionGroup> west_group
        {
            get { return _west_group; }
            set { _west_group = value; }
        }

        [global::System.Xml.Serialization.XmlElement("npc_postions", Order = 3)]
        public List<PBWestRegionPostions> npc_postions
        {
            get { return _npc_postions; }
            set { _npc_postions = value; }
        }

        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }


    /// <summary>
    /// Six int attributes, all defaulting to 0 and omitted from the XML at that value.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "PBWestRegionBasic")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBWestRegionBasic")]
    [global::System.Serializable]
    public class PBWestRegionBasic : global::ProtoBuf.IExtensible
    {
        private int _delay_levelid;
        /// <summary>
        /// The *_percent fields are plain ints with no bounds, so values below 0 or above 100 are
        /// kept as given. Nothing here relates waring_percent, normail_percent and enter_percent to
        /// one another.
        /// </summary>
        private int _waring_percent;
        private int _normail_percent;
        private int _enter_percent;
        /// <summary>
        /// min_member_count and max_distance are signed ints with no lower limit, so a 0 from a
        /// missing attribute is indistinguishable from an explicit 0.
        /// </summary>
        private int _min_member_count;
        private int _max_distance;
        private global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlAttribute("delay_levelid")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int delay_levelid
        {
            get { return _delay_levelid; }
            set { _delay_levelid = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("waring_percent")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int waring_percent
        {
            get { return _waring_percent; }
            set { _waring_percent = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("normail_percent")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int normail_percent
        {
            get { return _normail_percent; }
            set { _normail_percent = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("enter_percent")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int enter_percent
        {
            get { return _enter_percent; }
            set { _enter_percent = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("min_member_count")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int min_member_count
        {
            get { return _min_member_count; }
            set { _min_member_count = value; }
        }

        [global::System.Xml.Serialization.XmlAttribute("max_distance")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int max_distance
        {
            get { return _max_distance; }
            set { _max_distance = value; }
        }

        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }


    /// <summary>
    /// Ties one levelid attribute to a list of PBWestRegionNPCGroup children, written as npc_group
    /// elements. Duplicate levelid values across groups are not detected here.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "PBWestRegionGroup")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBWestRegionGroup")]
    [global::System.Serializable]
    public class PBWestRegionGroup : global::ProtoBuf.IExtensible
    {
        private int _levelid;
        /// <summary>
        /// Starts empty, so a group that has a levelid but no npc_group elements loads with an
        /// empty, non-null list.
        /// </summary>
        private List<PBWestRegionNPCGroup> _npc_group = new List<PBWestRegionNPCGroup>();
        private global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlAttribute("levelid")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int levelid
        {
            get { return _levelid; }
            set { _levelid = value; }
        }

        [global::System.Xml.Serialization.XmlElement("npc_group", Order = 2)]
        public List<PBWestRegionNPCGroup> npc_group
        {
            get { return _npc_group; }
            set { _npc_group = value; }
        }

        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }


}
