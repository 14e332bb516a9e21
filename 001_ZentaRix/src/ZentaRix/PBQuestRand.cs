/*
 * Describes a nested configuration that XmlSerializer maps, rooted at PBQuestRandCfg. The root
 * holds a list of groups; each group holds three integers plus lists of libraries, cycle awards
 * and cycle notices; and each library holds its own list of conditions. The types only carry data.
 * Choosing a library, testing a condition's ranges or matching a cycleID to an award or notice
 * happens in code that reads the loaded tree. Of all the members, only PBQuestRandCondition.type
 * has a ProtoMember attribute, and every class keeps its own private IExtensible extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.Xml;
using System.Xml.Serialization;

namespace ZentaRix
{
    /// <summary>
    /// PBQuestRandCfg
    /// 越击者随机活动的配置
    /// 
    /// </summary>

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBQuestRandCfg")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBQuestRandCfg")]
    public class PBQuestRandCfg : global::ProtoBuf.IExtensible
    {
        public PBQuestRandCfg() {}
        
        /// <summary>
        /// Each group is written as its own group element directly beneath the root, with no
        /// wrapper. The list starts empty, so iterating a loaded config that has no groups does
        /// nothing instead of failing on null.
        /// </summary>
        private global::System.Collections.Generic.List<PBQuestRandGroupCfg> _group = new global::System.Collections.Generic.List<PBQuestRandGroupCfg>();
        [global::System.Xml.Serialization.XmlElement("group", Order = 1)]
        public global::System.Collections.Generic.List<PBQuestRandGroupCfg> group
        {
            get { return _group; }
            set { _group = value; }
        }
        /// <summary>
        /// Private extension store for IExtensible, created only when GetExtensionObject is called
        /// with createIfMissing true. Each class below repeats this pattern with its own field.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }


    /// <summary>
    /// PBQuestRandGroupCfg
    /// 随机库的配置
    /// 
    /// </summary>

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBQuestRandGroupCfg")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBQuestRandGroupCfg")]
    public class PBQuestRandGroupCfg : global::ProtoBuf.IExtensible
    {
        public PBQuestRandGroupCfg() {}
        
        /// <summary>
        /// An ordinary integer attribute. Nothing here keeps ids unique across the group list, and
        /// an id of 0 is not written out because it equals DefaultValue.
        /// </summary>
        private int _id = default(int);
        [global::System.Xml.Serialization.XmlAttribute("id")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// commitNum and clearType are kept as raw integers; this class applies no enum or check to
        /// them.
        /// </summary>
        private int _commitNum = default(int);
        [global::System.Xml.Serialization.XmlAttribute("commitNum")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int commitNum
        {
            get { return _commitNum; }
            set { _commitNum = value; }
        }
        private int _clearType = default(int);
        [global::System.Xml.Serialization.XmlAttribute("clearType")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int clearType
        {
            get { return _clearType; }
            set { _clearType = value; }
        }
        /// <summary>
        /// A group's three lists appear in XML in Order 4, 5 and 6: all randLibrary elements, then
        /// cycleAward, then cycleNotice. XmlSerializer requires an Order on every element member
        /// once one has it, so a new element member here needs one too.
        /// </summary>
        private global::System.Collections.Generic.List<PBQuestRandLibrary> _randLibrary = new global::System.Collections.Generic.List<PBQuestRandLibrary>();
        [global::System.Xml.Serialization.XmlElement("randLibrary", Order = 4)]
        public global::System.Collections.Generic.List<PBQuestRandLibrary> randLibrary
        {
            get { return _randLibrary; }
            set { _randLibrary = value; }
        }
        /// <summary>
        /// cycleAward and cycleNotice are separate lists that both key entries by cycleID. The
        /// class does not pair them, so a cycle can have an award without a notice or the reverse,
        /// and duplicate cycleIDs are kept in list order.
        /// </summary>
        private global::System.Collections.Generic.List<PBQuestRandCycleAward> _cycleAward = new global::System.Collections.Generic.List<PBQuestRandCycleAward>();
        [global::System.Xml.Serialization.XmlElement("cycleAward", Order = 5)]
        public global::System.Collections.Generic.List<PBQuestRandCycleAward> cycleAward
        {
            get { return _cycleAward; }
            set { _cycleAward = value; }
        }
        private global::System.Collections.Generic.List<PBQuestRandCycleNotice> _cycleNotice = new global::System.Collections.Generic.List<PBQuestRandCycleNotice>();
        [global::System.Xml.Serialization.XmlElement("cycleNotice", Order = 6)]
        public global::System.Collections.Generic.List<PBQuestRandCycleNotice> cycleNotice
        {
            get { return _cycleNotice; }
            set { _cycleNotice = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }


    /// <summary>
    /// PBQuestRandLibrary
    /// 随机库
    /// 
    /// </summary>

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBQuestRandLibrary")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBQuestRandLibrary")]
    public class PBQuestRandLibrary : global::ProtoBuf.IExtensible
    {
        public PBQuestRandLibrary() {}

        /// <summary>
        /// libraryID is the only scalar on a library. Its conditions sit in the list below, and a
        /// library with no condition elements loads with that list empty.
        /// </summary>
        private int _libraryID = default(int);
        [global::System.Xml.Serialization.XmlAttribute("libraryID")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int libraryID
        {
            get { return _libraryID; }
            set { _libraryID = value; }
        }
        private global::System.Collections.Generic.List<PBQuestRandCondition> _condition = new global::System.Collections.Generic.List<PBQuestRandCondition>();
        [global::System.Xml.Serialization.XmlElement("condition", Order = 2)]
        public global::System.Collections.Generic.List<PBQuestRandCondition> condition
        {
            get { return _condition; }
            set { _condition = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }


    /// <summary>
    /// 随机库的条件
    /// </summary>

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBQuestRandCondition")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBQuestRandCondition")]
    public class PBQuestRandCondition : global::ProtoBuf.IExtensible
    {
        public PBQuestRandCondition() {}
        
        /// <summary>
        /// The enum defaults to eCondition_None in both the field and DefaultValue, so that value
        /// is omitted from XML. ProtoMember(1) with TwosComplement encodes it as a plain varint of
        /// its integer value, and IsRequired = false lets protobuf-net skip it when it equals the
        /// default.
        /// </summary>
        private PBEConditionType _type = PBEConditionType.eCondition_None;
        [global::System.Xml.Serialization.XmlAttribute("type")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(PBEConditionType.eCondition_None)]
        public PBEConditionType type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// minLevel/maxLevel and minCycle/maxCycle are stored as independent integers with 0 as
        /// default. A condition written as minLevel="10" with no maxLevel attribute loads as
        /// minLevel 10 and maxLevel 0. The consumer decides how a 0 bound is treated; this class
        /// does not.
        /// </summary>
        private int _minLevel = default(int);
        [global::System.Xml.Serialization.XmlAttribute("minLevel")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int minLevel
        {
            get { return _minLevel; }
            set { _minLevel = value; }
        }
        private int _maxLevel = default(int);
        [global::System.Xml.Serialization.XmlAttribute("maxLevel")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxLevel
        {
            get { return _maxLevel; }
            set { _maxLevel = value; }
        }
        private int _minCycle = default(int);
        [global::System.Xml.Serialization.XmlAttribute("minCycle")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int minCycle
        {
            get { return _minCycle; }
            set { _minCycle = value; }
        }
        private int _maxCycle = default(int);
        [global::System.Xml.Serialization.XmlAttribute("maxCycle")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxCycle
        {
            get { return _maxCycle; }
            set { _maxCycle = value; }
        }
        /// <summary>
        /// guildBuildingType and guildBuildingLevel are plain integers that default to 0, like the
        /// range bounds above.
        /// </summary>
        private int _guildBuildingType = default(int);
        [global::System.Xml.Serialization.XmlAttribute("guildBuildingType")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int guildBuildingType
        {
            get { return _guildBuildingType; }
            set { _guildBuildingType = value; }
        }
        private int _guildBuildingLevel = default(int);
        [global::System.Xml.Serialization.XmlAttribute("guildBuildingLevel")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int guildBuildingLevel
        {
            get { return _guildBuildingLevel; }
            set { _guildBuildingLevel = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }


    /// <summary>
    /// 轮数奖励
    /// </summary>

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBQuestRandCycleAward")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBQuestRandCycleAward")]
    public class PBQuestRandCycleAward : global::ProtoBuf.IExtensible
    {
        public PBQuestRandCycleAward() {}

        /// <summary>
        /// cycleID pairs with the loot string below, and both defaults (0 and empty) are left out
        /// of XML output.
        /// </summary>
        private int _cycleID = default(int);
        [global::System.Xml.Serialization.XmlAttribute("cycleID")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cycleID
        {
            get { return _cycleID; }
            set { _cycleID = value; }
        }
        /// <summary>
        /// Kept as an unparsed string; any format inside it is interpreted by the code that reads
        /// it.
        /// </summary>
        private string _loot = string.Empty;
        [global::System.Xml.Serialization.XmlAttribute("loot")]
        [global::System.ComponentModel.DefaultValue("")]
        public string loot
        {
            get { return _loot; }
            set { _loot = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }


    /// <summary>
    /// 轮数的广播
    /// </summary>

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBQuestRandCycleNotice")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBQuestRandCycleNotice")]
    public class PBQuestRandCycleNotice : global::ProtoBuf.IExtensible
    {
        public PBQuestRandCycleNotice() {}
        
        private int _cycleID = default(int);
        [global::System.Xml.Serialization.XmlAttribute("cycleID")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cycleID
        {
            get { return _cycleID; }
            set { _cycleID = value; }
        }
        /// <summary>
        /// Also an unparsed string; it reads back as empty, not null, when the attribute is absent.
        /// </summary>
        private string _notice = string.Empty;
        [global::System.Xml.Serialization.XmlAttribute("notice")]
        [global::System.ComponentModel.DefaultValue("")]
        public string notice
        {
            get { return _notice; }
            set { _notice = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
