/*
 * Defines protobuf-net message classes that can also go through XmlSerializer, for four exchanges:
 * a duel settlement notice, a notice/request/response trio about a losing player's equipment, an
 * equipment attach request and response with a nested result record, and three wing
 * request/response pairs. Each class is a plain holder: properties read and write private fields,
 * the ProtoMember tag and DataFormat fix each field's wire encoding, and DefaultValue lets
 * protobuf-net omit values equal to it. The XML attributes map the same properties onto attributes
 * or ordered elements. Each instance keeps its own extension object so unknown fields survive a
 * read and a later write.
 */
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
using System.Xml.Serialization;
namespace ZentaRix {

  /// <summary>决斗奖励通知(胜负方都会发)</summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgDuelSettleUpNotice")]
  [XmlType(TypeName="PBMsgDuelSettleUpNotice")]
  public class PBMsgDuelSettleUpNotice : pb::IExtensible
  {
    /// <summary>战斗是否平局</summary>
    private bool _is_draw;
    /// <summary>
    /// A bool with DataFormat.Default is written as a one-byte varint 0 or 1. With IsRequired false
    /// and DefaultValue(false), protobuf-net leaves field 1 out whenever the value is false, so a
    /// decoder sees false both when false was set and when nothing was sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_draw", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    [XmlAttribute(AttributeName="is_draw")]
    public bool is_draw
    {
      get { return _is_draw; }
      set { _is_draw = value; }
    }

    /// <summary>胜者的RowID</summary>
    private uint _winner_row_id;
    /// <summary>
    /// TwosComplement on a uint writes the plain varint of the number, so 300 takes two bytes.
    /// Because DefaultValue is 0, a row id of 0 is never written and cannot be told apart from an
    /// absent field on the receiving side.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"winner_row_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [XmlAttribute(AttributeName="winner_row_id")]
    public uint winner_row_id
    {
      get { return _winner_row_id; }
      set { _winner_row_id = value; }
    }

    /// <summary>胜者战斗力</summary>
    private int _winner_battle_score;
    /// <summary>
    /// ZigZag folds signed values onto unsigned ones before varint encoding: 0→0, -1→1, 1→2, -2→3.
    /// A score of 300 becomes 600 and fits in two bytes. Positive values cost about one extra bit
    /// compared with a plain varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"winner_battle_score", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [XmlAttribute(AttributeName="winner_battle_score")]
    public int winner_battle_score
    {
      get { return _winner_battle_score; }
      set { _winner_battle_score = value; }
    }

    /// <summary>胜者PVP积分</summary>
    private int _winner_pvp_score;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"winner_pvp_score", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [XmlAttribute(AttributeName="winner_pvp_score")]
    public int winner_pvp_score
    {
      get { return _winner_pvp_score; }
      set { _winner_pvp_score = value; }
    }

    /// <summary>胜者获得PVP积分</summary>
    private int _winner_get_pvp_score;
    /// <summary>
    /// ZigZag keeps a negative change small on the wire: -15 becomes 29, which takes one byte. A
    /// negative int written as a plain two's-complement varint would take ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"winner_get_pvp_score", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [XmlAttribute(AttributeName="winner_get_pvp_score")]
    public int winner_get_pvp_score
    {
      get { return _winner_get_pvp_score; }
      set { _winner_get_pvp_score = value; }
    }

    /// <summary>负者RowID</summary>
    private uint _loser_row_id;
    /// <summary>
    /// Uses the same uint encoding as winner_row_id. Tag 6 starts the loser block, which mirrors
    /// the winner block at tags 2–5 one for one, with the loser's tags 7–9 matching the winner's
    /// 3–5.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"loser_row_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [XmlAttribute(AttributeName="loser_row_id")]
    public uint loser_row_id
    {
      get { return _loser_row_id; }
      set { _loser_row_id = value; }
    }

    /// <summary>负者战斗力</summary>
    private int _loser_battle_score;
    /// <summary>
    /// Encoded the same way as winner_battle_score. Only the tag number, 7 instead of 3, separates
    /// the loser's value from the winner's on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"loser_battle_score", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [XmlAttribute(AttributeName="loser_battle_score")]
    public int loser_battle_score
    {
      get { return _loser_battle_score; }
      set { _loser_battle_score = value; }
    }

    /// <summary>负者PVP积分</summary>
    private int _loser_pvp_score;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"loser_pvp_score", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [XmlAttribute(AttributeName="loser_pvp_score")]
    public int loser_pvp_score
    {
      get { return _loser_pvp_score; }
      set { _loser_pvp_score = value; }
    }

    /// <summary>负者获得PVP积分</summary>
    private int _loser_get_pvp_score;
    /// <summary>
    /// As with the winner's gain at tag 5, a negative amount stays short under ZigZag. A value of 0
    /// is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"loser_get_pvp_score", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [XmlAttribute(AttributeName="loser_get_pvp_score")]
    public int loser_get_pvp_score
    {
      get { return _loser_get_pvp_score; }
      set { _loser_get_pvp_score = value; }
    }

    /// <summary>额外奖励</summary>
    private scg::List<global::ZentaRix.PBMsgReward> _ext_rewards = new scg::List<global::ZentaRix.PBMsgReward>();
    /// <summary>
    /// Each PBMsgReward in the list is written as its own length-delimited field 10 entry, and an
    /// empty list writes nothing. On read, protobuf-net adds decoded items to the list the getter
    /// returns. Merging into an instance that already holds rewards therefore appends to them
    /// rather than replacing them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, Name=@"ext_rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("ext_rewards", Order=10)]
    public scg::List<global::ZentaRix.PBMsgReward> ext_rewards
    {
      get { return _ext_rewards; }
      set { _ext_rewards = value; }
    }
  
    /// <summary>参与奖励</summary>
    private scg::List<global::ZentaRix.PBMsgReward> _participate_rewards = new scg::List<global::ZentaRix.PBMsgReward>();
    /// <summary>
    /// Works the same way as ext_rewards but under tag 11. The two reward lists are kept apart only
    /// by their tag numbers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, Name=@"participate_rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("participate_rewards", Order=11)]
    public scg::List<global::ZentaRix.PBMsgReward> participate_rewards
    {
      get { return _participate_rewards; }
      set { _participate_rewards = value; }
    }
  
    /// <summary>本次战斗杀死人数</summary>
    private int _kills;
    /// <summary>
    /// A single count under ZigZag, with 0 omitted. It is not split into winner and loser values
    /// the way most other fields in this message are.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"kills", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [XmlAttribute(AttributeName="kills")]
    public int kills
    {
      get { return _kills; }
      set { _kills = value; }
    }

    /// <summary>胜者等级</summary>
    private int _winner_level;
    /// <summary>
    /// Tags 13 and 14 add the two levels after the reward lists. Tag order in the class does not
    /// have to follow declaration grouping.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"winner_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [XmlAttribute(AttributeName="winner_level")]
    public int winner_level
    {
      get { return _winner_level; }
      set { _winner_level = value; }
    }

    /// <summary>负者等级</summary>
    private int _loser_level;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"loser_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [XmlAttribute(AttributeName="loser_level")]
    public int loser_level
    {
      get { return _loser_level; }
      set { _loser_level = value; }
    }

    /// <summary>
    /// This field has no summary of its own. With loser_get_horn at tag 16 it forms another
    /// winner/loser pair, ZigZag-encoded and omitted at 0.
    /// </summary>
    private int _winner_get_horn;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"winner_get_horn", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [XmlAttribute(AttributeName="winner_get_horn")]
    public int winner_get_horn
    {
      get { return _winner_get_horn; }
      set { _winner_get_horn = value; }
    }

    private int _loser_get_horn;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"loser_get_horn", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [XmlAttribute(AttributeName="loser_get_horn")]
    public int loser_get_horn
    {
      get { return _loser_get_horn; }
      set { _loser_get_horn = value; }
    }

    /// <summary>
    /// A nested PBParam message that defaults to null and is omitted while null. A decoded notice
    /// has a non-null value only if field 17 was present, so readers must check for null.
    /// </summary>
    private global::ZentaRix.PBParam _winner_name = null;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"winner_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [XmlElement("winner_name", Order=17)]
    public global::ZentaRix.PBParam winner_name
    {
      get { return _winner_name; }
      set { _winner_name = value; }
    }

    /// <summary>
    /// Mirrors winner_name under tag 18, with the same null-when-absent behaviour.
    /// </summary>
    private global::ZentaRix.PBParam _loser_name = null;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"loser_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [XmlElement("loser_name", Order=18)]
    public global::ZentaRix.PBParam loser_name
    {
      get { return _loser_name; }
      set { _loser_name = value; }
    }

    /// <summary>
    /// Tags 19 and 20 close the message with another winner/loser pair. A camp value of 0 is not
    /// sent.
    /// </summary>
    private int _winner_camp;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"winner_camp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [XmlAttribute(AttributeName="winner_camp")]
    public int winner_camp
    {
      get { return _winner_camp; }
      set { _winner_camp = value; }
    }

    private int _loser_camp;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"loser_camp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [XmlAttribute(AttributeName="loser_camp")]
    public int loser_camp
    {
      get { return _loser_camp; }
      set { _loser_camp = value; }
    }
    /// <summary>
    /// Starts as null. protobuf-net fills it through the interface method below, where it holds any
    /// fields whose tags this class does not declare, so those fields are written back out if the
    /// instance is serialized again.
    /// </summary>
    private pb::IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, so it is reachable only through
    /// pb::IExtensible. Extensible.GetExtensionObject creates the extension store on first need
    /// when createIfMissing is true and otherwise returns the existing one, which may be null.
    /// </summary>
    ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds five uints: a role id and gateway id for each side, plus duel_time. All are
  /// TwosComplement varints that default to 0, so a fully zeroed notice serializes to zero bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgLoserDoEquipNotice")]
  [XmlType(TypeName="PBMsgLoserDoEquipNotice")]
  public class PBMsgLoserDoEquipNotice : pb::IExtensible
  {
    /// <summary>
    /// Here the backing fields are grouped ahead of the properties. Placement has no effect on
    /// either format, because the attributes on the properties decide the encoding.
    /// </summary>
    private uint _loser_roleid;
    private uint _loser_gatewayid;
    private uint _winer_roleid;
    private uint _winer_gatewayid;
    private uint _duel_time;
    private pb::IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"loser_roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlAttribute(AttributeName="loser_roleid")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint loser_roleid
    {
      get { return _loser_roleid; }
      set { _loser_roleid = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"loser_gatewayid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlAttribute(AttributeName="loser_gatewayid")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint loser_gatewayid
    {
      get { return _loser_gatewayid; }
      set { _loser_gatewayid = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"winer_roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlAttribute(AttributeName="winer_roleid")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint winer_roleid
    {
      get { return _winer_roleid; }
      set { _winer_roleid = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"winer_gatewayid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlAttribute(AttributeName="winer_gatewayid")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint winer_gatewayid
    {
      get { return _winer_gatewayid; }
      set { _winer_gatewayid = value; }
    }

    /// <summary>
    /// duel_time is a uint varint like the ids, so a value of 0 is left off the wire. No unit or
    /// epoch is applied in this class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"duel_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlAttribute(AttributeName="duel_time")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint duel_time
    {
      get { return _duel_time; }
      set { _duel_time = value; }
    }

    ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// Fields 1–5 use the same names, tags and encodings as PBMsgLoserDoEquipNotice, and sessionid is
  /// added at tag 6. Bytes of a notice therefore decode as a request with sessionid 0, and a
  /// request read as a notice keeps tag 6 in its extension object.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgLoserDoEquipRequest")]
  [XmlType(TypeName="PBMsgLoserDoEquipRequest")]
  public class PBMsgLoserDoEquipRequest : pb::IExtensible
  {
    private uint _loser_roleid;
    private uint _loser_gatewayid;
    private uint _winer_roleid;
    private uint _winer_gatewayid;
    private uint _duel_time;
    /// <summary>
    /// Like the other ids this is a uint. It is sent only when non-zero.
    /// </summary>
    private uint _sessionid;
    private pb::IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"loser_roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlAttribute(AttributeName="loser_roleid")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint loser_roleid
    {
      get { return _loser_roleid; }
      set { _loser_roleid = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"loser_gatewayid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlAttribute(AttributeName="loser_gatewayid")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint loser_gatewayid
    {
      get { return _loser_gatewayid; }
      set { _loser_gatewayid = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"winer_roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlAttribute(AttributeName="winer_roleid")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint winer_roleid
    {
      get { return _winer_roleid; }
      set { _winer_roleid = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"winer_gatewayid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlAttribute(AttributeName="winer_gatewayid")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint winer_gatewayid
    {
      get { return _winer_gatewayid; }
      set { _winer_gatewayid = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"duel_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlAttribute(AttributeName="duel_time")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint duel_time
    {
      get { return _duel_time; }
      set { _duel_time = value; }
    }

    /// <summary>
    /// sessionid takes tag 6, the first tag after the five fields shared with the notice, so those
    /// shared fields keep the same numbering in both types.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sessionid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlAttribute(AttributeName="sessionid")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sessionid
    {
      get { return _sessionid; }
      set { _sessionid = value; }
    }

    ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The layout differs from the request: sessionid is at tag 2 here, not 6, and a single roleid is
  /// at tag 3. Values move between request and response only through the properties, because the
  /// raw bytes do not line up.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgLoserDoEquipResponse")]
  [XmlType(TypeName="PBMsgLoserDoEquipResponse")]
  public class PBMsgLoserDoEquipResponse : pb::IExtensible
  {
    /// <summary>
    /// ret_code is ZigZag, so negative codes stay short. A value of 0 is omitted, so an empty
    /// payload decodes as ret_code 0.
    /// </summary>
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [XmlAttribute(AttributeName="ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }

    private uint _sessionid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sessionid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [XmlAttribute(AttributeName="sessionid")]
    public uint sessionid
    {
      get { return _sessionid; }
      set { _sessionid = value; }
    }

    /// <summary>
    /// A single uint role id, without the gateway id that the request pairs with each role id.
    /// </summary>
    private uint _roleid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlAttribute(AttributeName="roleid")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint roleid
    {
      get { return _roleid; }
      set { _roleid = value; }
    }
    private pb::IExtension extensionObject;
    ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgEquipAttachRequest")]
  [XmlType(TypeName="PBMsgEquipAttachRequest")]
  public class PBMsgEquipAttachRequest : pb::IExtensible
  {
    /// <summary>
    /// The slot to act on is a nested PBMsgSlot. It is null until set and is left out of the
    /// payload while null.
    /// </summary>
    private global::ZentaRix.PBMsgSlot _slot = null;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [XmlElement("slot", Order=1)]
    public global::ZentaRix.PBMsgSlot slot
    {
      get { return _slot; }
      set { _slot = value; }
    }

    /// <summary>
    /// The initializer and the DefaultValue below must name the same member. protobuf-net skips
    /// writing a value equal to DefaultValue and the receiver falls back to the initializer, so if
    /// the two differed, sending the DefaultValue member would arrive as the initializer's value
    /// instead.
    /// </summary>
    private global::ZentaRix.PBAttachOperType _oper = global::ZentaRix.PBAttachOperType.enAttachOper_Attach;
    /// <summary>
    /// The enum is written as the varint of its underlying integer. Any value other than
    /// enAttachOper_Attach is written explicitly as field 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"oper", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(global::ZentaRix.PBAttachOperType.enAttachOper_Attach)]
    [XmlAttribute(AttributeName="oper")]
    public global::ZentaRix.PBAttachOperType oper
    {
      get { return _oper; }
      set { _oper = value; }
    }
    private pb::IExtension extensionObject;
    ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Used as the nested attach_info of PBMsgEquipAttachResponse. Its tags run 1, 3, 2, 4, 5, 7, and
  /// a field 6 sent by another encoder is kept in the extension object.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEquipAttachInfo")]
  [XmlType(TypeName="PBEquipAttachInfo")]
  public class PBEquipAttachInfo : pb::IExtensible
  {
    private global::ZentaRix.PBMsgSlot _item_slot = null;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_slot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [XmlElement("item_slot", Order=1)]
    public global::ZentaRix.PBMsgSlot item_slot
    {
      get { return _item_slot; }
      set { _item_slot = value; }
    }

    /// <summary>
    /// An empty-string initializer paired with DefaultValue(""): an empty sheet is not written, and
    /// a decoder without field 3 leaves the string empty rather than null.
    /// </summary>
    private string _item_sheet = string.Empty;
    /// <summary>
    /// Declared before item_count but tagged 3. The tag, not the declaration order, identifies the
    /// field in the binary format, while the XML format uses the attribute name.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"item_sheet", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [XmlAttribute(AttributeName="item_sheet")]
    public string item_sheet
    {
      get { return _item_sheet; }
      set { _item_sheet = value; }
    }

    private int _item_count;
    /// <summary>
    /// A count under ZigZag at tag 2. A value of 0 is omitted like the other numeric defaults.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_count", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [XmlAttribute(AttributeName="item_count")]
    public int item_count
    {
      get { return _item_count; }
      set { _item_count = value; }
    }

    /// <summary>
    /// Two separate PBProperties messages, pro_cur at tag 4 and pro_ech at tag 5. Each is null when
    /// absent, and either can be present without the other.
    /// </summary>
    private global::ZentaRix.PBProperties _pro_cur = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"pro_cur", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [XmlElement("pro_cur", Order=4)]
    public global::ZentaRix.PBProperties pro_cur
    {
      get { return _pro_cur; }
      set { _pro_cur = value; }
    }

    private global::ZentaRix.PBProperties _pro_ech = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"pro_ech", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [XmlElement("pro_ech", Order=5)]
    public global::ZentaRix.PBProperties pro_ech
    {
      get { return _pro_ech; }
      set { _pro_ech = value; }
    }

    private int _change_battle_score;
    /// <summary>
    /// A signed change under ZigZag, so a drop of -50 encodes as 99, which fits in one byte. Tag 6
    /// is skipped between this field and pro_ech.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"change_battle_score", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [XmlAttribute(AttributeName="change_battle_score")]
    public int change_battle_score
    {
      get { return _change_battle_score; }
      set { _change_battle_score = value; }
    }
    private pb::IExtension extensionObject;
    ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Echoes the operation type next to ret_code and carries the result record as a nested
  /// PBEquipAttachInfo. attach_info is null whenever field 3 is absent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgEquipAttachResponse")]
  [XmlType(TypeName="PBMsgEquipAttachResponse")]
  public class PBMsgEquipAttachResponse : pb::IExtensible
  {
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [XmlAttribute(AttributeName="ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }

    /// <summary>
    /// The same initializer and DefaultValue pairing as the request's oper. An absent field 2
    /// decodes as enAttachOper_Attach here too.
    /// </summary>
    private global::ZentaRix.PBAttachOperType _oper = global::ZentaRix.PBAttachOperType.enAttachOper_Attach;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"oper", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(global::ZentaRix.PBAttachOperType.enAttachOper_Attach)]
    [XmlAttribute(AttributeName="oper")]
    public global::ZentaRix.PBAttachOperType oper
    {
      get { return _oper; }
      set { _oper = value; }
    }

    /// <summary>
    /// Decoded only when field 3 is present, so a response carrying just a ret_code leaves this
    /// null.
    /// </summary>
    private global::ZentaRix.PBEquipAttachInfo _attach_info = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"attach_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [XmlElement("attach_info", Order=3)]
    public global::ZentaRix.PBEquipAttachInfo attach_info
    {
      get { return _attach_info; }
      set { _attach_info = value; }
    }
    private pb::IExtension extensionObject;
    ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The request body is only the slot at tag 1. An instance with slot_info left null serializes to
  /// an empty payload.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgWingTrainInfoRequest")]
  [XmlType(TypeName="PBMsgWingTrainInfoRequest")]
  public class PBMsgWingTrainInfoRequest : pb::IExtensible
  {
    private global::ZentaRix.PBMsgSlot _slot_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"slot_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [XmlElement("slot_info", Order=1)]
    public global::ZentaRix.PBMsgSlot slot_info
    {
      get { return _slot_info; }
      set { _slot_info = value; }
    }
    private pb::IExtension extensionObject;
    ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The response puts slot_info at tag 3, after ret_code and wing_info. The request's slot at tag
  /// 1 therefore cannot be copied into it byte for byte and must be set through the property.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgWingTrainInfoResponse")]
  [XmlType(TypeName="PBMsgWingTrainInfoResponse")]
  public class PBMsgWingTrainInfoResponse : pb::IExtensible
  {
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [XmlAttribute(AttributeName="ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }

    /// <summary>
    /// The wing state arrives as a nested PBWingJieInfo and is null when absent. Readers should
    /// check ret_code and null before using it.
    /// </summary>
    private global::ZentaRix.PBWingJieInfo _wing_info = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"wing_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [XmlElement("wing_info", Order=2)]
    public global::ZentaRix.PBWingJieInfo wing_info
    {
      get { return _wing_info; }
      set { _wing_info = value; }
    }

    private global::ZentaRix.PBMsgSlot _slot_info = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"slot_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [XmlElement("slot_info", Order=3)]
    public global::ZentaRix.PBMsgSlot slot_info
    {
      get { return _slot_info; }
      set { _slot_info = value; }
    }
    private pb::IExtension extensionObject;
    ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// This class has the same field, tag and encoding as PBMsgWingTrainInfoRequest and
  /// PBMsgWingUpdateJieRequest. The payload bytes of these three requests are interchangeable, so
  /// which one was sent has to be known from outside the payload.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgWingTrainRequest")]
  [XmlType(TypeName="PBMsgWingTrainRequest")]
  public class PBMsgWingTrainRequest : pb::IExtensible
  {
    private global::ZentaRix.PBMsgSlot _slot_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"slot_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [XmlElement("slot_info", Order=1)]
    public global::ZentaRix.PBMsgSlot slot_info
    {
      get { return _slot_info; }
      set { _slot_info = value; }
    }
    private pb::IExtension extensionObject;
    ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// This class has the same three tags as the other two wing responses, so their payloads are also
  /// indistinguishable by content alone.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgWingTrainResponse")]
  [XmlType(TypeName="PBMsgWingTrainResponse")]
  public class PBMsgWingTrainResponse : pb::IExtensible
  {
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [XmlAttribute(AttributeName="ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }

    private global::ZentaRix.PBWingJieInfo _wing_info = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"wing_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [XmlElement("wing_info", Order=2)]
    public global::ZentaRix.PBWingJieInfo wing_info
    {
      get { return _wing_info; }
      set { _wing_info = value; }
    }

    private global::ZentaRix.PBMsgSlot _slot_info = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"slot_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [XmlElement("slot_info", Order=3)]
    public global::ZentaRix.PBMsgSlot slot_info
    {
      get { return _slot_info; }
      set { _slot_info = value; }
    }
    private pb::IExtension extensionObject;
    ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgWingUpdateJieRequest")]
  [XmlType(TypeName="PBMsgWingUpdateJieRequest")]
  public class PBMsgWingUpdateJieRequest : pb::IExtensible
  {
    private global::ZentaRix.PBMsgSlot _slot_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"slot_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [XmlElement("slot_info", Order=1)]
    public global::ZentaRix.PBMsgSlot slot_info
    {
      get { return _slot_info; }
      set { _slot_info = value; }
    }
    private pb::IExtension extensionObject;
    ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// This class has the same shape as PBMsgWingTrainResponse. A field at any tag above 3 is kept in
  /// the extension object below rather than dropped.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgWingUpdateJieResponse")]
  [XmlType(TypeName="PBMsgWingUpdateJieResponse")]
  public class PBMsgWingUpdateJieResponse : pb::IExtensible
  {
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [XmlAttribute(AttributeName="ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }

    private global::ZentaRix.PBWingJieInfo _wing_info = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"wing_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [XmlElement("wing_info", Order=2)]
    public global::ZentaRix.PBWingJieInfo wing_info
    {
      get { return _wing_info; }
      set { _wing_info = value; }
    }

    private global::ZentaRix.PBMsgSlot _slot_info = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"slot_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [XmlElement("slot_info", Order=3)]
    public global::ZentaRix.PBMsgSlot slot_info
    {
      get { return _slot_info; }
      set { _slot_info = value; }
    }
    private pb::IExtension extensionObject;
    ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

#endregion Designer generated code
