/*
 * Defines the team messages. The requests and a sync message identify a function by func_type and
 * func_id, one response names the team found, and a dungeon check request and response are tied by
 * session_id. All numbers are written as plain varints with no ZigZag, so negative values in
 * signed fields cost ten bytes. Several classes put the same types at tags 1 to 3, so their
 * encodings line up field for field. The classes only hold data, and each keeps an extension store
 * for tags it does not declare.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;

namespace ZentaRix
{
    /// <summary>
    /// role_id, func_type and func_id sit at tags 1 to 3. PBServerFetchTargetTeamRequest and
    /// PBServerTeamSignupRequest use the identical layout, so equal values encode to the same bytes
    /// in all three.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBServerPurposeTeamRequest"), XmlType(TypeName = "PBServerPurposeTeamRequest")]
    public class PBServerPurposeTeamRequest : IExtensible
    {
        /// <summary>
        /// Zero is the declared default and is not written, so a reader cannot tell a zero role_id
        /// from an absent one.
        /// </summary>
        private uint _role_id;

        [XmlAttribute("role_id")]
        [ProtoMember(1, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        /// <summary>
        /// Paired with func_id at the next tag, the same pairing used in every class in this file
        /// that has these two fields.
        /// </summary>
        private uint _func_type;

        [XmlAttribute("func_type")]
        [ProtoMember(2, IsRequired = false, Name = @"func_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint func_type
        {
            get { return _func_type; }
            set { _func_type = value; }
        }

        private uint _func_id;

        [XmlAttribute("func_id")]
        [ProtoMember(3, IsRequired = false, Name = @"func_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint func_id
        {
            get { return _func_id; }
            set { _func_id = value; }
        }

        /// <summary>
        /// Holds tags this class does not declare, so they survive when the message is read and
        /// written again.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Identical in tags, types and formats to PBServerPurposeTeamRequest, so the encoded bytes
    /// alone cannot tell the two apart.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBServerFetchTargetTeamRequest"), XmlType(TypeName = "PBServerFetchTargetTeamRequest")]
    public class PBServerFetchTargetTeamRequest : IExtensible
    {
        private uint _role_id;

        [XmlAttribute("role_id")]
        [ProtoMember(1, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        private uint _func_type;

        [XmlAttribute("func_type")]
        [ProtoMember(2, IsRequired = false, Name = @"func_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint func_type
        {
            get { return _func_type; }
            set { _func_type = value; }
        }

        private uint _func_id;

        [XmlAttribute("func_id")]
        [ProtoMember(3, IsRequired = false, Name = @"func_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint func_id
        {
            get { return _func_id; }
            set { _func_id = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Puts team_id first and moves role_id to tag 4, so tags 1 to 3 (team_id, func_type, func_id)
    /// match PBTeamMatchSync. Parsed as that type, these bytes give the same three values, and
    /// role_id lands in the extension store.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBServerFetchTargetTeamResponse"), XmlType(TypeName = "PBServerFetchTargetTeamResponse")]
    public class PBServerFetchTargetTeamResponse : IExtensible
    {
        /// <summary>
        /// A zero team_id equals the default, so it is not written and reads back as zero.
        /// </summary>
        private uint _team_id;

        [XmlAttribute("team_id")]
        [ProtoMember(1, IsRequired = false, Name = @"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }

        private uint _func_type;

        [XmlAttribute("func_type")]
        [ProtoMember(2, IsRequired = false, Name = @"func_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint func_type
        {
            get { return _func_type; }
            set { _func_type = value; }
        }

        private uint _func_id;

        [XmlAttribute("func_id")]
        [ProtoMember(3, IsRequired = false, Name = @"func_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint func_id
        {
            get { return _func_id; }
            set { _func_id = value; }
        }

        /// <summary>
        /// Tag 4 here, unlike the requests where role_id is tag 1, so copying fields between these
        /// classes must go by name, not by tag.
        /// </summary>
        private uint _role_id;

        [XmlAttribute("role_id")]
        [ProtoMember(4, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Names a character with a 64-bit char_id, while session_id, team_id, sheet_id and
    /// source_camp_id are 32-bit.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBTeamDungeonCheckRequest"), XmlType(TypeName = "PBTeamDungeonCheckRequest")]
    public class PBTeamDungeonCheckRequest : IExtensible
    {
        private uint _session_id;

        [XmlAttribute("session_id")]
        [ProtoMember(1, IsRequired = false, Name = @"session_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint session_id
        {
            get { return _session_id; }
            set { _session_id = value; }
        }

        /// <summary>
        /// Unsigned 64-bit, written as a varint of one to ten bytes. Its default is given as
        /// default(ulong), so zero is the value left unwritten.
        /// </summary>
        private ulong _char_id;

        [XmlAttribute("char_id")]
        [ProtoMember(2, IsRequired = false, Name = @"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(ulong))]
        public ulong char_id
        {
            get { return _char_id; }
            set { _char_id = value; }
        }

        private uint _team_id;

        [XmlAttribute("team_id")]
        [ProtoMember(3, IsRequired = false, Name = @"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }

        private uint _sheet_id;

        [XmlAttribute("sheet_id")]
        [ProtoMember(4, IsRequired = false, Name = @"sheet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint sheet_id
        {
            get { return _sheet_id; }
            set { _sheet_id = value; }
        }

        /// <summary>
        /// Tag 5, the highest tag in this request.
        /// </summary>
        private uint _source_camp_id;

        [XmlAttribute("source_camp_id")]
        [ProtoMember(5, IsRequired = false, Name = @"source_camp_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint source_camp_id
        {
            get { return _source_camp_id; }
            set { _source_camp_id = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Carries session_id at tag 1, the same tag as in PBTeamDungeonCheckRequest, followed by a
    /// result code and two error details.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBTeamDungeonCheckResponse"), XmlType(TypeName = "PBTeamDungeonCheckResponse")]
    public class PBTeamDungeonCheckResponse : IExtensible
    {
        private uint _session_id;

        [XmlAttribute("session_id")]
        [ProtoMember(1, IsRequired = false, Name = @"session_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint session_id
        {
            get { return _session_id; }
            set { _session_id = value; }
        }

        /// <summary>
        /// Unsigned here, unlike the signed ZigZag ret_code of the red-packet responses, so a
        /// negative code cannot be represented.
        /// </summary>
        private uint _ret_code;

        [XmlAttribute("ret_code")]
        [ProtoMember(2, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        /// <summary>
        /// Unsigned 32-bit, written as a plain varint.
        /// </summary>
        private uint _err_type;

        [XmlAttribute("err_type")]
        [ProtoMember(3, IsRequired = false, Name = @"err_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint err_type
        {
            get { return _err_type; }
            set { _err_type = value; }
        }

        /// <summary>
        /// Signed 64-bit written as TwosComplement rather than ZigZag. A value such as 5 takes one
        /// byte, but any negative value, even -1, takes ten.
        /// </summary>
        private long _err_param;

        [XmlAttribute("err_param")]
        [ProtoMember(4, IsRequired = false, Name = @"err_param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public long err_param
        {
            get { return _err_param; }
            set { _err_param = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Carries the same three values at the same tags as the first three fields of
    /// PBServerFetchTargetTeamResponse.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBTeamMatchSync"), XmlType(TypeName = "PBTeamMatchSync")]
    public class PBTeamMatchSync : IExtensible
    {
        private uint _team_id;

        [XmlAttribute("team_id")]
        [ProtoMember(1, IsRequired = false, Name = @"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }

        private uint _func_type;

        [XmlAttribute("func_type")]
        [ProtoMember(2, IsRequired = false, Name = @"func_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint func_type
        {
            get { return _func_type; }
            set { _func_type = value; }
        }

        private uint _func_id;

        [XmlAttribute("func_id")]
        [ProtoMember(3, IsRequired = false, Name = @"func_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint func_id
        {
            get { return _func_id; }
            set { _func_id = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Same three-field layout as PBServerPurposeTeamRequest and PBServerFetchTargetTeamRequest,
    /// tags 1 to 3 all unsigned varints.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBServerTeamSignupRequest"), XmlType(TypeName = "PBServerTeamSignupRequest")]
    public class PBServerTeamSignupRequest : IExtensible
    {
        private uint _role_id;

        [XmlAttribute("role_id")]
        [ProtoMember(1, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        private uint _func_type;

        [XmlAttribute("func_type")]
        [ProtoMember(2, IsRequired = false, Name = @"func_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint func_type
        {
            get { return _func_type; }
            set { _func_type = value; }
        }

        /// <summary>
        /// A zero func_id matches the default and is omitted, so readers get zero when it was never
        /// set.
        /// </summary>
        private uint _func_id;

        [XmlAttribute("func_id")]
        [ProtoMember(3, IsRequired = false, Name = @"func_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint func_id
        {
            get { return _func_id; }
            set { _func_id = value; }
        }

        /// <summary>
        /// Created only when protobuf-net or a caller asks with createIfMissing true; until then it
        /// stays null.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
