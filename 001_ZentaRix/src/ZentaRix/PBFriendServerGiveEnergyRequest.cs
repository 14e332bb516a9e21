/*
 * Request with the same first four fields as PBFriendServerGatherEnergyRequest (two character ids,
 * is_all and src_vip_times) but no energy counts; all are ulongs that default to zero.
 */
using System;
using ProtoBuf;


namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFriendServerGiveEnergyRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBFriendServerGiveEnergyRequest")]
  public class PBFriendServerGiveEnergyRequest : global::ProtoBuf.IExtensible
  {
    public PBFriendServerGiveEnergyRequest() {}
    
    private ulong _src_char_id = default(ulong);
    [global::System.Xml.Serialization.XmlAttribute("src_char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong src_char_id
    {
      get { return _src_char_id; }
      set { _src_char_id = value; }
    }
    private ulong _dest_char_id = default(ulong);
    [global::System.Xml.Serialization.XmlAttribute("dest_char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong dest_char_id
    {
      get { return _dest_char_id; }
      set { _dest_char_id = value; }
    }
    /// <summary>
    /// is_all holds a full ulong and the class keeps any value, so a reader should not assume that
    /// only 0 or 1 arrives.
    /// </summary>
    private ulong _is_all = default(ulong);
    [global::System.Xml.Serialization.XmlAttribute("is_all")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong is_all
    {
      get { return _is_all; }
      set { _is_all = value; }
    }
    /// <summary>
    /// Each property set to 0 matches its DefaultValue and is left out of XML, so a reader cannot
    /// tell an explicit 0 from a missing attribute.
    /// </summary>
    private ulong _src_vip_times = default(ulong);
    [global::System.Xml.Serialization.XmlAttribute("src_vip_times")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong src_vip_times
    {
      get { return _src_vip_times; }
      set { _src_vip_times = value; }
    }
    /// <summary>
    /// Lazily created store for tags with no matching member.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
