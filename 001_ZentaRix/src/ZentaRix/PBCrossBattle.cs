/*
 * Defines three protobuf-net and XmlSerializer data contracts that nest into one tree.
 * PBSpanPVPBattle holds up to three optional sub-messages: a PBSpanBattleField, a PBSpanTeamPVP
 * and a PBSpanSingleCfg. PBSpanBattleField carries scalar settings plus a repeated list of
 * PBBattleJoinGroupType entries. Every property is a plain get/set over a backing field, with no
 * validation or cross-field checks. Each member has both a protobuf tag with a wire format and an
 * XML name, so the same object can be read from binary or XML. Each class also keeps a private
 * buffer in which protobuf-net preserves fields it does not recognise.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
namespace ZentaRix
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSpanPVPBattle")]
    [XmlTypeAttribute(TypeName = "PBSpanPVPBattle")]
    public partial class PBSpanPVPBattle : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The parameterless constructor lets protobuf-net and XmlSerializer create an instance
        /// before filling its members. Both serializers require such a constructor by default.
        /// </summary>
        public PBSpanPVPBattle() {}
        
        /// <summary>
        /// Starts as null and stays null after decoding when tag 1 is absent, so callers must
        /// null-check it before reading nested settings.
        /// </summary>
        private PBSpanBattleField _battle_field = null;
        /// <summary>
        /// DataFormat.Default writes the nested message as a length-prefixed block under tag 1. The
        /// tag number, not the property name, identifies the field on the wire, so renumbering it
        /// stops previously encoded data from landing here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battle_field", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(PBSpanBattleField))]
        [XmlElement("battle_field",  Order = 1)]
        public PBSpanBattleField battle_field
        {
            get { return _battle_field; }
            set { _battle_field = value; }
        }
        
        /// <summary>
        /// Tag 2 follows the same null rule as battle_field. XML Order 2 places its element after
        /// battle_field when written as XML.
        /// </summary>
        private PBSpanTeamPVP _team_pvp = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"team_pvp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(PBSpanTeamPVP))]
        [XmlElement("team_pvp",  Order = 2)]
        public PBSpanTeamPVP team_pvp
        {
            get { return _team_pvp; }
            set { _team_pvp = value; }
        }
        
        /// <summary>
        /// Tag 3 is the last sub-message. Any combination of the three may be present or null, and
        /// nothing here requires any of them.
        /// </summary>
        private PBSpanSingleCfg _single = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"single", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(PBSpanSingleCfg))]
        [XmlElement("single",  Order = 3)]
        public PBSpanSingleCfg single
        {
            get { return _single; }
            set { _single = value; }
        }

        /// <summary>
        /// Holds fields from the stream whose tags this contract does not declare. protobuf-net
        /// creates it on demand and writes its contents back when serializing, so unknown data
        /// survives a decode and re-encode of this object.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit interface implementation, reachable only through IExtensible. With
        /// createIfMissing false it returns the current buffer, which may be null, without
        /// allocating; with true it creates the buffer first if needed.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
	/// 战场配置
	/// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSpanBattleField")]
    [XmlTypeAttribute(TypeName = "PBSpanBattleField")]
    public partial class PBSpanBattleField : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This class is built the same way as PBSpanPVPBattle, except that nearly all of its
        /// members map to XML attributes rather than elements.
        /// </summary>
        public PBSpanBattleField() {}
        
        /// <summary>
        /// ZigZag maps signed values to unsigned before varint encoding (0→0, -1→1, 1→2), so small
        /// negative ints take one byte. Because 0 matches DefaultValue, a zero is left out of the
        /// message, and an absent field keeps the initializer's 0.
        /// </summary>
        private int _OpenBattleMinNumber = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"OpenBattleMinNumber", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("OpenBattleMinNumber")]
        public int OpenBattleMinNumber
        {
            get { return _OpenBattleMinNumber; }
            set { _OpenBattleMinNumber = value; }
        }
        /// <summary>
        /// The setter stores any int as given. Nothing in this class checks that the value is
        /// positive or consistent with OpenBattleMinNumber.
        /// </summary>
        private int _BattleGroupMaxPlayer = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"BattleGroupMaxPlayer", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("BattleGroupMaxPlayer")]
        public int BattleGroupMaxPlayer
        {
            get { return _BattleGroupMaxPlayer; }
            set { _BattleGroupMaxPlayer = value; }
        }
        /// <summary>
        /// Worked size: 60 zigzags to 120 and fits in one varint byte. 64 zigzags to 128 and needs
        /// two bytes.
        /// </summary>
        private int _OpenBattleCountDown = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"OpenBattleCountDown", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("OpenBattleCountDown")]
        public int OpenBattleCountDown
        {
            get { return _OpenBattleCountDown; }
            set { _OpenBattleCountDown = value; }
        }
        /// <summary>
        /// Tag 7 uses the same ZigZag int encoding. The class stores the score and does not compare
        /// it against anything.
        /// </summary>
        private int _VictoryScore = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"VictoryScore", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("VictoryScore")]
        public int VictoryScore
        {
            get { return _VictoryScore; }
            set { _VictoryScore = value; }
        }
        /// <summary>
        /// Strings start empty rather than null, so reading an unset value does not throw. A value
        /// equal to the DefaultValue is not written to the stream.
        /// </summary>
        private string _CampANpcName = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"CampANpcName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        [XmlAttribute("CampANpcName")]
        public string CampANpcName
        {
            get { return _CampANpcName; }
            set { _CampANpcName = value; }
        }
        /// <summary>
        /// Tag 9 mirrors CampANpcName under its own tag. The two values are independent, and
        /// nothing ties one to the other.
        /// </summary>
        private string _CampBNpcName = "";
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"CampBNpcName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        [XmlAttribute("CampBNpcName")]
        public string CampBNpcName
        {
            get { return _CampBNpcName; }
            set { _CampBNpcName = value; }
        }
        /// <summary>
        /// FixedSize writes the float as a four-byte IEEE 754 value (wire type 5), so every
        /// non-default value costs four bytes whatever its size. 0.0 equals the default and is
        /// skipped.
        /// </summary>
        private float _RewardofZero = default(float);
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"RewardofZero", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        [XmlAttribute("RewardofZero")]
        public float RewardofZero
        {
            get { return _RewardofZero; }
            set { _RewardofZero = value; }
        }
        /// <summary>
        /// Tag 14 uses the same four-byte float encoding as RewardofZero.
        /// </summary>
        private float _RewardofDiscon = default(float);
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"RewardofDiscon", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        [XmlAttribute("RewardofDiscon")]
        public float RewardofDiscon
        {
            get { return _RewardofDiscon; }
            set { _RewardofDiscon = value; }
        }
        /// <summary>
        /// Reward strings are stored verbatim. No parsing or format check happens in this class.
        /// </summary>
        private string _WinnerReward = "";
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"WinnerReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        [XmlAttribute("WinnerReward")]
        public string WinnerReward
        {
            get { return _WinnerReward; }
            set { _WinnerReward = value; }
        }
        private string _LoserReward = "";
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"LoserReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        [XmlAttribute("LoserReward")]
        public string LoserReward
        {
            get { return _LoserReward; }
            set { _LoserReward = value; }
        }
        private string _TopScoreReward = "";
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"TopScoreReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        [XmlAttribute("TopScoreReward")]
        public string TopScoreReward
        {
            get { return _TopScoreReward; }
            set { _TopScoreReward = value; }
        }
        /// <summary>
        /// Tag 18 is ZigZag like the other ints. With no range check, negative values round-trip
        /// unchanged.
        /// </summary>
        private int _GroupMaxCount = default(int);
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"GroupMaxCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("GroupMaxCount")]
        public int GroupMaxCount
        {
            get { return _GroupMaxCount; }
            set { _GroupMaxCount = value; }
        }
        /// <summary>
        /// MaterialBuff and MaterialCoef (tags 19 and 20) are independent ints. No arithmetic
        /// between them happens here.
        /// </summary>
        private int _MaterialBuff = default(int);
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"MaterialBuff", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("MaterialBuff")]
        public int MaterialBuff
        {
            get { return _MaterialBuff; }
            set { _MaterialBuff = value; }
        }
        private int _MaterialCoef = default(int);
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"MaterialCoef", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("MaterialCoef")]
        public int MaterialCoef
        {
            get { return _MaterialCoef; }
            set { _MaterialCoef = value; }
        }
        private string _MainMaterialName = "";
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"MainMaterialName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        [XmlAttribute("MainMaterialName")]
        public string MainMaterialName
        {
            get { return _MainMaterialName; }
            set { _MainMaterialName = value; }
        }
        /// <summary>
        /// Tag 23 is a four-byte fixed float like the reward ratios. The distance is stored only,
        /// and no harvest logic uses it in this class.
        /// </summary>
        private float _MaxHarvestDis = default(float);
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"MaxHarvestDis", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        [XmlAttribute("MaxHarvestDis")]
        public float MaxHarvestDis
        {
            get { return _MaxHarvestDis; }
            set { _MaxHarvestDis = value; }
        }
        /// <summary>
        /// Tags 24 through 31 form a contiguous run of ZigZag ints. Each is stored without any
        /// relation enforced to the others.
        /// </summary>
        private int _AddBuffofDeathTimes = default(int);
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"AddBuffofDeathTimes", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("AddBuffofDeathTimes")]
        public int AddBuffofDeathTimes
        {
            get { return _AddBuffofDeathTimes; }
            set { _AddBuffofDeathTimes = value; }
        }
        private int _AddbuffofMinmine = default(int);
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"AddbuffofMinmine", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("AddbuffofMinmine")]
        public int AddbuffofMinmine
        {
            get { return _AddbuffofMinmine; }
            set { _AddbuffofMinmine = value; }
        }
        /// <summary>
        /// The name Addbuffod is kept exactly as the XML attribute and protobuf field name.
        /// Renaming the Name values would change how existing XML and field names map.
        /// </summary>
        private int _Addbuffod = default(int);
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"Addbuffod", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("Addbuffod")]
        public int Addbuffod
        {
            get { return _Addbuffod; }
            set { _Addbuffod = value; }
        }
        private int _AddbuffofMaxmine = default(int);
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"AddbuffofMaxmine", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("AddbuffofMaxmine")]
        public int AddbuffofMaxmine
        {
            get { return _AddbuffofMaxmine; }
            set { _AddbuffofMaxmine = value; }
        }
        /// <summary>
        /// A count under tag 28. It is stored as given, and nothing here checks it against
        /// AddbuffoffiveKill.
        /// </summary>
        private int _ContinueKillNum = default(int);
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"ContinueKillNum", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("ContinueKillNum")]
        public int ContinueKillNum
        {
            get { return _ContinueKillNum; }
            set { _ContinueKillNum = value; }
        }
        private int _AddbuffoffiveKill = default(int);
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"AddbuffoffiveKill", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("AddbuffoffiveKill")]
        public int AddbuffoffiveKill
        {
            get { return _AddbuffoffiveKill; }
            set { _AddbuffoffiveKill = value; }
        }
        private int _ContinueBekillNum = default(int);
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"ContinueBekillNum", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("ContinueBekillNum")]
        public int ContinueBekillNum
        {
            get { return _ContinueBekillNum; }
            set { _ContinueBekillNum = value; }
        }
        private int _AddbuffoftenBekill = default(int);
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"AddbuffoftenBekill", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("AddbuffoftenBekill")]
        public int AddbuffoftenBekill
        {
            get { return _AddbuffoftenBekill; }
            set { _AddbuffoftenBekill = value; }
        }
        /// <summary>
        /// Declared before group_type although its tag is 33 and group_type's is 32. protobuf-net
        /// orders fields by tag, not by declaration, so this placement has no effect on the binary
        /// form.
        /// </summary>
        private string _dungeon_sheet = "";
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"dungeon_sheet", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        [XmlAttribute("dungeon_sheet")]
        public string dungeon_sheet
        {
            get { return _dungeon_sheet; }
            set { _dungeon_sheet = value; }
        }
        /// <summary>
        /// Initialised to an empty list, so it is not null after construction. Decoding adds one
        /// PBBattleJoinGroupType per tag-32 entry, and merging into an existing instance appends:
        /// two entries plus three decoded gives five. An empty list writes nothing.
        /// </summary>
        private List<PBBattleJoinGroupType> _group_type = new List<PBBattleJoinGroupType>();
        /// <summary>
        /// There is no IsRequired or DefaultValue because a repeated field has no scalar default.
        /// In XML each entry becomes its own group_type child element, the only element-mapped
        /// member of this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(32, Name=@"group_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("group_type",  Order = 27)]
        public List<PBBattleJoinGroupType> group_type
        {
            get { return _group_type; }
            set { _group_type = value; }
        }
  
        /// <summary>
        /// Tag 22 sits between MainMaterialName (21) and MaxHarvestDis (23) on the wire, even
        /// though it is declared near the end here.
        /// </summary>
        private int _AddBuffId = default(int);
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"AddBuffId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("AddBuffId")]
        public int AddBuffId
        {
            get { return _AddBuffId; }
            set { _AddBuffId = value; }
        }
        /// <summary>
        /// Tags 34 and 35 are the highest in this class. Like the other reward strings, they are
        /// stored without interpretation.
        /// </summary>
        private string _NoAfkWinReward = "";
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"NoAfkWinReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        [XmlAttribute("NoAfkWinReward")]
        public string NoAfkWinReward
        {
            get { return _NoAfkWinReward; }
            set { _NoAfkWinReward = value; }
        }
        private string _NoAfkLoseReward = "";
        [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"NoAfkLoseReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        [XmlAttribute("NoAfkLoseReward")]
        public string NoAfkLoseReward
        {
            get { return _NoAfkLoseReward; }
            set { _NoAfkLoseReward = value; }
        }

        /// <summary>
        /// This is a separate unknown-field buffer per PBSpanBattleField instance, not shared with
        /// the enclosing PBSpanPVPBattle.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
	/// 进组阵营分类
	/// 
	/// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBBattleJoinGroupType")]
    [XmlTypeAttribute(TypeName = "PBBattleJoinGroupType")]
    public partial class PBBattleJoinGroupType : global::ProtoBuf.IExtensible
    {
        public PBBattleJoinGroupType() {}
        
        /// <summary>
        /// index uses TwosComplement, unlike MinLevel and MaxLevel, which use ZigZag. A value like
        /// 5 encodes as one byte, but a negative value is sign-extended to ten bytes. Changing the
        /// format would change how already encoded bytes decode.
        /// </summary>
        private int _index = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("index")]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        /// <summary>
        /// MinLevel and MaxLevel are stored independently. Nothing here checks that MinLevel does
        /// not exceed MaxLevel.
        /// </summary>
        private int _MinLevel = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"MinLevel", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("MinLevel")]
        public int MinLevel
        {
            get { return _MinLevel; }
            set { _MinLevel = value; }
        }
        private int _MaxLevel = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"MaxLevel", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("MaxLevel")]
        public int MaxLevel
        {
            get { return _MaxLevel; }
            set { _MaxLevel = value; }
        }
        /// <summary>
        /// A four-byte fixed float. No range such as 0 to 1 is enforced, and 0.0 is omitted as the
        /// default.
        /// </summary>
        private float _ratio = default(float);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ratio", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        [XmlAttribute("ratio")]
        public float ratio
        {
            get { return _ratio; }
            set { _ratio = value; }
        }

        /// <summary>
        /// Keeps unknown fields for each list entry, so they survive inside group_type when the
        /// parent is re-encoded.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
