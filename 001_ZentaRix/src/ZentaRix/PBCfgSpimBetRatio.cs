/*
 * Describes a bet_min to bet_max range together with a list of PBCfgSpimItems, and is listed by
 * PBCfgSpimRewardDungeon.bet_ratio. None of its members carries a ProtoMember tag, so its data
 * travels through XmlSerializer as two attributes plus repeated items elements.
 */
namespace ZentaRix
{
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBCfgSpimBetRatio")]
  [global::ProtoBuf.ProtoContractAttribute(Name=@"PBCfgSpimBetRatio")]
  public class PBCfgSpimBetRatio : global::ProtoBuf.IExtensible
  {
    public PBCfgSpimBetRatio() {}
    private int _bet_min = default(int);
    private int _bet_max = default(int);

    /// <summary>
    /// Starts as an empty list, so callers can Add without a null check; because XmlElement is
    /// placed on a list, each entry is written as a sibling items element rather than inside a
    /// wrapper element.
    /// </summary>
    private global::System.Collections.Generic.List<ZentaRix.PBCfgSpimItems> _items = new global::System.Collections.Generic.List<ZentaRix.PBCfgSpimItems>();
    [global::System.Xml.Serialization.XmlElement("items", Order = 3)]
    public global::System.Collections.Generic.List<ZentaRix.PBCfgSpimItems> items
    {
      get { return _items; }
      set { _items = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("bet_min")]
    public int bet_min
    {
      get { return _bet_min; }
      set { _bet_min = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("bet_max")]
    public int bet_max
    {
      get { return _bet_max; }
      set { _bet_max = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
