/*
 * Defines a data contract pairing an integer rank with a list of PBMsgItemQuantity rewards, for
 * protobuf-net and XmlSerializer.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;
using Tbs;

namespace ZentaRix
{
  [Serializable, ProtoContract(Name = @"PBStoreReward"), XmlType(TypeName = "PBStoreReward")]
  public class PBStoreReward : IExtensible
  {
    public PBStoreReward() {}
    
    private int _rank = default(int);
    /// <summary>
    /// ZigZag keeps negative ranks short on the wire. For example, -1 encodes as 1 and 1 encodes as
    /// 2, one byte each, whereas a plain two's complement -1 takes ten bytes.
    /// </summary>
    [XmlAttribute("rank"), ProtoMember(1, IsRequired = false, Name = @"rank", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private List<PBMsgItemQuantity> _reward_list = new List<PBMsgItemQuantity>();
    [ProtoMember(2, Name = @"reward_list", DataFormat = DataFormat.Default)]
    [XmlElement("reward_list", Order = 2)]
    public List<PBMsgItemQuantity> reward_list
    {
      get { return _reward_list; }
      set { _reward_list = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
