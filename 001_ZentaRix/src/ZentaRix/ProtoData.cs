/*
 * Declares the message contracts for a client/server protocol. Each class is mapped for
 * protobuf-net through ProtoContract and ProtoMember, and for XmlSerializer through XmlType,
 * XmlAttribute and XmlElement. The messages are: a group member status notice, final match and
 * watch request/response pairs, a battle status notice, ranking rows with their list response,
 * liveness and reward claims, cancel matching and cancel ready, and magic pet info, activation and
 * upgrade. Every class is a property bag over private backing fields and holds no logic. Nesting
 * is by reference: the notice holds PBCropsMemberStatus entries, the rank response holds
 * PBMsgRankCropsInfo rows, and the pet responses hold PBMagicPetItem. Each class keeps its own
 * extensionObject through IExtensible, so fields this code does not know about survive a read and
 * a rewrite.
 */
namespace ZentaRix
{
  using global::System;
  using global::System.Collections.Generic;

  /// <summary>
  /// Holds one member's snapshot, carried as an entry of PBMsgCropsMemberStatusNotice.status. The
  /// names in XmlType and ProtoContract decide the wire and XML type names, so renaming the C#
  /// class leaves both formats unchanged.
  /// </summary>
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBCropsMemberStatus")]
  [global::ProtoBuf.ProtoContract(Name="PBCropsMemberStatus")]
  public class PBCropsMemberStatus : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Both serializers need a public parameterless constructor to create the instance before they
    /// assign properties. The field initializers run first, so the strings already hold
    /// string.Empty when values arrive.
    /// </summary>
    public PBCropsMemberStatus() {}
    
    /// <summary>
    /// Numeric fields start at zero, which equals their DefaultValue, so a fresh instance has
    /// nothing non-default to write for them.
    /// </summary>
    private uint _role_id;
    private int _char_role;
    private int _char_gender;
    private int _char_level;
    private uint _camp_id;
    private EMemberStatus _status;
    /// <summary>
    /// Starting at string.Empty rather than null matches DefaultValue(""). An unset name is then
    /// treated as the default and omitted. The setter still accepts null, so readers should not
    /// assume a non-null string.
    /// </summary>
    private string _char_name = string.Empty;
    private string _head_icon = string.Empty;
    /// <summary>
    /// Stays null until protobuf-net asks for it with createIfMissing set to true. Each instance
    /// owns its own extension object.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Field 1 is a plain varint because TwosComplement is used on a uint. For example, role_id 300
    /// is written as tag 08 followed by AC 02. With IsRequired false and DefaultValue 0, a zero
    /// value is not written and a reader sees the absent field as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="role_id")]
    public uint role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    /// <summary>
    /// Field 2 with DataFormat.Default on a string is length-prefixed UTF-8. For example, "abc" is
    /// written as 12 03 61 62 63, where 0x12 is field 2 with wire type 2.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="char_name")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="char_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string char_name
    {
      get { return _char_name; }
      set { _char_name = value; }
    }
    /// <summary>
    /// ZigZag maps signed values to unsigned ones before varint encoding: 0 becomes 0, -1 becomes
    /// 1, 1 becomes 2 and -2 becomes 3. A small negative role code therefore still fits in one byte
    /// instead of ten.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="char_role")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="char_role", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int char_role
    {
      get { return _char_role; }
      set { _char_role = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="char_gender")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int char_gender
    {
      get { return _char_gender; }
      set { _char_gender = value; }
    }
    /// <summary>
    /// Field 5 uses ZigZag, so a level of 60 becomes 120 and is written as the single byte 0x78
    /// after its tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="char_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="char_level")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int char_level
    {
      get { return _char_level; }
      set { _char_level = value; }
    }
    /// <summary>
    /// XmlAttribute keeps the XML name identical to the property name. Renaming the property
    /// without changing AttributeName leaves the XML shape as it is.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="head_icon")]
    [global::System.ComponentModel.DefaultValue("")]
    public string head_icon
    {
      get { return _head_icon; }
      set { _head_icon = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="camp_id")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint camp_id
    {
      get { return _camp_id; }
      set { _camp_id = value; }
    }
    /// <summary>
    /// XmlSerializer leaves out attributes whose value equals DefaultValue. A status equal to
    /// EMemberStatus.EStatus_Invail therefore produces no status attribute in XML.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="status")]
    [global::System.ComponentModel.DefaultValue(EMemberStatus.EStatus_Invail)]
    public EMemberStatus status
    {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// Explicit interface implementation used by protobuf-net to store and replay unknown fields.
    /// With createIfMissing false it returns whatever the field holds, which may be null, without
    /// allocating. With true it creates the object and writes it back through ref, so later calls
    /// reuse the same instance.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Notice that lists member snapshots for one group. crops_id and leader_id identify the group
  /// and its leader, and status holds one PBCropsMemberStatus per member.
  /// </summary>
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgCropsMemberStatusNotice")]
  [global::ProtoBuf.ProtoContract(Name="PBMsgCropsMemberStatusNotice")]
  public class PBMsgCropsMemberStatusNotice : global::ProtoBuf.IExtensible
  {
    public PBMsgCropsMemberStatusNotice() {}
    
    private ulong _crops_id;
    private uint _leader_id;
    /// <summary>
    /// The list is created eagerly, so callers can Add without a null check and an untouched
    /// message holds an empty list rather than null.
    /// </summary>
    private global::System.Collections.Generic.List<PBCropsMemberStatus> _status = new global::System.Collections.Generic.List<PBCropsMemberStatus>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::System.Xml.Serialization.XmlAttribute(AttributeName="crops_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong crops_id
    {
      get { return _crops_id; }
      set { _crops_id = value; }
    }
    /// <summary>
    /// Field 2 is an unsigned varint. Leaving leader_id at 0 writes nothing for this field.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="leader_id")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="leader_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint leader_id
    {
      get { return _leader_id; }
      set { _leader_id = value; }
    }
    /// <summary>
    /// XmlElement on a List writes each entry as its own repeated &lt;status&gt; child with no
    /// wrapping element. Order=3 fixes its position among the element members.
    /// </summary>
    [global::System.Xml.Serialization.XmlElement("status", Order=3)]
    public global::System.Collections.Generic.List<PBCropsMemberStatus> status
    {
      // The getter returns the live list, so edits through it change the message itself. Assigning
      // through the setter replaces the whole list, and null is accepted.
      get { return _status; }
      set { _status = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Carries no data fields, so its protobuf body is empty apart from any preserved unknown fields.
  /// The meaning of the request comes from which type is sent.
  /// </summary>
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgSTFinalMatchRequest")]
  [global::ProtoBuf.ProtoContract(Name="PBMsgSTFinalMatchRequest")]
  public class PBMsgSTFinalMatchRequest : global::ProtoBuf.IExtensible
  {
    public PBMsgSTFinalMatchRequest() {}
    
    /// <summary>
    /// Even field-less messages keep an extension object, so unknown fields from a peer are kept
    /// across a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Reply whose only content is a signed result code.
  /// </summary>
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgSTFinalMatchResponse")]
  [global::ProtoBuf.ProtoContract(Name="PBMsgSTFinalMatchResponse")]
  public class PBMsgSTFinalMatchResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgSTFinalMatchResponse() {}
    
    private int _ret_code;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// ZigZag on ret_code keeps negative codes short: -5 becomes 9 and takes one byte after the
    /// tag. A ret_code of 0 equals the default and is not written, so the encoded body can be
    /// empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="ret_code")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Another field-less request, identified only by its type.
  /// </summary>
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgSTFinalWatchRequest")]
  [global::ProtoBuf.ProtoContract(Name="PBMsgSTFinalWatchRequest")]
  public class PBMsgSTFinalWatchRequest : global::ProtoBuf.IExtensible
  {
    public PBMsgSTFinalWatchRequest() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Same layout as PBMsgSTFinalMatchResponse: one ZigZag result code in field 1.
  /// </summary>
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgSTFinalWatchResponse")]
  [global::ProtoBuf.ProtoContract(Name="PBMsgSTFinalWatchResponse")]
  public class PBMsgSTFinalWatchResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgSTFinalWatchResponse() {}
    
    private int _ret_code;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// The body stays empty when ret_code is 0, and -1 is written as tag 08 followed by 01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="ret_code")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Notice carrying a single signed status value.
  /// </summary>
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgSpanTeamBattleStatusNotice")]
  [global::ProtoBuf.ProtoContract(Name="PBMsgSpanTeamBattleStatusNotice")]
  public class PBMsgSpanTeamBattleStatusNotice : global::ProtoBuf.IExtensible
  {
    public PBMsgSpanTeamBattleStatusNotice() {}
    
    private int _status;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Status travels as a ZigZag int in field 1. The value 0 equals DefaultValue and is not
    /// written, so a reader that receives an empty body gets status 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="status", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="status")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int status
    {
      get { return _status; }
      set { _status = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// One ranking row. The list response PBMsgRankCropsInfoResponse carries these rows in
  /// rank_crops_list.
  /// </summary>
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgRankCropsInfo")]
  [global::ProtoBuf.ProtoContract(Name="PBMsgRankCropsInfo")]
  public class PBMsgRankCropsInfo : global::ProtoBuf.IExtensible
  {
    public PBMsgRankCropsInfo() {}
    
    /// <summary>
    /// Fields are zero and the name is empty until set. The setters do no range checks, so any uint
    /// or ulong value is stored as given.
    /// </summary>
    private uint _rank;
    private ulong _crops_id;
    /// <summary>
    /// Starts as string.Empty, which matches the DefaultValue("") on crops_name.
    /// </summary>
    private string _crops_name = string.Empty;
    private uint _score;
    private uint _history_score;
    private uint _gateway_id;
    private uint _battle_score;
    private uint _rank_grade;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Field 1 is an unsigned varint. rank 1 is written as 08 01, and rank 0 is not written.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="rank")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="crops_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong crops_id
    {
      get { return _crops_id; }
      set { _crops_id = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="crops_name")]
    [global::System.ComponentModel.DefaultValue("")]
    public string crops_name
    {
      get { return _crops_name; }
      set { _crops_name = value; }
    }
    /// <summary>
    /// Field 4 is an unsigned varint. score 1000 is written as 20 E8 07, where 0x20 is field 4 with
    /// wire type 0.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="score")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score
    {
      get { return _score; }
      set { _score = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="history_score")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint history_score
    {
      get { return _history_score; }
      set { _history_score = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="gateway_id")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gateway_id
    {
      get { return _gateway_id; }
      set { _gateway_id = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="battle_score")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint battle_score
    {
      get { return _battle_score; }
      set { _battle_score = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="rank_grade")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rank_grade
    {
      get { return _rank_grade; }
      set { _rank_grade = value; }
    }
    /// <summary>
    /// Unknown fields read into a ranking row stay attached to that row object, not to the list
    /// response.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Wraps the ordered set of ranking rows. Position in rank_crops_list is the only ordering; no
  /// sort is applied.
  /// </summary>
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgRankCropsInfoResponse")]
  [global::ProtoBuf.ProtoContract(Name="PBMsgRankCropsInfoResponse")]
  public class PBMsgRankCropsInfoResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgRankCropsInfoResponse() {}
    
    /// <summary>
    /// Initialized to an empty list, so an untouched response serializes with no rows and never
    /// hands out null unless the setter assigns it.
    /// </summary>
    private global::System.Collections.Generic.List<PBMsgRankCropsInfo> _rank_crops_list = new global::System.Collections.Generic.List<PBMsgRankCropsInfo>();
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Each row is written as a repeated &lt;rank_crops_list&gt; element, with Order=1 placing it
    /// first among the element members.
    /// </summary>
    [global::System.Xml.Serialization.XmlElement("rank_crops_list", Order=1)]
    public global::System.Collections.Generic.List<PBMsgRankCropsInfo> rank_crops_list
    {
      get { return _rank_crops_list; }
      set { _rank_crops_list = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Field-less request whose meaning comes from its type.
  /// </summary>
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgLivenessRequest")]
  [global::ProtoBuf.ProtoContract(Name="PBMsgLivenessRequest")]
  public class PBMsgLivenessRequest : global::ProtoBuf.IExtensible
  {
    public PBMsgLivenessRequest() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Liveness reply. ret_code and liveness are ZigZag ints, while reward_status and remain_time are
  /// unsigned.
  /// </summary>
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgLivenessResponse")]
  [global::ProtoBuf.ProtoContract(Name="PBMsgLivenessResponse")]
  public class PBMsgLivenessResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgLivenessResponse() {}

    private int _ret_code;
    /// <summary>
    /// Backing fields start at zero, which equals each DefaultValue, so a fresh response writes
    /// only the fields later set to non-zero values.
    /// </summary>
    private int _liveness;
    private uint _reward_status;
    private uint _remain_time;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Field 1 is a ZigZag result code, omitted when 0.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// Field 2 is ZigZag, so a liveness of 100 becomes 200 and is written as 10 C8 01.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="liveness", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="liveness")]
    public int liveness
    {
      get { return _liveness; }
      set { _liveness = value; }
    }
    /// <summary>
    /// reward_status is a plain uint here. Its meaning as a value or as bits is not defined in this
    /// class.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="reward_status")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reward_status
    {
      get { return _reward_status; }
      set { _reward_status = value; }
    }
    /// <summary>
    /// remain_time is unsigned, so it cannot hold a negative remainder. 0 is the default.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="remain_time")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint remain_time
    {
      get { return _remain_time; }
      set { _remain_time = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Asks to claim one reward, identified by reward_id.
  /// </summary>
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgLivenessGetRewardRequest")]
  [global::ProtoBuf.ProtoContract(Name="PBMsgLivenessGetRewardRequest")]
  public class PBMsgLivenessGetRewardRequest : global::ProtoBuf.IExtensible
  {
    public PBMsgLivenessGetRewardRequest() {}

    private int _reward_id;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// reward_id is ZigZag in field 1, so id 3 is written as 08 06. The id 0 equals the default and
    /// is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="reward_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="reward_id")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int reward_id
    {
      get { return _reward_id; }
      set { _reward_id = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Reply to a reward claim: a result code plus the updated reward_status.
  /// </summary>
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgLivenessGetRewardResponse")]
  [global::ProtoBuf.ProtoContract(Name="PBMsgLivenessGetRewardResponse")]
  public class PBMsgLivenessGetRewardResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgLivenessGetRewardResponse() {}

    private int _ret_code;
    private uint _reward_status;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Field 1 is a ZigZag result code, not written when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// Field 2 is an unsigned varint. Returning reward_status 0 leaves it off the wire, and the
    /// reader still sees 0.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="reward_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="reward_status")]
    public uint reward_status
    {
      get { return _reward_status; }
      set { _reward_status = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Field-less request; the type alone carries the intent.
  /// </summary>
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgCancelMatingRequest")]
  [global::ProtoBuf.ProtoContract(Name="PBMsgCancelMatingRequest")]
  public class PBMsgCancelMatingRequest : global::ProtoBuf.IExtensible
  {
    public PBMsgCancelMatingRequest() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Reply with a result code and the match status after cancelling.
  /// </summary>
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgCancelMatchingResponse")]
  [global::ProtoBuf.ProtoContract(Name="PBMsgCancelMatchingResponse")]
  public class PBMsgCancelMatchingResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgCancelMatchingResponse() {}

    private int _ret_code;
    /// <summary>
    /// Initializing to EMatchStatus_UnMatching keeps the field equal to its DefaultValue. A fresh
    /// response therefore skips field 2, and a reader that gets no field 2 keeps this initializer
    /// value, because protobuf-net only assigns the fields that are present.
    /// </summary>
    private EMatchStatus _status = EMatchStatus.EMatchStatus_UnMatching;
    private global::ProtoBuf.IExtension extensionObject;

    [global::System.Xml.Serialization.XmlAttribute(AttributeName="ret_code")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// The enum is written as its underlying integer varint under field 2.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="status")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(EMatchStatus.EMatchStatus_UnMatching)]
    public EMatchStatus status
    {
      get { return _status; }
      set { _status = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Field-less request.
  /// </summary>
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgCancelReadyStatusRequest")]
  [global::ProtoBuf.ProtoContract(Name="PBMsgCancelReadyStatusRequest")]
  public class PBMsgCancelReadyStatusRequest : global::ProtoBuf.IExtensible
  {
    public PBMsgCancelReadyStatusRequest() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Reply with a result code and the ready status after cancelling.
  /// </summary>
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgCancelReadyStatusResponse")]
  [global::ProtoBuf.ProtoContract(Name="PBMsgCancelReadyStatusResponse")]
  public class PBMsgCancelReadyStatusResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgCancelReadyStatusResponse() {}

    private int _ret_code;
    /// <summary>
    /// Starts at EReadyStatus_UnReady, the same value as its DefaultValue. Both encoders leave it
    /// out until it changes, and a decoder that gets no field 2 keeps this value.
    /// </summary>
    private EReadyStatus _status = EReadyStatus.EReadyStatus_UnReady;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="ret_code")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// Field 2 holds the enum's underlying integer as a varint.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="status")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(EReadyStatus.EReadyStatus_UnReady)]
    public EReadyStatus status
    {
      get { return _status; }
      set { _status = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Field-less request for the caller's magic pet data.
  /// </summary>
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgMagicPetInfoRequest")]
  [global::ProtoBuf.ProtoContract(Name="PBMsgMagicPetInfoRequest")]
  public class PBMsgMagicPetInfoRequest : global::ProtoBuf.IExtensible
  {
    public PBMsgMagicPetInfoRequest() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Lists the pets plus the ids of the battle pet and the gift pet, and a gift effect name.
  /// </summary>
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgMagicPetInfoResponse")]
  [global::ProtoBuf.ProtoContract(Name="PBMsgMagicPetInfoResponse")]
  public class PBMsgMagicPetInfoResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgMagicPetInfoResponse() {}

    private int _ret_code;
    /// <summary>
    /// protobuf-net appends decoded items to the existing list, so a response reused for a second
    /// read would collect both sets of entries. Starting empty avoids null on an untouched message.
    /// </summary>
    private global::System.Collections.Generic.List<PBMagicPetItem> _magic_pet_list = new global::System.Collections.Generic.List<PBMagicPetItem>();
    private int _battle_magic_pet_id;
    private int _gift_magic_pet_id;
    private string _gift_effect_name = string.Empty;
    private global::ProtoBuf.IExtension extensionObject;

    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// Field 2 holds each PBMagicPetItem as a length-delimited sub-message, one entry per item. In
    /// XML each item is a separate &lt;magic_pet_list&gt; element.
    /// </summary>
    [global::System.Xml.Serialization.XmlElement("magic_pet_list", Order=2)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"magic_pet_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBMagicPetItem> magic_pet_list
    {
      get { return _magic_pet_list; }
      set { _magic_pet_list = value; }
    }

    /// <summary>
    /// TwosComplement on a signed int means a negative id such as -1 takes ten bytes as a
    /// sign-extended varint, while ids from 0 to 127 take one byte.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="battle_magic_pet_id")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"battle_magic_pet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int battle_magic_pet_id
    {
      get { return _battle_magic_pet_id; }
      set { _battle_magic_pet_id = value; }
    }
    /// <summary>
    /// Same encoding as battle_magic_pet_id, in field 4. The id 0 is the default and is not
    /// written.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="gift_magic_pet_id")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gift_magic_pet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gift_magic_pet_id
    {
      get { return _gift_magic_pet_id; }
      set { _gift_magic_pet_id = value; }
    }
    /// <summary>
    /// Field 5 is a length-prefixed UTF-8 string that starts as string.Empty. An empty name is not
    /// written.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="gift_effect_name")]
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gift_effect_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string gift_effect_name
    {
      get { return _gift_effect_name; }
      set { _gift_effect_name = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }


    /// <summary>
    /// Field-less request. The expression body of GetExtensionObject behaves the same as the block
    /// bodies in the other classes.
    /// </summary>
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgMagicPetTeamSlotRequest")]
    [global::ProtoBuf.ProtoContract(Name="PBMsgMagicPetTeamSlotRequest")]
    public class PBMsgMagicPetTeamSlotRequest : global::ProtoBuf.IExtensible
    {
      public PBMsgMagicPetTeamSlotRequest() {}
      
      private global::ProtoBuf.IExtension extensionObject;
      /// <summary>
      /// Forwards straight to Extensible.GetExtensionObject, which reads or allocates this
      /// instance's extensionObject according to createIfMissing.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    

  /// <summary>
  /// Asks to activate the pet given by magic_pet_id.
  /// </summary>
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgMagicPetActiveRequest")]
  [global::ProtoBuf.ProtoContract(Name="PBMsgMagicPetActiveRequest")]
  public class PBMsgMagicPetActiveRequest : global::ProtoBuf.IExtensible
  {
    public PBMsgMagicPetActiveRequest() {}

    private int _magic_pet_id;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Field 1 is an unsigned-style varint of a signed int: id 42 is written as 08 2A, and negative
    /// ids cost ten bytes.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="magic_pet_id")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"magic_pet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int magic_pet_id
    {
      get { return _magic_pet_id; }
      set { _magic_pet_id = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Reply carrying a result code and the single pet record.
  /// </summary>
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgMagicPetActiveResponse")]
  [global::ProtoBuf.ProtoContract(Name="PBMsgMagicPetActiveResponse")]
  public class PBMsgMagicPetActiveResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgMagicPetActiveResponse() {}

    private int _ret_code;
    /// <summary>
    /// Null by default. Readers must check magic_pet for null before use, since the property
    /// returns whatever was last assigned.
    /// </summary>
    private PBMagicPetItem _magic_pet = null;
    private global::ProtoBuf.IExtension extensionObject;

    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// DefaultValue(null) makes XmlSerializer leave out the &lt;magic_pet&gt; element while it is
    /// null. Order=2 fixes its position among the element members.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("magic_pet", Order=2)]
    public PBMagicPetItem magic_pet
    {
      get { return _magic_pet; }
      set { _magic_pet = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Asks to upgrade the pet given by magic_pet_id. It has the same shape as
  /// PBMsgMagicPetActiveRequest.
  /// </summary>
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgMagicPetUpgradeRequest")]
  [global::ProtoBuf.ProtoContract(Name="PBMsgMagicPetUpgradeRequest")]
  public class PBMsgMagicPetUpgradeRequest : global::ProtoBuf.IExtensible
  {
    public PBMsgMagicPetUpgradeRequest() {}

    private int _magic_pet_id;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Field 1 uses TwosComplement, matching the active request, so both requests encode the same
    /// id with the same bytes.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttribute(AttributeName="magic_pet_id")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"magic_pet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int magic_pet_id
      {
        get { return _magic_pet_id; }
        set { _magic_pet_id = value; }
      }
      
      
    /// <summary>
    /// Expression-bodied form of the same extension hook, returning this request's own extension
    /// object.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
