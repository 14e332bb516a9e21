/*
 * Holds one character's stat block as a message that can be written both as protocol buffers
 * through protobuf-net and as XML through XmlSerializer. Five repeated signed-integer lists take
 * field numbers 1 to 5, and unsigned scalar stats take 6 to 79, with the same strings used as XML
 * element and attribute names. Each member is a plain get/set over a backing field, with no logic
 * or validation, so whoever assigns a value is responsible for its range. Unrecognised protobuf
 * fields read from the wire are kept in a private extension slot, reached through the IExtensible
 * interface, so they can be written back out. Both serializers create instances through the public
 * parameterless constructor and then fill them member by member.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace ZentaRix
{
    /// <summary>
    /// The contract Name and the XmlType TypeName are fixed strings, so renaming the C# class
    /// changes neither the protobuf message name nor the XML type name. Serializable also lets the
    /// runtime's field-based serializers process the type, and those walk the private backing
    /// fields rather than these properties.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "PBMsgCharProperty")]
    [Serializable]
    [XmlType(TypeName = "PBMsgCharProperty")]
    public class PBMsgCharProperty : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Stays public and parameterless because XmlSerializer rejects types without one, and
        /// protobuf-net calls it to create the instance before reading fields. The list fields are
        /// already allocated by their initializers when this empty body runs, so a freshly built
        /// instance reports empty lists, not null.
        /// </summary>
        public PBMsgCharProperty()
        {
        }

        /// <summary>
        /// Starts as an empty list, so deserialization can add items directly and callers can call
        /// Add without a null check. If a caller later assigns null through the setter, the
        /// property returns null from then on for this instance.
        /// </summary>
        private List<int> _character_attribute = new List<int>();
        /// <summary>
        /// Field 1 is a repeated int written unpacked, so every element carries its own tag byte
        /// 0x08, which is (1 &lt;&lt; 3) | 0 for varint. TwosComplement means a plain varint for
        /// int: 5 takes one byte, but any negative value takes ten, so the list [5, -1] serializes
        /// as 2 + 11 = 13 bytes. Order = 1 fixes the element's position in the XML. XmlSerializer
        /// rejects a type where some element members set Order and others do not, so any new
        /// element member needs an Order too.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"character_attribute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("character_attribute", Order = 1)]
        public List<int> character_attribute
        {
            // Returns the live list, not a copy, so edits made through it are seen by every holder
            // of this instance and by the next serialization.
            get { return _character_attribute; }
            // Replaces the list reference outright. When protobuf-net merges data into an existing
            // instance, repeated fields are appended to the list already present, while the scalar
            // fields are overwritten. Merging the same bytes twice therefore doubles these lists.
            set { _character_attribute = value; }
        }
        /// <summary>
        /// Same layout as field 1, under field number 2 with tag byte 0x10. Because XmlElement is
        /// placed on a list, each item appears as its own character_scores element with no wrapper
        /// element around them.
        /// </summary>
        private List<int> _character_scores = new List<int>();
        [global::ProtoBuf.ProtoMember(2, Name = @"character_scores", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("character_scores", Order = 2)]
        public List<int> character_scores
        {
            get { return _character_scores; }
            set { _character_scores = value; }
        }
        /// <summary>
        /// Field 3, tag byte 0x18. The lists and scalars share one number space, so a new member
        /// cannot reuse 1 to 79. Changing an existing number breaks compatibility with any peer
        /// that still uses the old one.
        /// </summary>
        private List<int> _character_battle_pro = new List<int>();
        [global::ProtoBuf.ProtoMember(3, Name = @"character_battle_pro", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("character_battle_pro", Order = 3)]
        public List<int> character_battle_pro
        {
            get { return _character_battle_pro; }
            set { _character_battle_pro = value; }
        }
        /// <summary>
        /// Field 4, tag byte 0x20. The spelling is carried verbatim into the XML element name, so
        /// altering it changes the XML that readers expect. The protobuf wire bytes depend only on
        /// the number 4.
        /// </summary>
        private List<int> _character_special_froce = new List<int>();
        [global::ProtoBuf.ProtoMember(4, Name = @"character_special_froce", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("character_special_froce", Order = 4)]
        public List<int> character_special_froce
        {
            get { return _character_special_froce; }
            set { _character_special_froce = value; }
        }
        /// <summary>
        /// Field 5, tag byte 0x28, is the last of the repeated lists. An empty list writes nothing
        /// at all, so a reader cannot tell an empty list from an absent one. Both come back as an
        /// empty list because of the initializer.
        /// </summary>
        private List<int> _character_special_fend = new List<int>();
        [global::ProtoBuf.ProtoMember(5, Name = @"character_special_fend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("character_special_fend", Order = 5)]
        public List<int> character_special_fend
        {
            get { return _character_special_fend; }
            set { _character_special_fend = value; }
        }
        /// <summary>
        /// This backing field starts at zero until it is set, as every scalar does. Fields declared
        /// with = default(uint) start at the same zero, so the two declaration styles behave
        /// identically.
        /// </summary>
        private uint _Con;
        /// <summary>
        /// For the scalars, IsRequired = false together with DefaultValue(0) makes protobuf-net
        /// skip the field when it holds zero. A zero stat therefore costs no bytes, and a reader
        /// sees it as absent and keeps the zero initial value. Field 6 has tag byte 0x30, and 300
        /// is the varint AC 02, so Con = 300 costs three bytes. For uint, TwosComplement is the
        /// ordinary unsigned varint, so even uint.MaxValue takes at most five bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"Con", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("Con")]
        public uint Con
        {
            // A plain field read with no computation, so it reflects only what was last assigned
            // or deserialized.
            get { return _Con; }
            // Accepts any uint without clamping. Because the type is unsigned, subtracting past
            // zero in unchecked code wraps to a very large value instead of going negative, and
            // that value is then serialized as it stands.
            set { _Con = value; }
        }
        private uint _Wis;
        /// <summary>
        /// XmlAttribute makes each scalar an attribute on the message's element rather than a child
        /// element. XmlSerializer also honours DefaultValue, so a zero Wis is left out of the XML
        /// just as it is left out of the protobuf bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"Wis", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("Wis")]
        public uint Wis
        {
            get { return _Wis; }
            set { _Wis = value; }
        }
        private uint _Str;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"Str", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("Str")]
        public uint Str
        {
            get { return _Str; }
            set { _Str = value; }
        }
        private uint _Sta;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"Sta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("Sta")]
        public uint Sta
        {
            get { return _Sta; }
            set { _Sta = value; }
        }
        private uint _Spr = default(uint);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"Spr", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("Spr")]
        public uint Spr
        {
            get { return _Spr; }
            set { _Spr = value; }
        }
        /// <summary>
        /// Field 11 has tag byte 0x58. MaxHP = 1 encodes as 58 01, while MaxHP = 0 encodes as
        /// nothing at all.
        /// </summary>
        private uint _MaxHP = default(uint);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"MaxHP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("MaxHP")]
        public uint MaxHP
        {
            get { return _MaxHP; }
            set { _MaxHP = value; }
        }
        private uint _MaxMP = default(uint);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"MaxMP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("MaxMP")]
        public uint MaxMP
        {
            get { return _MaxMP; }
            set { _MaxMP = value; }
        }
        private uint _MaxAP;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"MaxAP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("MaxAP")]
        public uint MaxAP
        {
            get { return _MaxAP; }
            set { _MaxAP = value; }
        }
        private uint _PDefence;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"PDefence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("PDefence")]
        public uint PDefence
        {
            get { return _PDefence; }
            set { _PDefence = value; }
        }
        private uint _MDefence;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"MDefence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("MDefence")]
        public uint MDefence
        {
            get { return _MDefence; }
            set { _MDefence = value; }
        }
        /// <summary>
        /// From field 16 onward each tag needs two bytes. (16 &lt;&lt; 3) | 0 = 128 no longer fits
        /// in a single seven-bit varint group and encodes as 80 01, so PAttackMax = 1 costs three
        /// bytes, against two for fields 1 to 15.
        /// </summary>
        private uint _PAttackMax = default(uint);
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"PAttackMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("PAttackMax")]
        public uint PAttackMax
        {
            get { return _PAttackMax; }
            set { _PAttackMax = value; }
        }
        /// <summary>
        /// PAttackMin and PAttackMax are independent properties. Nothing here checks that the
        /// minimum stays at or below the maximum, so any such rule has to be kept by whoever
        /// assigns them.
        /// </summary>
        private uint _PAttackMin;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"PAttackMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("PAttackMin")]
        public uint PAttackMin
        {
            get { return _PAttackMin; }
            set { _PAttackMin = value; }
        }
        private uint _MAttackMax = default(uint);
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"MAttackMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("MAttackMax")]
        public uint MAttackMax
        {
            get { return _MAttackMax; }
            set { _MAttackMax = value; }
        }
        private uint _MAttackMin;
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"MAttackMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("MAttackMin")]
        public uint MAttackMin
        {
            get { return _MAttackMin; }
            set { _MAttackMin = value; }
        }
        private uint _PhyDodge;
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"PhyDodge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("PhyDodge")]
        public uint PhyDodge
        {
            get { return _PhyDodge; }
            set { _PhyDodge = value; }
        }
        private uint _MagDodge;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"MagDodge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("MagDodge")]
        public uint MagDodge
        {
            get { return _MagDodge; }
            set { _MagDodge = value; }
        }
        private uint _PhyAccurate;
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"PhyAccurate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("PhyAccurate")]
        public uint PhyAccurate
        {
            get { return _PhyAccurate; }
            set { _PhyAccurate = value; }
        }
        private uint _MagAccurate;
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"MagAccurate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("MagAccurate")]
        public uint MagAccurate
        {
            get { return _MagAccurate; }
            set { _MagAccurate = value; }
        }
        private uint _PhyBonus;
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"PhyBonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("PhyBonus")]
        public uint PhyBonus
        {
            get { return _PhyBonus; }
            set { _PhyBonus = value; }
        }
        private uint _MagBonus;
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"MagBonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("MagBonus")]
        public uint MagBonus
        {
            get { return _MagBonus; }
            set { _MagBonus = value; }
        }
        private uint _BreakValue = default(uint);
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"BreakValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("BreakValue")]
        public uint BreakValue
        {
            get { return _BreakValue; }
            set { _BreakValue = value; }
        }
        private uint _Parry;
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"Parry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("Parry")]
        public uint Parry
        {
            get { return _Parry; }
            set { _Parry = value; }
        }
        /// <summary>
        /// Fields 28 to 35 form a run of eight element-named attack values, and resistance values
        /// follow at 36 to 41. The resistance run has only six entries, with no light or fancy
        /// counterpart, so code that walks the two runs in parallel cannot pair them by index.
        /// </summary>
        private uint _AtkIce;
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"AtkIce", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("AtkIce")]
        public uint AtkIce
        {
            get { return _AtkIce; }
            set { _AtkIce = value; }
        }
        private uint _AtkPoison;
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"AtkPoison", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("AtkPoison")]
        public uint AtkPoison
        {
            get { return _AtkPoison; }
            set { _AtkPoison = value; }
        }
        private uint _AtkElectricity;
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"AtkElectricity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("AtkElectricity")]
        public uint AtkElectricity
        {
            get { return _AtkElectricity; }
            set { _AtkElectricity = value; }
        }
        private uint _AtkFire;
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"AtkFire", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("AtkFire")]
        public uint AtkFire
        {
            get { return _AtkFire; }
            set { _AtkFire = value; }
        }
        private uint _AtkWind;
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = @"AtkWind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("AtkWind")]
        public uint AtkWind
        {
            get { return _AtkWind; }
            set { _AtkWind = value; }
        }
        private uint _AtkLight;
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name = @"AtkLight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("AtkLight")]
        public uint AtkLight
        {
            get { return _AtkLight; }
            set { _AtkLight = value; }
        }
        private uint _AtkFancy;
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name = @"AtkFancy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("AtkFancy")]
        public uint AtkFancy
        {
            get { return _AtkFancy; }
            set { _AtkFancy = value; }
        }
        private uint _AtkSoil;
        [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name = @"AtkSoil", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("AtkSoil")]
        public uint AtkSoil
        {
            get { return _AtkSoil; }
            set { _AtkSoil = value; }
        }
        private uint _ResistantIce;
        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name = @"ResistantIce", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("ResistantIce")]
        public uint ResistantIce
        {
            get { return _ResistantIce; }
            set { _ResistantIce = value; }
        }
        private uint _ResistantPoison;
        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name = @"ResistantPoison", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("ResistantPoison")]
        public uint ResistantPoison
        {
            get { return _ResistantPoison; }
            set { _ResistantPoison = value; }
        }
        /// <summary>
        /// The element part of this name is Elect, while the matching attack property uses
        /// Electricity. Lookups by name must use each spelling as written.
        /// </summary>
        private uint _ResistantElect;
        [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name = @"ResistantElect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("ResistantElect")]
        public uint ResistantElect
        {
            get { return _ResistantElect; }
            set { _ResistantElect = value; }
        }
        private uint _ResistantFire;
        [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name = @"ResistantFire", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("ResistantFire")]
        public uint ResistantFire
        {
            get { return _ResistantFire; }
            set { _ResistantFire = value; }
        }
        private uint _ResistantWind;
        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name = @"ResistantWind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("ResistantWind")]
        public uint ResistantWind
        {
            get { return _ResistantWind; }
            set { _ResistantWind = value; }
        }
        private uint _ResistantSoil;
        [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name = @"ResistantSoil", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("ResistantSoil")]
        public uint ResistantSoil
        {
            get { return _ResistantSoil; }
            set { _ResistantSoil = value; }
        }
        private uint _HealInc;
        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name = @"HealInc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("HealInc")]
        public uint HealInc
        {
            get { return _HealInc; }
            set { _HealInc = value; }
        }
        /// <summary>
        /// The current values at fields 43 to 45 are kept apart from their maxima at 11 to 13, and
        /// nothing links them. CurHP can exceed MaxHP if a caller sets it that way.
        /// </summary>
        private uint _CurHP;
        [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name = @"CurHP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("CurHP")]
        public uint CurHP
        {
            get { return _CurHP; }
            set { _CurHP = value; }
        }
        private uint _CurMP;
        [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name = @"CurMP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("CurMP")]
        public uint CurMP
        {
            get { return _CurMP; }
            set { _CurMP = value; }
        }
        private uint _CurAP;
        [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name = @"CurAP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("CurAP")]
        public uint CurAP
        {
            get { return _CurAP; }
            set { _CurAP = value; }
        }
        /// <summary>
        /// Fields 46 to 57 come in groups of three per status effect: Pro, then ReducePro, then
        /// IgnoreReducePro. The four effects appear in the order vertigo, confusion, silent,
        /// fasten, with the three members of each group numbered consecutively.
        /// </summary>
        private uint _VertigoPro = default(uint);
        [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name = @"VertigoPro", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("VertigoPro")]
        public uint VertigoPro
        {
            get { return _VertigoPro; }
            set { _VertigoPro = value; }
        }
        private uint _ReduceVertigoPro;
        [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name = @"ReduceVertigoPro", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("ReduceVertigoPro")]
        public uint ReduceVertigoPro
        {
            get { return _ReduceVertigoPro; }
            set { _ReduceVertigoPro = value; }
        }
        private uint _IgnoreReduceVertigoPro;
        [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name = @"IgnoreReduceVertigoPro", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("IgnoreReduceVertigoPro")]
        public uint IgnoreReduceVertigoPro
        {
            get { return _IgnoreReduceVertigoPro; }
            set { _IgnoreReduceVertigoPro = value; }
        }
        private uint _ConfusionPro = default(uint);
        [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name = @"ConfusionPro", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("ConfusionPro")]
        public uint ConfusionPro
        {
            get { return _ConfusionPro; }
            set { _ConfusionPro = value; }
        }
        private uint _ReduceConfusionPro;
        [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name = @"ReduceConfusionPro", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("ReduceConfusionPro")]
        public uint ReduceConfusionPro
        {
            get { return _ReduceConfusionPro; }
            set { _ReduceConfusionPro = value; }
        }
        private uint _IgnoreReduceConfusionPro;
        [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name = @"IgnoreReduceConfusionPro", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("IgnoreReduceConfusionPro")]
        public uint IgnoreReduceConfusionPro
        {
            get { return _IgnoreReduceConfusionPro; }
            set { _IgnoreReduceConfusionPro = value; }
        }
        private uint _SilentPro = default(uint);
        [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name = @"SilentPro", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("SilentPro")]
        public uint SilentPro
        {
            get { return _SilentPro; }
            set { _SilentPro = value; }
        }
        private uint _ReduceSilentPro;
        [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name = @"ReduceSilentPro", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("ReduceSilentPro")]
        public uint ReduceSilentPro
        {
            get { return _ReduceSilentPro; }
            set { _ReduceSilentPro = value; }
        }
        private uint _IgnoreReduceSilentPro;
        [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name = @"IgnoreReduceSilentPro", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("IgnoreReduceSilentPro")]
        public uint IgnoreReduceSilentPro
        {
            get { return _IgnoreReduceSilentPro; }
            set { _IgnoreReduceSilentPro = value; }
        }
        private uint _FastenPro = default(uint);
        [global::ProtoBuf.ProtoMember(55, IsRequired = false, Name = @"FastenPro", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("FastenPro")]
        public uint FastenPro
        {
            get { return _FastenPro; }
            set { _FastenPro = value; }
        }
        private uint _ReduceFastenPro;
        [global::ProtoBuf.ProtoMember(56, IsRequired = false, Name = @"ReduceFastenPro", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("ReduceFastenPro")]
        public uint ReduceFastenPro
        {
            get { return _ReduceFastenPro; }
            set { _ReduceFastenPro = value; }
        }
        private uint _IgnoreReduceFastenPro;
        [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name = @"IgnoreReduceFastenPro", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("IgnoreReduceFastenPro")]
        public uint IgnoreReduceFastenPro
        {
            get { return _IgnoreReduceFastenPro; }
            set { _IgnoreReduceFastenPro = value; }
        }
        /// <summary>
        /// The time fields are grouped by role rather than by effect. Add values sit at 58 to 61,
        /// Reduce values at 62 to 65 and IgnoreReduce values at 66 to 69, so each effect's Reduce
        /// entry is four numbers after its Add entry. Within each group the order is vertigo,
        /// confusion, fasten, silent, which swaps the last two compared with the Pro triples.
        /// </summary>
        private uint _AddVertigoTime = default(uint);
        [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name = @"AddVertigoTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("AddVertigoTime")]
        public uint AddVertigoTime
        {
            get { return _AddVertigoTime; }
            set { _AddVertigoTime = value; }
        }
        private uint _AddConfusionTime = default(uint);
        [global::ProtoBuf.ProtoMember(59, IsRequired = false, Name = @"AddConfusionTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("AddConfusionTime")]
        public uint AddConfusionTime
        {
            get { return _AddConfusionTime; }
            set { _AddConfusionTime = value; }
        }
        private uint _AddFastenTime = default(uint);
        [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name = @"AddFastenTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("AddFastenTime")]
        public uint AddFastenTime
        {
            get { return _AddFastenTime; }
            set { _AddFastenTime = value; }
        }
        private uint _AddSilentTime = default(uint);
        [global::ProtoBuf.ProtoMember(61, IsRequired = false, Name = @"AddSilentTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("AddSilentTime")]
        public uint AddSilentTime
        {
            get { return _AddSilentTime; }
            set { _AddSilentTime = value; }
        }
        private uint _ReduceVertigoTime = default(uint);
        [global::ProtoBuf.ProtoMember(62, IsRequired = false, Name = @"ReduceVertigoTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("ReduceVertigoTime")]
        public uint ReduceVertigoTime
        {
            get { return _ReduceVertigoTime; }
            set { _ReduceVertigoTime = value; }
        }
        private uint _ReduceConfusionTime = default(uint);
        [global::ProtoBuf.ProtoMember(63, IsRequired = false, Name = @"ReduceConfusionTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("ReduceConfusionTime")]
        public uint ReduceConfusionTime
        {
            get { return _ReduceConfusionTime; }
            set { _ReduceConfusionTime = value; }
        }
        private uint _ReduceFastenTime = default(uint);
        [global::ProtoBuf.ProtoMember(64, IsRequired = false, Name = @"ReduceFastenTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("ReduceFastenTime")]
        public uint ReduceFastenTime
        {
            get { return _ReduceFastenTime; }
            set { _ReduceFastenTime = value; }
        }
        private uint _ReduceSilentTime = default(uint);
        [global::ProtoBuf.ProtoMember(65, IsRequired = false, Name = @"ReduceSilentTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("ReduceSilentTime")]
        public uint ReduceSilentTime
        {
            get { return _ReduceSilentTime; }
            set { _ReduceSilentTime = value; }
        }
        private uint _IgnoreReduceVertigoTime = default(uint);
        [global::ProtoBuf.ProtoMember(66, IsRequired = false, Name = @"IgnoreReduceVertigoTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("IgnoreReduceVertigoTime")]
        public uint IgnoreReduceVertigoTime
        {
            get { return _IgnoreReduceVertigoTime; }
            set { _IgnoreReduceVertigoTime = value; }
        }
        private uint _IgnoreReduceConfusionTime = default(uint);
        [global::ProtoBuf.ProtoMember(67, IsRequired = false, Name = @"IgnoreReduceConfusionTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("IgnoreReduceConfusionTime")]
        public uint IgnoreReduceConfusionTime
        {
            get { return _IgnoreReduceConfusionTime; }
            set { _IgnoreReduceConfusionTime = value; }
        }
        private uint _IgnoreReduceFastenTime = default(uint);
        [global::ProtoBuf.ProtoMember(68, IsRequired = false, Name = @"IgnoreReduceFastenTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("IgnoreReduceFastenTime")]
        public uint IgnoreReduceFastenTime
        {
            get { return _IgnoreReduceFastenTime; }
            set { _IgnoreReduceFastenTime = value; }
        }
        private uint _IgnoreReduceSilentTime = default(uint);
        [global::ProtoBuf.ProtoMember(69, IsRequired = false, Name = @"IgnoreReduceSilentTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("IgnoreReduceSilentTime")]
        public uint IgnoreReduceSilentTime
        {
            get { return _IgnoreReduceSilentTime; }
            set { _IgnoreReduceSilentTime = value; }
        }
        /// <summary>
        /// Fields 70 to 77 repeat the eight attack elements from 28 to 35 in the same order. Each
        /// Ignore entry therefore sits exactly 42 numbers above its attack counterpart, for example
        /// AtkIce at 28 and AtkIceIgnore at 70.
        /// </summary>
        private uint _AtkIceIgnore;
        [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name = @"AtkIceIgnore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("AtkIceIgnore")]
        public uint AtkIceIgnore
        {
            get { return _AtkIceIgnore; }
            set { _AtkIceIgnore = value; }
        }
        private uint _AtkPoisonIgnore;
        [global::ProtoBuf.ProtoMember(71, IsRequired = false, Name = @"AtkPoisonIgnore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("AtkPoisonIgnore")]
        public uint AtkPoisonIgnore
        {
            get { return _AtkPoisonIgnore; }
            set { _AtkPoisonIgnore = value; }
        }
        private uint _AtkElectricityIgnore;
        [global::ProtoBuf.ProtoMember(72, IsRequired = false, Name = @"AtkElectricityIgnore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("AtkElectricityIgnore")]
        public uint AtkElectricityIgnore
        {
            get { return _AtkElectricityIgnore; }
            set { _AtkElectricityIgnore = value; }
        }
        private uint _AtkFireIgnore;
        [global::ProtoBuf.ProtoMember(73, IsRequired = false, Name = @"AtkFireIgnore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("AtkFireIgnore")]
        public uint AtkFireIgnore
        {
            get { return _AtkFireIgnore; }
            set { _AtkFireIgnore = value; }
        }
        private uint _AtkWindIgnore;
        [global::ProtoBuf.ProtoMember(74, IsRequired = false, Name = @"AtkWindIgnore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("AtkWindIgnore")]
        public uint AtkWindIgnore
        {
            get { return _AtkWindIgnore; }
            set { _AtkWindIgnore = value; }
        }
        private uint _AtkLightIgnore;
        [global::ProtoBuf.ProtoMember(75, IsRequired = false, Name = @"AtkLightIgnore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("AtkLightIgnore")]
        public uint AtkLightIgnore
        {
            get { return _AtkLightIgnore; }
            set { _AtkLightIgnore = value; }
        }
        private uint _AtkFancyIgnore;
        [global::ProtoBuf.ProtoMember(76, IsRequired = false, Name = @"AtkFancyIgnore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("AtkFancyIgnore")]
        public uint AtkFancyIgnore
        {
            get { return _AtkFancyIgnore; }
            set { _AtkFancyIgnore = value; }
        }
        private uint _AtkSoilIgnore;
        [global::ProtoBuf.ProtoMember(77, IsRequired = false, Name = @"AtkSoilIgnore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("AtkSoilIgnore")]
        public uint AtkSoilIgnore
        {
            get { return _AtkSoilIgnore; }
            set { _AtkSoilIgnore = value; }
        }
        /// <summary>
        /// Fields 78 and 79 are the highest numbers in the message, so a new member should take 80
        /// or above. A varint tag stays at two bytes up to field 2047, whose shifted value is
        /// 16376.
        /// </summary>
        private uint _ResistantPhyCritical = default(uint);
        [global::ProtoBuf.ProtoMember(78, IsRequired = false, Name = @"ResistantPhyCritical", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("ResistantPhyCritical")]
        public uint ResistantPhyCritical
        {
            get { return _ResistantPhyCritical; }
            set { _ResistantPhyCritical = value; }
        }
        /// <summary>
        /// The last declared scalar. After it, only whatever the extension object carries can still
        /// be written.
        /// </summary>
        private uint _ResistantMagCritical = default(uint);
        [global::ProtoBuf.ProtoMember(79, IsRequired = false, Name = @"ResistantMagCritical", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("ResistantMagCritical")]
        public uint ResistantMagCritical
        {
            get { return _ResistantMagCritical; }
            set { _ResistantMagCritical = value; }
        }
        /// <summary>
        /// Holds fields this class does not declare. protobuf-net stores unrecognised field numbers
        /// here while reading and writes them back on serialization, so extra fields from a peer
        /// survive a read-modify-write pass. It stays null until first needed. Because it is
        /// private, XmlSerializer never sees it, and unknown protobuf fields do not appear in XML.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Implemented explicitly, so this method is reachable only through an IExtensible
        /// reference and stays off the class's public member list.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Passing the field by ref lets the library helper allocate the extension store on
            // first request when createIfMissing is true, and assign it back into this instance.
            // With false, it returns whatever is present, which is null when nothing unknown has
            // been read.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
