/*
 * Request holding a character id, an is_update value, a head_icon string and a cur_time stamp,
 * each exposed as an XML attribute with a zero or empty default.
 */
using System;
using ProtoBuf;


namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFriendServerChangeHeadIconRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBFriendServerChangeHeadIconRequest")]
  public class PBFriendServerChangeHeadIconRequest : global::ProtoBuf.IExtensible
  {
    public PBFriendServerChangeHeadIconRequest() {}
    
    private ulong _src_char_id = default(ulong);
    [global::System.Xml.Serialization.XmlAttribute("src_char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong src_char_id
    {
      get { return _src_char_id; }
      set { _src_char_id = value; }
    }
    /// <summary>
    /// is_update is a ulong, not a bool, so the setter keeps any value it is given.
    /// </summary>
    private ulong _is_update = default(ulong);
    [global::System.Xml.Serialization.XmlAttribute("is_update")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong is_update
    {
      get { return _is_update; }
      set { _is_update = value; }
    }
    /// <summary>
    /// The setter accepts null without a check; XmlSerializer writes no attribute for null, so a
    /// reader of that XML gets the initial value back instead.
    /// </summary>
    private string _head_icon = "";
    [global::System.Xml.Serialization.XmlAttribute("head_icon")]
    [global::System.ComponentModel.DefaultValue("")]
    public string head_icon
    {
      get { return _head_icon; }
      set { _head_icon = value; }
    }
    private ulong _cur_time = default(ulong);
    [global::System.Xml.Serialization.XmlAttribute("cur_time")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong cur_time
    {
      get { return _cur_time; }
      set { _cur_time = value; }
    }
    /// <summary>
    /// Holds unread extension tags; GetExtensionObject creates it only when asked to.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
