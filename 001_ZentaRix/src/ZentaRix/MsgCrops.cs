/*
 * Defines plain data contracts for crop-related messages: a ranking list, join and apply-to-join
 * requests, crop info lookups, invitations and their approval, a leader change and removing a
 * role. Each class is a protobuf-net contract whose ProtoMember tags and DataFormat values fix the
 * binary wire layout, while the XmlType, XmlAttribute and XmlElement attributes map the same
 * properties for XmlSerializer. A caller fills properties and hands an instance to a serializer.
 * When decoding, every field absent from the payload keeps its initializer value. PBCropScoreInfo
 * entries are nested inside the rank response, and three other contracts nest a PBCropsInfo. Every
 * class keeps an extension slot, so tags it does not declare survive a decode and re-encode.
 */
namespace ZentaRix {
    /// <summary>
    /// Holds the ranking as one repeated field under tag 1. Serializable only marks the type for
    /// runtime binary formatters and has no effect on the protobuf or XML mappings. The contract
    /// Name is used for schema and XML naming, while the binary form depends only on tags and
    /// formats.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgCropRankListResponse")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgCropRankListResponse")]
    public class PBMsgCropRankListResponse : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Starts as an empty list, so a decoded message with no entries gives Count 0 rather than
        /// null. Decoding adds each PBCropScoreInfo in arrival order: two entries on the wire give
        /// Count 2, with the first one read at index 0. Merging into an existing instance appends
        /// entries instead of replacing them.
        /// </summary>
        private global::System.Collections.Generic.List<PBCropScoreInfo> _rank_list = new global::System.Collections.Generic.List<PBCropScoreInfo>();

        /// <summary>
        /// Each entry is written as its own length-prefixed tag 1 record, and an empty list writes
        /// nothing. For XML, XmlElement without an array wrapper makes XmlSerializer emit one
        /// rank_list element per entry, directly under the parent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"rank_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("rank_list", Order = 1)]
        public global::System.Collections.Generic.List<PBCropScoreInfo> rank_list {
            get { return _rank_list; }
            // The setter accepts any list, including null; after a null assignment the initializer
            // no longer guards readers of rank_list.
            set { _rank_list = value; }
        }

        /// <summary>
        /// Stays null until GetExtensionObject is called with createIfMissing true. protobuf-net
        /// makes that call when it meets a tag this class does not declare, and keeps those bytes
        /// here so they are written back on re-encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reachable only through IExtensible.
        /// Extensible.GetExtensionObject creates the store through the ref argument when asked to,
        /// and otherwise returns the current value, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One ranking entry made of five optional scalars, reached through rank_list. Any member equal
    /// to its DefaultValue is left out when encoding, so an entry with only crops_id set serializes
    /// to that single field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBCropScoreInfo")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"PBCropScoreInfo")]
    public class PBCropScoreInfo : global::ProtoBuf.IExtensible {
        /// <summary>
        /// TwosComplement on an unsigned type means a plain varint with no zigzag step. For
        /// example, 300 encodes as the two bytes AC 02, and values near the top of the 64-bit range
        /// take up to ten bytes.
        /// </summary>
        private ulong _crops_id = default(ulong);
        /// <summary>
        /// Tags 1 to 5 are what the peer relies on. Renaming a property leaves the binary form
        /// unchanged, but renumbering a tag or changing its DataFormat makes old and new builds
        /// misread each other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"crops_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [global::System.Xml.Serialization.XmlAttribute("crops_id")]
        public ulong crops_id {
            get { return _crops_id; }
            set { _crops_id = value; }
        }
        /// <summary>
        /// Initialized to empty, so an absent field decodes as an empty string rather than null.
        /// Because DefaultValue is also empty, an empty name is never written. The initializer and
        /// the attribute must stay equal: if they differ, an instance holding the attribute's value
        /// round-trips to the initializer's value.
        /// </summary>
        private string _crop_name = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"crop_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        [global::System.Xml.Serialization.XmlAttribute("crop_name")]
        public string crop_name {
            get { return _crop_name; }
            set { _crop_name = value; }
        }
        private int _rank_grade = default(int);
        /// <summary>
        /// ZigZag maps signed values to unsigned before the varint step: 0 becomes 0, -1 becomes 1,
        /// 1 becomes 2 and -2 becomes 3. A small negative rank_grade therefore stays one byte,
        /// while 64 becomes 128 and needs two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rank_grade", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("rank_grade")]
        public int rank_grade {
            get { return _rank_grade; }
            set { _rank_grade = value; }
        }
        /// <summary>
        /// A zero score is not written, so a reader cannot tell an explicit zero from a score that
        /// was never set. The same holds for history_score at tag 5.
        /// </summary>
        private uint _score = default(uint);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::System.Xml.Serialization.XmlAttribute("score")]
        public uint score {
            get { return _score; }
            set { _score = value; }
        }
        /// <summary>
        /// Has its own tag, separate from score, so the two encode and decode independently and
        /// either one may be absent from a payload.
        /// </summary>
        private uint _history_score = default(uint);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"history_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::System.Xml.Serialization.XmlAttribute("history_score")]
        public uint history_score {
            get { return _history_score; }
            set { _history_score = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single-field request carrying a 64-bit crops_id. If crops_id is left at zero the payload
    /// is empty, because the zero default is omitted.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgApplyJoinCropsRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgApplyJoinCropsRequest")]
    public class PBMsgApplyJoinCropsRequest : global::ProtoBuf.IExtensible {
        private ulong _crops_id = default(ulong);
        /// <summary>
        /// DefaultValue comes before ProtoMember here and after it in PBCropScoreInfo. Attribute
        /// order has no effect on how either serializer treats the member.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"crops_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("crops_id")]
        public ulong crops_id {
            get { return _crops_id; }
            set { _crops_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Replies with one signed result code under tag 1. A ret_code of 0 equals the default and is
    /// omitted, so such a reply encodes to zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgApplyJoinCropsResponse")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgApplyJoinCropsResponse")]
    public class PBMsgApplyJoinCropsResponse : global::ProtoBuf.IExtensible {
        /// <summary>
        /// ZigZag keeps negative codes compact: -3 becomes 5 and fits in one byte, whereas a plain
        /// varint of a negative int32 would take ten bytes.
        /// </summary>
        private int _ret_code = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("ret_code")]
        public int ret_code {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Seven optional fields: the unsigned role_id and camp_id use plain varints, the signed
    /// char_role, char_gender and char_level use ZigZag, and the two strings are length-prefixed.
    /// Each field's type and DataFormat must match the peer's for its value to decode correctly.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgJoinCropsNotice")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgJoinCropsNotice")]
    public class PBMsgJoinCropsNotice : global::ProtoBuf.IExtensible {
        /// <summary>
        /// A role_id of 0 is not sent, so the receiver sees 0 both for an explicit zero and for a
        /// missing field.
        /// </summary>
        private uint _role_id = default(uint);
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("role_id")]
        public uint role_id {
            get { return _role_id; }
            set { _role_id = value; }
        }
        /// <summary>
        /// Written as a length-prefixed UTF-8 string. An empty char_name is omitted, and a missing
        /// one decodes to the empty initializer, not null.
        /// </summary>
        private string _char_name = string.Empty;
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"char_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlAttribute("char_name")]
        public string char_name {
            get { return _char_name; }
            set { _char_name = value; }
        }
        private int _char_role = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"char_role", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("char_role")]
        public int char_role {
            get { return _char_role; }
            set { _char_role = value; }
        }
        private int _char_gender = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"char_gender", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("char_gender")]
        public int char_gender {
            get { return _char_gender; }
            set { _char_gender = value; }
        }
        /// <summary>
        /// Under ZigZag a char_level of 60 becomes 120 and takes one byte. From 64 upward the
        /// doubled value passes 127 and needs a second byte.
        /// </summary>
        private int _char_level = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"char_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("char_level")]
        public int char_level {
            get { return _char_level; }
            set { _char_level = value; }
        }
        private string _head_icon = string.Empty;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"head_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        [global::System.Xml.Serialization.XmlAttribute("head_icon")]
        public string head_icon {
            get { return _head_icon; }
            set { _head_icon = value; }
        }
        /// <summary>
        /// Tag 7 is the last declared tag. A tag 8 or higher sent by a peer is not lost: it lands
        /// in the extension slot below.
        /// </summary>
        private uint _camp_id = default(uint);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"camp_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::System.Xml.Serialization.XmlAttribute("camp_id")]
        public uint camp_id {
            get { return _camp_id; }
            set { _camp_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs role_id with the bagree flag. A false bagree equals the default and is not written.
    /// With role_id 7 and bagree false, only the bytes 08 07 are sent; bagree true appends 10 01.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgJoinCropsRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgJoinCropsRequest")]
    public class PBMsgJoinCropsRequest : global::ProtoBuf.IExtensible {
        private uint _role_id = default(uint);
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("role_id")]
        public uint role_id {
            get { return _role_id; }
            set { _role_id = value; }
        }
        /// <summary>
        /// DataFormat.Default for bool is a varint holding 0 or 1.
        /// </summary>
        private bool _bagree = default(bool);
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bagree", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlAttribute("bagree")]
        public bool bagree {
            get { return _bagree; }
            set { _bagree = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One ZigZag ret_code under tag 1, omitted when 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgJoinCropsResponse")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgJoinCropsResponse")]
    public class PBMsgJoinCropsResponse : global::ProtoBuf.IExtensible {
        private int _ret_code = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("ret_code")]
        public int ret_code {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has no declared members, so a fresh instance serializes to zero bytes. Only data held in the
    /// extension slot would add content.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgMyCropInfoRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgMyCropInfoRequest")]
    public class PBMsgMyCropInfoRequest : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs a ZigZag ret_code at tag 1 with an optional nested PBCropsInfo at tag 2. The nested
    /// message is written with a length prefix, so the reader knows where it ends before parsing
    /// its contents.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgMyCropInfoResponse")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgMyCropInfoResponse")]
    public class PBMsgMyCropInfoResponse : global::ProtoBuf.IExtensible {
        private int _ret_code = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("ret_code")]
        public int ret_code {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        /// <summary>
        /// Null by default, and left out when null. A decoded reply without tag 2 keeps crops_info
        /// null, so readers must check it before use.
        /// </summary>
        private PBCropsInfo _crops_info = null;
        /// <summary>
        /// A nested object maps to an XML element rather than an attribute. The Order values set
        /// element sequence for XmlSerializer, and XmlAttribute members take no part in that
        /// ordering.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(PBCropsInfo))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"crops_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("crops_info", Order = 2)]
        public PBCropsInfo crops_info {
            get { return _crops_info; }
            set { _crops_info = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only the nested PBCropsInfo, here at tag 1 rather than the tag 2 used by
    /// PBMsgMyCropInfoResponse. The two contracts are therefore not interchangeable, even though
    /// they hold the same nested type.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgMyCropInfoNotice")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgMyCropInfoNotice")]
    public class PBMsgMyCropInfoNotice : global::ProtoBuf.IExtensible {
        private PBCropsInfo _crops_info = null;
        [global::System.ComponentModel.DefaultValue(default(PBCropsInfo))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"crops_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("crops_info", Order = 1)]
        public PBCropsInfo crops_info {
            get { return _crops_info; }
            set { _crops_info = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Asks for one crop by crop_id, a 64-bit plain varint. The property name differs from crops_id
    /// elsewhere, but only tag 1 and its format matter on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgCropsInfoRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgCropsInfoRequest")]
    public class PBMsgCropsInfoRequest : global::ProtoBuf.IExtensible {
        private ulong _crop_id = default(ulong);
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"crop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("crop_id")]
        public ulong crop_id {
            get { return _crop_id; }
            set { _crop_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same tags and formats as PBMsgMyCropInfoResponse: ZigZag ret_code at tag 1 and nested
    /// PBCropsInfo at tag 2. Bytes written by either contract decode as the other, since protobuf
    /// does not encode type names.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgCropsInfoResponse")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgCropsInfoResponse")]
    public class PBMsgCropsInfoResponse : global::ProtoBuf.IExtensible {
        private int _ret_code = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("ret_code")]
        public int ret_code {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private PBCropsInfo _crops_info = null;
        [global::System.ComponentModel.DefaultValue(default(PBCropsInfo))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"crops_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("crops_info", Order = 2)]
        public PBCropsInfo crops_info {
            get { return _crops_info; }
            set { _crops_info = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries one invited_id as an unsigned 32-bit plain varint. An invited_id of 0 is omitted,
    /// leaving an empty payload.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgInviteFriendRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgInviteFriendRequest")]
    public class PBMsgInviteFriendRequest : global::ProtoBuf.IExtensible {
        private uint _invited_id = default(uint);
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"invited_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("invited_id")]
        public uint invited_id {
            get { return _invited_id; }
            set { _invited_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One ZigZag ret_code under tag 1, omitted when 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgInviteFriendResponse")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgInviteFriendResponse")]
    public class PBMsgInviteFriendResponse : global::ProtoBuf.IExtensible {
        private int _ret_code = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("ret_code")]
        public int ret_code {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds two strings, the 32-bit invitor_id at tag 2 and the 64-bit crop_id at tag 4. An
    /// explicit cast of crop_id into a 32-bit field drops its upper 32 bits.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgCropInviteNotice")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgCropInviteNotice")]
    public class PBMsgCropInviteNotice : global::ProtoBuf.IExtensible {
        private string _crops_name = string.Empty;
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"crops_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlAttribute("crops_name")]
        public string crops_name {
            get { return _crops_name; }
            set { _crops_name = value; }
        }
        private uint _invitor_id = default(uint);
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"invitor_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("invitor_id")]
        public uint invitor_id {
            get { return _invitor_id; }
            set { _invitor_id = value; }
        }
        private string _invitor_name = string.Empty;
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"invitor_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlAttribute("invitor_name")]
        public string invitor_name {
            get { return _invitor_name; }
            set { _invitor_name = value; }
        }
        private ulong _crop_id = default(ulong);
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"crop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("crop_id")]
        public ulong crop_id {
            get { return _crop_id; }
            set { _crop_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds invitor_id and crop_id at tags 1 and 2, not at the tags 2 and 4 they use in
    /// PBMsgCropInviteNotice. Values must be copied property by property between the two, because
    /// their raw bytes do not line up. A false baccept is omitted.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgCropInviteAnswerRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgCropInviteAnswerRequest")]
    public class PBMsgCropInviteAnswerRequest : global::ProtoBuf.IExtensible {
        private uint _invitor_id = default(uint);
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"invitor_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("invitor_id")]
        public uint invitor_id {
            get { return _invitor_id; }
            set { _invitor_id = value; }
        }
        private ulong _crop_id = default(ulong);
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"crop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("crop_id")]
        public ulong crop_id {
            get { return _crop_id; }
            set { _crop_id = value; }
        }
        private bool _baccept = default(bool);
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"baccept", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlAttribute("baccept")]
        public bool baccept {
            get { return _baccept; }
            set { _baccept = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One ZigZag ret_code under tag 1, omitted when 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgCropInviteAnswerResponse")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgCropInviteAnswerResponse")]
    public class PBMsgCropInviteAnswerResponse : global::ProtoBuf.IExtensible {
        private int _ret_code = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("ret_code")]
        public int ret_code {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Five fields: two unsigned ids as plain varints, two length-prefixed names, and the 64-bit
    /// crop_id at tag 5. Each field is omitted at its default, so an instance with only crop_id set
    /// sends just tag 5.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgCropInviteExamineNotice")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgCropInviteExamineNotice")]
    public class PBMsgCropInviteExamineNotice : global::ProtoBuf.IExtensible {
        private uint _invitor_id = default(uint);
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"invitor_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("invitor_id")]
        public uint invitor_id {
            get { return _invitor_id; }
            set { _invitor_id = value; }
        }
        private uint _invited_id = default(uint);
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"invited_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("invited_id")]
        public uint invited_id {
            get { return _invited_id; }
            set { _invited_id = value; }
        }
        private string _invitor_name = string.Empty;
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"invitor_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlAttribute("invitor_name")]
        public string invitor_name {
            get { return _invitor_name; }
            set { _invitor_name = value; }
        }
        private string _invited_name = string.Empty;
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"invited_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlAttribute("invited_name")]
        public string invited_name {
            get { return _invited_name; }
            set { _invited_name = value; }
        }
        private ulong _crop_id = default(ulong);
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"crop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("crop_id")]
        public ulong crop_id {
            get { return _crop_id; }
            set { _crop_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Shares tags 1 and 2 with PBMsgCropInviteExamineNotice for invitor_id and invited_id. Tag 3
    /// here is the bool bagree, whereas in the notice it is the string invitor_name, so the two
    /// layouts agree only on their first two tags.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgCropLeaderExamineRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgCropLeaderExamineRequest")]
    public class PBMsgCropLeaderExamineRequest : global::ProtoBuf.IExtensible {
        private uint _invitor_id = default(uint);
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"invitor_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("invitor_id")]
        public uint invitor_id {
            get { return _invitor_id; }
            set { _invitor_id = value; }
        }
        private uint _invited_id = default(uint);
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"invited_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("invited_id")]
        public uint invited_id {
            get { return _invited_id; }
            set { _invited_id = value; }
        }
        private bool _bagree = default(bool);
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bagree", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlAttribute("bagree")]
        public bool bagree {
            get { return _bagree; }
            set { _bagree = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One ZigZag ret_code under tag 1, omitted when 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgCropLeaderExamineResponse")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgCropLeaderExamineResponse")]
    public class PBMsgCropLeaderExamineResponse : global::ProtoBuf.IExtensible {
        private int _ret_code = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("ret_code")]
        public int ret_code {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The contract and XML type names carry the PN prefix exactly as the class does, so peers and
    /// XML documents must use that spelling. The message holds two 32-bit leader ids at tags 1 and
    /// 2 and the 64-bit crop_id at tag 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PNMsgCropChangeLeaderRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"PNMsgCropChangeLeaderRequest")]
    public class PNMsgCropChangeLeaderRequest : global::ProtoBuf.IExtensible {
        /// <summary>
        /// A value of 0 in old_leader or new_leader is not written and reads back as 0.
        /// </summary>
        private uint _old_leader = default(uint);
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"old_leader", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("old_leader")]
        public uint old_leader {
            get { return _old_leader; }
            set { _old_leader = value; }
        }
        private uint _new_leader = default(uint);
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"new_leader", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("new_leader")]
        public uint new_leader {
            get { return _new_leader; }
            set { _new_leader = value; }
        }
        private ulong _crop_id = default(ulong);
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"crop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("crop_id")]
        public ulong crop_id {
            get { return _crop_id; }
            set { _crop_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// ret_code here is an unsigned 32-bit plain varint, so it holds only values from 0 to
    /// 4294967295 and cannot carry negative codes. A peer that declares it as ZigZag would read the
    /// byte sent for 2 as 1, so both sides must agree on the format.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgCropChangeLeaderResponse")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgCropChangeLeaderResponse")]
    public class PBMsgCropChangeLeaderResponse : global::ProtoBuf.IExtensible {
        private uint _ret_code = default(uint);
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("ret_code")]
        public uint ret_code {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries one role_id at tag 1 as a plain varint. A role_id of 0 is omitted and gives an empty
    /// payload.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgKickOutCropsRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgKickOutCropsRequest")]
    public class PBMsgKickOutCropsRequest : global::ProtoBuf.IExtensible {
        private uint _role_id = default(uint);
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("role_id")]
        public uint role_id {
            get { return _role_id; }
            set { _role_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
