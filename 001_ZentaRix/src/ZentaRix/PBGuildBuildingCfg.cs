/*
 * Holds guild building configuration as plain data records that XmlSerializer reads and writes and
 * that protobuf-net can partly read and write. The root record keeps lists of building tasks,
 * publish cost multiples, skill study and skill learn entries and bless entries, plus optional
 * drunkery and dye records, and nested records keep their own per-level rows. Every property is a
 * bare get/set over a private field, so values pass through with no checks. Scalars map to XML
 * attributes and lists to repeated elements; only members marked ProtoMember take part in
 * protobuf-net.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;

namespace ZentaRix
{
    /// <summary>
    /// Root record of the tree. None of its members carries ProtoMember, so protobuf-net has no
    /// declared field to write here and only the extension slot can hold protobuf data;
    /// XmlSerializer is the path that fills these fields. Its lists start empty and its two object
    /// references start null.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBGuildBuildingCfg")]
    [XmlType(TypeName = "PBGuildBuildingCfg")]
    [System.Serializable]
    public class PBGuildBuildingCfg : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Backing fields are touched only through the properties below; the ints start at 0, which
        /// is also the value DefaultValue marks as left out on write.
        /// </summary>
        private int _finish_times;
        private int _daily_reward_times;
        /// <summary>
        /// Lists are created in the field initializers, so every instance starts with empty
        /// non-null lists and a document with no building elements yields an empty list. The
        /// setters below store whatever they are given, so a caller can still replace a list with
        /// null.
        /// </summary>
        private List<PBBuildingTask> _building = new List<PBBuildingTask>();
        private List<PBPublishCostMultiple> _publish_cost_multiple = new List<PBPublishCostMultiple>();
        private List<PBSkillStudyCfg> _skill_study = new List<PBSkillStudyCfg>();
        private List<PBSkillLearnCfg> _skill_learn = new List<PBSkillLearnCfg>();
        private List<PBGuildBless> _bless = new List<PBGuildBless>();
        /// <summary>
        /// drunkery and dye start null and stay null when the document has no such element, so code
        /// reading them has to handle null.
        /// </summary>
        private PBDrunkery _drunkery = null;
        private PBDyeCfg _dye = null;
        /// <summary>
        /// XmlSerializer and protobuf-net need this public parameterless constructor to create
        /// instances while reading; the field initializers above run before its empty body.
        /// </summary>
        public PBGuildBuildingCfg() {}

        /// <summary>
        /// Store for protobuf fields this contract does not declare; it stays null until
        /// protobuf-net or a caller asks for it with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation: Extensible.GetExtensionObject creates the store on
        /// first demand when createIfMissing is true and otherwise returns the current one, which
        /// may be null. Unknown fields read into it are written back out, so they survive a read
        /// and write cycle.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Written as an XML attribute; with DefaultValue(0) a value of 0 is left out of the output
        /// and a missing attribute reads back as 0, so 0 and absent mean the same thing.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("finish_times")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int finish_times
        {
            get { return _finish_times; }
            set { _finish_times = value; }
        }
        /// <summary>
        /// Like finish_times, an int attribute with no range check; negative values are accepted
        /// and written as given.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("daily_reward_times")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int daily_reward_times
        {
            get { return _daily_reward_times; }
            set { _daily_reward_times = value; }
        }
        /// <summary>
        /// XmlElement without an XmlArray wrapper makes each list item a sibling element named
        /// building directly under the root element. The Order values set the element sequence on
        /// write: building (3), publish_cost_multiple (5), skill_study (6), skill_learn (7), bless
        /// (8), drunkery (9), dye (10); gaps in the numbers do not matter, only their ascending
        /// order.
        /// </summary>
        [global::System.Xml.Serialization.XmlElement("building", Order = 3)]
        public List<PBBuildingTask> building
        {
            get { return _building; }
            set { _building = value; }
        }

        /// <summary>
        /// Same repeated-element form as building; each item carries start_times, end_times and
        /// multiple as attributes on its own element.
        /// </summary>
        [global::System.Xml.Serialization.XmlElement("publish_cost_multiple", Order = 5)]
        public List<PBPublishCostMultiple> publish_cost_multiple
        {
            get { return _publish_cost_multiple; }
            set { _publish_cost_multiple = value; }
        }

        [global::System.Xml.Serialization.XmlElement("skill_study", Order = 6)]
        public List<PBSkillStudyCfg> skill_study
        {
            get { return _skill_study; }
            set { _skill_study = value; }
        }

        [global::System.Xml.Serialization.XmlElement("skill_learn", Order = 7)]
        public List<PBSkillLearnCfg> skill_learn
        {
            get { return _skill_learn; }
            set { _skill_learn = value; }
        }

        [global::System.Xml.Serialization.XmlElement("bless", Order = 8)]
        public List<PBGuildBless> bless
        {
            get { return _bless; }
            set { _bless = value; }
        }

        /// <summary>
        /// DefaultValue(null) matches the null initial value, so a null drunkery is not written and
        /// reading a document without the element leaves it null.
        /// </summary>
        [global::System.Xml.Serialization.XmlElement("drunkery", Order = 9)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public PBDrunkery drunkery
        {
            get { return _drunkery; }
            set { _drunkery = value; }
        }

        /// <summary>
        /// dye follows the same rules as drunkery: null by default and not written while null.
        /// </summary>
        [global::System.Xml.Serialization.XmlElement("dye", Order = 10)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public PBDyeCfg dye
        {
            get { return _dye; }
            set { _dye = value; }
        }
    }

    /// <summary>
    /// One building entry. Three members carry ProtoMember: type as field 1, icon as field 2 and
    /// name as field 4, so protobuf-net writes only those three, while icon_atlas, desc, open_level
    /// and level_info travel only through XML.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBBuildingTask")]
    [XmlType(TypeName = "PBBuildingTask")]
    [System.Serializable]
    public class PBBuildingTask : global::ProtoBuf.IExtensible
    {
        private int _type;
        /// <summary>
        /// Strings start as string.Empty so an absent XML attribute leaves "" rather than null; ""
        /// also equals DefaultValue(""), so it is left out again on write.
        /// </summary>
        private string _icon = string.Empty;
        private string _icon_atlas = string.Empty;
        private string _name = string.Empty;
        private string _desc = string.Empty;
        private int _open_level = default(int);
        private List<PBBuildingLevelInfo> _level_info = new List<PBBuildingLevelInfo>();
        public PBBuildingTask() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// TwosComplement writes the int as a plain varint: a small non-negative value such as 3
        /// takes one byte, while any negative value takes ten bytes because it is sign-extended to
        /// 64 bits.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("type")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// DataFormat.Default for a string means a length-prefixed UTF-8 value under field 2; with
        /// DefaultValue("") protobuf-net leaves an empty icon unwritten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [global::System.Xml.Serialization.XmlAttribute("icon")]
        public string icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        [global::System.Xml.Serialization.XmlAttribute("icon_atlas")]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string icon_atlas
        {
            get { return _icon_atlas; }
            set { _icon_atlas = value; }
        }
        /// <summary>
        /// Field number 4 is used with no field 3 declared on this contract; a value arriving under
        /// number 3 in protobuf data lands in the extension store, not in icon_atlas.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlAttribute("name")]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [global::System.Xml.Serialization.XmlAttribute("desc")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }

        /// <summary>
        /// open_level has no ProtoMember, so it exists only in the XML form, where 0 and absent are
        /// the same.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("open_level")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int open_level
        {
            get { return _open_level; }
            set { _open_level = value; }
        }
        /// <summary>
        /// Per-level rows for this building, each written as a level_info child of the building
        /// element; list order is document order, and nothing here sorts the rows or checks that
        /// levels are unique.
        /// </summary>
        [global::System.Xml.Serialization.XmlElement("level_info", Order = 7)]
        public List<PBBuildingLevelInfo> level_info
        {
            get { return _level_info; }
            set { _level_info = value; }
        }
    }

    /// <summary>
    /// One level row of a building. Only level is a protobuf field (number 1); cost_guild_contri,
    /// guild_level and desc exist only in XML, and all four are attributes on the level_info
    /// element.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBBuildingLevelInfo")]
    [XmlType(TypeName = "PBBuildingLevelInfo")]
    [System.Serializable]
    public class PBBuildingLevelInfo : global::ProtoBuf.IExtensible
    {
        private int _level;
        private int _cost_guild_contri;
        private int _guild_level;
        private string _desc = string.Empty;
        public PBBuildingLevelInfo() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// TwosComplement again; level is the only member of this row that protobuf-net writes.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("level")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        [global::System.Xml.Serialization.XmlAttribute("cost_guild_contri")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int cost_guild_contri
        {
            get { return _cost_guild_contri; }
            set { _cost_guild_contri = value; }
        }
        [global::System.Xml.Serialization.XmlAttribute("guild_level")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int guild_level
        {
            get { return _guild_level; }
            set { _guild_level = value; }
        }
        [global::System.Xml.Serialization.XmlAttribute("desc")]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
    }

    /// <summary>
    /// One publish cost row with three int attributes and no ProtoMember members, so only XML
    /// carries it. The record stores the three values as given, with no check between start_times
    /// and end_times and none on multiple.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBPublishCostMultiple")]
    [XmlType(TypeName = "PBPublishCostMultiple")]
    [System.Serializable]
    public class PBPublishCostMultiple : global::ProtoBuf.IExtensible
    {
        private int _start_times;
        private int _end_times;
        private int _multiple;
        public PBPublishCostMultiple() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::System.Xml.Serialization.XmlAttribute("start_times")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int start_times
        {
            get { return _start_times; }
            set { _start_times = value; }
        }
        [global::System.Xml.Serialization.XmlAttribute("end_times")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int end_times
        {
            get { return _end_times; }
            set { _end_times = value; }
        }
        [global::System.Xml.Serialization.XmlAttribute("multiple")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int multiple
        {
            get { return _multiple; }
            set { _multiple = value; }
        }
    }

    [global::ProtoBuf.ProtoContract(Name = @"PBSkillStudyCfg")]
    [XmlType(TypeName = "PBSkillStudyCfg")]
    [System.Serializable]
    public class PBSkillStudyCfg : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The property name secial_id is also the XML attribute string, so renaming the property
        /// alone does not change documents, but changing the XmlAttribute string stops existing
        /// documents from matching.
        /// </summary>
        private int _secial_id;
        private List<PBGSStudyInfoCfg> _study_info = new List<PBGSStudyInfoCfg>();
        public PBSkillStudyCfg() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Neither this id nor study_info has ProtoMember, so this record is carried by XML only.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("secial_id")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int secial_id
        {
            get { return _secial_id; }
            set { _secial_id = value; }
        }
        /// <summary>
        /// Order = 2 is the only element order in this type, so it places nothing relative to other
        /// elements; items appear as repeated study_info children.
        /// </summary>
        [global::System.Xml.Serialization.XmlElement("study_info", Order = 2)]
        public List<PBGSStudyInfoCfg> study_info
        {
            get { return _study_info; }
            set { _study_info = value; }
        }
    }

    /// <summary>
    /// One study level row: level is protobuf field 1 and cd_time field 3, both TwosComplement
    /// varints, while cost_guild_contri and condition exist only in XML. Protobuf data carrying
    /// field 2 would go to the extension store rather than to cost_guild_contri.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBGSStudyInfoCfg")]
    [XmlType(TypeName = "PBGSStudyInfoCfg")]
    [System.Serializable]
    public class PBGSStudyInfoCfg : global::ProtoBuf.IExtensible
    {
        private int _level;
        private int _cost_guild_contri;
        private int _cd_time;
        /// <summary>
        /// condition starts as an empty list, so a row with no condition elements reads back with
        /// zero entries rather than null.
        /// </summary>
        private List<PBGSUpCondition> _condition = new List<PBGSUpCondition>();
        public PBGSStudyInfoCfg() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("level")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        [global::System.Xml.Serialization.XmlAttribute("cost_guild_contri")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int cost_guild_contri
        {
            get { return _cost_guild_contri; }
            set { _cost_guild_contri = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"cd_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("cd_time")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int cd_time
        {
            get { return _cd_time; }
            set { _cd_time = value; }
        }
        [global::System.Xml.Serialization.XmlElement("condition", Order = 4)]
        public List<PBGSUpCondition> condition
        {
            get { return _condition; }
            set { _condition = value; }
        }
    }

    /// <summary>
    /// One requirement pairing building_type with building_level. building_type is protobuf field
    /// 1; building_level has only its XML attribute.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBGSUpCondition")]
    [XmlType(TypeName = "PBGSUpCondition")]
    [System.Serializable]
    public class PBGSUpCondition : global::ProtoBuf.IExtensible
    {
        private int _building_type;
        private int _building_level;
        public PBGSUpCondition() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"building_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("building_type")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int building_type
        {
            get { return _building_type; }
            set { _building_type = value; }
        }
        [global::System.Xml.Serialization.XmlAttribute("building_level")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int building_level
        {
            get { return _building_level; }
            set { _building_level = value; }
        }
    }

    /// <summary>
    /// Same shape as PBSkillStudyCfg: a secial_id attribute plus repeated learn_info rows, carried
    /// by XML only.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBSkillLearnCfg")]
    [XmlType(TypeName = "PBSkillLearnCfg")]
    [System.Serializable]
    public class PBSkillLearnCfg : global::ProtoBuf.IExtensible
    {
        private int _secial_id;
        private List<PBGSLearnInfoCfg> _learn_info = new List<PBGSLearnInfoCfg>();
        public PBSkillLearnCfg() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::System.Xml.Serialization.XmlAttribute("secial_id")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int secial_id
        {
            get { return _secial_id; }
            set { _secial_id = value; }
        }
        [global::System.Xml.Serialization.XmlElement("learn_info", Order = 2)]
        public List<PBGSLearnInfoCfg> learn_info
        {
            get { return _learn_info; }
            set { _learn_info = value; }
        }
    }

    /// <summary>
    /// One learn level row; level is protobuf field 1 and cost_own_contri exists only in XML.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBGSLearnInfoCfg")]
    [XmlType(TypeName = "PBGSLearnInfoCfg")]
    [System.Serializable]
    public class PBGSLearnInfoCfg : global::ProtoBuf.IExtensible
    {
        private int _level;
        private int _cost_own_contri;
        public PBGSLearnInfoCfg() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("level")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        [global::System.Xml.Serialization.XmlAttribute("cost_own_contri")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int cost_own_contri
        {
            get { return _cost_own_contri; }
            set { _cost_own_contri = value; }
        }
    }

    /// <summary>
    /// One bless row with level and count as protobuf fields 1 and 2; cost_own_contri and
    /// award_loot exist only in XML.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBGuildBless")]
    [XmlType(TypeName = "PBGuildBless")]
    [System.Serializable]
    public class PBGuildBless : global::ProtoBuf.IExtensible
    {
        private int _level;
        private int _count;
        private int _cost_own_contri;
        /// <summary>
        /// award_loot is kept as the raw string read from the attribute; it starts empty so a
        /// missing attribute yields "".
        /// </summary>
        private string _award_loot = string.Empty;
        public PBGuildBless() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("level")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("count")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        [global::System.Xml.Serialization.XmlAttribute("cost_own_contri")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int cost_own_contri
        {
            get { return _cost_own_contri; }
            set { _cost_own_contri = value; }
        }
        [global::System.Xml.Serialization.XmlAttribute("award_loot")]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string award_loot
        {
            get { return _award_loot; }
            set { _award_loot = value; }
        }
    }

    /// <summary>
    /// Drunkery settings held by PBGuildBuildingCfg.drunkery. It has seven scalar attributes and
    /// four repeated child lists and no ProtoMember members.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBDrunkery")]
    [XmlType(TypeName = "PBDrunkery")]
    [System.Serializable]
    public class PBDrunkery : global::ProtoBuf.IExtensible
    {
        private int _max_bottle;
        private int _mapId;
        /// <summary>
        /// pointX, pointY and pointZ are separate floats; XmlSerializer writes them in
        /// culture-invariant form, and 0f matches DefaultValue, so a coordinate of exactly 0 is not
        /// written and reads back as 0.
        /// </summary>
        private float _pointX;
        private float _pointY;
        private float _pointZ;
        private int _per_bottle;
        private int _banquet_exit_time;
        private List<PBWineType> _wine_type = new List<PBWineType>();
        private List<PBBanquetParter> _parter = new List<PBBanquetParter>();
        private List<PBBanquetCost> _banquet_cost = new List<PBBanquetCost>();
        private List<PBDrunkeryLevelInfo> _level_info = new List<PBDrunkeryLevelInfo>();
        public PBDrunkery() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Plain int attributes; 0 stands for both unset and zero, since a 0 value is not written.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("max_bottle")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int max_bottle
        {
            get { return _max_bottle; }
            set { _max_bottle = value; }
        }
        [global::System.Xml.Serialization.XmlAttribute("mapId")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int mapId
        {
            get { return _mapId; }
            set { _mapId = value; }
        }
        [global::System.Xml.Serialization.XmlAttribute("pointX")]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float pointX
        {
            get { return _pointX; }
            set { _pointX = value; }
        }
        [global::System.Xml.Serialization.XmlAttribute("pointY")]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float pointY
        {
            get { return _pointY; }
            set { _pointY = value; }
        }
        [global::System.Xml.Serialization.XmlAttribute("pointZ")]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float pointZ
        {
            get { return _pointZ; }
            set { _pointZ = value; }
        }
        [global::System.Xml.Serialization.XmlAttribute("per_bottle")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int per_bottle
        {
            get { return _per_bottle; }
            set { _per_bottle = value; }
        }
        [global::System.Xml.Serialization.XmlAttribute("banquet_exit_time")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int banquet_exit_time
        {
            get { return _banquet_exit_time; }
            set { _banquet_exit_time = value; }
        }

        /// <summary>
        /// Orders 8 to 11 place the wine_type, parter, banquet_cost and level_info children in that
        /// sequence on write; each list item is its own element.
        /// </summary>
        [global::System.Xml.Serialization.XmlElement("wine_type", Order = 8)]
        public List<PBWineType> wine_type
        {
            get { return _wine_type; }
            set { _wine_type = value; }
        }

        [global::System.Xml.Serialization.XmlElement("parter", Order = 9)]
        public List<PBBanquetParter> parter
        {
            get { return _parter; }
            set { _parter = value; }
        }

        [global::System.Xml.Serialization.XmlElement("banquet_cost", Order = 10)]
        public List<PBBanquetCost> banquet_cost
        {
            get { return _banquet_cost; }
            set { _banquet_cost = value; }
        }

        [global::System.Xml.Serialization.XmlElement("level_info", Order = 11)]
        public List<PBDrunkeryLevelInfo> level_info
        {
            get { return _level_info; }
            set { _level_info = value; }
        }
    }

    /// <summary>
    /// One wine type row; only type is a protobuf field (number 1). Properties are declared in a
    /// different sequence from the fields, but attributes are matched by name, so that sequence
    /// does not affect reading.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBWineType")]
    [XmlType(TypeName = "PBWineType")]
    [System.Serializable]
    public class PBWineType : global::ProtoBuf.IExtensible
    {
        private int _type;
        private string _icon = string.Empty;
        private string _icon_atlas = string.Empty;
        private int _drunkery_level;
        private int _cost_own_contri;
        private int _cd_time;
        /// <summary>
        /// exp_cfg is kept as a raw string; nothing here parses it.
        /// </summary>
        private string _exp_cfg = string.Empty;
        public PBWineType() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("type")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        [global::System.Xml.Serialization.XmlAttribute("drunkery_level")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int drunkery_level
        {
            get { return _drunkery_level; }
            set { _drunkery_level = value; }
        }
        [global::System.Xml.Serialization.XmlAttribute("cost_own_contri")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int cost_own_contri
        {
            get { return _cost_own_contri; }
            set { _cost_own_contri = value; }
        }
        [global::System.Xml.Serialization.XmlAttribute("cd_time")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int cd_time
        {
            get { return _cd_time; }
            set { _cd_time = value; }
        }
        [global::System.Xml.Serialization.XmlAttribute("icon")]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        [global::System.Xml.Serialization.XmlAttribute("icon_atlas")]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string icon_atlas
        {
            get { return _icon_atlas; }
            set { _icon_atlas = value; }
        }
        [global::System.Xml.Serialization.XmlAttribute("exp_cfg")]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string exp_cfg
        {
            get { return _exp_cfg; }
            set { _exp_cfg = value; }
        }
    }

    /// <summary>
    /// One drunkery level row with three XML-only ints; nothing here enforces one row per
    /// drunkery_level.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBDrunkeryLevelInfo")]
    [XmlType(TypeName = "PBDrunkeryLevelInfo")]
    [System.Serializable]
    public class PBDrunkeryLevelInfo : global::ProtoBuf.IExtensible
    {
        private int _drunkery_level;
        private int _max_open_count;
        private int _make_wine_count;
        public PBDrunkeryLevelInfo() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::System.Xml.Serialization.XmlAttribute("drunkery_level")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int drunkery_level
        {
            get { return _drunkery_level; }
            set { _drunkery_level = value; }
        }
        [global::System.Xml.Serialization.XmlAttribute("max_open_count")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int max_open_count
        {
            get { return _max_open_count; }
            set { _max_open_count = value; }
        }
        [global::System.Xml.Serialization.XmlAttribute("make_wine_count")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int make_wine_count
        {
            get { return _make_wine_count; }
            set { _make_wine_count = value; }
        }
    }

    /// <summary>
    /// One band from min_count to max_count with a float extend_exp, all XML-only; the record does
    /// not check that min_count is at most max_count.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBBanquetParter")]
    [XmlType(TypeName = "PBBanquetParter")]
    [System.Serializable]
    public class PBBanquetParter : global::ProtoBuf.IExtensible
    {
        private int _min_count;
        private int _max_count;
        private float _extend_exp;
        public PBBanquetParter() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::System.Xml.Serialization.XmlAttribute("min_count")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int min_count
        {
            get { return _min_count; }
            set { _min_count = value; }
        }
        [global::System.Xml.Serialization.XmlAttribute("max_count")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int max_count
        {
            get { return _max_count; }
            set { _max_count = value; }
        }
        [global::System.Xml.Serialization.XmlAttribute("extend_exp")]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float extend_exp
        {
            get { return _extend_exp; }
            set { _extend_exp = value; }
        }
    }

    /// <summary>
    /// Pairs open_count with guild_contri; both are XML-only ints that default to 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBBanquetCost")]
    [XmlType(TypeName = "PBBanquetCost")]
    [System.Serializable]
    public class PBBanquetCost : global::ProtoBuf.IExtensible
    {
        private int _open_count;
        private int _guild_contri;
        public PBBanquetCost() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::System.Xml.Serialization.XmlAttribute("open_count")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int open_count
        {
            get { return _open_count; }
            set { _open_count = value; }
        }
        [global::System.Xml.Serialization.XmlAttribute("guild_contri")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int guild_contri
        {
            get { return _guild_contri; }
            set { _guild_contri = value; }
        }
    }

    /// <summary>
    /// origin holds a PBEGuildExpOrigin value and exp an int. Only exp is a protobuf field (number
    /// 2); no field 1 is declared, so origin is carried by XML only and a protobuf value under
    /// number 1 goes to the extension store.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBGuildExp")]
    [XmlType(TypeName = "PBGuildExp")]
    [System.Serializable]
    public class PBGuildExp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The initializer and DefaultValue both use eGuildExp_Mission, so that value is not
        /// written to XML and an absent origin attribute reads back as it; if one of the two were
        /// changed without the other, a written value equal to the DefaultValue would read back as
        /// the initializer instead.
        /// </summary>
        private PBEGuildExpOrigin _origin = PBEGuildExpOrigin.eGuildExp_Mission;
        private int _exp;
        public PBGuildExp() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// XmlSerializer writes the enum as its member name text, so renaming a PBEGuildExpOrigin
        /// member stops existing documents from reading.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("origin")]
        [global::System.ComponentModel.DefaultValueAttribute(PBEGuildExpOrigin.eGuildExp_Mission)]
        public PBEGuildExpOrigin origin
        {
            get { return _origin; }
            set { _origin = value; }
        }
        /// <summary>
        /// Field 2 uses TwosComplement, so exp values from 0 to 127 take one byte on the wire while
        /// a negative exp takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("exp")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
    }
}
