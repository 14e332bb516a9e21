/*
 * Request naming a source and a destination character by ulong id, each an XML attribute that
 * defaults to zero.
 */
using System;
using ProtoBuf;


namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFriendServerRemoveFriendRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBFriendServerRemoveFriendRequest")]
  public class PBFriendServerRemoveFriendRequest : global::ProtoBuf.IExtensible
  {
    public PBFriendServerRemoveFriendRequest() {}
    
    private ulong _src_char_id = default(ulong);
    [global::System.Xml.Serialization.XmlAttribute("src_char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong src_char_id
    {
      get { return _src_char_id; }
      set { _src_char_id = value; }
    }
    /// <summary>
    /// No check stops dest_char_id from being zero or equal to src_char_id; both ids are kept as
    /// set.
    /// </summary>
    private ulong _dest_char_id = default(ulong);
    [global::System.Xml.Serialization.XmlAttribute("dest_char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong dest_char_id
    {
      get { return _dest_char_id; }
      set { _dest_char_id = value; }
    }
    /// <summary>
    /// Holds tags present on read that have no matching member, so they are written back out
    /// unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
