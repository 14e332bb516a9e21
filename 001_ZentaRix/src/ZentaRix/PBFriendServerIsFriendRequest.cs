/*
 * Request naming two characters, src_char_id and target_char_id, both ulongs that start at zero
 * and map to XML attributes; nothing compares them, so the two may be equal.
 */
using System;
using ProtoBuf;


namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFriendServerIsFriendRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBFriendServerIsFriendRequest")]
  public class PBFriendServerIsFriendRequest : global::ProtoBuf.IExtensible
  {
    public PBFriendServerIsFriendRequest() {}
    
    private ulong _src_char_id = default(ulong);
    [global::System.Xml.Serialization.XmlAttribute("src_char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong src_char_id
    {
      get { return _src_char_id; }
      set { _src_char_id = value; }
    }
    /// <summary>
    /// Uses target_char_id where sibling messages use dest_char_id, so code that copies between
    /// them must map the name by hand.
    /// </summary>
    private ulong _target_char_id = default(ulong);
    [global::System.Xml.Serialization.XmlAttribute("target_char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong target_char_id
    {
      get { return _target_char_id; }
      set { _target_char_id = value; }
    }
    /// <summary>
    /// Holds unread tags and is created only when asked for.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
