/*
 * Declares the protobuf and XML shapes of combat messages: skill-use requests and their responses,
 * fight report notices, cooldown and buff notices, and an auto-battle flag. Each class is a plain
 * property bag. protobuf-net reads and writes each property by the numeric tag on its ProtoMember,
 * and XmlSerializer maps the same properties to attributes or ordered elements. Messages nest by
 * reference: a fight report notice holds a PBReport, which holds a PBCmdActAll, which holds the
 * list of PBCmdAct entries, and the skill requests hold an optional PBFightMousePos. No class
 * validates or links its own fields, so the meaning of flags, ids and codes lies with the code
 * that fills and reads them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;
using System.ComponentModel;

namespace ZentaRix
{
    /// <summary>
    /// Wraps the command list in its own message so that PBReport can embed it as a single nested
    /// field. Its only member uses tag 2 and no tag 1 is declared, so a field 1 arriving on the
    /// wire goes into the extension object rather than a property.
    /// </summary>
    [Serializable, XmlType(TypeName = @"PBCmdActAll"), ProtoContract(Name=@"PBCmdActAll")]
    public class PBCmdActAll : IExtensible
    {
        /// <summary>
        /// Starts as an empty list, so deserialisation appends incoming entries to it. Each entry
        /// is written as a separate repeated field 2, and an empty list writes nothing. An empty
        /// list and an absent one therefore both read back as an empty list.
        /// </summary>
        private List<PBCmdAct> _all_cmd_list = new List<PBCmdAct>();
        /// <summary>
        /// XmlSerializer requires every element in a class to carry an Order once one does. Any
        /// element added to this class or the ones below needs an Order as well.
        /// </summary>
        [XmlElement("all_cmd_list", Order = 2)]
        [ProtoMember(2, Name=@"all_cmd_list", DataFormat = DataFormat.Default)]
        public List<PBCmdAct> all_cmd_list
        {
            get { return _all_cmd_list; }
            set { _all_cmd_list = value; }
        }

        /// <summary>
        /// Holds fields the contract does not declare. protobuf-net creates it on demand through
        /// GetExtensionObject and writes its contents back when the object is serialised, so
        /// unknown data survives a read and rewrite. Every class below closes with the same
        /// pattern.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// One unit of a fight command, with tags 1 to 5 and the repeated Param integers at tag 4.
    /// </summary>
    [Serializable, XmlType(TypeName = @"PBCmdUnit"), ProtoContract(Name=@"PBCmdUnit")]
    public class PBCmdUnit : IExtensible
    {
        /// <summary>
        /// ZigZag keeps negative values short on the wire: -1 becomes 1 and 1 becomes 2 before
        /// varint encoding, so a loop of -1 costs one byte instead of ten. XmlSerializer also
        /// honours DefaultValue, so a loop of 0 is left out of both the XML attributes and the
        /// protobuf stream.
        /// </summary>
        private int _loop;
        [XmlAttribute("loop")]
        [ProtoMember(1, IsRequired = false, Name = @"loop", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
        public int loop
        {
            get { return _loop; }
            set { _loop = value; }
        }
        /// <summary>
        /// The initializer and DefaultValue must name the same member. protobuf-net omits a value
        /// equal to DefaultValue when writing, and a reader that gets no field 2 keeps the
        /// initializer. If the two differed, sending UseSkill would drop the field and the receiver
        /// would see the initializer's value instead.
        /// </summary>
        private EFightAction _ActionID = EFightAction.UseSkill;
        [XmlAttribute("ActionID")]
        [ProtoMember(2, IsRequired = false, Name = @"ActionID", DataFormat = DataFormat.ZigZag), DefaultValue(EFightAction.UseSkill)]
        public EFightAction ActionID
        {
            get { return _ActionID; }
            set { _ActionID = value; }
        }
        /// <summary>
        /// TwosComplement on an unsigned value is a plain varint. The zero default is omitted, so a
        /// datasetID of 0 cannot be told apart from a missing one.
        /// </summary>
        private uint _datasetID;
        [XmlAttribute("datasetID")]
        [ProtoMember(3, IsRequired = false, Name = @"datasetID", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint datasetID
        {
            get { return _datasetID; }
            set { _datasetID = value; }
        }
        /// <summary>
        /// Each Param element is ZigZag-encoded like loop. The list is not marked packed, so every
        /// element is written with its own tag 4 header.
        /// </summary>
        private List<int> _Param = new List<int>();
        [XmlElement("Param", Order = 4)]
        [ProtoMember(4, Name=@"Param", DataFormat = DataFormat.ZigZag)]
        public List<int> Param
        {
            get { return _Param; }
            set { _Param = value; }
        }
        /// <summary>
        /// Only the tag number identifies a field on the wire; declaration order has no effect on
        /// how the bytes are matched to properties.
        /// </summary>
        private uint _srcDatasetID;
        [XmlAttribute("srcDatasetID")]
        [ProtoMember(5, IsRequired = false, Name = @"srcDatasetID", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint srcDatasetID
        {
            get { return _srcDatasetID; }
            set { _srcDatasetID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Fight report body: a src value plus the nested command wrapper.
    /// </summary>
    [Serializable, XmlType(TypeName = @"PBReport"), ProtoContract(Name=@"PBReport")]
    public class PBReport : IExtensible
    {
        /// <summary>
        /// A 64-bit ZigZag field. A negative long takes only as many bytes as its magnitude needs,
        /// not the ten bytes a two's-complement varint would use.
        /// </summary>
        private long _src;
        [XmlAttribute("src")]
        [ProtoMember(1, IsRequired = false, Name = @"src", DataFormat = DataFormat.ZigZag), DefaultValue(default(long))]
        public long src
        {
            get { return _src; }
            set { _src = value; }
        }
        /// <summary>
        /// Null by default and not written while null. A report received without field 2 leaves it
        /// null, so readers must check it before reaching the commands through
        /// all_cmd_list.all_cmd_list.
        /// </summary>
        private PBCmdActAll _all_cmd_list = default(PBCmdActAll);
        [XmlElement("all_cmd_list", Order = 2)]
        [ProtoMember(2, IsRequired = false, Name = @"all_cmd_list", DataFormat = DataFormat.Default), DefaultValue(null)]
        public PBCmdActAll all_cmd_list
        {
            get { return _all_cmd_list; }
            set { _all_cmd_list = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Three optional coordinates, each zero by default. A non-null position at the origin
    /// serialises as an empty nested message that is still present on its parent, which is distinct
    /// from a null position.
    /// </summary>
    [Serializable, XmlType(TypeName = @"PBFightMousePos"), ProtoContract(Name=@"PBFightMousePos")]
    public class PBFightMousePos : IExtensible
    {
        /// <summary>
        /// TwosComplement means a negative coordinate is written as a ten-byte varint, unlike the
        /// ZigZag fields of PBCmdUnit. Changing the format changes the bytes, and the peer must use
        /// the same format.
        /// </summary>
        private int _x_pos;
        [XmlAttribute("x_pos")]
        [ProtoMember(1, IsRequired = false, Name = @"x_pos", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int x_pos
        {
            get { return _x_pos; }
            set { _x_pos = value; }
        }
        private int _y_pos;
        [XmlAttribute("y_pos")]
        [ProtoMember(2, IsRequired = false, Name = @"y_pos", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int y_pos
        {
            get { return _y_pos; }
            set { _y_pos = value; }
        }
        private int _z_pos;
        [XmlAttribute("z_pos")]
        [ProtoMember(3, IsRequired = false, Name = @"z_pos", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int z_pos
        {
            get { return _z_pos; }
            set { _z_pos = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Skill-use request whose tags 1 to 5 and their types match PBMsgPetUseSkillRequest field for
    /// field, so bytes written for one parse cleanly as the other.
    /// </summary>
    [Serializable, XmlType(TypeName = @"PBMsgUseSkillRequest"), ProtoContract(Name=@"PBMsgUseSkillRequest")]
    public class PBMsgUseSkillRequest : IExtensible
    {
        private int _suite_id;
        [XmlAttribute("suite_id")]
        [ProtoMember(1, IsRequired = false, Name = @"suite_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int suite_id
        {
            get { return _suite_id; }
            set { _suite_id = value; }
        }
        private int _skill_step;
        [XmlAttribute("skill_step")]
        [ProtoMember(2, IsRequired = false, Name = @"skill_step", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int skill_step
        {
            get { return _skill_step; }
            set { _skill_step = value; }
        }
        private uint _entityid;
        [XmlAttribute("entityid")]
        [ProtoMember(3, IsRequired = false, Name = @"entityid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint entityid
        {
            get { return _entityid; }
            set { _entityid = value; }
        }
        /// <summary>
        /// Optional nested position that is not written while null. is_mouse_pos is a separate int,
        /// and nothing in this class ties it to whether mouse_pos is set; callers decide how the
        /// two relate.
        /// </summary>
        private PBFightMousePos _mouse_pos = default(PBFightMousePos);
        [XmlElement("mouse_pos", Order = 4)]
        [ProtoMember(4, IsRequired = false, Name = @"mouse_pos", DataFormat = DataFormat.Default), DefaultValue(null)]
        public PBFightMousePos mouse_pos
        {
            get { return _mouse_pos; }
            set { _mouse_pos = value; }
        }
        /// <summary>
        /// Stored as an int rather than a bool. Zero is omitted from the wire, and zero is what a
        /// receiver sees when the field is absent.
        /// </summary>
        private int _is_mouse_pos;
        [XmlAttribute("is_mouse_pos")]
        [ProtoMember(5, IsRequired = false, Name = @"is_mouse_pos", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int is_mouse_pos
        {
            get { return _is_mouse_pos; }
            set { _is_mouse_pos = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Response carrying only ret_code. A zero code is not written, so an empty message decodes to
    /// ret_code 0.
    /// </summary>
    [Serializable, XmlType(TypeName = @"PBMsgUseSkillResponse"), ProtoContract(Name=@"PBMsgUseSkillResponse")]
    public class PBMsgUseSkillResponse : IExtensible
    {
        private int _ret_code;
        [XmlAttribute("ret_code")]
        [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same tags and types as PBMsgUseSkillRequest, with only the message name differing. A tag
    /// change made in one class breaks that match unless it is made in both.
    /// </summary>
    [Serializable, XmlType(TypeName = @"PBMsgPetUseSkillRequest"), ProtoContract(Name=@"PBMsgPetUseSkillRequest")]
    public class PBMsgPetUseSkillRequest : IExtensible
    {
        private int _suite_id;
        [XmlAttribute("suite_id")]
        [ProtoMember(1, IsRequired = false, Name = @"suite_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int suite_id
        {
            get { return _suite_id; }
            set { _suite_id = value; }
        }
        private int _skill_step;
        [XmlAttribute("skill_step")]
        [ProtoMember(2, IsRequired = false, Name = @"skill_step", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int skill_step
        {
            get { return _skill_step; }
            set { _skill_step = value; }
        }
        private uint _entityid;
        [XmlAttribute("entityid")]
        [ProtoMember(3, IsRequired = false, Name = @"entityid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint entityid
        {
            get { return _entityid; }
            set { _entityid = value; }
        }
        private PBFightMousePos _mouse_pos = default(PBFightMousePos);
        [XmlElement("mouse_pos", Order = 4)]
        [ProtoMember(4, IsRequired = false, Name = @"mouse_pos", DataFormat = DataFormat.Default), DefaultValue(null)]
        public PBFightMousePos mouse_pos
        {
            get { return _mouse_pos; }
            set { _mouse_pos = value; }
        }
        private int _is_mouse_pos;
        [XmlAttribute("is_mouse_pos")]
        [ProtoMember(5, IsRequired = false, Name = @"is_mouse_pos", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int is_mouse_pos
        {
            get { return _is_mouse_pos; }
            set { _is_mouse_pos = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same single-field layout as the other responses. An absent ret_code reads as 0.
    /// </summary>
    [Serializable, XmlType(TypeName = @"PBMsgPetUseSkillResponse"), ProtoContract(Name=@"PBMsgPetUseSkillResponse")]
    public class PBMsgPetUseSkillResponse : IExtensible
    {
        private int _ret_code;
        [XmlAttribute("ret_code")]
        [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Unlike the other two skill requests, this one has no suite_id or skill_step and starts at
    /// tag 2, with mouse_pos at 3 and is_mouse_pos at 4. Bytes from PBMsgUseSkillRequest would not
    /// map across. Its skill_step at tag 2 would land in entityid, and its entityid would meet tag
    /// 3, which this class declares as a nested message.
    /// </summary>
    [Serializable, XmlType(TypeName = @"PBMsgMagicWeaponUseSkillRequest"), ProtoContract(Name=@"PBMsgMagicWeaponUseSkillRequest")]
    public class PBMsgMagicWeaponUseSkillRequest : IExtensible
    {
        private uint _entityid;
        [XmlAttribute("entityid")]
        [ProtoMember(2, IsRequired = false, Name = @"entityid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint entityid
        {
            get { return _entityid; }
            set { _entityid = value; }
        }
        private PBFightMousePos _mouse_pos = default(PBFightMousePos);
        /// <summary>
        /// The XML Order here only sequences elements within this class. It happens to equal the
        /// proto tag, but XML output does not depend on the tag.
        /// </summary>
        [XmlElement("mouse_pos", Order = 3)]
        [ProtoMember(3, IsRequired = false, Name = @"mouse_pos", DataFormat = DataFormat.Default), DefaultValue(null)]
        public PBFightMousePos mouse_pos
        {
            get { return _mouse_pos; }
            set { _mouse_pos = value; }
        }
        private int _is_mouse_pos;
        [XmlAttribute("is_mouse_pos")]
        [ProtoMember(4, IsRequired = false, Name = @"is_mouse_pos", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int is_mouse_pos
        {
            get { return _is_mouse_pos; }
            set { _is_mouse_pos = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Single ret_code field, zero by default and omitted when zero.
    /// </summary>
    [Serializable, XmlType(TypeName = @"PBMsgMagicWeaponUseSkillResponse"), ProtoContract(Name=@"PBMsgMagicWeaponUseSkillResponse")]
    public class PBMsgMagicWeaponUseSkillResponse : IExtensible
    {
        private int _ret_code;
        [XmlAttribute("ret_code")]
        [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Notice carrying one fight report. The report is null when field 1 is absent, so the chain
    /// notice.report.all_cmd_list can be null at two levels before the list itself is reached.
    /// </summary>
    [Serializable, XmlType(TypeName = @"PBMsgFightReportNotice"), ProtoContract(Name=@"PBMsgFightReportNotice")]
    public class PBMsgFightReportNotice : IExtensible
    {
        private PBReport _report = default(PBReport);
        [XmlElement("report", Order = 1)]
        [ProtoMember(1, IsRequired = false, Name = @"report", DataFormat = DataFormat.Default), DefaultValue(null)]
        public PBReport report
        {
            get { return _report; }
            set { _report = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Client request that sends the auto-battle flag as an int. Because 0 is the default and is
    /// omitted, a request carrying 0 serialises to an empty message.
    /// </summary>
    [Serializable, XmlType(TypeName = @"PBMsgClientAutoBattleFlagRequest"), ProtoContract(Name=@"PBMsgClientAutoBattleFlagRequest")]
    public class PBMsgClientAutoBattleFlagRequest : IExtensible
    {
        private int _is_auto_battle;
        [XmlAttribute("is_auto_battle")]
        [ProtoMember(1, IsRequired = false, Name = @"is_auto_battle", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int is_auto_battle
        {
            get { return _is_auto_battle; }
            set { _is_auto_battle = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Reply to the auto-battle flag request, holding only a ret_code that reads as 0 when absent.
    /// </summary>
    [Serializable, XmlType(TypeName = @"PBMsgClientAutoBattleFlagResponse"), ProtoContract(Name=@"PBMsgClientAutoBattleFlagResponse")]
    public class PBMsgClientAutoBattleFlagResponse : IExtensible
    {
        private int _ret_code;
        [XmlAttribute("ret_code")]
        [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Cooldown notice with three int fields at tags 1 to 3. Changing the Name or XmlAttribute
    /// strings changes the XML output and schema name, but the binary encoding depends only on the
    /// tag numbers.
    /// </summary>
    [Serializable, XmlType(TypeName = @"PBSkillCDNotice"), ProtoContract(Name=@"PBSkillCDNotice")]
    public class PBSkillCDNotice : IExtensible
    {
        private int _secialid;
        [XmlAttribute("secialid")]
        [ProtoMember(1, IsRequired = false, Name = @"secialid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int secialid
        {
            get { return _secialid; }
            set { _secialid = value; }
        }
        /// <summary>
        /// curcdtime and maxcdtime are independent fields. Nothing here keeps the current value
        /// within the maximum or above zero.
        /// </summary>
        private int _curcdtime;
        [XmlAttribute("curcdtime")]
        [ProtoMember(2, IsRequired = false, Name = @"curcdtime", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int curcdtime
        {
            get { return _curcdtime; }
            set { _curcdtime = value; }
        }
        private int _maxcdtime;
        [XmlAttribute("maxcdtime")]
        [ProtoMember(3, IsRequired = false, Name = @"maxcdtime", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int maxcdtime
        {
            get { return _maxcdtime; }
            set { _maxcdtime = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request with one int at tag 1. A value of 0 matches the default and is sent as an empty
    /// message.
    /// </summary>
    [Serializable, XmlType(TypeName = @"PBMsgCancelSpecialBattleStatusRequest"), ProtoContract(Name=@"PBMsgCancelSpecialBattleStatusRequest")]
    public class PBMsgCancelSpecialBattleStatusRequest : IExtensible
    {
        private int _specialBattleStatus;
        [XmlAttribute("specialBattleStatus")]
        [ProtoMember(1, IsRequired = false, Name = @"specialBattleStatus", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int specialBattleStatus
        {
            get { return _specialBattleStatus; }
            set { _specialBattleStatus = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Single-field notice. A common_cd of 0 is omitted, and an absent field reads as 0.
    /// </summary>
    [Serializable, XmlType(TypeName = @"PBSkillCommonCDNotice"), ProtoContract(Name=@"PBSkillCommonCDNotice")]
    public class PBSkillCommonCDNotice : IExtensible
    {
        private int _common_cd;
        [XmlAttribute("common_cd")]
        [ProtoMember(1, IsRequired = false, Name = @"common_cd", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int common_cd
        {
            get { return _common_cd; }
            set { _common_cd = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Two independent int fields at tags 1 and 2. Either reads as 0 when not sent.
    /// </summary>
    [Serializable, XmlType(TypeName = @"PBPropSkillCDNotice"), ProtoContract(Name=@"PBPropSkillCDNotice")]
    public class PBPropSkillCDNotice : IExtensible
    {
        private int _cd;
        [XmlAttribute("cd")]
        [ProtoMember(1, IsRequired = false, Name = @"cd", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int cd
        {
            get { return _cd; }
            set { _cd = value; }
        }
        private int _use_type;
        [XmlAttribute("use_type")]
        [ProtoMember(2, IsRequired = false, Name = @"use_type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int use_type
        {
            get { return _use_type; }
            set { _use_type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// One buff entry, carried in the list of PBBuffShowInfoNotice.
    /// </summary>
    [Serializable, XmlType(TypeName = @"PBBuffShowInfo"), ProtoContract(Name=@"PBBuffShowInfo")]
    public class PBBuffShowInfo : IExtensible
    {
        private int _buff_id;
        [XmlAttribute("buff_id")]
        [ProtoMember(1, IsRequired = false, Name = @"buff_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int buff_id
        {
            get { return _buff_id; }
            set { _buff_id = value; }
        }
        /// <summary>
        /// left_time and total_time are 64-bit ZigZag fields like PBReport.src. Nothing here
        /// requires left_time to stay at or below total_time.
        /// </summary>
        private long _left_time;
        [XmlAttribute("left_time")]
        [ProtoMember(2, IsRequired = false, Name = @"left_time", DataFormat = DataFormat.ZigZag), DefaultValue(default(long))]
        public long left_time
        {
            get { return _left_time; }
            set { _left_time = value; }
        }
        private long _total_time;
        [XmlAttribute("total_time")]
        [ProtoMember(3, IsRequired = false, Name = @"total_time", DataFormat = DataFormat.ZigZag), DefaultValue(default(long))]
        public long total_time
        {
            get { return _total_time; }
            set { _total_time = value; }
        }
        /// <summary>
        /// A false is_valid equals the default and is not written, so only true entries carry field
        /// 4. An absent field reads as false.
        /// </summary>
        private bool _is_valid;
        [XmlAttribute("is_valid")]
        [ProtoMember(4, IsRequired = false, Name = @"is_valid", DataFormat = DataFormat.Default), DefaultValue(default(bool))]
        public bool is_valid
        {
            get { return _is_valid; }
            set { _is_valid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, XmlType(TypeName = @"PBBuffShowInfoNotice"), ProtoContract(Name=@"PBBuffShowInfoNotice")]
    public class PBBuffShowInfoNotice : IExtensible
    {
        /// <summary>
        /// Starts empty. Each entry is written as its own length-delimited field 1, and
        /// deserialisation appends entries to this list in the order they appear on the wire.
        /// </summary>
        private List<PBBuffShowInfo> _buff_info = new List<PBBuffShowInfo>();
        [XmlElement("buff_info", Order = 1)]
        [ProtoMember(1, Name = @"buff_info", DataFormat = DataFormat.Default)]
        public List<PBBuffShowInfo> buff_info
        {
            get { return _buff_info; }
            set { _buff_info = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
