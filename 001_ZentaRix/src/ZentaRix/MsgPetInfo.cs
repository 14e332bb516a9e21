/*
 * Defines protobuf-net message classes for pet data: a deactivate request and response keyed by a
 * 64-bit entity id, and a pet info record that nests base properties, skill lists and forget
 * entries. The classes hold data only. protobuf-net reads and writes each property by the tag
 * number in its ProtoMember attribute, and XmlSerializer uses the XmlAttribute and XmlElement
 * names. Each class implements IExtensible through one private extension field, so fields the
 * class does not declare are kept on read and written back on output. PBPetInfo composes the other
 * shown message types through its nested and repeated members.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    /// <summary>
    /// One-field request. An entity_id of 0 equals its DefaultValue and is not written, so such a
    /// request goes out as an empty message, and the receiver reads it back as 0 from the field's
    /// default.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBPetDeactiveRequest"), XmlType(TypeName = "PBPetDeactiveRequest")]
    public class PBPetDeactiveRequest : IExtensible
    {
        private ulong _entity_id;
        /// <summary>
        /// Stays null until protobuf-net asks for it with createIfMissing true. It then holds any
        /// fields whose tags this class does not declare, so they survive a read and write round
        /// trip.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// For an unsigned field, TwosComplement means a plain varint: 127 takes one byte and 300
        /// takes two.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"entity_id", DataFormat = DataFormat.TwosComplement), DefaultValue((ulong)0), XmlAttribute("entity_id")]
        public ulong entity_id
        {
            get { return this._entity_id; }
            set { this._entity_id = value; }
        }

        /// <summary>
        /// The interface is implemented explicitly, so this method is only reachable through an
        /// IExtensible reference. The Extensible helper creates the store lazily through the ref
        /// field, so a message with no unknown fields never allocates one.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Three optional scalars on tags 1 to 3. A response whose values are all zero writes no bytes,
    /// and on read each missing field keeps its zero default.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBPetDeactiveResponse"), XmlType(TypeName = "PBPetDeactiveResponse")]
    public class PBPetDeactiveResponse : IExtensible
    {
        private uint _ret_code;
        private ulong _entity_id;
        private uint _reason;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint)), XmlAttribute("ret_code")]
        public uint ret_code
        {
            get { return this._ret_code; }
            set { this._ret_code = value; }
        }

        /// <summary>
        /// Tag numbers are scoped to each message, so entity_id is tag 2 here but tag 1 in the
        /// request. Changing a tag breaks decoding against any peer that still uses the old number.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"entity_id", DataFormat = DataFormat.TwosComplement), DefaultValue((ulong)0), XmlAttribute("entity_id")]
        public ulong entity_id
        {
            get { return this._entity_id; }
            set { this._entity_id = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"reason", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint)), XmlAttribute("reason")]
        public uint reason
        {
            get { return this._reason; }
            set { this._reason = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /* 宠物基础属性
     */
    [Serializable, ProtoContract(Name = @"PBPetBaseProperty"), XmlType(TypeName = "PBPetBaseProperty")]
    public class PBPetBaseProperty : IExtensible
    {
        /// <summary>
        /// The list is created up front because protobuf-net appends decoded items to the existing
        /// list. ZigZag maps signed values to small varints: -1 becomes 1 and 5 becomes 10.
        /// IsPacked is not set, so each element is written under its own tag-1 key.
        /// </summary>
        private List<int>   _property   = new List<int>();
        private IExtension  extensionObject;

        /// <summary>
        /// Without an XmlArray wrapper, each list item becomes a sibling &lt;property&gt; element
        /// directly under the parent.
        /// </summary>
        [ProtoMember(1, Name = @"property", DataFormat = DataFormat.ZigZag), XmlElement("property", Order = 1)]
        public List<int> property
        {
            get { return this._property; }
            set { this._property = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /* 宠物技能列表
     */
    [Serializable, ProtoContract(Name = @"PBPetSkillList"), XmlType(TypeName = "PBPetSkillList")]
    public class PBPetSkillList : IExtensible
    {
        /// <summary>
        /// Two independent repeated submessage fields. Elements keep their list order on the wire,
        /// and an empty list writes nothing.
        /// </summary>
        private List<PBSkillInfo>   _skill          = new List<PBSkillInfo>();
        private List<PBSkillInfo>   _replace_skill  = new List<PBSkillInfo>();
        private IExtension          extensionObject;

        [ProtoMember(1, Name = @"skill", DataFormat = DataFormat.Default), XmlElement("skill", Order=1)]
        public List<PBSkillInfo> skill
        {
            get { return this._skill; }
            set { this._skill = value; }
        }

        [ProtoMember(2, Name = @"replace_skill", DataFormat = DataFormat.Default), XmlElement("replace_skill", Order=2)]
        public List<PBSkillInfo> replace_skill
        {
            get { return this._replace_skill; }
            set { this._replace_skill = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /* 宠物信息
     */
    [Serializable, ProtoContract(Name = @"PBPetInfo"), XmlType(TypeName = "PBPetInfo")]
    public class PBPetInfo : IExtensible
    {
        /// <summary>
        /// Each field initializer matches the member's DefaultValue. So a field the sender omitted
        /// because it equalled its default still reads back with the same value. For example, an
        /// empty name is not written and comes back as "".
        /// </summary>
        private ulong   _entity_id;
        private uint    _modify_type            = default(uint);
        private uint    _level                  = default(uint);
        private string  _name                   = "";
        private uint    _sheet_id               = default(uint);
        private long    _exp;
        /// <summary>
        /// Nested message members start as null, and DefaultValue(null) keeps them off the wire
        /// while null. Code reading property, grow_pro_temp, grow_pro, rena_replace or intell_rena
        /// after deserialization must handle null.
        /// </summary>
        private PBPetProperty    _property       = default(PBPetProperty);
        private List<PBPetSkillList> _skill_list = new List<PBPetSkillList>();

        private PBPetBaseProperty _grow_pro_temp = default(PBPetBaseProperty);
        private int _grow_status = default(int);
        private PBPetBaseProperty _grow_pro = default(PBPetBaseProperty);
        private int _life = default(int);
        private int _battle_score = default(int);
        private int _grow_battle = default(int);
        private int _grow_battle_max = default(int);
        private int _savvy = default(int);
        private int _savvy_item_count = default(int);
        private int _bind = default(int);
        private PBPetRenaReplaceInfo _rena_replace = default(PBPetRenaReplaceInfo);
        private int _grow_success_times = default(int);
        private int _grow_success_times_show = default(int);
        private List<PBPetForget> _forget_item = new List<PBPetForget>();

        private PBPetRenaIntellReplaceInfo _intell_rena = default(PBPetRenaIntellReplaceInfo);

        // 守护值
        private int _guard_battle_score				= default(int);
		private int _next_level_guard_battle_score	= default(int);

		// 装备栏开启状态
        private List<PBPetEquipClass> _equip_class  = new List<PBPetEquipClass>();
		
        private IExtension extensionObject;

        /// <summary>
        /// Tags 1 to 26 are unique within PBPetInfo. Members may be reordered in source, but their
        /// numbers must not change.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"entity_id", DataFormat = DataFormat.TwosComplement), DefaultValue((ulong)0), XmlAttribute("entity_id")]
        public ulong entity_id
        {
            get { return this._entity_id; }
            set { this._entity_id = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"modify_type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint)), XmlAttribute("modify_type")]
        public uint modify_type
        {
            get { return this._modify_type; }
            set { this._modify_type = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint)), XmlAttribute("level")]
        public uint level
        {
            get { return this._level; }
            set { this._level = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default), DefaultValue(""), XmlAttribute("name")]
        public string name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"sheet_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint)), XmlAttribute("sheet_id")]
        public uint sheet_id
        {
            get { return this._sheet_id; }
            set { this._sheet_id = value; }
        }

        /// <summary>
        /// A 64-bit signed value with ZigZag encoding, so a negative amount stays short: -3 encodes
        /// as 5, in one byte.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"exp", DataFormat = DataFormat.ZigZag), DefaultValue(default(long)), XmlAttribute("exp")]
        public long exp
        {
            get { return this._exp; }
            set { this._exp = value; }
        }

        /// <summary>
        /// The XmlElement Order values mirror the proto tags. Once any element member carries
        /// Order, XmlSerializer needs it on every element member, which is why each element in
        /// these classes has one. Attribute members are exempt.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"property", DataFormat = DataFormat.Default), DefaultValue(null), XmlElement("property", Order=7)]
        public PBPetProperty property
        {
            get { return this._property; }
            set { this._property = value; }
        }

        /// <summary>
        /// Repeated members have neither IsRequired nor DefaultValue. Presence is simply the item
        /// count, and zero items means no bytes.
        /// </summary>
        [ProtoMember(8, Name = @"skill_list", DataFormat = DataFormat.Default), XmlElement("skill_list", Order=8)]
        public List<PBPetSkillList> skill_list
        {
            get { return this._skill_list; }
            set { this._skill_list = value; }
        }

        /// <summary>
        /// grow_pro_temp and grow_pro share the PBPetBaseProperty type but use separate tags, 9 and
        /// 11. The two values are carried independently.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = @"grow_pro_temp", DataFormat = DataFormat.Default), DefaultValue(null), XmlElement("grow_pro_temp", Order=9)]
        public PBPetBaseProperty grow_pro_temp
        {
            get { return this._grow_pro_temp; }
            set { this._grow_pro_temp = value; }
        }

        /// <summary>
        /// Signed int members in this class use ZigZag, so negative values cost one to five bytes
        /// instead of the ten a plain varint needs for a negative int.
        /// </summary>
        [ProtoMember(10, IsRequired = false, Name = @"grow_status", DataFormat = DataFormat.ZigZag), DefaultValue(default(int)), XmlAttribute("grow_status")]
        public int grow_status
        {
            get { return this._grow_status; }
            set { this._grow_status = value; }
        }

        [ProtoMember(11, IsRequired = false, Name = @"grow_pro", DataFormat = DataFormat.Default), DefaultValue(null), XmlElement("grow_pro", Order=11)]
        public PBPetBaseProperty grow_pro
        {
            get { return this._grow_pro; }
            set { this._grow_pro = value; }
        }

        [ProtoMember(12, IsRequired = false, Name = @"life", DataFormat = DataFormat.ZigZag), DefaultValue(default(int)), XmlAttribute("life")]
        public int life
        {
            get { return this._life; }
            set { this._life = value; }
        }

        [ProtoMember(13, IsRequired = false, Name = @"battle_score", DataFormat = DataFormat.ZigZag), DefaultValue(default(int)), XmlAttribute("battle_score")]
        public int battle_score
        {
            get { return this._battle_score; }
            set { this._battle_score = value; }
        }

        [ProtoMember(14, IsRequired = false, Name = @"grow_battle", DataFormat = DataFormat.ZigZag), DefaultValue(default(int)), XmlAttribute("grow_battle")]
        public int grow_battle
        {
            get { return this._grow_battle; }
            set { this._grow_battle = value; }
        }

        [ProtoMember(15, IsRequired = false, Name = @"grow_battle_max", DataFormat = DataFormat.ZigZag), DefaultValue(default(int)), XmlAttribute("grow_battle_max")]
        public int grow_battle_max
        {
            get { return this._grow_battle_max; }
            set { this._grow_battle_max = value; }
        }

        [ProtoMember(16, IsRequired = false, Name = @"savvy", DataFormat = DataFormat.ZigZag), DefaultValue(default(int)), XmlAttribute("savvy")]
        public int savvy
        {
            get { return this._savvy; }
            set { this._savvy = value; }
        }

        [ProtoMember(17, IsRequired = false, Name = @"savvy_item_count", DataFormat = DataFormat.ZigZag), DefaultValue(default(int)), XmlAttribute("savvy_item_count")]
        public int savvy_item_count
        {
            get { return this._savvy_item_count; }
            set { this._savvy_item_count = value; }
        }

        [ProtoMember(18, IsRequired = false, Name = @"bind", DataFormat = DataFormat.ZigZag), DefaultValue(default(int)), XmlAttribute("bind")]
        public int bind
        {
            get { return this._bind; }
            set { this._bind = value; }
        }

        [ProtoMember(19, IsRequired = false, Name = @"rena_replace", DataFormat = DataFormat.Default), DefaultValue(null), XmlElement("rena_replace", Order=19)]
        public PBPetRenaReplaceInfo rena_replace
        {
            get { return this._rena_replace; }
            set { this._rena_replace = value; }
        }

        [ProtoMember(20, IsRequired = false, Name = @"grow_success_times", DataFormat = DataFormat.ZigZag), DefaultValue(default(int)), XmlAttribute("grow_success_times")]
        public int grow_success_times
        {
            get { return this._grow_success_times; }
            set { this._grow_success_times = value; }
        }

        [ProtoMember(21, IsRequired = false, Name = @"grow_success_times_show", DataFormat = DataFormat.ZigZag), DefaultValue(default(int)), XmlAttribute("grow_success_times_show")]
        public int grow_success_times_show
        {
            get { return this._grow_success_times_show; }
            set { this._grow_success_times_show = value; }
        }

        /// <summary>
        /// Each PBPetForget item is written as its own length-delimited entry under tag 22.
        /// </summary>
        [ProtoMember(22, Name = @"forget_item", DataFormat = DataFormat.Default), XmlElement("forget_item", Order=22)]
        public List<PBPetForget> forget_item
        {
            get { return this._forget_item; }
            set { this._forget_item = value; }
        }

        /// <summary>
        /// The attribute arguments are in a different order from the neighbouring members, but
        /// named arguments mean the encoding is the same as theirs.
        /// </summary>
        [ProtoMember(23, DataFormat = DataFormat.Default, Name = @"intell_rena", IsRequired = false), DefaultValue(null), XmlElement("intell_rena", Order=23)]
        public PBPetRenaIntellReplaceInfo intell_rena
        {
            get { return this._intell_rena; }
            set { this._intell_rena = value; }
        }

        /// <summary>
        /// guard_battle_score and next_level_guard_battle_score are plain ZigZag ints on tags 24
        /// and 25. Zero is omitted, like the other scalars.
        /// </summary>
        [ProtoMember(24, IsRequired = false, Name = @"guard_battle_score", DataFormat = DataFormat.ZigZag), DefaultValue(default(int)), XmlAttribute("guard_battle_score")]
        public int guard_battle_score
        {
            get { return this._guard_battle_score; }
            set { this._guard_battle_score = value; }
        }

        [ProtoMember(25, IsRequired = false, Name = @"next_level_guard_battle_score", DataFormat = DataFormat.ZigZag), DefaultValue(default(int)), XmlAttribute("next_level_guard_battle_score")]
        public int next_level_guard_battle_score
        {
            get { return this._next_level_guard_battle_score; }
            set { this._next_level_guard_battle_score = value; }
        }
		
		/// <summary>
		/// A repeated submessage on tag 26. A peer whose contract lacks this tag keeps it as
		/// unknown data through its own extension object rather than failing.
		/// </summary>
		[ProtoMember(26, Name = @"equip_class", DataFormat = DataFormat.Default), XmlElement("equip_class", Order=26)]
        public List<PBPetEquipClass> equip_class
        {
            get { return this._equip_class; }
            set { this._equip_class = value; }
        }

        /// <summary>
        /// Same lazy extension store as the other classes. Unknown tags read into a PBPetInfo are
        /// written out again when it is serialized.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Two-field message carried in PBPetInfo.forget_item. Both fields are optional and are omitted
    /// when zero.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBPetForget"), XmlType(TypeName = "PBPetForget")]
    public class PBPetForget : IExtensible
    {
        private uint _skill_lv;
        private float _forget_lucky;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"skill_lv", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint)), XmlAttribute("skill_lv")]
        public uint skill_lv
        {
            get { return this._skill_lv; }
            set { this._skill_lv = value; }
        }

        /// <summary>
        /// FixedSize makes a float take exactly four bytes in IEEE 754 single-precision form,
        /// whatever its value. A value of 0.0 equals the DefaultValue and is not written.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"forget_lucky", DataFormat = DataFormat.FixedSize), DefaultValue(default(float)), XmlAttribute("forget_lucky")]
        public float forget_lucky
        {
            get { return this._forget_lucky; }
            set { this._forget_lucky = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

}
