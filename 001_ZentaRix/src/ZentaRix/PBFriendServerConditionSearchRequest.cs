/*
 * Search request holding the caller's character id, a condition type and a single int parameter,
 * each mapped to an XML attribute.
 */
using System;
using ProtoBuf;


namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFriendServerConditionSearchRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBFriendServerConditionSearchRequest")]
  public class PBFriendServerConditionSearchRequest : global::ProtoBuf.IExtensible
  {
    public PBFriendServerConditionSearchRequest() {}
    
    private ulong _src_char_id = default(ulong);
    [global::System.Xml.Serialization.XmlAttribute("src_char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong src_char_id
    {
      get { return _src_char_id; }
      set { _src_char_id = value; }
    }
    /// <summary>
    /// Defaults to EFriendCondtionType_Level, the same value given to DefaultValue, so output omits
    /// the attribute for Level and a reader that finds none gets Level back.
    /// </summary>
    private EFriendCondtionType _condition_type = EFriendCondtionType.EFriendCondtionType_Level;
    [global::System.Xml.Serialization.XmlAttribute("condition_type")]
    [global::System.ComponentModel.DefaultValue(EFriendCondtionType.EFriendCondtionType_Level)]
    public EFriendCondtionType condition_type
    {
      get { return _condition_type; }
      set { _condition_type = value; }
    }
    /// <summary>
    /// search_param is one signed int with no range check; a value of 0 is omitted from XML as the
    /// default.
    /// </summary>
    private int _search_param = default(int);
    [global::System.Xml.Serialization.XmlAttribute("search_param")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int search_param
    {
      get { return _search_param; }
      set { _search_param = value; }
    }
    /// <summary>
    /// Lazily created holder for unknown tags.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
