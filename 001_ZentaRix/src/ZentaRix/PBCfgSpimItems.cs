/*
 * Pairs a sheet_id string with a count and is the element type of the items lists in
 * PBCfgSpimBetRatio and PBCfgSpimReward. Only count has a protobuf tag (2, ZigZag); sheet_id is
 * carried by XmlSerializer alone.
 */
namespace ZentaRix
{
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBCfgSpimItems")]
  [global::ProtoBuf.ProtoContractAttribute(Name=@"PBCfgSpimItems")]
  public class PBCfgSpimItems : global::ProtoBuf.IExtensible
  {
    public PBCfgSpimItems() {}
    private string _sheet_id = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("sheet_id")]
    public string sheet_id
    {
      get { return _sheet_id; }
      set { _sheet_id = value; }
    }
    private int _count = default(int);
    /// <summary>
    /// Changing tag 2 would stop previously encoded counts from being read back; a count of 0
    /// matches DefaultValue and is not written.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("count")]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
