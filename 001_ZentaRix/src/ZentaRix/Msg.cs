/*
 * Defines protobuf-net message contracts that can also be written as XML. Each class is a plain
 * data holder whose properties wrap private fields: ProtoMember gives the wire tag and encoding,
 * and XmlAttribute or XmlElement gives the XML shape. Optional scalar fields pair a field
 * initializer with a matching DefaultValue, so protobuf-net can leave a default-valued field out
 * of the output and the reader gets the same value back from the initializer. Repeated fields are
 * lists created up front so a reader can add to them. Each class carries an IExtension slot
 * through IExtensible, so fields with tags it does not declare are kept rather than dropped.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;

namespace ZentaRix
{
    /// <summary>
    /// Carries four unsigned counters under tags 1 to 4. Peers identify a field on the wire by its
    /// tag number, not its property name, so renumbering a tag breaks exchange with code built from
    /// the earlier layout.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBMsgSomeCharInfoNotice"), ProtoContract(Name = "PBMsgSomeCharInfoNotice")]
    public class PBMsgSomeCharInfoNotice : IExtensible
    {
        /// <summary>
        /// The initializer and the DefaultValue attribute must agree. protobuf-net omits a
        /// non-required field equal to its DefaultValue, and the reader then keeps whatever the
        /// initializer set, so a mismatch would silently change the decoded value.
        /// </summary>
        private uint _hp = default(uint);
        /// <summary>
        /// TwosComplement on a uint is plain varint encoding: 100 takes one byte, while 300 takes
        /// two (0xAC 0x02).
        /// </summary>
        [XmlAttribute("hp"), DefaultValue(default(uint)), ProtoMember(1, IsRequired = false, Name = "hp", DataFormat = DataFormat.TwosComplement)]
        public uint hp
        {
            get { return this._hp; }
            set { this._hp = value; }
        }
        private uint _max_hp = default(uint);
        /// <summary>
        /// Tags 1 to 4 are independent of each other; nothing here keeps hp at or below max_hp, so
        /// any such bound has to be enforced by whoever fills the message.
        /// </summary>
        [XmlAttribute("max_hp"), DefaultValue(default(uint)), ProtoMember(2, IsRequired = false, Name = "max_hp", DataFormat = DataFormat.TwosComplement)]
        public uint max_hp
        {
            get { return this._max_hp; }
            set { this._max_hp = value; }
        }
        private uint _mp = default(uint);
        [XmlAttribute("mp"), DefaultValue(default(uint)), ProtoMember(3, IsRequired = false, Name = "mp", DataFormat = DataFormat.TwosComplement)]
        public uint mp
        {
            get { return this._mp; }
            set { this._mp = value; }
        }
        private uint _max_mp = default(uint);
        [XmlAttribute("max_mp"), DefaultValue(default(uint)), ProtoMember(4, IsRequired = false, Name = "max_mp", DataFormat = DataFormat.TwosComplement)]
        public uint max_mp
        {
            get { return this._max_mp; }
            set { this._max_mp = value; }
        }
        /// <summary>
        /// Holds fields read from the stream that this class does not declare.
        /// Extensible.GetExtensionObject creates the holder only when createIfMissing is true, so
        /// an instance that met no unknown fields can leave this null.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so the extension slot is reachable only through an IExtensible
        /// reference and not as a public member of the message.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Bundles a command type, a signed code, a confirmation flag and an ordered list of string
    /// arguments.
    /// </summary>
    [Serializable, ProtoContract(Name = "PBMsgClientDoSomethingNotice"), XmlType(TypeName = "PBMsgClientDoSomethingNotice")]
    public class PBMsgClientDoSomethingNotice : IExtensible
    {
        /// <summary>
        /// Starts at enPBCmdType_PBMessage, the same value named in DefaultValue, so a message
        /// carrying that command type writes no bytes for tag 1.
        /// </summary>
        private PBCmdType _cmd_type = PBCmdType.enPBCmdType_PBMessage;
        [XmlAttribute("cmd_type"), DefaultValue(PBCmdType.enPBCmdType_PBMessage), ProtoMember(1, IsRequired = false, Name = "cmd_type", DataFormat = DataFormat.TwosComplement)]
        public PBCmdType cmd_type
        {
            get { return this._cmd_type; }
            set { this._cmd_type = value; }
        }
        private int _show_code = default(int);
        /// <summary>
        /// ZigZag maps signed values onto unsigned ones before varint encoding: 0 becomes 0, -1
        /// becomes 1, 1 becomes 2 and -2 becomes 3. A small negative code therefore costs one byte
        /// instead of the ten a plain negative varint needs.
        /// </summary>
        [XmlAttribute("show_code"), DefaultValue(0), ProtoMember(2, IsRequired = false, Name = "show_code", DataFormat = DataFormat.ZigZag)]
        public int show_code
        {
            get { return this._show_code; }
            set { this._show_code = value; }
        }
        private bool _need_confirm = default(bool);
        /// <summary>
        /// A bool is written as the varint 0 or 1. With the default false, only true values reach
        /// the stream.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = "need_confirm", DataFormat = DataFormat.Default), DefaultValue(false), XmlAttribute("need_confirm")]
        public bool need_confirm
        {
            get { return this._need_confirm; }
            set { this._need_confirm = value; }
        }
        /// <summary>
        /// Created non-null so callers can Add straight away. protobuf-net appends decoded items to
        /// the existing list, so deserializing into an instance that already holds entries adds to
        /// them.
        /// </summary>
        private System.Collections.Generic.List<string> _parameters = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Repeated fields carry no IsRequired or DefaultValue, and an empty list writes nothing.
        /// With XmlElement, each string becomes its own parameters child element, ordered by Order.
        /// </summary>
        [ProtoMember(4, Name = "parameters", DataFormat = DataFormat.Default), XmlElement("parameters", Order = 4)]
        public System.Collections.Generic.List<string> parameters
        {
            get { return this._parameters; }
            set { this._parameters = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Carries the same command type and string arguments as the notice above, but without
    /// show_code and need_confirm. Here parameters sits at tag 2, where the notice has the signed
    /// show_code, so bytes written for one type cannot be read as the other.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBMsgDoCmdRequest"), ProtoContract(Name = "PBMsgDoCmdRequest")]
    public class PBMsgDoCmdRequest : IExtensible
    {
        private PBCmdType _cmd_type = PBCmdType.enPBCmdType_PBMessage;
        [XmlAttribute("cmd_type"), DefaultValue(PBCmdType.enPBCmdType_PBMessage), ProtoMember(1, IsRequired = false, Name = "cmd_type", DataFormat = DataFormat.TwosComplement)]
        public PBCmdType cmd_type
        {
            get { return this._cmd_type; }
            set { this._cmd_type = value; }
        }
        private System.Collections.Generic.List<string> _parameters = new System.Collections.Generic.List<string>();
        [ProtoMember(2, Name = "parameters", DataFormat = DataFormat.Default), XmlElement("parameters", Order = 2)]
        public System.Collections.Generic.List<string> parameters
        {
            get { return this._parameters; }
            set { this._parameters = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Describes one cost entry as a cost-type enum plus three signed ZigZag integers. When a field
    /// is absent, it keeps its initializer: enPBCostType_Curreny for the enum, zero for the others.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBCostInfo"), ProtoContract(Name = "PBCostInfo")]
    public class PBCostInfo : IExtensible
    {
        private PBCostType _type = PBCostType.enPBCostType_Curreny;
        /// <summary>
        /// The enum member is used exactly as the enum declares it; it must stay identical to the
        /// initializer above for omission to round-trip.
        /// </summary>
        [XmlAttribute("type"), DefaultValue(PBCostType.enPBCostType_Curreny), ProtoMember(1, IsRequired = false, Name = "type", DataFormat = DataFormat.TwosComplement)]
        public PBCostType type
        {
            get { return this._type; }
            set { this._type = value; }
        }
        private int _item_sheet = default(int);
        [XmlAttribute("item_sheet"), DefaultValue(0), ProtoMember(2, IsRequired = false, Name = "item_sheet", DataFormat = DataFormat.ZigZag)]
        public int item_sheet
        {
            get { return this._item_sheet; }
            set { this._item_sheet = value; }
        }
        private int _consume_type = default(int);
        [XmlAttribute("consume_type"), DefaultValue(0), ProtoMember(3, IsRequired = false, Name = "consume_type", DataFormat = DataFormat.ZigZag)]
        public int consume_type
        {
            get { return this._consume_type; }
            set { this._consume_type = value; }
        }
        private int _quantity = default(int);
        /// <summary>
        /// A quantity of zero equals the default and is not written, so a reader cannot tell an
        /// explicit 0 from an unset quantity.
        /// </summary>
        [XmlAttribute("quantity"), DefaultValue(0), ProtoMember(4, IsRequired = false, Name = "quantity", DataFormat = DataFormat.ZigZag)]
        public int quantity
        {
            get { return this._quantity; }
            set { this._quantity = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps a repeated PBCostInfo so a set of costs travels as one message. Each entry is written
    /// under tag 1 as its own length-delimited submessage.
    /// </summary>
    [Serializable, ProtoContract(Name = "PBCostInfoList"), XmlType(TypeName = "PBCostInfoList")]
    public class PBCostInfoList : IExtensible
    {
        private System.Collections.Generic.List<PBCostInfo> _money = new System.Collections.Generic.List<PBCostInfo>();
        /// <summary>
        /// In XML each cost appears as a separate money element carrying the PBCostInfo attributes.
        /// </summary>
        [ProtoMember(1, Name = "money", DataFormat = DataFormat.Default), XmlElement("money", Order = 1)]
        public System.Collections.Generic.List<PBCostInfo> money
        {
            get { return this._money; }
            set { this._money = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Holds six numeric slots under tags 1 to 6: two type codes and two params as signed ZigZag
    /// values, then two 64-bit unsigned params as plain varints.
    /// </summary>
    [Serializable, ProtoContract(Name = "PBLogAction"), XmlType(TypeName = "PBLogAction")]
    public class PBLogAction : IExtensible
    {
        private int _action_type = default(int);
        [XmlAttribute("action_type"), DefaultValue(0), ProtoMember(1, IsRequired = false, Name = "action_type", DataFormat = DataFormat.ZigZag)]
        public int action_type
        {
            get { return this._action_type; }
            set { this._action_type = value; }
        }
        private int _action_son_type = default(int);
        [XmlAttribute("action_son_type"), DefaultValue(0), ProtoMember(2, IsRequired = false, Name = "action_son_type", DataFormat = DataFormat.ZigZag)]
        public int action_son_type
        {
            get { return this._action_son_type; }
            set { this._action_son_type = value; }
        }
        private int _param1 = default(int);
        [XmlAttribute("param1"), DefaultValue(0), ProtoMember(3, IsRequired = false, Name = "param1", DataFormat = DataFormat.ZigZag)]
        public int param1
        {
            get { return this._param1; }
            set { this._param1 = value; }
        }
        private int _param2 = default(int);
        [XmlAttribute("param2"), DefaultValue(0), ProtoMember(4, IsRequired = false, Name = "param2", DataFormat = DataFormat.ZigZag)]
        public int param2
        {
            get { return this._param2; }
            set { this._param2 = value; }
        }
        private ulong _param3 = default(ulong);
        /// <summary>
        /// A ulong varint takes one byte below 128 and up to ten bytes for ulong.MaxValue.
        /// </summary>
        [XmlAttribute("param3"), DefaultValue(default(ulong)), ProtoMember(5, IsRequired = false, Name = "param3", DataFormat = DataFormat.TwosComplement)]
        public ulong param3
        {
            get { return this._param3; }
            set { this._param3 = value; }
        }
        private ulong _param4 = default(ulong);
        [XmlAttribute("param4"), DefaultValue(default(ulong)), ProtoMember(6, IsRequired = false, Name = "param4", DataFormat = DataFormat.TwosComplement)]
        public ulong param4
        {
            get { return this._param4; }
            set { this._param4 = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs a name with a signed score. The notice that follows uses it both for its single
    /// mineinfo entry and for each rankinfo entry.
    /// </summary>
    [Serializable, ProtoContract(Name = "PBMsgSpanWildScoreItem"), XmlType(TypeName = "PBMsgSpanWildScoreItem")]
    public class PBMsgSpanWildScoreItem : IExtensible
    {
        /// <summary>
        /// Initialized to string.Empty to match DefaultValue(""), so an empty name is omitted on
        /// the wire and reads back as empty rather than null.
        /// </summary>
        private string _char_name = string.Empty;
        [DefaultValue(""), XmlAttribute("char_name"), ProtoMember(1, IsRequired = false, Name = "char_name", DataFormat = DataFormat.Default)]
        public string char_name
        {
            get { return this._char_name; }
            set { this._char_name = value; }
        }
        private int _score = default(int);
        [ProtoMember(2, IsRequired = false, Name = "score", DataFormat = DataFormat.ZigZag), DefaultValue(0), XmlAttribute("score")]
        public int score
        {
            get { return this._score; }
            set { this._score = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds a signed state, an optional nested item and a repeated list of nested items. Repeated
    /// entries are written and read in sequence, so rankinfo keeps the order in which entries were
    /// added.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBMsgSpanWildScoreNotice"), ProtoContract(Name = "PBMsgSpanWildScoreNotice")]
    public class PBMsgSpanWildScoreNotice : IExtensible
    {
        private int _state = default(int);
        [ProtoMember(1, IsRequired = false, Name = "state", DataFormat = DataFormat.ZigZag), DefaultValue(0), XmlAttribute("state")]
        public int state
        {
            get { return this._state; }
            set { this._state = value; }
        }
        /// <summary>
        /// Starts null, matching DefaultValue(null). A null value writes no tag 2, and after
        /// reading a message without it the property stays null, so callers must check before use.
        /// </summary>
        private PBMsgSpanWildScoreItem _mineinfo = null;
        [ProtoMember(2, IsRequired = false, Name = "mineinfo", DataFormat = DataFormat.Default), DefaultValue(null), XmlElement("mineinfo", Order = 2)]
        public PBMsgSpanWildScoreItem mineinfo
        {
            get { return this._mineinfo; }
            set { this._mineinfo = value; }
        }
        private System.Collections.Generic.List<PBMsgSpanWildScoreItem> _rankinfo = new System.Collections.Generic.List<PBMsgSpanWildScoreItem>();
        [ProtoMember(3, Name = "rankinfo", DataFormat = DataFormat.Default), XmlElement("rankinfo", Order = 3)]
        public System.Collections.Generic.List<PBMsgSpanWildScoreItem> rankinfo
        {
            get { return this._rankinfo; }
            set { this._rankinfo = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A request carrying a signed count, a session id and a role id. The response below echoes num
    /// and sessionid at tags 2 and 3 and puts ret_code at tag 1, so the two types do not share tag
    /// numbers for the same fields.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBMsgCanTPToSpanWildRequest"), ProtoContract(Name = "PBMsgCanTPToSpanWildRequest")]
    public class PBMsgCanTPToSpanWildRequest : IExtensible
    {
        private int _num = default(int);
        [ProtoMember(1, IsRequired = false, Name = "num", DataFormat = DataFormat.ZigZag), XmlAttribute("num"), DefaultValue(0)]
        public int num
        {
            get { return this._num; }
            set { this._num = value; }
        }
        private uint _sessionid = default(uint);
        [ProtoMember(2, IsRequired = false, Name = "sessionid", DataFormat = DataFormat.TwosComplement), XmlAttribute("sessionid"), DefaultValue(default(uint))]
        public uint sessionid
        {
            get { return this._sessionid; }
            set { this._sessionid = value; }
        }
        private uint _role_id = default(uint);
        [XmlAttribute("role_id"), DefaultValue(default(uint)), ProtoMember(3, IsRequired = false, Name = "role_id", DataFormat = DataFormat.TwosComplement)]
        public uint role_id
        {
            get { return this._role_id; }
            set { this._role_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = "PBMsgCanTPToSpanWildResponse"), XmlType(TypeName = "PBMsgCanTPToSpanWildResponse")]
    public class PBMsgCanTPToSpanWildResponse : IExtensible
    {
        /// <summary>
        /// ZigZag keeps negative result codes compact. Because 0 is the default and is omitted, an
        /// absent code reads back as 0.
        /// </summary>
        private int _ret_code = default(int);
        [XmlAttribute("ret_code"), DefaultValue(0), ProtoMember(1, IsRequired = false, Name = "ret_code", DataFormat = DataFormat.ZigZag)]
        public int ret_code
        {
            get { return this._ret_code; }
            set { this._ret_code = value; }
        }
        private int _num = default(int);
        [XmlAttribute("num"), DefaultValue(0), ProtoMember(2, IsRequired = false, Name = "num", DataFormat = DataFormat.ZigZag)]
        public int num
        {
            get { return this._num; }
            set { this._num = value; }
        }
        private uint _sessionid = default(uint);
        [XmlAttribute("sessionid"), DefaultValue(default(uint)), ProtoMember(3, IsRequired = false, Name = "sessionid", DataFormat = DataFormat.TwosComplement)]
        public uint sessionid
        {
            get { return this._sessionid; }
            set { this._sessionid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single-field message: num set to 0 equals the default, so the whole message serializes to
    /// an empty payload.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBMsgTPToSpanWildAddNumNotice"), ProtoContract(Name = "PBMsgTPToSpanWildAddNumNotice")]
    public class PBMsgTPToSpanWildAddNumNotice : IExtensible
    {
        private int _num = default(int);
        [XmlAttribute("num"), DefaultValue(0), ProtoMember(1, IsRequired = false, Name = "num", DataFormat = DataFormat.ZigZag)]
        public int num
        {
            get { return this._num; }
            set { this._num = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries two unsigned ids, a string sheetid and a session id at tags 1 to 4. The response
    /// below repeats those four at tags 4 to 7, after its own ret_code, reason and param.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBMsgMemberCanTPToSpanWildRequest"), ProtoContract(Name = "PBMsgMemberCanTPToSpanWildRequest")]
    public class PBMsgMemberCanTPToSpanWildRequest : IExtensible
    {
        private uint _leaderid = default(uint);
        [XmlAttribute("leaderid"), DefaultValue(default(uint)), ProtoMember(1, IsRequired = false, Name = "leaderid", DataFormat = DataFormat.TwosComplement)]
        public uint leaderid
        {
            get { return this._leaderid; }
            set { this._leaderid = value; }
        }
        private uint _memberid = default(uint);
        [ProtoMember(2, IsRequired = false, Name = "memberid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint)), XmlAttribute("memberid")]
        public uint memberid
        {
            get { return this._memberid; }
            set { this._memberid = value; }
        }
        /// <summary>
        /// Unlike the uint ids around it, sheetid is a string. An empty sheetid matches the default
        /// and is not written.
        /// </summary>
        private string _sheetid = string.Empty;
        [XmlAttribute("sheetid"), DefaultValue(""), ProtoMember(3, IsRequired = false, Name = "sheetid", DataFormat = DataFormat.Default)]
        public string sheetid
        {
            get { return this._sheetid; }
            set { this._sheetid = value; }
        }
        private uint _sessionid = default(uint);
        [ProtoMember(4, IsRequired = false, Name = "sessionid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint)), XmlAttribute("sessionid")]
        public uint sessionid
        {
            get { return this._sessionid; }
            set { this._sessionid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = "PBMsgMemberCanTPToSpanWildResponse"), XmlType(TypeName = "PBMsgMemberCanTPToSpanWildResponse")]
    public class PBMsgMemberCanTPToSpanWildResponse : IExtensible
    {
        private int _ret_code = default(int);
        [ProtoMember(1, IsRequired = false, Name = "ret_code", DataFormat = DataFormat.ZigZag), DefaultValue(0), XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return this._ret_code; }
            set { this._ret_code = value; }
        }
        private int _reason = default(int);
        [XmlAttribute("reason"), DefaultValue(0), ProtoMember(2, IsRequired = false, Name = "reason", DataFormat = DataFormat.ZigZag)]
        public int reason
        {
            get { return this._reason; }
            set { this._reason = value; }
        }
        private long _param = default(long);
        /// <summary>
        /// A 64-bit long encoded with ZigZag, so -1 still takes one byte while large magnitudes
        /// take up to ten.
        /// </summary>
        [XmlAttribute("param"), DefaultValue(default(long)), ProtoMember(3, IsRequired = false, Name = "param", DataFormat = DataFormat.ZigZag)]
        public long param
        {
            get { return this._param; }
            set { this._param = value; }
        }
        private uint _leaderid = default(uint);
        [ProtoMember(4, IsRequired = false, Name = "leaderid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint)), XmlAttribute("leaderid")]
        public uint leaderid
        {
            get { return this._leaderid; }
            set { this._leaderid = value; }
        }
        private uint _memberid = default(uint);
        [ProtoMember(5, IsRequired = false, Name = "memberid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint)), XmlAttribute("memberid")]
        public uint memberid
        {
            get { return this._memberid; }
            set { this._memberid = value; }
        }
        private string _sheetid = string.Empty;
        [XmlAttribute("sheetid"), DefaultValue(""), ProtoMember(6, IsRequired = false, Name = "sheetid", DataFormat = DataFormat.Default)]
        public string sheetid
        {
            get { return this._sheetid; }
            set { this._sheetid = value; }
        }
        private uint _sessionid = default(uint);
        [XmlAttribute("sessionid"), DefaultValue(default(uint)), ProtoMember(7, IsRequired = false, Name = "sessionid", DataFormat = DataFormat.TwosComplement)]
        public uint sessionid
        {
            get { return this._sessionid; }
            set { this._sessionid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs an unsigned id with an optional nested PBPosition. pos follows the same null-default
    /// rule as mineinfo above, so an absent position reads back as null.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBMsgMemberSpanWildTPNotice"), ProtoContract(Name = "PBMsgMemberSpanWildTPNotice")]
    public class PBMsgMemberSpanWildTPNotice : IExtensible
    {
        private uint _memberid = default(uint);
        [DefaultValue(default(uint)), ProtoMember(1, IsRequired = false, Name = "memberid", DataFormat = DataFormat.TwosComplement), XmlAttribute("memberid")]
        public uint memberid
        {
            get { return this._memberid; }
            set { this._memberid = value; }
        }
        private PBPosition _pos = null;
        [DefaultValue(null), XmlElement("pos", Order = 2), ProtoMember(2, IsRequired = false, Name = "pos", DataFormat = DataFormat.Default)]
        public PBPosition pos
        {
            get { return this._pos; }
            set { this._pos = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A repeated list of ulong ids at tag 1, each written as a plain varint. The member does not
    /// request packed encoding, so each id is written as its own tagged entry.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBGuildMemberIdList"), ProtoContract(Name = "PBGuildMemberIdList")]
    public class PBGuildMemberIdList : IExtensible
    {
        /// <summary>
        /// Under XmlElement each id becomes its own member_id element. An empty list produces
        /// neither protobuf bytes nor XML elements.
        /// </summary>
        private System.Collections.Generic.List<ulong> _member_id = new System.Collections.Generic.List<ulong>();
        [ProtoMember(1, Name = "member_id", DataFormat = DataFormat.TwosComplement), XmlElement("member_id", Order = 1)]
        public System.Collections.Generic.List<ulong> member_id
        {
            get { return this._member_id; }
            set { this._member_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
}
