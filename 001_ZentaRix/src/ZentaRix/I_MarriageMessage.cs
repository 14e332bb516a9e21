/*
 * Defines the protobuf-net and XmlSerializer message contracts for the marriage, divorce,
 * title-change and march exchanges: request, response and notice classes, plus three shared
 * payload types (PBRelationMember, PBMarriageInfo, PBMarryParterInfo) that other messages nest.
 * Each class is a mutable holder with no logic. The ProtoMember tag numbers fix the wire layout.
 * DefaultValue attributes and field initializers together decide what is left out on write and
 * what a reader gets when a field is absent. Every class keeps an extension object, so fields
 * unknown to this contract survive a read-then-write round trip.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    /// <summary>
    /// Carries only a result code. A ret_code of 0 equals its DefaultValue and is not written, so
    /// such a response serializes to an empty payload, and reading an empty payload gives 0 back.
    /// </summary>
    [ProtoContract(Name = @"PBMsgInterActionVerifyResponse")]
    [Serializable, XmlType(TypeName = "PBMsgInterActionVerifyResponse")]
    public class PBMsgInterActionVerifyResponse : IExtensible
    {
        public PBMsgInterActionVerifyResponse() {}
        
        /// <summary>
        /// The result code uses ZigZag encoding (see the ProtoMember below), which maps -1 to 1, 1
        /// to 2 and -2 to 3. A small negative code therefore takes one varint byte instead of the
        /// ten bytes a two's-complement negative int needs. Changing the DataFormat changes the
        /// bytes on the wire, and readers using the current format would then decode wrong values.
        /// </summary>
        private int _ret_code;
        /// <summary>
        /// Both protobuf-net and XmlSerializer skip a member whose value equals its DefaultValue.
        /// The field initializer must hold the same value, or a skipped value would read back as
        /// the initializer instead of the value that was set.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        /// <summary>
        /// Holds fields read from the wire whose tags this class does not declare, so they are
        /// written out again on reserialization. It stays null until protobuf-net requests it with
        /// createIfMissing set to true.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// The explicit interface implementation keeps this accessor off the public surface.
        /// Extensible.GetExtensionObject takes the field by ref so it can create the store lazily
        /// and keep it on this instance.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// One participant in a relation, nested as an element of PBMarriageInfo.marriage_member. All
    /// three members are optional on the wire, so an instance left at its defaults writes no bytes
    /// at all.
    /// </summary>
    [ProtoContract(Name = @"PBRelationMember")]
    [Serializable, XmlType(TypeName = "PBRelationMember")]
    public class PBRelationMember : IExtensible
    {
        public PBRelationMember() {}
        
        /// <summary>
        /// Written as a plain unsigned varint: ids below 128 take one byte, and the largest ulong
        /// values take ten. An id of 0 is not written and reads back as 0.
        /// </summary>
        private ulong _member_id;
        [DefaultValue(default(ulong))]
        [ProtoMember(1, IsRequired = false, Name=@"member_id", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("member_id")]
        public ulong member_id
        {
            get { return _member_id; }
            set { _member_id = value; }
        }
        /// <summary>
        /// The initializer and the DefaultValue both use enRelUnknown and must stay equal. A role
        /// equal to the DefaultValue is never written, so a reader falls back to the initializer.
        /// protobuf-net writes the enum as its underlying integer under tag 2.
        /// </summary>
        private PBRelationRoleType _role_type = PBRelationRoleType.enRelUnknown;
        [DefaultValue(PBRelationRoleType.enRelUnknown)]
        [ProtoMember(2, IsRequired = false, Name=@"role_type")]
        [XmlAttribute("role_type")]
        public PBRelationRoleType role_type
        {
            get { return _role_type; }
            set { _role_type = value; }
        }
        /// <summary>
        /// Starts as string.Empty rather than null, so a reader of a message without tag 3 gets an
        /// empty string. The empty string matches DefaultValue("") and is therefore not written.
        /// </summary>
        private string _member_name = string.Empty;
        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name=@"member_name")]
        [XmlAttribute("member_name")]
        public string member_name
        {
            get { return _member_name; }
            set { _member_name = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// The marriage record sent inside PBMsgMarriageInfoNotice: an id, an unsigned time value and
    /// the member list. Scalar members become XML attributes and the list becomes repeated child
    /// elements.
    /// </summary>
    [ProtoContract(Name = @"PBMarriageInfo")]
    [Serializable, XmlType(TypeName = "PBMarriageInfo")]
    public class PBMarriageInfo : IExtensible
    {
        public PBMarriageInfo() {}
        
        /// <summary>
        /// The same unsigned varint rule as member_id: 0 is left out on write and is what a reader
        /// sees when tag 1 is absent.
        /// </summary>
        private ulong _marriage_id;
        [DefaultValue(default(ulong))]
        [ProtoMember(1, IsRequired = false, Name=@"marriage_id", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("marriage_id")]
        public ulong marriage_id
        {
            get { return _marriage_id; }
            set { _marriage_id = value; }
        }
        /// <summary>
        /// An unsigned 32-bit varint. Zero is both the initializer and the DefaultValue, so an
        /// unset value is left out and reads back as 0.
        /// </summary>
        private uint _marriage_time = default(uint);
        [DefaultValue(default(uint))]
        [ProtoMember(2, IsRequired = false, Name=@"marriage_time", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("marriage_time")]
        public uint marriage_time
        {
            get { return _marriage_time; }
            set { _marriage_time = value; }
        }
        /// <summary>
        /// Created eagerly so callers can Add without a null check. protobuf-net writes one tag-3
        /// entry per element, so an empty list adds no bytes. When reading, it adds decoded members
        /// to the list already present. XmlElement without a wrapper puts each member as its own
        /// marriage_member element directly under the parent.
        /// </summary>
        private List<PBRelationMember> _marriage_member = new List<PBRelationMember>();
        [ProtoMember(3, IsRequired = false, Name=@"marriage_member")]
        [XmlElement("marriage_member", Order = 3)]
        public List<PBRelationMember> marriage_member
        {
            get { return _marriage_member; }
            set { _marriage_member = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Pushes marriage state to a client. With is_marriage at 0 and marriage_info null, nothing is
    /// written for either member, and the notice serializes to an empty payload.
    /// </summary>
    [ProtoContract(Name = @"PBMsgMarriageInfoNotice")]
    [Serializable, XmlType(TypeName = "PBMsgMarriageInfoNotice")]
    public class PBMsgMarriageInfoNotice : IExtensible
    {
        public PBMsgMarriageInfoNotice() {}
        
        /// <summary>
        /// An unsigned varint under tag 1. Only nonzero values reach the wire, and a reader missing
        /// tag 1 gets 0.
        /// </summary>
        private uint _is_marriage;
        [DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name=@"is_marriage", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("is_marriage")]
        public uint is_marriage
        {
            get { return _is_marriage; }
            set { _is_marriage = value; }
        }

        /// <summary>
        /// Null by default, and also null after reading a message with no tag 2. Code that reads
        /// marriage_info must check it for null before touching marriage_member or the ids, or a
        /// NullReferenceException follows.
        /// </summary>
        private PBMarriageInfo _marriage_info = null;
        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name=@"marriage_info")]
        [XmlElement("marriage_info", Order = 2)]
        public PBMarriageInfo marriage_info
        {
            get { return _marriage_info; }
            set { _marriage_info = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Carries a single name under tag 1. An empty name is omitted, and a reader then gets
    /// string.Empty, not null.
    /// </summary>
    [ProtoContract(Name = @"PBMsgMarriageSuccessNotice")]
    [Serializable, XmlType(TypeName = "PBMsgMarriageSuccessNotice")]
    public class PBMsgMarriageSuccessNotice : IExtensible
    {
        public PBMsgMarriageSuccessNotice() {}
        
        private string _member_name = string.Empty;
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name=@"member_name")]
        [XmlAttribute("member_name")]
        public string member_name
        {
            get { return _member_name; }
            set { _member_name = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// A snapshot of the other party, nested by the marry-ready response and by the leader and
    /// member ack and divorce-deal messages. Tags 1 to 4 fix its layout and must not be renumbered
    /// without changing every reader.
    /// </summary>
    [ProtoContract(Name = @"PBMarryParterInfo")]
    [Serializable, XmlType(TypeName = "PBMarryParterInfo")]
    public class PBMarryParterInfo : IExtensible
    {
        public PBMarryParterInfo() {}
        
        /// <summary>
        /// The same unsigned varint rule as the other ids: 0 is not written and reads back as 0.
        /// </summary>
        private ulong _parter_id;
        [DefaultValue(default(ulong))]
        [ProtoMember(1, IsRequired = false, Name=@"parter_id", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("parter_id")]
        public ulong parter_id
        {
            get { return _parter_id; }
            set { _parter_id = value; }
        }
        /// <summary>
        /// Starts as string.Empty, matching DefaultValue(""), so an empty name costs no bytes and
        /// never reads back as null unless a caller assigns null.
        /// </summary>
        private string _parter_name = string.Empty;
        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name=@"parter_name")]
        [XmlAttribute("parter_name")]
        public string parter_name
        {
            get { return _parter_name; }
            set { _parter_name = value; }
        }
        /// <summary>
        /// Unlike ret_code, this int uses TwosComplement. A level of 5 encodes in one byte, but any
        /// negative level is sign-extended to a ten-byte varint.
        /// </summary>
        private int _parter_level;
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name=@"parter_level", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("parter_level")]
        public int parter_level
        {
            get { return _parter_level; }
            set { _parter_level = value; }
        }
        /// <summary>
        /// The same pairing as PBRelationMember.role_type: enRelUnknown is both the initializer and
        /// the DefaultValue, so an unknown role is not written under tag 4.
        /// </summary>
        private PBRelationRoleType _role_type = PBRelationRoleType.enRelUnknown;
        [DefaultValue(PBRelationRoleType.enRelUnknown)]
        [ProtoMember(4, IsRequired = false, Name=@"role_type")]
        [XmlAttribute("role_type")]
        public PBRelationRoleType role_type
        {
            get { return _role_type; }
            set { _role_type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Selects the ready event through event_type. enMarry is both the initializer and the
    /// DefaultValue, so a request for enMarry carries no bytes, and any other PBMarryReadyType
    /// value is written under tag 1.
    /// </summary>
    [ProtoContract(Name = @"PBMsgMarryReadyRequest")]
    [Serializable, XmlType(TypeName = "PBMsgMarryReadyRequest")]
    public class PBMsgMarryReadyRequest : IExtensible
    {
        public PBMsgMarryReadyRequest() {}
        
        private PBMarryReadyType _event_type = PBMarryReadyType.enMarry;
        [DefaultValue(PBMarryReadyType.enMarry)]
        [ProtoMember(1, IsRequired = false, Name=@"event_type")]
        [XmlAttribute("event_type")]
        public PBMarryReadyType event_type
        {
            get { return _event_type; }
            set { _event_type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Reply to PBMsgMarryReadyRequest. ret_code is tag 1, event_type tag 2, and parter_info tag 3,
    /// which is written as a length-prefixed nested PBMarryParterInfo.
    /// </summary>
    [ProtoContract(Name = @"PBMsgMarryReadyResponse")]
    [Serializable, XmlType(TypeName = "PBMsgMarryReadyResponse")]
    public class PBMsgMarryReadyResponse : IExtensible
    {
        public PBMsgMarryReadyResponse() {}
        
        private int _ret_code;
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        /// <summary>
        /// Uses the same enMarry default pairing as the request, so a reply for enMarry omits tag 2
        /// and a reader sees enMarry again.
        /// </summary>
        private PBMarryReadyType _event_type = PBMarryReadyType.enMarry;
        [DefaultValue(PBMarryReadyType.enMarry)]
        [ProtoMember(2, IsRequired = false, Name=@"event_type")]
        [XmlAttribute("event_type")]
        public PBMarryReadyType event_type
        {
            get { return _event_type; }
            set { _event_type = value; }
        }
        /// <summary>
        /// Null unless set or read. A null value writes nothing for tag 3, and a reader then gets
        /// null, so consumers must check it before use.
        /// </summary>
        private PBMarryParterInfo _parter_info = null;
        [DefaultValue(null)]
        [ProtoMember(3, IsRequired = false, Name=@"parter_info")]
        [XmlElement("parter_info", Order = 3)]
        public PBMarryParterInfo parter_info
        {
            get { return _parter_info; }
            set { _parter_info = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Declares no fields, so a new instance serializes to zero bytes. The only content that can be
    /// written back is extension data kept from an earlier read.
    /// </summary>
    [ProtoContract(Name = @"PBMsgMarryLeaderAckRequest")]
    [Serializable, XmlType(TypeName = "PBMsgMarryLeaderAckRequest")]
    public class PBMsgMarryLeaderAckRequest : IExtensible
    {
        public PBMsgMarryLeaderAckRequest() {}
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Result of the leader acknowledgement. ret_code uses the shared ZigZag encoding under tag 1.
    /// </summary>
    [ProtoContract(Name = @"PBMsgMarryLeaderAckResponse")]
    [Serializable, XmlType(TypeName = "PBMsgMarryLeaderAckResponse")]
    public class PBMsgMarryLeaderAckResponse : IExtensible
    {
        public PBMsgMarryLeaderAckResponse() {}
        
        private int _ret_code;
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private PBMarryParterInfo _parter_info = null;
        [DefaultValue(null)]
        [XmlElement("parter_info", Order = 2)]
        public PBMarryParterInfo parter_info
        {
            get { return _parter_info; }
            set { _parter_info = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Pushes a result code together with parter_info. parter_info is written under tag 2 as a
    /// nested PBMarryParterInfo, and when it is null, tag 2 is skipped and a reader gets null.
    /// </summary>
    [ProtoContract(Name = @"PBMsgMarryLeaderAckNotice")]
    [Serializable, XmlType(TypeName = "PBMsgMarryLeaderAckNotice")]
    public class PBMsgMarryLeaderAckNotice : IExtensible
    {
        public PBMsgMarryLeaderAckNotice() {}
        
        private int _ret_code;
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private PBMarryParterInfo _parter_info = null;
        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name=@"parter_info")]
        [XmlElement("parter_info", Order = 2)]
        public PBMarryParterInfo parter_info
        {
            get { return _parter_info; }
            set { _parter_info = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Another request with no fields of its own; an instance writes only the extension data it
    /// kept from a read.
    /// </summary>
    [ProtoContract(Name = @"PBMsgMarryMemberAckRequest")]
    [Serializable, XmlType(TypeName = "PBMsgMarryMemberAckRequest")]
    public class PBMsgMarryMemberAckRequest : IExtensible
    {
        public PBMsgMarryMemberAckRequest() {}
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Carries the result of the member acknowledgement in ret_code, ZigZag-encoded under tag 1,
    /// next to a parter_info property.
    /// </summary>
    [ProtoContract(Name = @"PBMsgMarryMemberAckResponse")]
    [Serializable, XmlType(TypeName = "PBMsgMarryMemberAckResponse")]
    public class PBMsgMarryMemberAckResponse : IExtensible
    {
        public PBMsgMarryMemberAckResponse() {}
        
        private int _ret_code;
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private PBMarryParterInfo _parter_info = null;
        [DefaultValue(null)]
        [XmlElement("parter_info", Order = 2)]
        public PBMarryParterInfo parter_info
        {
            get { return _parter_info; }
            set { _parter_info = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [ProtoContract(Name = @"PBMsgMarryMemberCancelRequest")]
    [Serializable, XmlType(TypeName = "PBMsgMarryMemberCancelRequest")]
    public class PBMsgMarryMemberCancelRequest : IExtensible
    {
        public PBMsgMarryMemberCancelRequest() {}
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Result-only reply: a ret_code of 0 produces an empty payload, while a code such as -1 takes
    /// one byte after ZigZag mapping.
    /// </summary>
    [ProtoContract(Name = @"PBMsgMarryMemberCancelResponse")]
    [Serializable, XmlType(TypeName = "PBMsgMarryMemberCancelResponse")]
    public class PBMsgMarryMemberCancelResponse : IExtensible
    {
        public PBMsgMarryMemberCancelResponse() {}
        
        private int _ret_code;
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
        [XmlAttribute("ret_code")]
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
    /// Request with no fields. Its serialized form is empty apart from any extension data kept from
    /// an earlier read.
    /// </summary>
    [ProtoContract(Name = @"PBMsgDivorceDealLeaderAckRequest")]
    [Serializable, XmlType(TypeName = "PBMsgDivorceDealLeaderAckRequest")]
    public class PBMsgDivorceDealLeaderAckRequest : IExtensible
    {
        public PBMsgDivorceDealLeaderAckRequest() {}
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [ProtoContract(Name = @"PBMsgDivorceDealLeaderAckResponse")]
    [Serializable, XmlType(TypeName = "PBMsgDivorceDealLeaderAckResponse")]
    public class PBMsgDivorceDealLeaderAckResponse : IExtensible
    {
        public PBMsgDivorceDealLeaderAckResponse() {}
        
        private int _ret_code;
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private PBMarryParterInfo _parter_info = null;
        [DefaultValue(null)]
        [XmlElement("parter_info", Order = 2)]
        public PBMarryParterInfo parter_info
        {
            get { return _parter_info; }
            set { _parter_info = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Result code under tag 1 and parter_info under tag 2. An instance with ret_code 0 and
    /// parter_info null serializes to zero bytes.
    /// </summary>
    [ProtoContract(Name = @"PBMsgDivorceDealLeaderAckNotice")]
    [Serializable, XmlType(TypeName = "PBMsgDivorceDealLeaderAckNotice")]
    public class PBMsgDivorceDealLeaderAckNotice : IExtensible
    {
        public PBMsgDivorceDealLeaderAckNotice() {}
        
        private int _ret_code;
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private PBMarryParterInfo _parter_info = null;
        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name=@"parter_info")]
        [XmlElement("parter_info", Order = 2)]
        public PBMarryParterInfo parter_info
        {
            get { return _parter_info; }
            set { _parter_info = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [ProtoContract(Name = @"PBMsgDivorceDealMemberAckRequest")]
    [Serializable, XmlType(TypeName = "PBMsgDivorceDealMemberAckRequest")]
    public class PBMsgDivorceDealMemberAckRequest : IExtensible
    {
        public PBMsgDivorceDealMemberAckRequest() {}
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Reply to the divorce-deal member acknowledgement, holding a ZigZag ret_code under tag 1 and
    /// a parter_info property.
    /// </summary>
    [ProtoContract(Name = @"PBMsgDivorceDealMemberAckResponse")]
    [Serializable, XmlType(TypeName = "PBMsgDivorceDealMemberAckResponse")]
    public class PBMsgDivorceDealMemberAckResponse : IExtensible
    {
        public PBMsgDivorceDealMemberAckResponse() { }

        private int _ret_code;
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private PBMarryParterInfo _parter_info = null;
        [DefaultValue(null)]
        [XmlElement("parter_info", Order = 2)]
        public PBMarryParterInfo parter_info
        {
            get { return _parter_info; }
            set { _parter_info = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [ProtoContract(Name = @"PBMsgDivorceDealMemberCancelRequest")]
    [Serializable, XmlType(TypeName = "PBMsgDivorceDealMemberCancelRequest")]
    public class PBMsgDivorceDealMemberCancelRequest : IExtensible
    {
        public PBMsgDivorceDealMemberCancelRequest() {}
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Result-only reply with the same encoding as the other ret_code fields, where 1 becomes 2 and
    /// -1 becomes 1 on the wire.
    /// </summary>
    [ProtoContract(Name = @"PBMsgDivorceDealMemberCancelResponse")]
    [Serializable, XmlType(TypeName = "PBMsgDivorceDealMemberCancelResponse")]
    public class PBMsgDivorceDealMemberCancelResponse : IExtensible
    {
        public PBMsgDivorceDealMemberCancelResponse() {}
        
        private int _ret_code;
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [ProtoContract(Name = @"PBMsgForceDivorceRequest")]
    [Serializable, XmlType(TypeName = "PBMsgForceDivorceRequest")]
    public class PBMsgForceDivorceRequest : IExtensible
    {
        public PBMsgForceDivorceRequest() {}
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// The attributes on ret_code are listed in a different order than in the other classes.
    /// Attribute order has no effect; the tag and the ZigZag format fix the encoding.
    /// </summary>
    [ProtoContract(Name = @"PBMsgForceDivorceResponse")]
    [Serializable, XmlType(TypeName = "PBMsgForceDivorceResponse")]
    public class PBMsgForceDivorceResponse : IExtensible
    {
        public PBMsgForceDivorceResponse() {}
        
        private int _ret_code;
        [XmlAttribute("ret_code")]
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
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
    /// Requests a title change with two optional values. A request with both left at 0 serializes
    /// to an empty payload.
    /// </summary>
    [ProtoContract(Name = @"PBTitleChangeRequest")]
    [Serializable, XmlType(TypeName = "PBTitleChangeRequest")]
    public class PBTitleChangeRequest : IExtensible
    {
        public PBTitleChangeRequest() {}
        
        /// <summary>
        /// ZigZag-encoded, like the result codes: a title_type of 2 becomes 4 and -2 becomes 3,
        /// each one byte on the wire.
        /// </summary>
        private int _title_type = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"title_type", DataFormat = DataFormat.ZigZag)]
        [XmlAttribute("title_type")]
        [DefaultValue(default(int))]
        public int title_type
        {
            get { return _title_type; }
            set { _title_type = value; }
        }
        /// <summary>
        /// A plain unsigned varint under tag 2. A select_sheet of 0 is not written and reads back
        /// as 0.
        /// </summary>
        private uint _select_sheet = default(uint);
        [ProtoMember(2, IsRequired = false, Name=@"select_sheet", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("select_sheet")]
        [DefaultValue(default(uint))]
        public uint select_sheet
        {
            get { return _select_sheet; }
            set { _select_sheet = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Result-only reply to PBTitleChangeRequest, with ret_code under tag 1 in ZigZag format.
    /// </summary>
    [ProtoContract(Name = @"PBTitleChangeResponse")]
    [Serializable, XmlType(TypeName = "PBTitleChangeResponse")]
    public class PBTitleChangeResponse : IExtensible
    {
        public PBTitleChangeResponse() {}
        
        private int _ret_code;
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
        [XmlAttribute("ret_code")]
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
    /// Holds a march_type chosen from PBMarriageMarchType, starting at enMarchNormal.
    /// </summary>
    [ProtoContract(Name = @"PBMarriageMarchRequest")]
    [Serializable, XmlType(TypeName = "PBMarriageMarchRequest")]
    public class PBMarriageMarchRequest : IExtensible
    {
        public PBMarriageMarchRequest() {}
        
        /// <summary>
        /// enMarchNormal is both the initializer and the XmlSerializer DefaultValue, so XML output
        /// leaves out the march_type attribute for that value, and reading XML without it yields
        /// enMarchNormal.
        /// </summary>
        private PBMarriageMarchType _march_type = PBMarriageMarchType.enMarchNormal;
        [XmlAttribute("march_type")]
        [DefaultValue(PBMarriageMarchType.enMarchNormal)]
        public PBMarriageMarchType march_type
        {
            get { return _march_type; }
            set { _march_type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
