/*
 * Declares data classes for marriage, divorce, battle and evil settings. Each class only pairs
 * private fields with get/set properties and has no logic or validation. Every class carries a
 * ProtoContract name and XmlSerializer attributes: scalar members map to XML attributes, while
 * nested classes and lists map to XML elements whose Order values set their sequence.
 * PBConfigMarriage sits at the top of the marriage tree and links the condition and settings
 * objects below it. PBConfigMarriageCost is reused wherever an item list is needed. Each class
 * also keeps a protobuf-net extension slot through IExtensible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace ZentaRix
{
    [Serializable, ProtoContract(Name = @"PBIMBattleBasicVar")]
    [XmlType(TypeName = "PBIMBattleBasicVar")]
    public partial class PBIMBattleBasicVar : IExtensible
    {
        /// <summary>
        /// Every scalar member of PBIMBattleBasicVar pairs a private field with a DefaultValue
        /// equal to its initializer. XmlSerializer therefore leaves a member out of the output
        /// while it still holds that value, and a missing attribute reads back as that same value.
        /// For example, imbattle_sign_end left at 0 produces no imbattle_sign_end attribute at all.
        /// </summary>
        private float _imbattle_sign_end = default(float);

        [DefaultValue(default(float))]
        [XmlAttribute("imbattle_sign_end")]
        public float imbattle_sign_end
        {
            // The getter returns the stored float as is; nothing converts or clamps it on the way
            // out.
            get { return _imbattle_sign_end; }
            // Any float is accepted, including negative values, NaN and infinity. Nothing here
            // orders imbattle_sign_end against imbattle_sign_lock_end or imbattle_pvp_end, so any
            // relation between these times is left to the code that reads them.
            set { _imbattle_sign_end = value; }
        }

        private float _imbattle_sign_lock_end = default(float);

        [DefaultValue(default(float))]
        [XmlAttribute("imbattle_sign_lock_end")]
        public float imbattle_sign_lock_end
        {
            get { return _imbattle_sign_lock_end; }
            set { _imbattle_sign_lock_end = value; }
        }

        private float _imbattle_pvp_end = default(float);

        [DefaultValue(default(float))]
        [XmlAttribute("imbattle_pvp_end")]
        public float imbattle_pvp_end
        {
            get { return _imbattle_pvp_end; }
            set { _imbattle_pvp_end = value; }
        }

        /// <summary>
        /// The member name is kept as spelled. The XmlAttribute string is what binds the XML data,
        /// so renaming only the property leaves existing XML working, but changing the attribute
        /// string would stop current XML from binding to this member.
        /// </summary>
        private int _imbattle_win_scends = default(int);

        [DefaultValue(default(int))]
        [XmlAttribute("imbattle_win_scends")]
        public int imbattle_win_scends
        {
            get { return _imbattle_win_scends; }
            set { _imbattle_win_scends = value; }
        }

        /// <summary>
        /// String members start as an empty string rather than null, so reading one on a fresh
        /// instance does not yield null. The setter still accepts null without a check, and an
        /// empty string is omitted from XML because it equals the DefaultValue.
        /// </summary>
        private string _imbattle_token = "";

        [DefaultValue("")]
        [XmlAttribute("imbattle_token")]
        public string imbattle_token
        {
            get { return _imbattle_token; }
            set { _imbattle_token = value; }
        }
        /// <summary>
        /// Zero is both the initial value and the DefaultValue. A configured 0 therefore cannot be
        /// told apart from an absent attribute once the data is read back.
        /// </summary>
        private int _max_sign_battle = default(int);

        [DefaultValue(default(int))]
        [XmlAttribute("max_sign_battle")]
        public int max_sign_battle
        {
            get { return _max_sign_battle; }
            set { _max_sign_battle = value; }
        }

        /// <summary>
        /// Held as a single raw string. Nothing in these classes parses or splits it, so its format
        /// is interpreted only by the code that reads the property.
        /// </summary>
        private string _imbattle_kill_rank_reward = "";

        [DefaultValue("")]
        [XmlAttribute("imbattle_kill_rank_reward")]
        public string imbattle_kill_rank_reward
        {
            get { return _imbattle_kill_rank_reward; }
            set { _imbattle_kill_rank_reward = value; }
        }

        private int _imbattle_sign_level_limit = default(int);

        [DefaultValue(default(int))]
        [XmlAttribute("imbattle_sign_level_limit")]
        public int imbattle_sign_level_limit
        {
            get { return _imbattle_sign_level_limit; }
            set { _imbattle_sign_level_limit = value; }
        }

        /// <summary>
        /// Stored as a plain int with no range rule; negative values are kept as given.
        /// </summary>
        private int _imbattle_pvp_notice = default(int);

        [DefaultValue(default(int))]
        [XmlAttribute("imbattle_pvp_notice")]
        public int imbattle_pvp_notice
        {
            get { return _imbattle_pvp_notice; }
            set { _imbattle_pvp_notice = value; }
        }

        /// <summary>
        /// A float like the other end-time members, with the same default-of-0 omission rule.
        /// </summary>
        private float _imbattle_rest_end_time = default(float);

        [DefaultValue(default(float))]
        [XmlAttribute("imbattle_rest_end_time")]
        public float imbattle_rest_end_time
        {
            get { return _imbattle_rest_end_time; }
            set { _imbattle_rest_end_time = value; }
        }

        /// <summary>
        /// No lower or upper bound is enforced. A value of 0 is both the default and what an absent
        /// attribute produces.
        /// </summary>
        private int _imbattle_max_member = default(int);

        [DefaultValue(default(int))]
        [XmlAttribute("imbattle_max_member")]
        public int imbattle_max_member
        {
            get { return _imbattle_max_member; }
            set { _imbattle_max_member = value; }
        }
        /// <summary>
        /// Backing slot for protobuf-net extension data. It stays null until GetExtensionObject is
        /// called with createIfMissing set to true.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reachable only through an IExtensible reference.
        /// Extensible.GetExtensionObject takes the field by ref so it can create and store the
        /// extension object on first request; with createIfMissing false it can return null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"PBIMBattleList")]
    [XmlType(TypeName = "PBIMBattleList")]
    public partial class PBIMBattleList : IExtensible
    {
        /// <summary>
        /// Pairs a week_day number with a battles string. No range is enforced on week_day, so 0,
        /// negative values or values above 7 are stored as given, and battles is kept unparsed.
        /// </summary>
        private int _week_day = default(int);

        [DefaultValue(default(int))]
        [XmlAttribute("week_day")]
        public int week_day
        {
            get { return _week_day; }
            set { _week_day = value; }
        }

        private string _battles = "";

        [DefaultValue("")]
        [XmlAttribute("battles")]
        public string battles
        {
            get { return _battles; }
            set { _battles = value; }
        }
        /// <summary>
        /// Each instance owns its own extension slot, using the same pattern as PBIMBattleBasicVar.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"PBEvilCfg")]
    [XmlType(TypeName = "PBEvilCfg")]
    public partial class PBEvilCfg : IExtensible
    {
        /// <summary>
        /// No member of PBEvilCfg constrains another. kill_ratio1 and kill_ratio2 are not capped by
        /// max_ratio here, and use_times is not checked against gain_times or kill_times, so any
        /// such limit must be applied by the reader.
        /// </summary>
        private int _use_drop_hp = default(int);

        [DefaultValue(default(int))]
        [XmlAttribute("use_drop_hp")]
        public int use_drop_hp
        {
            get { return _use_drop_hp; }
            set { _use_drop_hp = value; }
        }

        private int _gain_times = default(int);

        [DefaultValue(default(int))]
        [XmlAttribute("gain_times")]
        public int gain_times
        {
            get { return _gain_times; }
            set { _gain_times = value; }
        }

        private int _use_times = default(int);

        [DefaultValue(default(int))]
        [XmlAttribute("use_times")]
        public int use_times
        {
            get { return _use_times; }
            set { _use_times = value; }
        }

        /// <summary>
        /// An int with default 0; a 0 written by a config author is dropped from XML and reads back
        /// as 0.
        /// </summary>
        private int _kill_cd = default(int);

        [DefaultValue(default(int))]
        [XmlAttribute("kill_cd")]
        public int kill_cd
        {
            get { return _kill_cd; }
            set { _kill_cd = value; }
        }

        private int _apron_ratio = default(int);

        [DefaultValue(default(int))]
        [XmlAttribute("apron_ratio")]
        public int apron_ratio
        {
            get { return _apron_ratio; }
            set { _apron_ratio = value; }
        }

        /// <summary>
        /// man_apron_sheet and women_apron_sheet are independent strings. Setting one leaves the
        /// other untouched, and an empty value is omitted from XML.
        /// </summary>
        private string _man_apron_sheet = "";

        [DefaultValue("")]
        [XmlAttribute("man_apron_sheet")]
        public string man_apron_sheet
        {
            get { return _man_apron_sheet; }
            set { _man_apron_sheet = value; }
        }
        private string _women_apron_sheet = "";

        [DefaultValue("")]
        [XmlAttribute("women_apron_sheet")]
        public string women_apron_sheet
        {
            get { return _women_apron_sheet; }
            set { _women_apron_sheet = value; }
        }

        private int _kill_times = default(int);

        [DefaultValue(default(int))]
        [XmlAttribute("kill_times")]
        public int kill_times
        {
            get { return _kill_times; }
            set { _kill_times = value; }
        }

        /// <summary>
        /// The float ratio members all default to 0.0 and are stored without range checks, so a
        /// value above max_ratio or below zero is kept.
        /// </summary>
        private float _kill_ratio1 = default(float);

        [DefaultValue(default(float))]
        [XmlAttribute("kill_ratio1")]
        public float kill_ratio1
        {
            get { return _kill_ratio1; }
            set { _kill_ratio1 = value; }
        }

        private float _kill_ratio2 = default(float);

        [DefaultValue(default(float))]
        [XmlAttribute("kill_ratio2")]
        public float kill_ratio2
        {
            get { return _kill_ratio2; }
            set { _kill_ratio2 = value; }
        }

        private float _max_ratio = default(float);

        [DefaultValue(default(float))]
        [XmlAttribute("max_ratio")]
        public float max_ratio
        {
            get { return _max_ratio; }
            set { _max_ratio = value; }
        }

        /// <summary>
        /// Starts as an empty list so callers can Add without a null check. Assigning through the
        /// setter replaces the whole list, and the setter accepts null.
        /// </summary>
        private List<PBEvilDropHp> _drop_hp_list = new List<PBEvilDropHp>();

        /// <summary>
        /// Order = 12 matches this member's position among the declared members. Once one member of
        /// a class uses an Order, XmlSerializer rejects the type with an inconsistent-sequencing
        /// error unless every other element member also has one, so a new element member needs an
        /// Order too.
        /// </summary>
        [XmlElement("drop_hp_list", Order = 12)]
        public List<PBEvilDropHp> drop_hp_list
        {
            get { return _drop_hp_list; }
            set { _drop_hp_list = value; }
        }

        private int _durance_rate = default(int);

        [DefaultValue(default(int))]
        [XmlAttribute("durance_rate")]
        public int durance_rate
        {
            get { return _durance_rate; }
            set { _durance_rate = value; }
        }

        /// <summary>
        /// act_kill_ratio1, act_kill_ratio2 and act_max_ratio form a second float set alongside
        /// kill_ratio1, kill_ratio2 and max_ratio. All six default to 0 and are stored
        /// independently, so filling one set leaves the other at 0.
        /// </summary>
        private float _act_kill_ratio1 = default(float);

        [DefaultValue(default(float))]
        [XmlAttribute("act_kill_ratio1")]
        public float act_kill_ratio1
        {
            get { return _act_kill_ratio1; }
            set { _act_kill_ratio1 = value; }
        }

        private float _act_kill_ratio2 = default(float);

        [DefaultValue(default(float))]
        [XmlAttribute("act_kill_ratio2")]
        public float act_kill_ratio2
        {
            get { return _act_kill_ratio2; }
            set { _act_kill_ratio2 = value; }
        }

        private float _act_max_ratio = default(float);

        [DefaultValue(default(float))]
        [XmlAttribute("act_max_ratio")]
        public float act_max_ratio
        {
            get { return _act_max_ratio; }
            set { _act_max_ratio = value; }
        }
        /// <summary>
        /// Extension slot, as in the classes above; it is null until first requested with
        /// createIfMissing true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"PBEvilDropHp")]
    [XmlType(TypeName = "PBEvilDropHp")]
    public partial class PBEvilDropHp : IExtensible
    {
        /// <summary>
        /// Represents one entry of PBEvilCfg.drop_hp_list and repeats the use_drop_hp name
        /// alongside a min_rate and max_rate pair. The pair is not checked, so a min_rate above
        /// max_rate, or both left at the default 0, is stored as given.
        /// </summary>
        private int _use_drop_hp = default(int);

        [DefaultValue(default(int))]
        [XmlAttribute("use_drop_hp")]
        public int use_drop_hp
        {
            get { return _use_drop_hp; }
            set { _use_drop_hp = value; }
        }

        private int _min_rate = default(int);

        [DefaultValue(default(int))]
        [XmlAttribute("min_rate")]
        public int min_rate
        {
            get { return _min_rate; }
            set { _min_rate = value; }
        }

        private int _max_rate = default(int);

        [DefaultValue(default(int))]
        [XmlAttribute("max_rate")]
        public int max_rate
        {
            get { return _max_rate; }
            set { _max_rate = value; }
        }
        /// <summary>
        /// Each list entry carries its own extension slot, separate from the owning PBEvilCfg.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"PBConfigMarriage")]
    [XmlType(TypeName = "PBConfigMarriage")]
    public partial class PBConfigMarriage : IExtensible
    {
        /// <summary>
        /// Serves as the root of the marriage settings. Each of its six members references another
        /// config object and starts as null, so a consumer must check for null before reading a
        /// nested setting. Because of DefaultValue(null), XmlSerializer writes no element for a
        /// member left null.
        /// </summary>
        private PBConfigMarryCondition _marry_condition_cfg = default(PBConfigMarryCondition);

        /// <summary>
        /// The order of the attributes on a member has no effect. Order 1 to 6 across the six
        /// members sets their element sequence in the XML.
        /// </summary>
        [XmlElement("marry_condition_cfg", Order = 1)]
        [DefaultValue(null)]
        public PBConfigMarryCondition marry_condition_cfg
        {
            get { return _marry_condition_cfg; }
            set { _marry_condition_cfg = value; }
        }

        private PBConfigMarry _marry_cfg = default(PBConfigMarry);

        [DefaultValue(null)]
        [XmlElement("marry_cfg", Order = 2)]
        public PBConfigMarry marry_cfg
        {
            get { return _marry_cfg; }
            set { _marry_cfg = value; }
        }

        private PBConfigDivorceCondition _divorce_condition_cfg = default(PBConfigDivorceCondition);

        [XmlElement("divorce_condition_cfg", Order = 3)]
        [DefaultValue(null)]
        public PBConfigDivorceCondition divorce_condition_cfg
        {
            get { return _divorce_condition_cfg; }
            set { _divorce_condition_cfg = value; }
        }

        private PBConfigDivorce _divorce_cfg = default(PBConfigDivorce);

        [XmlElement("divorce_cfg", Order = 4)]
        [DefaultValue(null)]
        public PBConfigDivorce divorce_cfg
        {
            get { return _divorce_cfg; }
            set { _divorce_cfg = value; }
        }

        private PBConfigMarryMarch _march_cfg = default(PBConfigMarryMarch);

        [DefaultValue(null)]
        [XmlElement("march_cfg", Order = 5)]
        public PBConfigMarryMarch march_cfg
        {
            get { return _march_cfg; }
            set { _march_cfg = value; }
        }

        private PBConfigWedding _wedding_cfg = default(PBConfigWedding);

        [DefaultValue(null)]
        [XmlElement("wedding_cfg", Order = 6)]
        public PBConfigWedding wedding_cfg
        {
            get { return _wedding_cfg; }
            set { _wedding_cfg = value; }
        }
        /// <summary>
        /// The root keeps its own extension slot, independent of the nested objects' slots.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"PBConfigMarriageCost")]
    [XmlType(TypeName = "PBConfigMarriageCost")]
    public partial class PBConfigMarriageCost : IExtensible
    {
        /// <summary>
        /// Wraps a single list of PBTemplateItemQuantity. The same class is reused for price_list
        /// and have_equip_list in PBConfigMarryCondition, success_gain_list in PBConfigMarry, and
        /// deal_cost_list and force_cost_list in PBConfigDivorceCondition, so changing its shape
        /// affects all five uses.
        /// </summary>
        private List<PBTemplateItemQuantity> _price = new List<PBTemplateItemQuantity>();

        /// <summary>
        /// XmlElement on a list writes each item as its own price element with no wrapping
        /// container element.
        /// </summary>
        [XmlElement("price", Order = 1)]
        public List<PBTemplateItemQuantity> price
        {
            get { return _price; }
            set { _price = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"PBConfigMarryCondition")]
    [XmlType(TypeName = "PBConfigMarryCondition")]
    public partial class PBConfigMarryCondition : IExtensible
    {
        /// <summary>
        /// is_allow_same_sex is an int, not a bool, so any value, not just 0 and 1, is stored. How
        /// a nonzero value is treated is decided by the code that reads it.
        /// </summary>
        private int _is_allow_same_sex = default(int);

        [DefaultValue(default(int))]
        [XmlAttribute("is_allow_same_sex")]
        public int is_allow_same_sex
        {
            get { return _is_allow_same_sex; }
            set { _is_allow_same_sex = value; }
        }

        /// <summary>
        /// price_list and have_equip_list are separate PBConfigMarriageCost objects, each null
        /// until assigned. A null price_list writes no element, while an assigned object with an
        /// empty price list still writes a price_list element.
        /// </summary>
        private PBConfigMarriageCost _price_list = default(PBConfigMarriageCost);

        [DefaultValue(null)]
        [XmlElement("price_list", Order = 2)]
        public PBConfigMarriageCost price_list
        {
            get { return _price_list; }
            set { _price_list = value; }
        }

        /// <summary>
        /// min_level_male and min_level_female are independent thresholds, both 0 by default, and
        /// neither is checked against max_level_gap.
        /// </summary>
        private int _min_level_male = default(int);

        [DefaultValue(default(int))]
        [XmlAttribute("min_level_male")]
        public int min_level_male
        {
            get { return _min_level_male; }
            set { _min_level_male = value; }
        }

        private int _min_level_female = default(int);

        [DefaultValue(default(int))]
        [XmlAttribute("min_level_female")]
        public int min_level_female
        {
            get { return _min_level_female; }
            set { _min_level_female = value; }
        }

        private int _max_level_gap = default(int);

        [DefaultValue(default(int))]
        [XmlAttribute("max_level_gap")]
        public int max_level_gap
        {
            get { return _max_level_gap; }
            set { _max_level_gap = value; }
        }

        /// <summary>
        /// Stored as a plain int; a 0 left here is omitted from XML and reads back as 0.
        /// </summary>
        private int _min_friend_point = default(int);

        [DefaultValue(default(int))]
        [XmlAttribute("min_friend_point")]
        public int min_friend_point
        {
            get { return _min_friend_point; }
            set { _min_friend_point = value; }
        }

        private PBConfigMarriageCost _have_equip_list = default(PBConfigMarriageCost);

        [DefaultValue(null)]
        [XmlElement("have_equip_list", Order = 7)]
        public PBConfigMarriageCost have_equip_list
        {
            get { return _have_equip_list; }
            set { _have_equip_list = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"PBConfigMarryDyTitle")]
    [XmlType(TypeName = "PBConfigMarryDyTitle")]
    public partial class PBConfigMarryDyTitle : IExtensible
    {
        /// <summary>
        /// Pairs a title_sheet string with a relation_type int. PBConfigMarry.check_dytitle holds a
        /// list of these entries.
        /// </summary>
        private string _title_sheet = "";

        [DefaultValue("")]
        [XmlAttribute("title_sheet")]
        public string title_sheet
        {
            get { return _title_sheet; }
            set { _title_sheet = value; }
        }

        private int _relation_type = default(int);

        [DefaultValue(default(int))]
        [XmlAttribute("relation_type")]
        public int relation_type
        {
            get { return _relation_type; }
            set { _relation_type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"PBConfigMarry")]
    [XmlType(TypeName = "PBConfigMarry")]
    public partial class PBConfigMarry : IExtensible
    {
        /// <summary>
        /// PBConfigMarry has a max_member_ack_second member with the same name as the one in
        /// PBConfigDivorce, but the two are separate fields in separate classes and are configured
        /// independently.
        /// </summary>
        private int _max_member_ack_second = default(int);

        [DefaultValue(default(int))]
        [XmlAttribute("max_member_ack_second")]
        public int max_member_ack_second
        {
            get { return _max_member_ack_second; }
            set { _max_member_ack_second = value; }
        }

        private PBConfigMarriageCost _success_gain_list = default(PBConfigMarriageCost);

        [DefaultValue(null)]
        [XmlElement("success_gain_list", Order = 2)]
        public PBConfigMarriageCost success_gain_list
        {
            get { return _success_gain_list; }
            set { _success_gain_list = value; }
        }

        /// <summary>
        /// The spelling is part of the XML attribute name, so correcting it in the XmlAttribute
        /// string would stop current XML from binding to this member.
        /// </summary>
        private string _success_freind_mail = "";

        [DefaultValue("")]
        [XmlAttribute("success_freind_mail")]
        public string success_freind_mail
        {
            get { return _success_freind_mail; }
            set { _success_freind_mail = value; }
        }

        /// <summary>
        /// Titles are plain strings, each written as its own success_gain_title element. The list
        /// starts empty, and the setter accepts null.
        /// </summary>
        private List<string> _success_gain_title = new List<string>();

        [XmlElement("success_gain_title", Order = 5)]
        public List<string> success_gain_title
        {
            get { return _success_gain_title; }
            set { _success_gain_title = value; }
        }

        private string _success_server_notice = "";

        [DefaultValue("")]
        [XmlAttribute("success_server_notice")]
        public string success_server_notice
        {
            get { return _success_server_notice; }
            set { _success_server_notice = value; }
        }

        /// <summary>
        /// No link to add_exp_percent is made here; the two ints are stored separately.
        /// </summary>
        private int _max_success_gain_item_exp = default(int);

        [DefaultValue(default(int))]
        [XmlAttribute("max_success_gain_item_exp")]
        public int max_success_gain_item_exp
        {
            get { return _max_success_gain_item_exp; }
            set { _max_success_gain_item_exp = value; }
        }

        /// <summary>
        /// Unlike the other int members, this one starts at 500 and its DefaultValue is also 500.
        /// XmlSerializer omits the attribute while the value is 500, and an absent attribute leaves
        /// the initializer's 500 in place, whereas an explicit 0 is written out. If the initializer
        /// and DefaultValue ever differed, a value equal to the DefaultValue would be dropped on
        /// write and come back as the initializer's value.
        /// </summary>
        private int _add_exp_percent = (int)500;

        [DefaultValue((int)500)]
        [XmlAttribute("add_exp_percent")]
        public int add_exp_percent
        {
            get { return _add_exp_percent; }
            set { _add_exp_percent = value; }
        }

        private List<PBConfigMarryDyTitle> _check_dytitle = new List<PBConfigMarryDyTitle>();

        /// <summary>
        /// With success_gain_list at 2 and success_gain_title at 5, Order 9 places check_dytitle
        /// last among the elements. The gaps in the numbers do not matter; only their relative
        /// order does.
        /// </summary>
        [XmlElement("check_dytitle", Order = 9)]
        public List<PBConfigMarryDyTitle> check_dytitle
        {
            get { return _check_dytitle; }
            set { _check_dytitle = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"PBConfigDivorceCondition")]
    [XmlType(TypeName = "PBConfigDivorceCondition")]
    public partial class PBConfigDivorceCondition : IExtensible
    {
        /// <summary>
        /// Holds two cost lists, deal_cost_list and force_cost_list, each null until assigned.
        /// PBConfigDivorce has the matching success_deal_friend_point and
        /// success_force_friend_point values.
        /// </summary>
        private PBConfigMarriageCost _deal_cost_list = default(PBConfigMarriageCost);

        [XmlElement("deal_cost_list", Order = 1)]
        [DefaultValue(null)]
        public PBConfigMarriageCost deal_cost_list
        {
            get { return _deal_cost_list; }
            set { _deal_cost_list = value; }
        }

        private PBConfigMarriageCost _force_cost_list = default(PBConfigMarriageCost);

        [XmlElement("force_cost_list", Order = 2)]
        [DefaultValue(null)]
        public PBConfigMarriageCost force_cost_list
        {
            get { return _force_cost_list; }
            set { _force_cost_list = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"PBConfigDivorce")]
    [XmlType(TypeName = "PBConfigDivorce")]
    public partial class PBConfigDivorce : IExtensible
    {
        private int _max_member_ack_second = default(int);

        [DefaultValue(default(int))]
        [XmlAttribute("max_member_ack_second")]
        public int max_member_ack_second
        {
            get { return _max_member_ack_second; }
            set { _max_member_ack_second = value; }
        }

        private string _success_mail = "";

        [DefaultValue("")]
        [XmlAttribute("success_mail")]
        public string success_mail
        {
            get { return _success_mail; }
            set { _success_mail = value; }
        }

        /// <summary>
        /// Stored as any int, negative values included; these classes apply no sign or range rule.
        /// </summary>
        private int _success_deal_friend_point = default(int);

        [DefaultValue(default(int))]
        [XmlAttribute("success_deal_friend_point")]
        public int success_deal_friend_point
        {
            get { return _success_deal_friend_point; }
            set { _success_deal_friend_point = value; }
        }

        private int _success_force_friend_point = default(int);

        [DefaultValue(default(int))]
        [XmlAttribute("success_force_friend_point")]
        public int success_force_friend_point
        {
            get { return _success_force_friend_point; }
            set { _success_force_friend_point = value; }
        }

        /// <summary>
        /// This success_server_notice and the one in PBConfigMarry are distinct strings, and each
        /// omits its attribute when empty.
        /// </summary>
        private string _success_server_notice = "";

        [DefaultValue("")]
        [XmlAttribute("success_server_notice")]
        public string success_server_notice
        {
            get { return _success_server_notice; }
            set { _success_server_notice = value; }
        }
        /// <summary>
        /// Extension slot for divorce settings, following the same lazy-creation rule as every
        /// other class here.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
