/*
 * Groups two character ids with an int is_agree value; each property maps to an XML attribute of
 * the same name and starts at zero.
 */
using System;
using ProtoBuf;


namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFriendServerAddFriendAckRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBFriendServerAddFriendAckRequest")]
  public class PBFriendServerAddFriendAckRequest : global::ProtoBuf.IExtensible
  {
    public PBFriendServerAddFriendAckRequest() {}
    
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
    /// is_agree is an int rather than a bool, so values other than 0 and 1 are stored as given;
    /// XmlSerializer omits the attribute when it is 0 because that matches DefaultValue.
    /// </summary>
    private int _is_agree = default(int);
    [global::System.Xml.Serialization.XmlAttribute("is_agree")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int is_agree
    {
      get { return _is_agree; }
      set { _is_agree = value; }
    }
    /// <summary>
    /// Keeps tags that are seen on read but have no matching member, so they can be written back
    /// out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
