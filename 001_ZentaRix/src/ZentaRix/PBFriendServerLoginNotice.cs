/*
 * Notice holding a friend's character id and a nested PBCharFriendBase, with the id as an XML
 * attribute and the base as an element.
 */
using System;
using ProtoBuf;


namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFriendServerLoginNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBFriendServerLoginNotice")]
  public class PBFriendServerLoginNotice : global::ProtoBuf.IExtensible
  {
    public PBFriendServerLoginNotice() {}
    
    private ulong _friend_char_id = default(ulong);
    [global::System.Xml.Serialization.XmlAttribute("friend_char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong friend_char_id
    {
      get { return _friend_char_id; }
      set { _friend_char_id = value; }
    }
    /// <summary>
    /// Null both by default and by DefaultValue, so no element is written until one is assigned;
    /// consumers need to check for null.
    /// </summary>
    private PBCharFriendBase _char_base = null;
    /// <summary>
    /// Order = 3 sets the element's place in XML output.
    /// </summary>
    [global::System.Xml.Serialization.XmlElement(Order = 3)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBCharFriendBase char_base
    {
      get { return _char_base; }
      set { _char_base = value; }
    }
    /// <summary>
    /// Store for unknown tags.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
