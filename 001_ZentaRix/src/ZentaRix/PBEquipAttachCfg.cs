/*
 * Groups three repeated lists, of PBPropLib, PBEquipAttachOneCfg and PBRollRule items, into one
 * protobuf-net message that also serializes to XML as repeated elements in tag order. Repeated
 * fields carry no DefaultValue: each item is written once under its tag, and an empty list writes
 * nothing.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName="PBEquipAttachCfg"), ProtoContract(Name="PBEquipAttachCfg")]
  public class PBEquipAttachCfg : IExtensible
  {
    /// <summary>
    /// Each list starts empty, not null, so decoding appends into it and callers can add items
    /// without a null check.
    /// </summary>
    private List<PBPropLib> _lib_list = new List<PBPropLib>();
    private List<PBEquipAttachOneCfg> _equip_attach_list = new List<PBEquipAttachOneCfg>();
    private List<PBRollRule> _roll_rule_list = new List<PBRollRule>();
    private IExtension extensionObject;
    
    [ProtoMember(1, Name="lib_list", DataFormat = DataFormat.Default)]
    [XmlElement("lib_list", Order=1)]
    public List<PBPropLib> lib_list
    {
      get
      {
        return this._lib_list;
      }
      set
      {
        this._lib_list = value;
      }
    }
    
    [ProtoMember(2, Name="equip_attach_list", DataFormat = DataFormat.Default)]
    [XmlElement("equip_attach_list", Order=2)]
    public List<PBEquipAttachOneCfg> equip_attach_list
    {
      get
      {
        return this._equip_attach_list;
      }
      set
      {
        this._equip_attach_list = value;
      }
    }
    
    [ProtoMember(3, Name="roll_rule_list", DataFormat = DataFormat.Default)]
    [XmlElement("roll_rule_list", Order=3)]
    public List<PBRollRule> roll_rule_list
    {
      get
      {
        return this._roll_rule_list;
      }
      set
      {
        this._roll_rule_list = value;
      }
    }
    
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  
}
