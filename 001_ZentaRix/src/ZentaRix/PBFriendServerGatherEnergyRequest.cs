/*
 * Request carrying source and destination character ids, an is_all value, src_vip_times and two
 * counts, now_enerty_count and limit_enerty_count; all are ulongs that start at zero and map to
 * XML attributes of the same name.
 */
using System;
using ProtoBuf;


namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFriendServerGatherEnergyRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBFriendServerGatherEnergyRequest")]
  public class PBFriendServerGatherEnergyRequest : global::ProtoBuf.IExtensible
  {
    public PBFriendServerGatherEnergyRequest() {}
    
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
    /// is_all is a ulong, not a bool, and the setter stores any value unchanged.
    /// </summary>
    private ulong _is_all = default(ulong);
    [global::System.Xml.Serialization.XmlAttribute("is_all")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong is_all
    {
      get { return _is_all; }
      set { _is_all = value; }
    }
    private ulong _src_vip_times = default(ulong);
    [global::System.Xml.Serialization.XmlAttribute("src_vip_times")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong src_vip_times
    {
      get { return _src_vip_times; }
      set { _src_vip_times = value; }
    }
    /// <summary>
    /// Nothing here ties now_enerty_count to limit_enerty_count: a caller may set now to 10 and
    /// limit to 5, and both are kept as given, so any check between them has to happen where the
    /// message is handled.
    /// </summary>
    private ulong _now_enerty_count = default(ulong);
    [global::System.Xml.Serialization.XmlAttribute("now_enerty_count")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong now_enerty_count
    {
      get { return _now_enerty_count; }
      set { _now_enerty_count = value; }
    }
    /// <summary>
    /// Because both counts are unsigned, neither can go negative; in an unchecked context,
    /// subtracting past zero in calling code wraps around, so 5 - 6 becomes 18446744073709551615.
    /// </summary>
    private ulong _limit_enerty_count = default(ulong);
    [global::System.Xml.Serialization.XmlAttribute("limit_enerty_count")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong limit_enerty_count
    {
      get { return _limit_enerty_count; }
      set { _limit_enerty_count = value; }
    }
    /// <summary>
    /// Holder for unread tags, created on demand.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
