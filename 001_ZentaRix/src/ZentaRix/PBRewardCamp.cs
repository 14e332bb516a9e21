/*
 * Defines a data contract that holds one camp, a list of per-member rewards and five optional
 * PBCfgSpimReward entries, for both protobuf-net (fields 1 to 7) and XmlSerializer (elements in
 * order 1 to 7). Each property only reads or writes its backing field, and protobuf fields this
 * class does not declare are kept in the extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;
using Tbs;

namespace ZentaRix
{
  [Serializable, ProtoContract(Name = @"PBRewardCamp"), XmlType(TypeName = "PBRewardCamp")]
  public class PBRewardCamp : IExtensible
  {
    public PBRewardCamp() {}
    
    private PBCamp _camp = null;
    /// <summary>
    /// Field number 1 and XML Order 1 identify this value in stored data, so renumbering breaks
    /// data written earlier. A null camp equals its DefaultValue, so it is not written.
    /// </summary>
    [XmlElement("camp", Order = 1), ProtoMember(1, IsRequired = false, Name = @"camp", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PBCamp camp
    {
      get { return _camp; }
      set { _camp = value; }
    }
    private List<PBMemberReward> _member_reward_list = new List<PBMemberReward>();
    /// <summary>
    /// On decode, entries are added to the list created by the field initializer. If nothing was
    /// sent, the list stays empty rather than null.
    /// </summary>
    [ProtoMember(2, Name = @"member_reward_list", DataFormat = DataFormat.Default)]
    [XmlElement("member_reward_list", Order = 2)]
    public List<PBMemberReward> member_reward_list
    {
      get { return _member_reward_list; }
      set { _member_reward_list = value; }
    }
    /// <summary>
    /// Fields 3 to 7 share one type, so only their numbers and names tell them apart; swapping two
    /// numbers would swap their data.
    /// </summary>
    private PBCfgSpimReward _dungeon = null;
    [XmlElement("dungeon", Order = 3), ProtoMember(3, IsRequired = false, Name = @"dungeon", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PBCfgSpimReward dungeon
    {
      get { return _dungeon; }
      set { _dungeon = value; }
    }
    private PBCfgSpimReward _guild = null;
    [XmlElement("guild", Order = 4), ProtoMember(4, IsRequired = false, Name = @"guild", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PBCfgSpimReward guild
    {
      get { return _guild; }
      set { _guild = value; }
    }
    private PBCfgSpimReward _guild_member = null;
    [XmlElement("guild_member", Order = 5), ProtoMember(5, IsRequired = false, Name = @"guild_member", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PBCfgSpimReward guild_member
    {
      get { return _guild_member; }
      set { _guild_member = value; }
    }
    private PBCfgSpimReward _gateway = null;
    [XmlElement("gateway", Order = 6), ProtoMember(6, IsRequired = false, Name = @"gateway", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PBCfgSpimReward gateway
    {
      get { return _gateway; }
      set { _gateway = value; }
    }
    private PBCfgSpimReward _guild_leader = null;
    [XmlElement("guild_leader", Order = 7), ProtoMember(7, IsRequired = false, Name = @"guild_leader", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PBCfgSpimReward guild_leader
    {
      get { return _guild_leader; }
      set { _guild_leader = value; }
    }
    /// <summary>
    /// Filled lazily by Extensible.GetExtensionObject when createIfMissing is true, so unknown
    /// fields survive a read and rewrite.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
