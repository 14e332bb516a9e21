/*
 * Defines message payloads for gateway timing, guild upkeep, battle sign-up, guild money and
 * power, pet and rank notices, camp scores, mail reports, billing, cross-server chat and world
 * level. Each class is a plain mutable holder with a public parameterless constructor, private
 * backing fields that start at their defaults, and properties whose attributes steer protobuf-net
 * on the wire and XmlSerializer for XML. No class holds logic or shared state. A sender fills an
 * instance and serializes it, and a receiver reads values that fall back to their defaults when a
 * field was absent. Several messages nest others, such as a sign request holding a PBGuildBT_Sign
 * and a camp notice holding a PBMsgChangeCampData list of score rows.
 */
namespace ZentaRix
{
    #region enums
    #endregion

    #region messages
    /// <summary>
    /// Carries one enum value, time_come. The XmlType and ProtoContract names repeat the class
    /// name, so the type is identified by the same name in XML and in the protobuf contract.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PBGateTimeCome")]
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGateTimeCome")]
    public class PBGateTimeCome : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net and XmlSerializer both create instances through a public parameterless
        /// constructor before they assign members, so removing or hiding it would break
        /// deserialization for both.
        /// </summary>
        public PBGateTimeCome() {}
        
        /// <summary>
        /// An instance that was never assigned holds the enum's zero value. The DefaultValue on the
        /// property tells XmlSerializer to leave the time_come attribute out when the value equals
        /// EGateWayTime_None.
        /// </summary>
        private PBEGataWayTimeCome _time_come;
        [global::System.ComponentModel.DefaultValueAttribute(PBEGataWayTimeCome.EGateWayTime_None)]
        [System.Xml.Serialization.XmlAttribute("time_come")]
        public PBEGataWayTimeCome time_come
        {
            get { return _time_come; }
            set { _time_come = value; }
        }

        /// <summary>
        /// Holds fields that the reader did not recognize. It stays null until protobuf-net asks
        /// for it with createIfMissing true while reading unknown tags. Those retained bytes are
        /// written out again when the same object is serialized, so data from a newer sender
        /// survives a round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through an
        /// IExtensible reference. Extensible.GetExtensionObject takes the field by ref so that it
        /// can store a newly created extension into it.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Groups a guild id with its level, an upkeep cost and the guild's money in one message.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PBGateGuildMaintenanceSync")]
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGateGuildMaintenanceSync")]
    public class PBGateGuildMaintenanceSync : global::ProtoBuf.IExtensible
    {
        public PBGateGuildMaintenanceSync() {}
        
        private ulong _guild_id;
        /// <summary>
        /// TwosComplement on a ulong writes a plain varint, so an id of 300 becomes the two bytes
        /// 0xAC 0x02, and ids near the top of the range take ten bytes. An id of 0 equals the
        /// default and is not written at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("guild_id")]
        public ulong guild_id
        {
            get { return _guild_id; }
            set { _guild_id = value; }
        }

        /// <summary>
        /// Both guild_level and maintenance_cost default to 0. XmlSerializer leaves their
        /// attributes out of the XML while they hold 0.
        /// </summary>
        private int _guild_level;
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [System.Xml.Serialization.XmlAttribute("guild_level")]
        public int guild_level
        {
            get { return _guild_level; }
            set { _guild_level = value; }
        }

        /// <summary>
        /// maintenance_cost is a signed int, so it can hold a negative cost. Nothing in this class
        /// checks the sign or compares the cost with guild_money.
        /// </summary>
        private int _maintenance_cost;
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [System.Xml.Serialization.XmlAttribute("maintenance_cost")]
        public int maintenance_cost
        {
            get { return _maintenance_cost; }
            set { _maintenance_cost = value; }
        }

        private int _guild_money;
        /// <summary>
        /// ZigZag maps signed values to unsigned ones before varint encoding: 0 becomes 0, -1
        /// becomes 1, 1 becomes 2 and -2 becomes 3. A balance of -1 therefore takes one byte
        /// instead of the ten bytes a two's-complement negative int needs. A balance of 63 maps to
        /// 126 and still fits in one byte, while 64 maps to 128 and needs two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"guild_money", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [System.Xml.Serialization.XmlAttribute("guild_money")]
        public int guild_money
        {
            get { return _guild_money; }
            set { _guild_money = value; }
        }

        /// <summary>
        /// Each message class keeps its own extension field, so unknown data read into one instance
        /// is never attached to another.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// Asks to sign a guild up for a battle. It carries a guild id, a role id, an application cost
    /// and a nested PBGuildBT_Sign record. apply_cost exists both here and inside sign_info as
    /// separate fields, and each is set on its own.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PBGuildGateBTSignRequest")]
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGuildGateBTSignRequest")]
    public class PBGuildGateBTSignRequest : global::ProtoBuf.IExtensible
    {
        public PBGuildGateBTSignRequest() {}
        
        private ulong _guild_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("guild_id")]
        public ulong guild_id
        {
            get { return _guild_id; }
            set { _guild_id = value; }
        }

        private int _apply_cost;
        /// <summary>
        /// When tag 2 is absent from the input, apply_cost reads back as 0. A 0 is also never
        /// written, so a sent 0 and a missing value look the same to the receiver.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"apply_cost", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [System.Xml.Serialization.XmlAttribute("apply_cost")]
        public int apply_cost
        {
            get { return _apply_cost; }
            set { _apply_cost = value; }
        }

        /// <summary>
        /// Stays null until it is assigned. protobuf-net writes nothing for a null sub-message, and
        /// on read the field stays null unless tag 3 is present, so handlers must test for null
        /// before they use it.
        /// </summary>
        private PBGuildBT_Sign _sign_info = null;
        /// <summary>
        /// DataFormat.Default on a message-typed member means length-prefixed embedding: the nested
        /// PBGuildBT_Sign is serialized, its byte length is written as a varint, and then its bytes
        /// follow. In XML it becomes a child element, because XmlAttribute accepts only simple
        /// types.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sign_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        [System.Xml.Serialization.XmlElement(Order = 3)]
        public PBGuildBT_Sign sign_info
        {
            get { return _sign_info; }
            set { _sign_info = value; }
        }

        /// <summary>
        /// role_id is a 32-bit uint, while guild and signer ids are 64-bit ulong. TwosComplement on
        /// a uint is a plain varint, so role ids below 128 take one byte and the largest take five.
        /// </summary>
        private uint _role_id;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [System.Xml.Serialization.XmlAttribute("role_id")]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
  
    /// <summary>
    /// A sign-up record: who signed, for which battle, at what cost, plus an im_id and im_name
    /// pair.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PBGuildBT_Sign")]
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGuildBT_Sign")]
    public class PBGuildBT_Sign : global::ProtoBuf.IExtensible
    {
        public PBGuildBT_Sign() {}
        
        private ulong _signer_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"signer_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("signer_id")]
        public ulong signer_id
        {
            get { return _signer_id; }
            set { _signer_id = value; }
        }

        private ulong _battle_id;
        /// <summary>
        /// battle_id and signer_id are separate ulong tags 2 and 1. A record with both left at 0
        /// serializes to no bytes for them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battle_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("battle_id")]
        public ulong battle_id
        {
            get { return _battle_id; }
            set { _battle_id = value; }
        }

        private int _apply_cost;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"apply_cost", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [System.Xml.Serialization.XmlAttribute("apply_cost")]
        public int apply_cost
        {
            get { return _apply_cost; }
            set { _apply_cost = value; }
        }

        /// <summary>
        /// The tags in this class run 1, 2, 3, 5, 6. The wire tag, not the order of declaration,
        /// identifies each value, so a maintainer must not renumber an existing tag or reuse one
        /// for another meaning.
        /// </summary>
        private ulong _im_id;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"im_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("im_id")]
        public ulong im_id
        {
            get { return _im_id; }
            set { _im_id = value; }
        }

        /// <summary>
        /// Starts as an empty string rather than null. With DefaultValue("") both serializers skip
        /// the value while it is empty. Assigning null is not blocked, and protobuf-net also writes
        /// nothing for a null string.
        /// </summary>
        private string _im_name = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"im_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [System.Xml.Serialization.XmlAttribute("im_name")]
        public string im_name
        {
            get { return _im_name; }
            set { _im_name = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Reports a change of count to a guild's money, with an optional PBLogAction record attached.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PBGuildGateAddMoneyNotice")]
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGuildGateAddMoneyNotice")]
    public class PBGuildGateAddMoneyNotice : global::ProtoBuf.IExtensible
    {
        public PBGuildGateAddMoneyNotice() {}
        
        private ulong _guild_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("guild_id")]
        public ulong guild_id
        {
            get { return _guild_id; }
            set { _guild_id = value; }
        }

        private int _count;
        /// <summary>
        /// count is signed and ZigZag-encoded, so a decrease sent as -50 maps to 99 and costs one
        /// byte on the wire instead of ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [System.Xml.Serialization.XmlAttribute("count")]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }

        /// <summary>
        /// Null unless a log record is attached. A receiver that reads log_info without a null
        /// check fails on messages that carry no record.
        /// </summary>
        private PBLogAction _log_info = null;
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        [System.Xml.Serialization.XmlElement(Order = 3)]
        public PBLogAction log_info
        {
            get { return _log_info; }
            set { _log_info = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// Reports one character's power within one guild, keyed by the pair guild_id and char_id.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PBGuildPowerUpdateRequest")]
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGuildPowerUpdateRequest")]
    public class PBGuildPowerUpdateRequest : global::ProtoBuf.IExtensible
    {
        public PBGuildPowerUpdateRequest() {}
        
        private ulong _guild_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("guild_id")]
        public ulong guild_id
        {
            get { return _guild_id; }
            set { _guild_id = value; }
        }

        private ulong _char_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("char_id")]
        public ulong char_id
        {
            get { return _char_id; }
            set { _char_id = value; }
        }

        private int _power;
        /// <summary>
        /// power is a ZigZag int, so negative values stay compact. Values beyond int range cannot
        /// be represented and would have to be clamped by the sender before it assigns them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [System.Xml.Serialization.XmlAttribute("power")]
        public int power
        {
            get { return _power; }
            set { _power = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// Carries a member's power and the guild's total power for one guild and character pair as two
    /// independent ints. Nothing here derives guild_power from member_power or checks that one
    /// bounds the other.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PBGuildPowerChange")]
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGuildPowerChange")]
    public class PBGuildPowerChange : global::ProtoBuf.IExtensible
    {
        public PBGuildPowerChange() {}
        
        private ulong _guild_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("guild_id")]
        public ulong guild_id
        {
            get { return _guild_id; }
            set { _guild_id = value; }
        }

        private ulong _char_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("char_id")]
        public ulong char_id
        {
            get { return _char_id; }
            set { _char_id = value; }
        }

        private int _member_power;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"member_power", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [System.Xml.Serialization.XmlAttribute("member_power")]
        public int member_power
        {
            get { return _member_power; }
            set { _member_power = value; }
        }

        private int _guild_power;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"guild_power", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [System.Xml.Serialization.XmlAttribute("guild_power")]
        public int guild_power
        {
            get { return _guild_power; }
            set { _guild_power = value; }
        }
        /// <summary>
        /// Unknown tags that arrive in a PBGuildPowerChange message are kept here, alongside
        /// guild_id, char_id and the two power values.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// Pairs a role id with a PBPetInfo snapshot.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PBPetInfoUpdateNotice")]
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPetInfoUpdateNotice")]
    public class PBPetInfoUpdateNotice : global::ProtoBuf.IExtensible
    {
        public PBPetInfoUpdateNotice() {}
        
        private uint _role_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [System.Xml.Serialization.XmlAttribute("role_id")]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        /// <summary>
        /// Null by default. A notice that arrives without pet data leaves petinfo null rather than
        /// holding an empty PBPetInfo.
        /// </summary>
        private PBPetInfo _petinfo = null;
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        [System.Xml.Serialization.XmlElement(Order = 2)]
        public PBPetInfo petinfo
        {
            get { return _petinfo; }
            set { _petinfo = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// Holds a role id and two int selectors, rank_scope and rank_ty. Both selectors are
    /// ZigZag-encoded and default to 0, so a notice that sets neither carries only the role id.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PBRankMsgTranspondNotice")]
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRankMsgTranspondNotice")]
    public class PBRankMsgTranspondNotice : global::ProtoBuf.IExtensible
    {
        public PBRankMsgTranspondNotice() {}
        
        private uint _role_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [System.Xml.Serialization.XmlAttribute("role_id")]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        private int _rank_scope;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rank_scope", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [System.Xml.Serialization.XmlAttribute("rank_scope")]
        public int rank_scope
        {
            get { return _rank_scope; }
            set { _rank_scope = value; }
        }

        private int _rank_ty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rank_ty", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [System.Xml.Serialization.XmlAttribute("rank_ty")]
        public int rank_ty
        {
            get { return _rank_ty; }
            set { _rank_ty = value; }
        }
    

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// One row of a camp table: a camp id, a battle score and a rank, all signed ints encoded with
    /// ZigZag.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgChangeCampScore")]
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgChangeCampScore")]
    public class PBMsgChangeCampScore : global::ProtoBuf.IExtensible
    {
        public PBMsgChangeCampScore() {}
        
        private int _camp_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"camp_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [System.Xml.Serialization.XmlAttribute("camp_id")]
        public int camp_id
        {
            get { return _camp_id; }
            set { _camp_id = value; }
        }

        private int _battle_score;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battle_score", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [System.Xml.Serialization.XmlAttribute("battle_score")]
        public int battle_score
        {
            get { return _battle_score; }
            set { _battle_score = value; }
        }

        /// <summary>
        /// rank is stored exactly as given. This class neither computes it from battle_score nor
        /// checks it against other rows.
        /// </summary>
        private int _rank;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [System.Xml.Serialization.XmlAttribute("rank")]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// Holds the list of camp score rows together with a last_time value.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgChangeCampData")]
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgChangeCampData")]
    public class PBMsgChangeCampData : global::ProtoBuf.IExtensible
    {
        public PBMsgChangeCampData() {}
        /// <summary>
        /// Created as an empty list, so code can call Add straight away. During deserialization
        /// protobuf-net appends each incoming element to this list, so the rows come back in wire
        /// order.
        /// </summary>
        private global::System.Collections.Generic.List<PBMsgChangeCampScore> _camp_socre = new global::System.Collections.Generic.List<PBMsgChangeCampScore>();
        /// <summary>
        /// A repeated message field: each PBMsgChangeCampScore is written as its own
        /// length-prefixed entry under tag 1, and an empty list writes nothing. In XML each row
        /// becomes its own element.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"camp_socre", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(Order = 1)]
        public global::System.Collections.Generic.List<PBMsgChangeCampScore> camp_socre
        {
            get { return _camp_socre; }
            // The setter stores the given reference as is. Assigning null replaces the list with
            // null, and code that then enumerates camp_socre throws NullReferenceException.
            set { 
                _camp_socre = value;
            }
        }


        /// <summary>
        /// A uint, so it ranges from 0 to 4294967295. The default 0 is not written, and a receiver
        /// cannot tell it apart from an absent value.
        /// </summary>
        private uint _last_time;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"last_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [System.Xml.Serialization.XmlAttribute("last_time")]
        public uint last_time
        {
            get { return _last_time; }
            set { _last_time = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
    /// <summary>
    /// Wraps a camp data block together with two server merge values.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgGateChangeCampInfoNotice")]
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgGateChangeCampInfoNotice")]
    public class PBMsgGateChangeCampInfoNotice : global::ProtoBuf.IExtensible
    {
        public PBMsgGateChangeCampInfoNotice() {}
        
        /// <summary>
        /// Null until it is assigned. Even when it is set, its camp_socre list may be empty, so a
        /// receiver should check both.
        /// </summary>
        private PBMsgChangeCampData _camp_data = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"camp_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        [System.Xml.Serialization.XmlElement(Order = 1)]
        public PBMsgChangeCampData camp_data
        {
            get { return _camp_data; }
            set { _camp_data = value; }
        }

        /// <summary>
        /// server_merge_status and server_merge_time are independent uints with tags 2 and 3.
        /// Either can be sent without the other, and each reads back as 0 when missing.
        /// </summary>
        private uint _server_merge_status;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"server_merge_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [System.Xml.Serialization.XmlAttribute("server_merge_status")]
        public uint server_merge_status
        {
            get { return _server_merge_status; }
            set { _server_merge_status = value; }
        }

        private uint _server_merge_time;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"server_merge_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [System.Xml.Serialization.XmlAttribute("server_merge_time")]
        public uint server_merge_time
        {
            get { return _server_merge_time; }
            set { _server_merge_time = value; }
        }
    

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// Carries a list of mail descriptions in one report.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgEgsGmMailReport")]
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgEgsGmMailReport")]
    public class PBMsgEgsGmMailReport : global::ProtoBuf.IExtensible
    {
        public PBMsgEgsGmMailReport() {}
        /// <summary>
        /// Starts as an empty list, so a report with no mails serializes to no field data.
        /// Assigning null through the setter replaces the list.
        /// </summary>
        private global::System.Collections.Generic.List<PBMsgEgsGmMailInfo> _mail_info = new global::System.Collections.Generic.List<PBMsgEgsGmMailInfo>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mail_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(Order = 1)]
        public global::System.Collections.Generic.List<PBMsgEgsGmMailInfo> mail_info
        {
            get { return _mail_info; }
            set { 
                _mail_info = value;
            }
        }
    

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// Describes one mail: a title, a body, parameter strings, level bounds, a camp condition,
    /// attached items and a send time.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgEgsGmMailInfo")]
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgEgsGmMailInfo")]
    public class PBMsgEgsGmMailInfo : global::ProtoBuf.IExtensible
    {
        public PBMsgEgsGmMailInfo() {}
        
        /// <summary>
        /// mail_title and mail_body start as empty strings rather than null. XmlSerializer omits
        /// them while they equal "".
        /// </summary>
        private string _mail_title = "";
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [System.Xml.Serialization.XmlAttribute("mail_title")]
        public string mail_title
        {
            get { return _mail_title; }
            set { _mail_title = value; }
        }

        private string _mail_body = "";
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [System.Xml.Serialization.XmlAttribute("mail_body")]
        public string mail_body
        {
            get { return _mail_body; }
            set { _mail_body = value; }
        }
        /// <summary>
        /// A list of strings that starts empty. In XML each string is written as its own element in
        /// the position set by Order 3.
        /// </summary>
        private global::System.Collections.Generic.List<string> _mail_param = new global::System.Collections.Generic.List<string>();
        [global::System.Xml.Serialization.XmlElement(Order = 3)]
        public global::System.Collections.Generic.List<string> mail_param
        {
            get { return _mail_param; }
            set { 
                _mail_param = value;
            }
        }
        

        /// <summary>
        /// No check keeps con_level_min at or below con_level_max. Both default to 0, so a mail
        /// that sets neither carries a range of 0 to 0.
        /// </summary>
        private int _con_level_min;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"con_level_min", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [System.Xml.Serialization.XmlAttribute("con_level_min")]
        public int con_level_min
        {
            get { return _con_level_min; }
            set { _con_level_min = value; }
        }

        private int _con_level_max;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"con_level_max", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [System.Xml.Serialization.XmlAttribute("con_level_max")]
        public int con_level_max
        {
            get { return _con_level_max; }
            set { _con_level_max = value; }
        }

        /// <summary>
        /// con_camp is a ZigZag int with default 0, and it is not written when it holds 0.
        /// </summary>
        private int _con_camp;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"con_camp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [System.Xml.Serialization.XmlAttribute("con_camp")]
        public int con_camp
        {
            get { return _con_camp; }
            set { _con_camp = value; }
        }
        /// <summary>
        /// Starts empty, so an item-free mail needs no setup. Each PBMsgEgsGmMailItem is added by
        /// the caller.
        /// </summary>
        private global::System.Collections.Generic.List<PBMsgEgsGmMailItem> _item_info = new global::System.Collections.Generic.List<PBMsgEgsGmMailItem>();
        [global::System.Xml.Serialization.XmlElement(Order = 7)]
        public global::System.Collections.Generic.List<PBMsgEgsGmMailItem> item_info
        {
            get { return _item_info; }
            set { 
                _item_info = value;
            }
        }
        

        /// <summary>
        /// A uint send time. The value 0 is the default and is not written to the wire.
        /// </summary>
        private uint _send_time;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"send_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [System.Xml.Serialization.XmlAttribute("send_time")]
        public uint send_time
        {
            get { return _send_time; }
            set { _send_time = value; }
        }
    

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// One attached item: a sheet_name string and a quantity.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgEgsGmMailItem")]
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgEgsGmMailItem")]
    public class PBMsgEgsGmMailItem : global::ProtoBuf.IExtensible
    {
        public PBMsgEgsGmMailItem() {}
        
        private string _sheet_name = "";
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [System.Xml.Serialization.XmlAttribute("sheet_name")]
        public string sheet_name
        {
            get { return _sheet_name; }
            set { _sheet_name = value; }
        }

        /// <summary>
        /// quantity is a signed ZigZag int, so 5 encodes as 10 and -5 as 9, and each takes one
        /// byte. The class does not reject zero or negative counts.
        /// </summary>
        private int _quantity;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"quantity", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [System.Xml.Serialization.XmlAttribute("quantity")]
        public int quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
    

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
    /// <summary>
    /// Carries only a role id. With role_id left at 0 the serialized message is empty, apart from
    /// any retained unknown fields, because its only field is skipped at its default.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PBBillingChargeNoticeNotice")]
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBBillingChargeNoticeNotice")]
    public class PBBillingChargeNoticeNotice : global::ProtoBuf.IExtensible
    {
        public PBBillingChargeNoticeNotice() {}
        
        private uint _role_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [System.Xml.Serialization.XmlAttribute("role_id")]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
    /// <summary>
    /// A chat notice addressed by role and guild. It carries a chattype number and a nested
    /// PBChatContent.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PBSpanChatNotice")]
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSpanChatNotice")]
    public class PBSpanChatNotice : global::ProtoBuf.IExtensible
    {
        public PBSpanChatNotice() {}
        
        private uint _role_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [System.Xml.Serialization.XmlAttribute("role_id")]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        private ulong _guild_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("guild_id")]
        public ulong guild_id
        {
            get { return _guild_id; }
            set { _guild_id = value; }
        }

        /// <summary>
        /// chattype is an unsigned int with default 0. The class places no limit on which values
        /// are allowed.
        /// </summary>
        private uint _chattype;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"chattype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [System.Xml.Serialization.XmlAttribute("chattype")]
        public uint chattype
        {
            get { return _chattype; }
            set { _chattype = value; }
        }

        /// <summary>
        /// Null until content is attached. XmlSerializer writes it as a child element in position
        /// 4, and receivers must allow for a null chatContent.
        /// </summary>
        private PBChatContent _chatContent = null;
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        [System.Xml.Serialization.XmlElement(Order = 4)]
        public PBChatContent chatContent
        {
            get { return _chatContent; }
            set { _chatContent = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
    
    /// <summary>
    /// Carries a list of PBSpanGatewayInfo entries in one message.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PBWorldWorldLevelNotice")]
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWorldWorldLevelNotice")]
    public class PBWorldWorldLevelNotice : global::ProtoBuf.IExtensible
    {
        public PBWorldWorldLevelNotice() {}
        /// <summary>
        /// Starts as an empty list, and each entry is written as its own tag-1 sub-message. The
        /// setter accepts any reference, including null.
        /// </summary>
        private global::System.Collections.Generic.List<PBSpanGatewayInfo> _gateway_info = new global::System.Collections.Generic.List<PBSpanGatewayInfo>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gateway_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(Order = 1)]
        public global::System.Collections.Generic.List<PBSpanGatewayInfo> gateway_info
        {
            get { return _gateway_info; }
            set { 
                _gateway_info = value;
            }
        }
    

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
  
    /// <summary>
    /// Carries a single PBSpanGatewayInfo, whereas PBWorldWorldLevelNotice carries a list of them
    /// under the same field name and tag.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PBGateWorldLevelReport")]
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGateWorldLevelReport")]
    public class PBGateWorldLevelReport : global::ProtoBuf.IExtensible
    {
        public PBGateWorldLevelReport() {}
        
        /// <summary>
        /// Null by default. A report read without tag 1 leaves gateway_info null, so readers should
        /// test it before use.
        /// </summary>
        private PBSpanGatewayInfo _gateway_info = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gateway_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        [global::System.Xml.Serialization.XmlElement(Order = 1)]
        public PBSpanGatewayInfo gateway_info
        {
            get { return _gateway_info; }
            set { _gateway_info = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    #endregion
    
}
