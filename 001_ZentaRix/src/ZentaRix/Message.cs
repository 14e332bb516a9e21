/*
 * Plain message classes that carry data between peers, each marked so the same instance can be
 * written either by protobuf-net as a binary message or by XmlSerializer as an XML element. Every
 * class follows one pattern: a private backing field whose initializer sets the starting value, a
 * public property that exposes it with XML and serialization attributes, and an explicit
 * IExtensible implementation that keeps protobuf fields the class does not recognise. The types
 * fall into activity state and reward exchanges keyed by an activity id, camp transfer requests,
 * responses and notices, and one equipment transfer request. Instances share no state, and the
 * classes are partial, so other declarations may add members.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace ZentaRix
{
    [XmlType(TypeName = "PBNewRoleRoleDataState")]
    [Serializable, ProtoContract(Name = @"PBNewRoleRoleDataState")]
    public partial class PBNewRoleRoleDataState : IExtensible
    {
        /// <summary>
        /// Serializers build instances through this public parameterless constructor and then
        /// assign properties one by one; both XmlSerializer and protobuf-net need it, so adding
        /// required arguments here or in any sibling class would stop deserialization.
        /// </summary>
        public PBNewRoleRoleDataState() { }

        /// <summary>
        /// Field number 1 on the wire; a uint with TwosComplement is written as a plain base-128
        /// varint, so 5 takes one byte (0x05) and 300 takes two (0xAC 0x02).
        /// </summary>
        private uint _day_th = default(uint);
        /// <summary>
        /// Written as an XML attribute; with DefaultValue 0 both serializers leave the value out
        /// when it is 0, so a reader that finds no day_th keeps the initializer's 0.
        /// </summary>
        [XmlAttribute("day_th")]
        [ProtoMember(1, IsRequired = false, Name = @"day_th", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint day_th
        {
            get { return _day_th; }
            set { _day_th = value; }
        }
        /// <summary>
        /// Starts at enRewardState_Get rather than the enum's zero member, and DefaultValue names
        /// the same member, so a fresh instance and an omitted attribute both read back as
        /// enRewardState_Get. Keep the initializer and DefaultValue equal: if they differ, a value
        /// equal to DefaultValue is skipped on write but comes back as the initializer on read.
        /// </summary>
        private enRewardState _get_state = enRewardState.enRewardState_Get;
        [XmlAttribute("get_state")]
        [DefaultValue(enRewardState.enRewardState_Get)]
        public enRewardState get_state
        {
            get { return _get_state; }
            set { _get_state = value; }
        }

        /// <summary>
        /// Holds protobuf fields whose numbers this class does not declare, captured while reading
        /// so they are written out again on the next serialization; it stays null until something
        /// asks for it with createIfMissing true.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Explicit implementation, reachable only through an IExtensible reference;
        /// Extensible.GetExtensionObject returns the stored extension and creates and stores one in
        /// extensionObject only when createIfMissing is true, so a false call on a message with no
        /// unknown fields returns null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [XmlType(TypeName = "PBMsgGetStateRequest")]
    [Serializable, ProtoContract(Name = @"PBMsgGetStateRequest")]
    public partial class PBMsgGetStateRequest : IExtensible
    {
        public PBMsgGetStateRequest() { }

        /// <summary>
        /// Starts at 0, and 0 equals DefaultValue, so an unset id is left out of the XML and reads
        /// back as 0.
        /// </summary>
        private ulong _activityid = default(ulong);
        [XmlAttribute("activityid")]
        [DefaultValue(default(ulong))]
        public ulong activityid
        {
            get { return _activityid; }
            set { _activityid = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [XmlType(TypeName = "PBMsgGetStateResponse")]
    [Serializable, ProtoContract(Name = @"PBMsgGetStateResponse")]
    public partial class PBMsgGetStateResponse : IExtensible
    {
        public PBMsgGetStateResponse() { }

        /// <summary>
        /// Reference to a nested message, null by default; as an XmlElement it becomes a child
        /// element rather than an attribute, and DefaultValue(null) lets it be omitted when unset,
        /// so readers must check for null before using it.
        /// </summary>
        private PBMsgNewRoleRoleDataNotice _notice = default(PBMsgNewRoleRoleDataNotice);
        /// <summary>
        /// XmlSerializer requires that if any element member of a type sets Order, every element
        /// member of that type does; attributes are not counted, so a new element property in this
        /// class needs an Order too.
        /// </summary>
        [XmlElement(Order = 1)]
        [DefaultValue(null)]
        public PBMsgNewRoleRoleDataNotice notice
        {
            get { return _notice; }
            set { _notice = value; }
        }
        /// <summary>
        /// Field number 2 in this message; as with every DefaultValue field, 0 is not written, so a
        /// response reporting 0 sends no bytes for it and the reader keeps the initializer's 0.
        /// </summary>
        private uint _ret_code = default(uint);
        [XmlAttribute("ret_code")]
        [ProtoMember(2, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [XmlType(TypeName = "PBMsgNewRoleCornBuy_Request")]
    [Serializable, ProtoContract(Name = @"PBMsgNewRoleCornBuy_Request")]
    public partial class PBMsgNewRoleCornBuy_Request : IExtensible
    {
        public PBMsgNewRoleCornBuy_Request() { }

        /// <summary>
        /// Field number 1; a ulong varint takes one byte for values below 128 and up to ten bytes
        /// for the largest values.
        /// </summary>
        private ulong _activity_id = default(ulong);
        [XmlAttribute("activity_id")]
        [ProtoMember(1, IsRequired = false, Name = @"activity_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
        public ulong activity_id
        {
            get { return _activity_id; }
            set { _activity_id = value; }
        }
        /// <summary>
        /// Uint attribute starting at 0; a 0 corn_id is left out of the XML.
        /// </summary>
        private uint _corn_id = default(uint);
        [XmlAttribute("corn_id")]
        [DefaultValue(default(uint))]
        public uint corn_id
        {
            get { return _corn_id; }
            set { _corn_id = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [XmlType(TypeName = "PBMsgNewRoleCornBuy_Response")]
    [Serializable, ProtoContract(Name = @"PBMsgNewRoleCornBuy_Response")]
    public partial class PBMsgNewRoleCornBuy_Response : IExtensible
    {
        public PBMsgNewRoleCornBuy_Response() { }

        /// <summary>
        /// Field number 1 here, whereas the same name sits at number 2 in PBMsgGetStateResponse;
        /// numbers are scoped to each message, and each must stay unchanged for peers that decode
        /// it.
        /// </summary>
        private uint _ret_code = default(uint);
        [XmlAttribute("ret_code")]
        [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        /// <summary>
        /// Same name and type as the request's activity_id, so values can be assigned straight
        /// across between the two classes.
        /// </summary>
        private ulong _activity_id = default(ulong);
        [XmlAttribute("activity_id")]
        [DefaultValue(default(ulong))]
        public ulong activity_id
        {
            get { return _activity_id; }
            set { _activity_id = value; }
        }
        private uint _corn_id = default(uint);
        [XmlAttribute("corn_id")]
        [DefaultValue(default(uint))]
        public uint corn_id
        {
            get { return _corn_id; }
            set { _corn_id = value; }
        }
        /// <summary>
        /// Initializer and DefaultValue both name enNewRoleBuyState_HasBuy, so that state is left
        /// out of the XML and a reader without the attribute sees HasBuy again.
        /// </summary>
        private enNewRoleBuyState _buy_state = enNewRoleBuyState.enNewRoleBuyState_HasBuy;
        [XmlAttribute("buy_state")]
        [DefaultValue(enNewRoleBuyState.enNewRoleBuyState_HasBuy)]
        public enNewRoleBuyState buy_state
        {
            get { return _buy_state; }
            set { _buy_state = value; }
        }
        /// <summary>
        /// Nested element with Order 5, the only element member in this class; null until assigned
        /// and omitted from the XML while null.
        /// </summary>
        private PBNewRoleRoleDataOne _the_one = default(PBNewRoleRoleDataOne);
        [XmlElement(Order = 5)]
        [DefaultValue(null)]
        public PBNewRoleRoleDataOne the_one
        {
            get { return _the_one; }
            set { _the_one = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [XmlType(TypeName = "PBMsgNewRoleGetReward_Request")]
    [Serializable, ProtoContract(Name = @"PBMsgNewRoleGetReward_Request")]
    public partial class PBMsgNewRoleGetReward_Request : IExtensible
    {
        public PBMsgNewRoleGetReward_Request() { }

        /// <summary>
        /// Field number 1, encoded as a varint like the other activity ids.
        /// </summary>
        private ulong _activity_id = default(ulong);
        [XmlAttribute("activity_id")]
        [ProtoMember(1, IsRequired = false, Name = @"activity_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
        public ulong activity_id
        {
            get { return _activity_id; }
            set { _activity_id = value; }
        }
        /// <summary>
        /// Uint attribute starting at 0; omitted from the XML at 0.
        /// </summary>
        private uint _corn_id = default(uint);
        [XmlAttribute("corn_id")]
        [DefaultValue(default(uint))]
        public uint corn_id
        {
            get { return _corn_id; }
            set { _corn_id = value; }
        }
        /// <summary>
        /// Uint attribute starting at 0; omitted from the XML at 0, so a dayth of 0 and an unset
        /// one look the same to a reader.
        /// </summary>
        private uint _dayth = default(uint);
        [XmlAttribute("dayth")]
        [DefaultValue(default(uint))]
        public uint dayth
        {
            get { return _dayth; }
            set { _dayth = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [XmlType(TypeName = "PBMsgNewRoleGetReward_Response")]
    [Serializable, ProtoContract(Name = @"PBMsgNewRoleGetReward_Response")]
    public partial class PBMsgNewRoleGetReward_Response : IExtensible
    {
        public PBMsgNewRoleGetReward_Response() { }

        /// <summary>
        /// Field number 1, uint varint; 0 is not written.
        /// </summary>
        private uint _ret_code = default(uint);
        [XmlAttribute("ret_code")]
        [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private ulong _activity_id = default(ulong);
        [XmlAttribute("activity_id")]
        [DefaultValue(default(ulong))]
        public ulong activity_id
        {
            get { return _activity_id; }
            set { _activity_id = value; }
        }
        private uint _corn_id = default(uint);
        [XmlAttribute("corn_id")]
        [DefaultValue(default(uint))]
        public uint corn_id
        {
            get { return _corn_id; }
            set { _corn_id = value; }
        }
        private uint _dayth = default(uint);
        [XmlAttribute("dayth")]
        [DefaultValue(default(uint))]
        public uint dayth
        {
            get { return _dayth; }
            set { _dayth = value; }
        }
        /// <summary>
        /// A plain uint rather than an enum such as get_state, so any number round-trips through
        /// XML unchanged, with no match against named members.
        /// </summary>
        private uint _reward_state = default(uint);
        [XmlAttribute("reward_state")]
        [DefaultValue(default(uint))]
        public uint reward_state
        {
            get { return _reward_state; }
            set { _reward_state = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [XmlType(TypeName = "PBMsgCheckTransCampRequest")]
    [Serializable, ProtoContract(Name = @"PBMsgCheckTransCampRequest")]
    public partial class PBMsgCheckTransCampRequest : IExtensible
    {
        /// <summary>
        /// No data members: the message type alone carries the request, and protobuf-net writes it
        /// as zero bytes unless extension data has been stored.
        /// </summary>
        public PBMsgCheckTransCampRequest() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [XmlType(TypeName = "PBMsgCheckTransCampResponse")]
    [Serializable, ProtoContract(Name = @"PBMsgCheckTransCampResponse")]
    public partial class PBMsgCheckTransCampResponse : IExtensible
    {
        public PBMsgCheckTransCampResponse() { }

        /// <summary>
        /// Signed code with ZigZag, which maps 0, -1, 1, -2 to 0, 1, 2, 3; -1 then takes one byte,
        /// where a plain varint of a negative int takes ten. 0 is still left out.
        /// </summary>
        private int _ret_code = default(int);
        [XmlAttribute("ret_code")]
        [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        /// <summary>
        /// Starts as an empty list so callers can Add without a null check, but the setter accepts
        /// null. With XmlElement on a List, XmlSerializer writes each item as its own camp_list
        /// element with no wrapper element around them.
        /// </summary>
        private List<PBMsgTransCampInfo> _camp_list = new List<PBMsgTransCampInfo>();
        [XmlElement(Order = 2)]
        public List<PBMsgTransCampInfo> camp_list
        {
            get { return _camp_list; }
            set { _camp_list = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [XmlType(TypeName = "PBMsgTransCampInfo")]
    [Serializable, ProtoContract(Name = @"PBMsgTransCampInfo")]
    public partial class PBMsgTransCampInfo : IExtensible
    {
        public PBMsgTransCampInfo() { }

        /// <summary>
        /// Field number 1, ZigZag-encoded, so a negative id stays short on the wire.
        /// </summary>
        private int _camp_id = default(int);
        [XmlAttribute("camp_id")]
        [ProtoMember(1, IsRequired = false, Name = @"camp_id", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
        public int camp_id
        {
            get { return _camp_id; }
            set { _camp_id = value; }
        }
        /// <summary>
        /// Field number 2, ZigZag: a score of -3 is written as 5 and 3 as 6, each in one byte.
        /// </summary>
        private int _camp_score = default(int);
        [XmlAttribute("camp_score")]
        [ProtoMember(2, IsRequired = false, Name = @"camp_score", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
        public int camp_score
        {
            get { return _camp_score; }
            set { _camp_score = value; }
        }
        /// <summary>
        /// Nested element, null by default and omitted while null; Order 3 places it before
        /// camp_gain in the XML.
        /// </summary>
        private PBTemplateItemQuantityList _camp_cost = default(PBTemplateItemQuantityList);
        [XmlElement(Order = 3)]
        [DefaultValue(null)]
        public PBTemplateItemQuantityList camp_cost
        {
            get { return _camp_cost; }
            set { _camp_cost = value; }
        }
        /// <summary>
        /// Nested element with Order 4, written after camp_cost; null by default, so readers must
        /// check it before use.
        /// </summary>
        private PBTemplateItemQuantityList _camp_gain = default(PBTemplateItemQuantityList);
        [XmlElement(Order = 4)]
        [DefaultValue(null)]
        public PBTemplateItemQuantityList camp_gain
        {
            get { return _camp_gain; }
            set { _camp_gain = value; }
        }
        /// <summary>
        /// Field number 5, ZigZag; a rank of 0 is not written and reads back as 0.
        /// </summary>
        private int _camp_rank = default(int);
        [XmlAttribute("camp_rank")]
        [ProtoMember(5, IsRequired = false, Name = @"camp_rank", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
        public int camp_rank
        {
            get { return _camp_rank; }
            set { _camp_rank = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [XmlType(TypeName = "PBMsgReadyTransCampRequest")]
    [Serializable, ProtoContract(Name = @"PBMsgReadyTransCampRequest")]
    public partial class PBMsgReadyTransCampRequest : IExtensible
    {
        public PBMsgReadyTransCampRequest() { }

        /// <summary>
        /// Field number 1, ZigZag; a destination of 0 is not written, so on the wire it cannot be
        /// told apart from an unset one.
        /// </summary>
        private int _dest_camp_id = default(int);
        [XmlAttribute("dest_camp_id")]
        [ProtoMember(1, IsRequired = false, Name = @"dest_camp_id", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
        public int dest_camp_id
        {
            get { return _dest_camp_id; }
            set { _dest_camp_id = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [XmlType(TypeName = "PBMsgReadyTransCampResponse")]
    [Serializable, ProtoContract(Name = @"PBMsgReadyTransCampResponse")]
    public partial class PBMsgReadyTransCampResponse : IExtensible
    {
        public PBMsgReadyTransCampResponse() { }

        /// <summary>
        /// Field number 1, ZigZag, same encoding as the other signed result codes.
        /// </summary>
        private int _ret_code = default(int);
        [XmlAttribute("ret_code")]
        [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        /// <summary>
        /// Field number 2, ZigZag; carries the same value type as the request's dest_camp_id.
        /// </summary>
        private int _dest_camp_id = default(int);
        [XmlAttribute("dest_camp_id")]
        [ProtoMember(2, IsRequired = false, Name = @"dest_camp_id", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
        public int dest_camp_id
        {
            get { return _dest_camp_id; }
            set { _dest_camp_id = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [XmlType(TypeName = "PBMsgTransCampSingleRequest")]
    [Serializable, ProtoContract(Name = @"PBMsgTransCampSingleRequest")]
    public partial class PBMsgTransCampSingleRequest : IExtensible
    {
        public PBMsgTransCampSingleRequest() { }

        /// <summary>
        /// Field number 1, ZigZag; 0 is omitted.
        /// </summary>
        private int _dest_camp_id = default(int);
        [XmlAttribute("dest_camp_id")]
        [ProtoMember(1, IsRequired = false, Name = @"dest_camp_id", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
        public int dest_camp_id
        {
            get { return _dest_camp_id; }
            set { _dest_camp_id = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [XmlType(TypeName = "PBMsgTransCampSingleResponse")]
    [Serializable, ProtoContract(Name = @"PBMsgTransCampSingleResponse")]
    public partial class PBMsgTransCampSingleResponse : IExtensible
    {
        public PBMsgTransCampSingleResponse() { }

        /// <summary>
        /// Field number 1, ZigZag; the class holds no other declared data.
        /// </summary>
        private int _ret_code = default(int);
        [XmlAttribute("ret_code")]
        [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [XmlType(TypeName = "PBMsgTransCampLeaderRequest")]
    [Serializable, ProtoContract(Name = @"PBMsgTransCampLeaderRequest")]
    public partial class PBMsgTransCampLeaderRequest : IExtensible
    {
        public PBMsgTransCampLeaderRequest() { }

        /// <summary>
        /// Field number 1, ZigZag; 0 is omitted.
        /// </summary>
        private int _dest_camp_id = default(int);
        [XmlAttribute("dest_camp_id")]
        [ProtoMember(1, IsRequired = false, Name = @"dest_camp_id", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
        public int dest_camp_id
        {
            get { return _dest_camp_id; }
            set { _dest_camp_id = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [XmlType(TypeName = "PBMsgTransCampLeaderResponse")]
    [Serializable, ProtoContract(Name = @"PBMsgTransCampLeaderResponse")]
    public partial class PBMsgTransCampLeaderResponse : IExtensible
    {
        public PBMsgTransCampLeaderResponse() { }

        /// <summary>
        /// Field number 1, ZigZag; 0 is not written.
        /// </summary>
        private int _ret_code = default(int);
        [XmlAttribute("ret_code")]
        [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [XmlType(TypeName = "PBMsgTransCampMemberNotice")]
    [Serializable, ProtoContract(Name = @"PBMsgTransCampMemberNotice")]
    public partial class PBMsgTransCampMemberNotice : IExtensible
    {
        public PBMsgTransCampMemberNotice() { }

        /// <summary>
        /// Field number 1, ZigZag; the other members of this notice are XML attributes with their
        /// own defaults.
        /// </summary>
        private int _ret_code = default(int);
        [XmlAttribute("ret_code")]
        [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        /// <summary>
        /// Starts as string.Empty to match DefaultValue(""), so an empty name is left out of the
        /// XML and reads back as empty; assigning null also leaves the attribute out, and the
        /// reader again gets the empty string from the initializer.
        /// </summary>
        private string _parter_name = string.Empty;
        [XmlAttribute("parter_name")]
        [DefaultValue("")]
        public string parter_name
        {
            get { return _parter_name; }
            set { _parter_name = value; }
        }
        /// <summary>
        /// Int attribute starting at 0; omitted from the XML at 0.
        /// </summary>
        private int _dest_camp = default(int);
        [XmlAttribute("dest_camp")]
        [DefaultValue(default(int))]
        public int dest_camp
        {
            get { return _dest_camp; }
            set { _dest_camp = value; }
        }
        /// <summary>
        /// Int attribute starting at 0; omitted from the XML at 0, so a reader sees 0 when none was
        /// sent.
        /// </summary>
        private int _wait_second = default(int);
        [XmlAttribute("wait_second")]
        [DefaultValue(default(int))]
        public int wait_second
        {
            get { return _wait_second; }
            set { _wait_second = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [XmlType(TypeName = "PBMsgTransCampWaitNotice")]
    [Serializable, ProtoContract(Name = @"PBMsgTransCampWaitNotice")]
    public partial class PBMsgTransCampWaitNotice : IExtensible
    {
        public PBMsgTransCampWaitNotice() { }

        /// <summary>
        /// Int attribute starting at 0; omitted from the XML at 0.
        /// </summary>
        private int _wait_second = default(int);
        [XmlAttribute("wait_second")]
        [DefaultValue(default(int))]
        public int wait_second
        {
            get { return _wait_second; }
            set { _wait_second = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [XmlType(TypeName = "PBMsgTransMemberOkRequest")]
    [Serializable, ProtoContract(Name = @"PBMsgTransMemberOkRequest")]
    public partial class PBMsgTransMemberOkRequest : IExtensible
    {
        /// <summary>
        /// No data members; the type alone carries the request, and its protobuf form is empty
        /// unless extension data is held.
        /// </summary>
        public PBMsgTransMemberOkRequest() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [XmlType(TypeName = "PBMsgTransMemberOkResponse")]
    [Serializable, ProtoContract(Name = @"PBMsgTransMemberOkResponse")]
    public partial class PBMsgTransMemberOkResponse : IExtensible
    {
        public PBMsgTransMemberOkResponse() { }

        /// <summary>
        /// Field number 1, ZigZag; 0 is not written.
        /// </summary>
        private int _ret_code = default(int);
        [XmlAttribute("ret_code")]
        [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [XmlType(TypeName = "PBMsgTransMemberCancelRequest")]
    [Serializable, ProtoContract(Name = @"PBMsgTransMemberCancelRequest")]
    public partial class PBMsgTransMemberCancelRequest : IExtensible
    {
        /// <summary>
        /// No data members, like the matching Ok request; the type alone carries the request.
        /// </summary>
        public PBMsgTransMemberCancelRequest() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [XmlType(TypeName = "PBMsgTransMemberCancelResponse")]
    [Serializable, ProtoContract(Name = @"PBMsgTransMemberCancelResponse")]
    public partial class PBMsgTransMemberCancelResponse : IExtensible
    {
        public PBMsgTransMemberCancelResponse() { }

        /// <summary>
        /// Field number 1, ZigZag; 0 is not written.
        /// </summary>
        private int _ret_code = default(int);
        [XmlAttribute("ret_code")]
        [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [XmlType(TypeName = "PBMsgTransCampSuccessNotice")]
    [Serializable, ProtoContract(Name = @"PBMsgTransCampSuccessNotice")]
    public partial class PBMsgTransCampSuccessNotice : IExtensible
    {
        public PBMsgTransCampSuccessNotice() { }

        /// <summary>
        /// Int attribute starting at 0; a 0 id is omitted from the XML.
        /// </summary>
        private int _new_camp_id = default(int);
        [XmlAttribute("new_camp_id")]
        [DefaultValue(default(int))]
        public int new_camp_id
        {
            get { return _new_camp_id; }
            set { _new_camp_id = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [XmlType(TypeName = "PBMsgEquipTransRequest")]
    [Serializable, ProtoContract(Name = @"PBMsgEquipTransRequest")]
    public partial class PBMsgEquipTransRequest : IExtensible
    {
        public PBMsgEquipTransRequest() { }

        /// <summary>
        /// Nested element with Order 1, null by default and omitted while null; readers must check
        /// it before reading slot data.
        /// </summary>
        private PBMsgSlot _legacy_slot = default(PBMsgSlot);
        [XmlElement(Order = 1)]
        [DefaultValue(null)]
        public PBMsgSlot legacy_slot
        {
            get { return _legacy_slot; }
            set { _legacy_slot = value; }
        }
        /// <summary>
        /// Field number 2 with no DataFormat; protobuf-net writes a bool as a varint 0 or 1, and
        /// because DefaultValue is false only true is written. In XML the attribute appears as
        /// "true" only when set.
        /// </summary>
        private bool _is_inherit = default(bool);
        [XmlAttribute("is_inherit")]
        [ProtoMember(2, Name = @"is_inherit")]
        [DefaultValue(default(bool))]
        public bool is_inherit
        {
            get { return _is_inherit; }
            set { _is_inherit = value; }
        }

        /// <summary>
        /// Stores unknown protobuf fields for this message the same way as the other classes, so
        /// they survive a read and write cycle.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
