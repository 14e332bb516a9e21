/*
 * Carries a repeated list of PBCoupleDungeonInfo entries and a buff_camp integer as one
 * protobuf-net message that also maps to XML.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  
  [Serializable, XmlType(TypeName="PBcouplePVPBattleInfoSync"), ProtoContract(Name="PBcouplePVPBattleInfoSync")]
  public class PBcouplePVPBattleInfoSync : IExtensible
  {
    /// <summary>
    /// Starts empty so decoded entries are appended in stream order; an empty list writes nothing.
    /// </summary>
    private List<PBCoupleDungeonInfo> _member_info = new List<PBCoupleDungeonInfo>();
    private int _buff_camp;
    private IExtension extensionObject;
    
    /// <summary>
    /// The list uses tag 2 and buff_camp uses tag 3. These numbers fix each field's wire identity,
    /// and the XML Order follows them.
    /// </summary>
    [ProtoMember(2, Name="member_info", DataFormat = DataFormat.Default)]
    [XmlElement("member_info", Order=2)]
    public List<PBCoupleDungeonInfo> member_info
    {
      get
      {
        return this._member_info;
      }
      set
      {
        this._member_info = value;
      }
    }
    
    [ProtoMember(3, IsRequired = false, Name="buff_camp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    [XmlAttribute("buff_camp")]
    public int buff_camp
    {
      get
      {
        return this._buff_camp;
      }
      set
      {
        this._buff_camp = value;
      }
    }
    
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  
}
