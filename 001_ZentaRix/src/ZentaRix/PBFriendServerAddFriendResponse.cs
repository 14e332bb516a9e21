/*
 * Reply carrying two character ids and a signed ret_code; ret_code is written by protobuf-net as
 * tag 3, and all three map to XML attributes.
 */
using System;
using ProtoBuf;


namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFriendServerAddFriendResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBFriendServerAddFriendResponse")]
  public class PBFriendServerAddFriendResponse : global::ProtoBuf.IExtensible
  {
    public PBFriendServerAddFriendResponse() {}
    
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
    private int _ret_code = default(int);
    /// <summary>
    /// ZigZag maps signed values to small unsigned ones, so -1 becomes 1 and 1 becomes 2, and each
    /// fits in one byte; under TwosComplement a negative int would take ten bytes. A value of 0 is
    /// omitted as the default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// Store for tags this class does not declare, created on first request.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
