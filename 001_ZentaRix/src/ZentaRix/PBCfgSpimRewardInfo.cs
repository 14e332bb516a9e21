/*
 * Wraps a list of PBCfgSpimReward entries under one root so XmlSerializer can read the whole set
 * as repeated rewards elements.
 */
namespace ZentaRix
{
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBCfgSpimRewardInfo")]
  [global::ProtoBuf.ProtoContractAttribute(Name=@"PBCfgSpimRewardInfo")]
  public class PBCfgSpimRewardInfo : global::ProtoBuf.IExtensible
  {
    public PBCfgSpimRewardInfo() {}
    
    /// <summary>
    /// Starts as an empty list, so a document with no rewards elements still yields a usable, empty
    /// collection rather than null.
    /// </summary>
    private global::System.Collections.Generic.List<ZentaRix.PBCfgSpimReward> _rewards = new global::System.Collections.Generic.List<ZentaRix.PBCfgSpimReward>();
    [global::System.Xml.Serialization.XmlElement("rewards", Order = 1)]
    public global::System.Collections.Generic.List<ZentaRix.PBCfgSpimReward> rewards
    {
      get { return _rewards; }
      set { _rewards = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
