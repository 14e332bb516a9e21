/*
 * Declares the player PK and team message contracts, as plain data holders that protobuf-net
 * encodes by the tag numbers in their ProtoMember attributes and that XmlSerializer can also write
 * using the XmlAttribute and XmlElement names. None of the types has behaviour beyond property get
 * and set. Each class keeps an extension object, so fields that this side does not declare can be
 * carried along instead of dropped. Signed integers use ZigZag encoding and unsigned ids use plain
 * varints, and optional scalars left at a matching default are not written at all.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;

namespace ZentaRix
{
    /// <summary>
    /// Result of accepting a PK challenge. The ProtoContract name, not the class name, is what
    /// protobuf-net uses for this message, and the XmlType name is what XmlSerializer uses, so
    /// renaming the class alone changes neither format.
    /// </summary>
    [Serializable, XmlType(TypeName="PBRksMsgAcceptPlayerPKReponse"), ProtoContract(Name="PBRksMsgAcceptPlayerPKReponse")]
    public class PBRksMsgAcceptPlayerPKReponse : IExtensible
    {
        /// <summary>
        /// ZigZag maps small negative codes to small varints. For example, -1 is sent as 1 and -2
        /// as 3, each in one byte, where a plain two's-complement varint would need ten bytes for
        /// any negative value.
        /// </summary>
        private int _ret_code;
        [ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=DataFormat.ZigZag), DefaultValue(0), XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return this._ret_code; }
            set { this._ret_code = value; }
        }
        private ulong _char_id;
        /// <summary>
        /// Sent as a plain unsigned varint under tag 2. Tag numbers are the only identity on the
        /// wire, so changing one breaks decoding against any peer still using the old number.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="char_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0f), XmlAttribute("char_id")]
        public ulong char_id
        {
            get { return this._char_id; }
            set { this._char_id = value; }
        }
        /// <summary>
        /// A repeated field. The initializer guarantees a non-null list, so readers can iterate an
        /// empty message without a null check, and decoding adds the received ids to this list.
        /// Without IsPacked, each id is written with its own tag.
        /// </summary>
        private List<ulong> _player_list = new List<ulong>();
        [ProtoMember(3, Name="player_list", DataFormat=DataFormat.TwosComplement), XmlElement("player_list", Order=3)]
        public List<ulong> player_list
        {
            get { return this._player_list; }
            set { this._player_list = value; }
        }
        /// <summary>
        /// Starts as string.Empty to match DefaultValue(""). An absent field therefore reads back
        /// as empty rather than null, and an empty string is not written.
        /// </summary>
        private string _sheet_name = string.Empty;
        [ProtoMember(4, IsRequired=false, Name="sheet_name", DataFormat=DataFormat.Default), DefaultValue(""), XmlAttribute("sheet_name")]
        public string sheet_name
        {
            get { return this._sheet_name; }
            set { this._sheet_name = value; }
        }
        /// <summary>
        /// Storage for fields the reader does not recognise. Extensible.GetExtensionObject
        /// allocates it only when createIfMissing is true, so a message with no unknown data keeps
        /// this null.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Notice carrying a single role id. It is encoded as an unsigned varint, so a value of 0 sends
    /// an empty body.
    /// </summary>
    [Serializable, XmlType(TypeName="PBRksMsgRemovePlayerPKNotice"), ProtoContract(Name="PBRksMsgRemovePlayerPKNotice")]
    public class PBRksMsgRemovePlayerPKNotice : IExtensible
    {
        private uint _role_id;
        /// <summary>
        /// uint is encoded as a plain varint. Ids up to 127 fit in one byte and the full 32-bit
        /// range needs at most five bytes.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="role_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0L), XmlAttribute("role_id")]
        public uint role_id
        {
            get { return (uint)this._role_id; }
            set { this._role_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
  
   
    /// <summary>
    /// Response to a forwarded PK request. It carries a result code and two 64-bit player ids.
    /// </summary>
    [Serializable, XmlType(TypeName="PBMsgPlayerPkForwardResponse"), ProtoContract(Name="PBMsgPlayerPkForwardResponse")]
    public class PBMsgPlayerPkForwardResponse : IExtensible
    {
        private int _ret_code;
        [ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=DataFormat.ZigZag), DefaultValue(0), XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return this._ret_code; }
            set { this._ret_code = value; }
        }
        private long _invite_player_id;
        /// <summary>
        /// ZigZag on a long makes any negative id cost few bytes, but it also changes the bytes of
        /// positive ids: 5 is sent as 10. The peer must use the same signed encoding to read the
        /// same number back.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="invite_player_id", DataFormat=DataFormat.ZigZag), DefaultValue(0L), XmlAttribute("invite_player_id")]
        public long invite_player_id
        {
            get { return this._invite_player_id; }
            set { this._invite_player_id = value; }
        }
        private long _beinvite_player_id;
        [ProtoMember(3, IsRequired=false, Name="beinvite_player_id", DataFormat=DataFormat.ZigZag), DefaultValue(0L), XmlAttribute("beinvite_player_id")]
        public long beinvite_player_id
        {
            get { return this._beinvite_player_id; }
            set { this._beinvite_player_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Carries only a yes-or-no answer. Because DefaultValue is false, a refusal leaves the field
    /// unwritten, and the receiver sees the same false when the field is absent.
    /// </summary>
    [Serializable, XmlType(TypeName="PBMsgPlayerPKResponseReport"), ProtoContract(Name="PBMsgPlayerPKResponseReport")]
    public class PBMsgPlayerPKResponseReport : IExtensible
    {
        private bool _accept;
        /// <summary>
        /// A bool is written as the varint 1 when true. It is omitted when false, because false
        /// equals the declared default.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="accept", DataFormat=DataFormat.Default), DefaultValue(false), XmlAttribute("accept")]
        public bool accept
        {
            get { return this._accept; }
            set { this._accept = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Has no fields, so the message type itself is the whole signal. Its encoded body is empty
    /// unless extension data was attached.
    /// </summary>
    [Serializable, XmlType(TypeName="PBMsgPlayerPKRejectNotice"), ProtoContract(Name="PBMsgPlayerPKRejectNotice")]
    public class PBMsgPlayerPKRejectNotice : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Another field-less message, identified only by its type. As with the reject notice, any
    /// unknown fields that arrive are kept in the extension object and written back out on
    /// re-serialization.
    /// </summary>
    [Serializable, XmlType(TypeName="PBMsgPlayerPKCancelReport"), ProtoContract(Name="PBMsgPlayerPKCancelReport")]
    public class PBMsgPlayerPKCancelReport : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Outcome of a PK. The meaning of each result value is not defined here; a result of 0 is the
    /// default and is not sent.
    /// </summary>
    [Serializable, XmlType(TypeName="PBMsgPlayerPKResultNotice"), ProtoContract(Name="PBMsgPlayerPKResultNotice")]
    public class PBMsgPlayerPKResultNotice : IExtensible
    {
        private int _result;
        /// <summary>
        /// ZigZag keeps negative results cheap: a result of -1 is sent as the single-byte varint 1.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.ZigZag), DefaultValue(0), XmlAttribute("result")]
        public int result
        {
            get { return this._result; }
            set { this._result = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Snapshot of one team member's profile and state. No member uses tag 2, and tags jump from 1
    /// to 3. New members must take numbers that are unused here and also acceptable to the peer.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBMsgTeamBaseData"), ProtoContract(Name = "PBMsgTeamBaseData")]
    public class PBMsgTeamBaseData : IExtensible
    {
        private bool _present;
        /// <summary>
        /// The typeof(bool), "false" form of DefaultValue parses to the same false as
        /// DefaultValue(false), so an absent field and a false value are indistinguishable on read.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "present", DataFormat = DataFormat.Default), DefaultValue(typeof(bool), "false"), XmlAttribute("present")]
        public bool present
        {
            get { return this._present; }
            set { this._present = value; }
        }

        /// <summary>
        /// Every int in this class uses ZigZag and defaults to 0. A member at level 0 with role 0
        /// and so on therefore sends none of these fields.
        /// </summary>
        private int _level;
        [ProtoMember(3, IsRequired = false, Name = "level", DataFormat = DataFormat.ZigZag), DefaultValue(0), XmlAttribute("level")]
        public int level
        {
            get { return this._level; }
            set { this._level = value; }
        }

        private int _role;
        [ProtoMember(4, IsRequired = false, Name = "role", DataFormat = DataFormat.ZigZag), DefaultValue(0), XmlAttribute("role")]
        public int role
        {
            get { return this._role; }
            set { this._role = value; }
        }

        private int _sex;
        [ProtoMember(5, IsRequired = false, Name = "sex", DataFormat = DataFormat.ZigZag), DefaultValue(0), XmlAttribute("sex")]
        public int sex
        {
            get { return this._sex; }
            set { this._sex = value; }
        }

        private int _hornor;
        [ProtoMember(6, IsRequired = false, Name = "hornor", DataFormat = DataFormat.ZigZag), DefaultValue(0), XmlAttribute("hornor")]
        public int hornor
        {
            get { return this._hornor; }
            set { this._hornor = value; }
        }

        /// <summary>
        /// Raw bytes, sent as a length-delimited field with no text decoding. The null default
        /// means an unset name is simply absent, and XmlSerializer writes the attribute as base64.
        /// </summary>
        private byte[] _name;
        [ProtoMember(7, IsRequired = false, Name = "name", DataFormat = DataFormat.Default), DefaultValue(null), XmlAttribute("name")]
        public byte[] name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        private ulong _full_id;
        [ProtoMember(8, IsRequired = false, Name = "full_id", DataFormat = DataFormat.TwosComplement), DefaultValue(0f), XmlAttribute("full_id")]
        public ulong full_id
        {
            get { return this._full_id; }
            set { this._full_id = value; }
        }

        private int _vip_level;
        [ProtoMember(9, IsRequired = false, Name = "vip_level", DataFormat = DataFormat.ZigZag), DefaultValue(0), XmlAttribute("vip_level")]
        public int vip_level
        {
            get { return this._vip_level; }
            set { this._vip_level = value; }
        }

        private int _battle_score;
        [ProtoMember(10, IsRequired = false, Name = "battle_score", DataFormat = DataFormat.ZigZag), DefaultValue(0), XmlAttribute("battle_score")]
        public int battle_score
        {
            get { return this._battle_score; }
            set { this._battle_score = value; }
        }

        /// <summary>
        /// Initialized to string.Empty to match DefaultValue(""), as with the other strings here,
        /// so readers get "" instead of null when the field was not sent.
        /// </summary>
        private string _guide_name = string.Empty;
        [ProtoMember(11, IsRequired = false, Name = "guide_name", DataFormat = DataFormat.Default), DefaultValue(""), XmlAttribute("guide_name")]
        public string guide_name
        {
            get { return this._guide_name; }
            set { this._guide_name = value; }
        }

        /// <summary>
        /// A nested message, written length-delimited under tag 12. It stays null when not
        /// received, so callers must check it before reading its members. In XML it is a child
        /// element rather than an attribute.
        /// </summary>
        private PBMsgVPInfo _visual_prop;
        [ProtoMember(12, IsRequired = false, Name = "visual_prop", DataFormat = DataFormat.Default), DefaultValue(null), XmlElement("visual_prop", Order = 12)]
        public PBMsgVPInfo visual_prop
        {
            get { return this._visual_prop; }
            set { this._visual_prop = value; }
        }

        /// <summary>
        /// Unsigned varint under tag 13. A value of 0 is not sent.
        /// </summary>
        private uint _sheet_id;
        [ProtoMember(13, IsRequired = false, Name = "sheet_id", DataFormat = DataFormat.TwosComplement), DefaultValue(0L), XmlAttribute("sheet_id")]
        public uint sheet_id
        {
            get { return this._sheet_id; }
            set { this._sheet_id = value; }
        }

        private int _camp;
        [ProtoMember(14, IsRequired = false, Name = "camp", DataFormat = DataFormat.ZigZag), DefaultValue(0), XmlAttribute("camp")]
        public int camp
        {
            get { return this._camp; }
            set { this._camp = value; }
        }

        private string _head_icon = string.Empty;
        [ProtoMember(15, IsRequired = false, Name = "head_icon", DataFormat = DataFormat.Default), DefaultValue(""), XmlAttribute("head_icon")]
        public string head_icon
        {
            get { return this._head_icon; }
            set { this._head_icon = value; }
        }

        /// <summary>
        /// The initializer and DefaultValue name the same enum value, so a member whose status
        /// field is absent decodes as ROLE_STATUS_OFFLINE. If these two differed, an unsent status
        /// would read back as something other than what was set.
        /// </summary>
        private ERoleStatus _status = ERoleStatus.ROLE_STATUS_OFFLINE;
        /// <summary>
        /// Enums go on the wire as their underlying integer with two's-complement varints, so
        /// reordering or renumbering ERoleStatus values changes what peers decode.
        /// </summary>
        [ProtoMember(16, IsRequired = false, Name = "status", DataFormat = DataFormat.TwosComplement), DefaultValue(ERoleStatus.ROLE_STATUS_OFFLINE), XmlAttribute("status")]
        public ERoleStatus status
        {
            get { return this._status; }
            set { this._status = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Current and maximum HP and MP for a team member. All four are ZigZag ints defaulting to 0,
    /// so a full-zero update has an empty body.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBMsgTeamSyncHPMP"), ProtoContract(Name = "PBMsgTeamSyncHPMP")]
    public class PBMsgTeamSyncHPMP : IExtensible
    {
        private int _cur_hp;
        /// <summary>
        /// No check ties cur_hp to max_hp; any int pair is accepted and sent as given.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "cur_hp", DataFormat = DataFormat.ZigZag), DefaultValue(0), XmlAttribute("cur_hp")]
        public int cur_hp
        {
            get { return this._cur_hp; }
            set { this._cur_hp = value; }
        }

        private int _max_hp;
        [ProtoMember(2, IsRequired = false, Name = "max_hp", DataFormat = DataFormat.ZigZag), DefaultValue(0), XmlAttribute("max_hp")]
        public int max_hp
        {
            get { return this._max_hp; }
            set { this._max_hp = value; }
        }

        private int _cur_mp;
        [ProtoMember(3, IsRequired = false, Name = "cur_mp", DataFormat = DataFormat.ZigZag), DefaultValue(0), XmlAttribute("cur_mp")]
        public int cur_mp
        {
            get { return this._cur_mp; }
            set { this._cur_mp = value; }
        }

        private int _max_mp;
        [ProtoMember(4, IsRequired = false, Name = "max_mp", DataFormat = DataFormat.ZigZag), DefaultValue(0), XmlAttribute("max_mp")]
        public int max_mp
        {
            get { return this._max_mp; }
            set { this._max_mp = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Team member position: two signed coordinates plus a map id.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBMsgTeamSyncPos"), ProtoContract(Name = "PBMsgTeamSyncPos")]
    public class PBMsgTeamSyncPos : IExtensible
    {
        private int _posX;
        /// <summary>
        /// ZigZag lets negative coordinates stay short. For example, posX = -3 is sent as 5.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "posX", DataFormat = DataFormat.ZigZag), DefaultValue(0), XmlAttribute("posX")]
        public int posX
        {
            get { return this._posX; }
            set { this._posX = value; }
        }

        private int _posY;
        [ProtoMember(2, IsRequired = false, Name = "posY", DataFormat = DataFormat.ZigZag), DefaultValue(0), XmlAttribute("posY")]
        public int posY
        {
            get { return this._posY; }
            set { this._posY = value; }
        }

        /// <summary>
        /// Unsigned varint; map id 0 is the default and is omitted.
        /// </summary>
        private uint _mapId;
        [ProtoMember(3, IsRequired = false, Name = "mapId", DataFormat = DataFormat.TwosComplement), DefaultValue(0L), XmlAttribute("mapId")]
        public uint mapId
        {
            get { return this._mapId; }
            set { this._mapId = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Buff ids for a team member, as a repeated signed field.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBMsgTeamBuffInfo"), ProtoContract(Name = "PBMsgTeamBuffInfo")]
    public class PBMsgTeamBuffInfo : IExtensible
    {
        /// <summary>
        /// Like player_list, this list is never null after construction. Each id is ZigZag-encoded
        /// with its own tag because the field is not packed, and an empty list writes nothing.
        /// </summary>
        private List<int> _buffId = new List<int>();
        [ProtoMember(1, Name = "buffId", DataFormat = DataFormat.ZigZag), XmlElement("buffId", Order = 1)]
        public List<int> buffId
        {
            get { return this._buffId; }
            set { this._buffId = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Team build request with a single flag; false is the default and is not written.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBMsgTeamBuildRequest"), ProtoContract(Name = "PBMsgTeamBuildRequest")]
    public class PBMsgTeamBuildRequest : IExtensible
    {
        private bool _is_force;
        [ProtoMember(1, IsRequired = false, Name = "is_force", DataFormat = DataFormat.Default), DefaultValue(false), XmlAttribute("is_force")]
        public bool is_force
        {
            get { return this._is_force; }
            set { this._is_force = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Result of a team build request; a 0 code is omitted from the wire.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBMsgTeamBuildResponse"), ProtoContract(Name = "PBMsgTeamBuildResponse")]
    public class PBMsgTeamBuildResponse : IExtensible
    {
        private int _ret_code;
        [ProtoMember(1, IsRequired = false, Name = "ret_code", DataFormat = DataFormat.ZigZag), DefaultValue(0), XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return this._ret_code; }
            set { this._ret_code = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Notice code sent to the other side of a team build. Only its ZigZag int code is carried.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBMsgTeamBuildOppositeTipNotice"), ProtoContract(Name = "PBMsgTeamBuildOppositeTipNotice")]
    public class PBMsgTeamBuildOppositeTipNotice : IExtensible
    {
        private int _notice_code;
        [ProtoMember(1, IsRequired = false, Name = "notice_code", DataFormat = DataFormat.ZigZag), DefaultValue(0), XmlAttribute("notice_code")]
        public int notice_code
        {
            get { return this._notice_code; }
            set { this._notice_code = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Same shape as the build request: one is_force flag under tag 1.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBMsgTeamDismissRequest"), ProtoContract(Name = "PBMsgTeamDismissRequest")]
    public class PBMsgTeamDismissRequest : IExtensible
    {
        private bool _is_force;
        [ProtoMember(1, IsRequired = false, Name = "is_force", DataFormat = DataFormat.Default), DefaultValue(false), XmlAttribute("is_force")]
        public bool is_force
        {
            get { return this._is_force; }
            set { this._is_force = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Result code for a dismiss request, ZigZag-encoded like the other ret_code fields.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBMsgTeamDismissResponse"), ProtoContract(Name = "PBMsgTeamDismissResponse")]
    public class PBMsgTeamDismissResponse : IExtensible
    {
        private int _ret_code;
        [ProtoMember(1, IsRequired = false, Name = "ret_code", DataFormat = DataFormat.ZigZag), DefaultValue(0), XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return this._ret_code; }
            set { this._ret_code = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Notice code for the other side of a team dismissal. It mirrors the build notice with a
    /// single int.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBMsgTeamDismissOppositeTipNotice"), ProtoContract(Name = "PBMsgTeamDismissOppositeTipNotice")]
    public class PBMsgTeamDismissOppositeTipNotice : IExtensible
    {
        private int _notice_code;
        [ProtoMember(1, IsRequired = false, Name = "notice_code", DataFormat = DataFormat.ZigZag), DefaultValue(0), XmlAttribute("notice_code")]
        public int notice_code
        {
            get { return this._notice_code; }
            set { this._notice_code = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Names the member to become leader by a 64-bit id, sent as an unsigned varint.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBMsgTeamChangeLeaderRequest"), ProtoContract(Name = "PBMsgTeamChangeLeaderRequest")]
    public class PBMsgTeamChangeLeaderRequest : IExtensible
    {
        private ulong _new_leader_full_id;
        [ProtoMember(1, IsRequired = false, Name = "new_leader_full_id", DataFormat = DataFormat.TwosComplement), DefaultValue(0f), XmlAttribute("new_leader_full_id")]
        public ulong new_leader_full_id
        {
            get { return this._new_leader_full_id; }
            set { this._new_leader_full_id = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Result code for a leader change; 0 equals the default and is not sent.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBMsgTeamChangeLeaderResponse"), ProtoContract(Name = "PBMsgTeamChangeLeaderResponse")]
    public class PBMsgTeamChangeLeaderResponse : IExtensible
    {
        private int _ret_code;
        [ProtoMember(1, IsRequired = false, Name = "ret_code", DataFormat = DataFormat.ZigZag), DefaultValue(0), XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return this._ret_code; }
            set { this._ret_code = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Leave request with one flag. Like the build and dismiss requests, an unset is_force sends an
    /// empty body.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBMsgTeamLeaveRequest"), ProtoContract(Name = "PBMsgTeamLeaveRequest")]
    public class PBMsgTeamLeaveRequest : IExtensible
    {
        private bool _is_force;
        [ProtoMember(1, IsRequired = false, Name = "is_force", DataFormat = DataFormat.Default), DefaultValue(false), XmlAttribute("is_force")]
        public bool is_force
        {
            get { return this._is_force; }
            set { this._is_force = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
  }
