/*
 * Carries the same four fields as PBFriendServerChangeHeadIconRequest plus new_time and ret_code;
 * all six are plain properties with XML attribute names and zero or empty defaults.
 */
using System;
using ProtoBuf;


namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFriendServerChangeHeadIconResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBFriendServerChangeHeadIconResponse")]
  public class PBFriendServerChangeHeadIconResponse : global::ProtoBuf.IExtensible
  {
    public PBFriendServerChangeHeadIconResponse() {}
    
    private ulong _src_char_id = default(ulong);
    [global::System.Xml.Serialization.XmlAttribute("src_char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong src_char_id
    {
      get { return _src_char_id; }
      set { _src_char_id = value; }
    }
    private ulong _is_update = default(ulong);
    [global::System.Xml.Serialization.XmlAttribute("is_update")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong is_update
    {
      get { return _is_update; }
      set { _is_update = value; }
    }
    private string _head_icon = "";
    [global::System.Xml.Serialization.XmlAttribute("head_icon")]
    [global::System.ComponentModel.DefaultValue("")]
    public string head_icon
    {
      get { return _head_icon; }
      set { _head_icon = value; }
    }
    /// <summary>
    /// cur_time and new_time are separate fields; nothing in this class keeps them in any order or
    /// relation to each other.
    /// </summary>
    private ulong _cur_time = default(ulong);
    [global::System.Xml.Serialization.XmlAttribute("cur_time")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong cur_time
    {
      get { return _cur_time; }
      set { _cur_time = value; }
    }
    private ulong _new_time = default(ulong);
    [global::System.Xml.Serialization.XmlAttribute("new_time")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong new_time
    {
      get { return _new_time; }
      set { _new_time = value; }
    }
    /// <summary>
    /// Unlike the signed ret_code in PBFriendServerAddFriendResponse, this one is a ulong, so it
    /// cannot hold a negative code; a value of 0 matches DefaultValue and is omitted from XML
    /// output.
    /// </summary>
    private ulong _ret_code = default(ulong);
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// Carries tags from the stream that this class has no member for, letting them pass through a
    /// read and a write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
