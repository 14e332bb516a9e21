/*
 * Request pairing the caller's character id with a free-text info string on protobuf tag 2; no
 * length limit is applied to info.
 */
using System;
using ProtoBuf;


namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFriendServerSearchRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBFriendServerSearchRequest")]
  public class PBFriendServerSearchRequest : global::ProtoBuf.IExtensible
  {
    public PBFriendServerSearchRequest() {}
    
    private ulong _src_char_id = default(ulong);
    [global::System.Xml.Serialization.XmlAttribute("src_char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong src_char_id
    {
      get { return _src_char_id; }
      set { _src_char_id = value; }
    }
    private string _info = "";
    /// <summary>
    /// DataFormat.Default writes the string as length-prefixed UTF-8, and a null value is left out
    /// on write.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute("info")]
    [global::System.ComponentModel.DefaultValue("")]
    public string info
    {
      get { return _info; }
      set { _info = value; }
    }
    /// <summary>
    /// Store for unknown tags, made on the first request with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
