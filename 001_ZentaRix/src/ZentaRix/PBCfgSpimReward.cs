/*
 * Describes one reward entry identified by battle_round and round_idx, with a list of
 * PBCfgSpimItems and mail_id and mail_body strings; PBCfgSpimRewardInfo.rewards gathers these. All
 * members are XML-only: the ints and strings become attributes and each item becomes a repeated
 * items element.
 */
namespace ZentaRix
{
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBCfgSpimReward")]
  [global::ProtoBuf.ProtoContractAttribute(Name=@"PBCfgSpimReward")]
  public class PBCfgSpimReward : global::ProtoBuf.IExtensible
  {
    public PBCfgSpimReward() {}
    /// <summary>
    /// These two backing fields are declared ahead of the list while their properties come last;
    /// this only affects attribute order in the output, and attribute order carries no meaning in
    /// XML.
    /// </summary>
    private int _battle_round = default(int);
    private int _round_idx = default(int);

    /// <summary>
    /// Order = 2 fixes where items falls among element members for XmlSerializer; being a list it
    /// is written unwrapped as repeated items elements, and it starts empty rather than null.
    /// </summary>
    private global::System.Collections.Generic.List<ZentaRix.PBCfgSpimItems> _items = new global::System.Collections.Generic.List<ZentaRix.PBCfgSpimItems>();
    [global::System.Xml.Serialization.XmlElement("items", Order = 2)]
    public global::System.Collections.Generic.List<ZentaRix.PBCfgSpimItems> items
    {
      get { return _items; }
      set { _items = value; }
    }
    private string _mail_id = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("mail_id")]
    public string mail_id
    {
      get { return _mail_id; }
      set { _mail_id = value; }
    }
    private string _mail_body = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("mail_body")]
    public string mail_body
    {
      get { return _mail_body; }
      set { _mail_body = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("battle_round")]
    public int battle_round
    {
      get { return _battle_round; }
      set { _battle_round = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("round_idx")]
    public int round_idx
    {
      get { return _round_idx; }
      set { _round_idx = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
