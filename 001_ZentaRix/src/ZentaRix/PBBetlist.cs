/*
 * Holds one bet_lv and byb_val pair that both protobuf-net (tags 1 and 2) and XmlSerializer (as
 * attributes) can read and write; PBBattleBetCfg keeps a list of these in bet_list.
 */
namespace ZentaRix
{
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBBetlist")]
  [global::ProtoBuf.ProtoContractAttribute(Name=@"PBBetlist")]
  public class PBBetlist : global::ProtoBuf.IExtensible
  {
    public PBBetlist() {}
    
    private int _bet_lv = default(int);
    /// <summary>
    /// ZigZag turns signed ints into small varints (0→0, -1→1, 1→2, -2→3), so small negative values
    /// stay one byte; a value equal to DefaultValue 0 is skipped on both protobuf and XML output.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bet_lv", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("bet_lv")]
    public int bet_lv
    {
      get { return _bet_lv; }
      set { _bet_lv = value; }
    }
    private int _byb_val = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"byb_val", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("byb_val")]
    public int byb_val
    {
      get { return _byb_val; }
      set { _byb_val = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
