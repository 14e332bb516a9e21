/*
 * Two contracts for protobuf-net and XmlSerializer: a request carrying two uint values, func_type
 * and func_id, and a record describing one tower by camp, a string id, a status and a type. Every
 * property only reads or writes its field, and each class keeps an extension object for wire
 * fields it does not declare.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Xml;
using System.Xml.Serialization;

namespace ZentaRix
{
  /// <summary>
  /// 战基查询 请求
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBBattleQueryRequest")]
  [XmlType(TypeName = "PBBattleQueryRequest")]
  public class PBBattleQueryRequest : IExtensible
  {
    public PBBattleQueryRequest() { }
  
    /// <summary>
    /// The field has no initializer, so it starts at 0, which equals DefaultValue((uint)0uL). A
    /// zero func_type or func_id is therefore omitted on the wire, and an absent tag decodes to 0.
    /// </summary>
    private uint _func_type;
    [ProtoMember(1, IsRequired = false, Name=@"func_type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue((uint)0uL)]
    [XmlAttribute("func_type")]
    public uint func_type
    {
      get { return _func_type; }
      set { _func_type = value; }
    }
    private uint _func_id;
    [ProtoMember(2, IsRequired = false, Name=@"func_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue((uint)0uL)]
    [XmlAttribute("func_id")]
    public uint func_id
    {
      get { return _func_id; }
      set { _func_id = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBBattlefieldTowerInfo")]
  [XmlType(TypeName = "PBBattlefieldTowerInfo")]
  public class PBBattlefieldTowerInfo : IExtensible
  {
    public PBBattlefieldTowerInfo() {}
    
    private uint _camp_id;
    [ProtoMember(1, IsRequired = false, Name=@"camp_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue((uint)0uL)]
    [XmlAttribute("camp_id")]
    public uint camp_id
    {
      get { return _camp_id; }
      set { _camp_id = value; }
    }
    /// <summary>
    /// Initialized to string.Empty to match DefaultValue(""), so an empty id is not sent and
    /// decodes back as empty rather than null.
    /// </summary>
    private string _create_id = string.Empty;
    [ProtoMember(2, IsRequired = false, Name=@"create_id", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    [XmlAttribute("create_id")]
    public string create_id
    {
      get { return _create_id; }
      set { _create_id = value; }
    }
    /// <summary>
    /// Without an initializer the field starts at the enum's zero value. The DefaultValue names
    /// EBattilefieldTower_NULL, and protobuf-net omits the field only when the value equals that
    /// member.
    /// </summary>
    private EBattlefieldTowerStatus _status;
    [ProtoMember(3, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(EBattlefieldTowerStatus.EBattilefieldTower_NULL)]
    [XmlAttribute("status")]
    public EBattlefieldTowerStatus status
    {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// Carries tag 5, and protobuf-net matches fields by tag number, so this number must stay as
    /// the peer expects. The field starts at and defaults to EBattilefieldTower_1st, so that type
    /// is never sent and an absent tag 5 decodes to it.
    /// </summary>
    private ETeamPVPTowerType _type = ETeamPVPTowerType.EBattilefieldTower_1st;
    [ProtoMember(5, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(ETeamPVPTowerType.EBattilefieldTower_1st)]
    [XmlAttribute("type")]
    public ETeamPVPTowerType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Unknown tags read from the wire are kept here and written back on re-serialization.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
