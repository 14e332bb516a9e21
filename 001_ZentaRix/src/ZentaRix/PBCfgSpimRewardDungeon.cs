/*
 * Holds a list of PBCfgSpimBetRatio entries plus a lost_ratio float, read and written through
 * XmlSerializer.
 */
namespace ZentaRix
{
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBCfgSpimRewardDungeon")]
  [global::ProtoBuf.ProtoContractAttribute(Name=@"PBCfgSpimRewardDungeon")]
  public class PBCfgSpimRewardDungeon : global::ProtoBuf.IExtensible
  {
    public PBCfgSpimRewardDungeon() {}
    
    private global::System.Collections.Generic.List<ZentaRix.PBCfgSpimBetRatio> _bet_ratio = new global::System.Collections.Generic.List<ZentaRix.PBCfgSpimBetRatio>();
    [global::System.Xml.Serialization.XmlElement("bet_ratio", Order = 1)]
    public global::System.Collections.Generic.List<ZentaRix.PBCfgSpimBetRatio> bet_ratio
    {
      get { return _bet_ratio; }
      set { _bet_ratio = value; }
    }

    /// <summary>
    /// The initializer 0.5F must match DefaultValue(0.5F): a lost_ratio of 0.5 is left out when
    /// written, and reading it back relies on the field already holding 0.5; were the initializer
    /// 0, an omitted 0.5 would come back as 0.
    /// </summary>
    private float _lost_ratio = 0.5F;
    [global::System.ComponentModel.DefaultValue(0.5F)]
    [global::System.Xml.Serialization.XmlAttribute("lost_ratio")]
    public float lost_ratio
    {
      get { return _lost_ratio; }
      set { _lost_ratio = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
