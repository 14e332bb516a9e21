/*
 * Defines the message shapes for a set of game exchanges, encoded with protobuf-net and also
 * usable with XmlSerializer through the XmlType, XmlAttribute and XmlElement attributes. Most
 * types come as a field-less Request class next to a Response class whose only field is a signed
 * result code under tag 1. The notice classes carry scores, rounds and lists of PBMonorRank
 * entries. PBMonorRank is the shared building block, nested as a repeated field by
 * PBMonorBattleSettleNotice, PBMsgMonorBattleScoreNotice and PBMsgMonorBattleFightNotice. Every
 * class implements IExtensible, so fields with tag numbers a class does not declare survive a
 * decode and re-encode. The protobuf tag numbers and data formats fix the binary layout, so
 * changing them breaks decoding of payloads written with the current definitions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    #region PBMsgBattleFlagDefenseRequest
    /// <summary>
    /// Declares no fields, so a fresh instance encodes to an empty byte sequence. The payload
    /// therefore cannot say which request it is, and the receiver has to learn the type from
    /// something outside these bytes.
    /// </summary>
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgBattleFlagDefenseRequest"), global::ProtoBuf.ProtoContract(Name=@"PBMsgBattleFlagDefenseRequest")]
    public class PBMsgBattleFlagDefenseRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds unknown-field data kept during deserialization. It stays null until protobuf-net
        /// asks for it with createIfMissing true, which happens when it meets a field number this
        /// class does not declare.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so the method is reachable only through an
        /// IExtensible reference. Extensible.GetExtensionObject hands back the existing store, or
        /// creates one into the field by reference when createIfMissing is true.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion

    #region PBMsgBattleFlagDefenseResponse
    /// <summary>
    /// Carries one signed result code under tag 1. The same single-field layout recurs in every
    /// Response class below, so bytes written for one of them decode without error as any other.
    /// </summary>
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgBattleFlagDefenseResponse"), global::ProtoBuf.ProtoContract(Name=@"PBMsgBattleFlagDefenseResponse")]
    public class PBMsgBattleFlagDefenseResponse : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Starts at zero, which equals the declared DefaultValue. An untouched instance therefore
        /// writes no bytes for this field, and a decoder reading an empty payload sees ret_code as
        /// zero.
        /// </summary>
        private int _ret_code = default(int);
        /// <summary>
        /// ZigZag keeps small magnitudes of either sign short: -1 maps to 1 and 1 maps to 2, so
        /// each takes one byte, whereas a plain varint for -1 would take ten bytes. Sender and
        /// receiver must agree on the format, because ZigZag and TwosComplement read the same bytes
        /// as different numbers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("ret_code")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            // The setter does no range check, so any int, including negatives, is stored and sent
            // as given.
            set { _ret_code = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion
    #region PBFightForHegemonyRequest
    /// <summary>
    /// Another request with no fields. Like PBMsgBattleFlagDefenseRequest it serializes to nothing,
    /// so the two are indistinguishable by payload alone.
    /// </summary>
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBFightForHegemonyRequest"), global::ProtoBuf.ProtoContract(Name=@"PBFightForHegemonyRequest")]
    public class PBFightForHegemonyRequest : global::ProtoBuf.IExtensible
    {
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion

    #region PBFightForHegemonyResponse
    /// <summary>
    /// Has the same tag 1 and ZigZag int layout as PBMsgBattleFlagDefenseResponse, so this type and
    /// that one cannot be told apart from their bytes.
    /// </summary>
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBFightForHegemonyResponse"), global::ProtoBuf.ProtoContract(Name=@"PBFightForHegemonyResponse")]
    public class PBFightForHegemonyResponse : global::ProtoBuf.IExtensible
    {

        private int _ret_code = default(int);
        /// <summary>
        /// Leaving the value at zero omits the field entirely, so a result code of zero costs no
        /// bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("ret_code")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion
    #region PBMsgEnterMonorRequest
    /// <summary>
    /// The Name given in ProtoContract is used for schema naming only. The binary encoding of this
    /// empty message does not contain it.
    /// </summary>
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgEnterMonorRequest"), global::ProtoBuf.ProtoContract(Name=@"PBMsgEnterMonorRequest")]
    public class PBMsgEnterMonorRequest : global::ProtoBuf.IExtensible
    {
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion

    #region PBMsgEnterMonorResponse
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgEnterMonorResponse"), global::ProtoBuf.ProtoContract(Name=@"PBMsgEnterMonorResponse")]
    public class PBMsgEnterMonorResponse : global::ProtoBuf.IExtensible
    {

        private int _ret_code = default(int);
        /// <summary>
        /// Moving this member off tag 1 or off ZigZag would stop this class from reading payloads
        /// produced with the current definition, even though the property name stays the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("ret_code")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion
    #region PBMsgWatchMonorBattleRequest
    /// <summary>
    /// Field-less request. It encodes to zero bytes unless extension data was captured into it
    /// during an earlier decode.
    /// </summary>
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgWatchMonorBattleRequest"), global::ProtoBuf.ProtoContract(Name=@"PBMsgWatchMonorBattleRequest")]
    public class PBMsgWatchMonorBattleRequest : global::ProtoBuf.IExtensible
    {
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion

    #region PBMsgWatchMonorBattleResponse
    /// <summary>
    /// One ZigZag result code under tag 1, identical in layout to the other Response classes here.
    /// </summary>
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgWatchMonorBattleResponse"), global::ProtoBuf.ProtoContract(Name=@"PBMsgWatchMonorBattleResponse")]
    public class PBMsgWatchMonorBattleResponse : global::ProtoBuf.IExtensible
    {

        private int _ret_code = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("ret_code")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion
    #region PBMsgMonorBattleEnterBattleRequest
    /// <summary>
    /// Empty request. Its XmlType name matches the class name, so the XML root element is named
    /// after the class.
    /// </summary>
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgMonorBattleEnterBattleRequest"), global::ProtoBuf.ProtoContract(Name=@"PBMsgMonorBattleEnterBattleRequest")]
    public class PBMsgMonorBattleEnterBattleRequest : global::ProtoBuf.IExtensible
    {
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion

    #region PBMsgMonorBattleEnterBattleResponse
    /// <summary>
    /// Same ret_code-only shape. Because the property is marked XmlAttribute, XmlSerializer writes
    /// it as an attribute of the root element rather than as a child element.
    /// </summary>
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgMonorBattleEnterBattleResponse"), global::ProtoBuf.ProtoContract(Name=@"PBMsgMonorBattleEnterBattleResponse")]
    public class PBMsgMonorBattleEnterBattleResponse : global::ProtoBuf.IExtensible
    {

        private int _ret_code = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("ret_code")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion
    #region PBMonorRank
    /// <summary>
    /// One ranking entry with nine optional fields tagged 1 to 9. Signed counters use ZigZag, while
    /// unsigned identifiers use TwosComplement (a plain varint). Fields left at their defaults are
    /// skipped, so an entry with only rank set to 3 encodes just the tag-1 key byte and the value
    /// 6.
    /// </summary>
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMonorRank"), global::ProtoBuf.ProtoContract(Name=@"PBMonorRank")]
    public class PBMonorRank : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Signed and ZigZag-encoded, so a negative rank is accepted and stays compact. Zero is
        /// omitted on the wire and reads back as zero.
        /// </summary>
        private int _rank = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("rank")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }

        /// <summary>
        /// Initialised to the empty string rather than null to match DefaultValue(""). An unset
        /// name is therefore skipped when serializing and reads back as empty, not null.
        /// </summary>
        private string _char_name = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"char_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlAttribute("char_name")]
        [global::System.ComponentModel.DefaultValue("")]
        public string char_name
        {
            get { return _char_name; }
            set { _char_name = value; }
        }

        private string _guild_name = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlAttribute("guild_name")]
        [global::System.ComponentModel.DefaultValue("")]
        public string guild_name
        {
            get { return _guild_name; }
            set { _guild_name = value; }
        }

        /// <summary>
        /// Unsigned, encoded as a plain varint. Values up to 127 take one byte, and 4294967295
        /// takes five.
        /// </summary>
        private uint _gateway_id = default(uint);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gateway_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("gateway_id")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint gateway_id
        {
            get { return _gateway_id; }
            set { _gateway_id = value; }
        }

        /// <summary>
        /// Signed with ZigZag, so a negative score such as -5 encodes as 9 in one byte instead of
        /// ten bytes.
        /// </summary>
        private int _score = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("score")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }

        /// <summary>
        /// Stored as a signed int with ZigZag even though it is a count. Negative values are
        /// therefore representable, and nothing here rejects them.
        /// </summary>
        private int _kill_num = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"kill_num", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("kill_num")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int kill_num
        {
            get { return _kill_num; }
            set { _kill_num = value; }
        }

        /// <summary>
        /// Unsigned plain varint under tag 7. Zero equals the default and is not written, so a
        /// receiver cannot tell an explicit zero from an absent value.
        /// </summary>
        private uint _role_id = default(uint);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("role_id")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        /// <summary>
        /// The only 64-bit field in PBMonorRank. As a plain varint, values at or above 2^63 take
        /// ten bytes, and XmlSerializer writes the value as decimal text in an attribute.
        /// </summary>
        private ulong _guild_id = default(ulong);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("guild_id")]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong guild_id
        {
            get { return _guild_id; }
            set { _guild_id = value; }
        }

        /// <summary>
        /// Unsigned plain varint under tag 9, the highest tag in this class. A new field would need
        /// tag 10 or above to leave existing payloads readable.
        /// </summary>
        private uint _camp = default(uint);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("camp")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint camp
        {
            get { return _camp; }
            set { _camp = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion
    #region PBMonorBattleSettleNotice
    /// <summary>
    /// Combines an outcome flag with two repeated nested-message lists: ranking entries under tag 2
    /// and item entries under tag 3.
    /// </summary>
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMonorBattleSettleNotice"), global::ProtoBuf.ProtoContract(Name=@"PBMonorBattleSettleNotice")]
    public class PBMonorBattleSettleNotice : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// False equals the default and is omitted, so a payload that lacks this field and one that
        /// explicitly says false decode identically.
        /// </summary>
        private bool _is_win = default(bool);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_win", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlAttribute("is_win")]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_win
        {
            get { return _is_win; }
            set { _is_win = value; }
        }

        /// <summary>
        /// Starts as an empty, non-null list, so callers can Add without a null check until someone
        /// assigns null through the setter. Each entry is written as a length-delimited PBMonorRank
        /// under tag 2, and an empty list writes nothing. Decoding into an instance that already
        /// holds entries appends the decoded ones after them.
        /// </summary>
        private List<global::ZentaRix.PBMonorRank> _rank_list = new List<global::ZentaRix.PBMonorRank>();
        /// <summary>
        /// Repeated members carry no IsRequired or DefaultValue. XmlElement emits one rank_list
        /// element per entry with no wrapper, and Order fixes the element sequence to match the
        /// protobuf tags.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"rank_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("rank_list", Order = 2)]
        public List<global::ZentaRix.PBMonorRank> rank_list
        {
            get { return _rank_list; }
            set { _rank_list = value; }
        }

        /// <summary>
        /// Holds PBMsgItemQuantity entries under tag 3, each written as a nested message. It
        /// follows the same empty-start and append-on-decode behaviour as rank_list.
        /// </summary>
        private List<global::ZentaRix.PBMsgItemQuantity> _reward_list = new List<global::ZentaRix.PBMsgItemQuantity>();
        [global::ProtoBuf.ProtoMember(3, Name = @"reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("reward_list", Order = 3)]
        public List<global::ZentaRix.PBMsgItemQuantity> reward_list
        {
            get { return _reward_list; }
            set { _reward_list = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion
    #region PBMsgMonorBattleScoreNotice
    /// <summary>
    /// Carries only a ranking list, under tag 1 here rather than tag 2 as in
    /// PBMonorBattleSettleNotice. Entries from one type therefore do not land in the other's list
    /// if the bytes are decoded as the wrong type.
    /// </summary>
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgMonorBattleScoreNotice"), global::ProtoBuf.ProtoContract(Name=@"PBMsgMonorBattleScoreNotice")]
    public class PBMsgMonorBattleScoreNotice : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// The initial empty list means a notice built without entries serializes to an empty
        /// payload.
        /// </summary>
        private List<global::ZentaRix.PBMonorRank> _rank_list = new List<global::ZentaRix.PBMonorRank>();
        [global::ProtoBuf.ProtoMember(1, Name = @"rank_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("rank_list", Order = 1)]
        public List<global::ZentaRix.PBMonorRank> rank_list
        {
            get { return _rank_list; }
            set { _rank_list = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion

    #region PBMsgMonorBattleGetSumScoreNotice
    /// <summary>
    /// A single signed total under tag 1 with ZigZag, so its layout matches the ret_code responses
    /// byte for byte.
    /// </summary>
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgMonorBattleGetSumScoreNotice"), global::ProtoBuf.ProtoContract(Name=@"PBMsgMonorBattleGetSumScoreNotice")]
    public class PBMsgMonorBattleGetSumScoreNotice : global::ProtoBuf.IExtensible
    {

        private int _sum_score = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sum_score", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("sum_score")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sum_score
        {
            get { return _sum_score; }
            set { _sum_score = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion

    #region PBMsgGetScoreNotice
    /// <summary>
    /// Two unsigned fields, both plain varints. Either one left at zero is omitted, so a notice
    /// with both at zero encodes as nothing.
    /// </summary>
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgGetScoreNotice"), global::ProtoBuf.ProtoContract(Name=@"PBMsgGetScoreNotice")]
    public class PBMsgGetScoreNotice : global::ProtoBuf.IExtensible
    {

        private uint _srcDatasetID = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"srcDatasetID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("srcDatasetID")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint srcDatasetID
        {
            get { return _srcDatasetID; }
            set { _srcDatasetID = value; }
        }

        /// <summary>
        /// The backing field is named _value and the property is named value, so the two must not
        /// be confused when editing.
        /// </summary>
        private uint _value = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("value")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint value
        {
            get { return _value; }
            // Inside a setter, value is the implicit parameter, not this property, so the line
            // stores the incoming argument into _value.
            set { _value = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion
    #region PBMsgMonorBattleCaptureRateNotice
    /// <summary>
    /// Carries two signed scores under tags 1 and 2. The class only transports the numbers and
    /// computes nothing from them.
    /// </summary>
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgMonorBattleCaptureRateNotice"), global::ProtoBuf.ProtoContract(Name=@"PBMsgMonorBattleCaptureRateNotice")]
    public class PBMsgMonorBattleCaptureRateNotice : global::ProtoBuf.IExtensible
    {

        private int _cur_score = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cur_score", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("cur_score")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cur_score
        {
            get { return _cur_score; }
            set { _cur_score = value; }
        }

        /// <summary>
        /// Declared ZigZag like cur_score, so changing one of the two to TwosComplement would make
        /// a mismatched receiver misread values that look alike.
        /// </summary>
        private int _win_score = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"win_score", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("win_score")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int win_score
        {
            get { return _win_score; }
            set { _win_score = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion
    #region PBMsgMonorBattleFightRequest
    /// <summary>
    /// Field-less request whose payload is empty.
    /// </summary>
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgMonorBattleFightRequest"), global::ProtoBuf.ProtoContract(Name=@"PBMsgMonorBattleFightRequest")]
    public class PBMsgMonorBattleFightRequest : global::ProtoBuf.IExtensible
    {
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion

    #region PBMsgMonorBattleFightResponse
    /// <summary>
    /// Result-code-only response with tag 1 and ZigZag.
    /// </summary>
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgMonorBattleFightResponse"), global::ProtoBuf.ProtoContract(Name=@"PBMsgMonorBattleFightResponse")]
    public class PBMsgMonorBattleFightResponse : global::ProtoBuf.IExtensible
    {

        private int _ret_code = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("ret_code")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion
    #region PBMsgMonorBattleUnfightRequest
    /// <summary>
    /// Field-less request. Its empty payload is indistinguishable from every other Request class
    /// here.
    /// </summary>
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgMonorBattleUnfightRequest"), global::ProtoBuf.ProtoContract(Name=@"PBMsgMonorBattleUnfightRequest")]
    public class PBMsgMonorBattleUnfightRequest : global::ProtoBuf.IExtensible
    {
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion

    #region PBMsgMonorBattleUnfightResponse
    /// <summary>
    /// Result-code-only response. An unset code is omitted and decodes as zero.
    /// </summary>
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgMonorBattleUnfightResponse"), global::ProtoBuf.ProtoContract(Name=@"PBMsgMonorBattleUnfightResponse")]
    public class PBMsgMonorBattleUnfightResponse : global::ProtoBuf.IExtensible
    {

        private int _ret_code = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("ret_code")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion
    #region PBMsgMonorBattleFightNotice
    /// <summary>
    /// Lists participants as PBMonorRank entries under tag 1, reusing the ranking shape instead of
    /// a separate participant type.
    /// </summary>
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgMonorBattleFightNotice"), global::ProtoBuf.ProtoContract(Name=@"PBMsgMonorBattleFightNotice")]
    public class PBMsgMonorBattleFightNotice : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Starts empty and non-null. Deserialization appends decoded members to whatever the list
        /// already holds.
        /// </summary>
        private List<global::ZentaRix.PBMonorRank> _fight_member = new List<global::ZentaRix.PBMonorRank>();
        [global::ProtoBuf.ProtoMember(1, Name = @"fight_member", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("fight_member", Order = 1)]
        public List<global::ZentaRix.PBMonorRank> fight_member
        {
            get { return _fight_member; }
            set { _fight_member = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion
    #region PBMsgMonorBattleRoundNotice
    /// <summary>
    /// Three optional fields: an unsigned round number, a started flag and an unsigned count of
    /// seconds. Each is omitted when it equals its default of zero or false.
    /// </summary>
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgMonorBattleRoundNotice"), global::ProtoBuf.ProtoContract(Name=@"PBMsgMonorBattleRoundNotice")]
    public class PBMsgMonorBattleRoundNotice : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Unsigned, so round cannot be negative. Round zero is not written and reads back as zero.
        /// </summary>
        private uint _round = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("round")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint round
        {
            get { return _round; }
            set { _round = value; }
        }

        private bool _is_started = default(bool);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_started", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlAttribute("is_started")]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_started
        {
            get { return _is_started; }
            set { _is_started = value; }
        }

        /// <summary>
        /// Unsigned plain varint. A remaining time of zero is omitted, which reads the same as an
        /// absent field.
        /// </summary>
        private uint _remind_second = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"remind_second", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("remind_second")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint remind_second
        {
            get { return _remind_second; }
            set { _remind_second = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion
    #region PBMsgMountFashion
    /// <summary>
    /// Four unsigned fields tagged 1 to 4, all plain varints. The two flags are typed uint rather
    /// than bool, so the type accepts any unsigned value, not only 0 and 1.
    /// </summary>
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgMountFashion"), global::ProtoBuf.ProtoContract(Name=@"PBMsgMountFashion")]
    public class PBMsgMountFashion : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Any nonzero uint fits here, and zero is the default that is skipped on the wire.
        /// </summary>
        private uint _is_actived = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_actived", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("is_actived")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint is_actived
        {
            get { return _is_actived; }
            set { _is_actived = value; }
        }

        private uint _is_timelimited = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_timelimited", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("is_timelimited")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint is_timelimited
        {
            get { return _is_timelimited; }
            set { _is_timelimited = value; }
        }

        /// <summary>
        /// Unsigned 32-bit, so the value cannot exceed 4294967295. Zero is omitted when
        /// serializing.
        /// </summary>
        private uint _expiration = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"expiration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("expiration")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint expiration
        {
            get { return _expiration; }
            set { _expiration = value; }
        }

        /// <summary>
        /// Tag 4. The XML attribute name index matches the protobuf name, so both encodings use the
        /// same label.
        /// </summary>
        private uint _index = default(uint);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("index")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// As in every class here, unknown fields met while decoding a PBMsgMountFashion are kept
        /// in this store and written back when the instance is serialized again.
        /// </summary>
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion
}
