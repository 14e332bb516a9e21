/*
 * Camp-change settings are read through XmlSerializer: a root PBConfigChangeCamp holds a level
 * limit, a cooldown, NPC and server-merge checks, a list of rank-to-rank transfer rules plus a
 * fallback rule, title replacements and a creature with level-banded awards. Each class is also a
 * ProtoContract, but among these properties only PBConfigCampTitle.camp_id carries a protobuf tag.
 * Rules point to PBTemplateItemQuantityList objects for costs and gifts. Constructors seed the
 * same values their DefaultValue attributes declare, which keeps defaults stable across a
 * write-then-read round trip, and nested objects without a constructor default stay null until
 * their element appears.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBConfigChangeCamp"), ProtoContract(Name="PBConfigChangeCamp")]
    public class PBConfigChangeCamp : IExtensible
    {
        private int _char_level_limit;
        private int _trans_cdtime;
        private List<PBConfigTransRule> _dy_rule;
        private PBConfigTransRule _default_rule;
        private int _max_member_ack_second;
        private List<PBConfigTransTitle> _replace_title;
        private string _npc_group_name;
        private int _npc_check_distance;
        private int _npc_check_flag;
        private PBConfigCampCreature _camp_creature;
        private int _server_merge_check_time;
        private int _server_merge_check_flag;
        private IExtension extensionObject;

        /// <summary>
        /// XmlSerializer omits an attribute whose value equals its DefaultValue and, when reading,
        /// leaves a missing attribute at whatever the constructor set, so the values here have to
        /// match the attributes. For example, trans_cdtime starts at 0x15180, is skipped on write
        /// while unchanged, and reads back as 0x15180 from the constructor. If a constructor value
        /// differed from its DefaultValue, a value equal to the attribute would be dropped on write
        /// and come back as the constructor value instead.
        /// </summary>
        public PBConfigChangeCamp()
        {
            this._char_level_limit = 80;
            this._trans_cdtime = 0x15180;
            // Both lists start empty so callers can iterate or call Add without a null check;
            // default_rule and camp_creature are not created here and remain null unless present
            // in the XML.
            this._dy_rule = new List<PBConfigTransRule>();
            this._npc_group_name = string.Empty;
            this._npc_check_distance = 10;
            this._server_merge_check_flag = 1;
            this._replace_title = new List<PBConfigTransTitle>();
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Starts at 80 from the constructor, so a document without this attribute yields 80, and a
        /// value of 80 is not written out.
        /// </summary>
        [DefaultValue(80), XmlAttribute("char_level_limit")]
        public int char_level_limit
        {
            get
            {
                return this._char_level_limit;
            }
            set
            {
                this._char_level_limit = value;
            }
        }

        /// <summary>
        /// Written elements follow the Order values, not the declaration order: dy_rule (3),
        /// default_rule (4), replace_title (6), then camp_creature (10). Once one member uses
        /// Order, XmlSerializer requires it on every element member, so any new element property
        /// here needs its own Order.
        /// </summary>
        [XmlElement("camp_creature", Order=10), DefaultValue((string) null)]
        public PBConfigCampCreature camp_creature
        {
            get
            {
                return this._camp_creature;
            }
            set
            {
                this._camp_creature = value;
            }
        }

        /// <summary>
        /// Null unless the XML holds a default_rule element, since the constructor does not create
        /// one; code reading it must allow for null.
        /// </summary>
        [DefaultValue((string) null), XmlElement("default_rule", Order=4)]
        public PBConfigTransRule default_rule
        {
            get
            {
                return this._default_rule;
            }
            set
            {
                this._default_rule = value;
            }
        }

        /// <summary>
        /// Starts as an empty string rather than null, matching DefaultValue(""), so an empty name
        /// is not written and a missing attribute reads back as empty.
        /// </summary>
        [DefaultValue(""), XmlAttribute("npc_group_name")]
        public string npc_group_name
        {
            get
            {
                return this._npc_group_name;
            }
            set
            {
                this._npc_group_name = value;
            }
        }

        /// <summary>
        /// An XmlElement on a list makes each PBConfigTransRule a repeated dy_rule element directly
        /// inside the parent with no wrapping element; zero entries write nothing.
        /// </summary>
        [XmlElement("dy_rule", Order=3)]
        public List<PBConfigTransRule> dy_rule
        {
            get
            {
                return this._dy_rule;
            }
            set
            {
                this._dy_rule = value;
            }
        }

        [XmlAttribute("max_member_ack_second"), DefaultValue(0)]
        public int max_member_ack_second
        {
            get
            {
                return this._max_member_ack_second;
            }
            set
            {
                this._max_member_ack_second = value;
            }
        }

        [XmlAttribute("npc_check_distance"), DefaultValue(10)]
        public int npc_check_distance
        {
            get
            {
                return this._npc_check_distance;
            }
            set
            {
                this._npc_check_distance = value;
            }
        }

        [XmlAttribute("npc_check_flag"), DefaultValue(0)]
        public int npc_check_flag
        {
            get
            {
                return this._npc_check_flag;
            }
            set
            {
                this._npc_check_flag = value;
            }
        }

        /// <summary>
        /// The only flag here that defaults to 1, whereas npc_check_flag defaults to 0. As with the
        /// other seeded fields, the constructor value and DefaultValue(1) must agree.
        /// </summary>
        [XmlAttribute("server_merge_check_flag"), DefaultValue(1)]
        public int server_merge_check_flag
        {
            get
            {
                return this._server_merge_check_flag;
            }
            set
            {
                this._server_merge_check_flag = value;
            }
        }

        [XmlAttribute("server_merge_check_time"), DefaultValue(0)]
        public int server_merge_check_time
        {
            get
            {
                return this._server_merge_check_time;
            }
            set
            {
                this._server_merge_check_time = value;
            }
        }

        /// <summary>
        /// A document that omits trans_cdtime gets 0x15180 from the constructor rather than zero.
        /// </summary>
        [DefaultValue(0x15180), XmlAttribute("trans_cdtime")]
        public int trans_cdtime
        {
            get
            {
                return this._trans_cdtime;
            }
            set
            {
                this._trans_cdtime = value;
            }
        }

        [XmlElement("replace_title", Order=6)]
        public List<PBConfigTransTitle> replace_title
        {
            get
            {
                return this._replace_title;
            }
            set
            {
                this._replace_title = value;
            }
        }
    }

    /// <summary>
    /// With no constructor, both ranks start at 0 and both item lists at null, so a rule without
    /// item_cost or item_gift elements holds null for them, not an empty list.
    /// </summary>
    [Serializable, ProtoContract(Name="PBConfigTransRule"), XmlType(TypeName="PBConfigTransRule")]
    public class PBConfigTransRule : IExtensible
    {
        private int _src_camp_rank;
        private int _desc_camp_rank;
        private PBTemplateItemQuantityList _item_cost;
        private PBTemplateItemQuantityList _item_gift;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [XmlAttribute("desc_camp_rank"), DefaultValue(0)]
        public int desc_camp_rank
        {
            get
            {
                return this._desc_camp_rank;
            }
            set
            {
                this._desc_camp_rank = value;
            }
        }

        /// <summary>
        /// Orders 3 and 4 place item_cost before item_gift among this rule's child elements; the
        /// two ranks are attributes and take no part in that ordering.
        /// </summary>
        [DefaultValue((string) null), XmlElement("item_cost", Order=3)]
        public PBTemplateItemQuantityList item_cost
        {
            get
            {
                return this._item_cost;
            }
            set
            {
                this._item_cost = value;
            }
        }

        [XmlElement("item_gift", Order=4), DefaultValue((string) null)]
        public PBTemplateItemQuantityList item_gift
        {
            get
            {
                return this._item_gift;
            }
            set
            {
                this._item_gift = value;
            }
        }

        [DefaultValue(0), XmlAttribute("src_camp_rank")]
        public int src_camp_rank
        {
            get
            {
                return this._src_camp_rank;
            }
            set
            {
                this._src_camp_rank = value;
            }
        }
    }

    /// <summary>
    /// Pairs an int is_replace attribute with a list of camp_title elements, one PBConfigCampTitle
    /// per entry; entries sharing a camp id are kept as separate items.
    /// </summary>
    [Serializable, XmlType(TypeName="PBConfigTransTitle"), ProtoContract(Name="PBConfigTransTitle")]
    public class PBConfigTransTitle : IExtensible
    {
        private List<PBConfigCampTitle> _camp_title;
        private int _is_replace;
        private IExtension extensionObject;

        public PBConfigTransTitle()
        {
            this._camp_title = new List<PBConfigCampTitle>();
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [XmlElement("camp_title", Order=2)]
        public List<PBConfigCampTitle> camp_title
        {
            get
            {
                return this._camp_title;
            }
            set
            {
                this._camp_title = value;
            }
        }

        [XmlAttribute("is_replace"), DefaultValue(0)]
        public int is_replace
        {
            get
            {
                return this._is_replace;
            }
            set
            {
                this._is_replace = value;
            }
        }
    }

    [Serializable, XmlType(TypeName="PBConfigCampTitle"), ProtoContract(Name="PBConfigCampTitle")]
    public class PBConfigCampTitle : IExtensible
    {
        private int _camp_id;
        private string _title_name;
        private IExtension extensionObject;

        public PBConfigCampTitle()
        {
            this._title_name = string.Empty;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// ZigZag maps small negative ids to short varints before encoding, for example -1 becomes
        /// 1 and 1 becomes 2. XML reads the same value from the camp_id attribute.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="camp_id", DataFormat=DataFormat.ZigZag), XmlAttribute("camp_id"), DefaultValue(0)]
        public int camp_id
        {
            get
            {
                return this._camp_id;
            }
            set
            {
                this._camp_id = value;
            }
        }

        /// <summary>
        /// title_name has no protobuf tag, so only the XML form carries it.
        /// </summary>
        [XmlAttribute("title_name"), DefaultValue("")]
        public string title_name
        {
            get
            {
                return this._title_name;
            }
            set
            {
                this._title_name = value;
            }
        }
    }

    /// <summary>
    /// All three strings and award_list start empty, so a creature element without attributes or
    /// children yields empty values rather than nulls.
    /// </summary>
    [Serializable, ProtoContract(Name="PBConfigCampCreature"), XmlType(TypeName="PBConfigCampCreature")]
    public class PBConfigCampCreature : IExtensible
    {
        private string _creature_name;
        private List<PBConfigCampCreatureAward> _award_list;
        private string _mail_title;
        private string _mail_body;
        private IExtension extensionObject;

        public PBConfigCampCreature()
        {
            this._creature_name = string.Empty;
            this._award_list = new List<PBConfigCampCreatureAward>();
            this._mail_title = string.Empty;
            this._mail_body = string.Empty;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [XmlElement("award_list", Order=2)]
        public List<PBConfigCampCreatureAward> award_list
        {
            get
            {
                return this._award_list;
            }
            set
            {
                this._award_list = value;
            }
        }

        [DefaultValue(""), XmlAttribute("creature_name")]
        public string creature_name
        {
            get
            {
                return this._creature_name;
            }
            set
            {
                this._creature_name = value;
            }
        }

        [XmlAttribute("mail_body"), DefaultValue("")]
        public string mail_body
        {
            get
            {
                return this._mail_body;
            }
            set
            {
                this._mail_body = value;
            }
        }

        [DefaultValue(""), XmlAttribute("mail_title")]
        public string mail_title
        {
            get
            {
                return this._mail_title;
            }
            set
            {
                this._mail_title = value;
            }
        }
    }

    /// <summary>
    /// With no constructor, item_reawrd stays null unless its element is present, and level_min and
    /// level_max are separate attributes that are each 0 when absent.
    /// </summary>
    [Serializable, ProtoContract(Name="PBConfigCampCreatureAward"), XmlType(TypeName="PBConfigCampCreatureAward")]
    public class PBConfigCampCreatureAward : IExtensible
    {
        private int _level_min;
        private int _level_max;
        private PBTemplateItemQuantityList _item_reawrd;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [DefaultValue(0), XmlAttribute("level_max")]
        public int level_max
        {
            get
            {
                return this._level_max;
            }
            set
            {
                this._level_max = value;
            }
        }

        [XmlAttribute("level_min"), DefaultValue(0)]
        public int level_min
        {
            get
            {
                return this._level_min;
            }
            set
            {
                this._level_min = value;
            }
        }

        /// <summary>
        /// The element name keeps the spelling item_reawrd; changing the attribute argument would
        /// stop existing XML from binding to this property.
        /// </summary>
        [XmlElement("item_reawrd", Order=3), DefaultValue((string) null)]
        public PBTemplateItemQuantityList item_reawrd
        {
            get
            {
                return this._item_reawrd;
            }
            set
            {
                this._item_reawrd = value;
            }
        }
    }
}
