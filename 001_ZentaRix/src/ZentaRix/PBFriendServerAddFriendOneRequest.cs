/*
 * Request naming an add type plus source and destination character ids, on protobuf tags 1 to 3
 * and matching XML attributes; all three are optional on the wire.
 */
using System;
using ProtoBuf;


namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFriendServerAddFriendOneRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBFriendServerAddFriendOneRequest")]
  public class PBFriendServerAddFriendOneRequest : global::ProtoBuf.IExtensible
  {
    public PBFriendServerAddFriendOneRequest() {}
    
    /// <summary>
    /// Starts as EFriendAddType_Friend, which is also the DefaultValue, so that value is never
    /// written and a message with no tag 1 decodes back to it; a sender that leaves add_ty unset
    /// and one that sets it to Friend produce the same bytes.
    /// </summary>
    private EFriendAddType _add_ty = EFriendAddType.EFriendAddType_Friend;
    /// <summary>
    /// The enum travels as its integer value in a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"add_ty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("add_ty")]
    [global::System.ComponentModel.DefaultValue(EFriendAddType.EFriendAddType_Friend)]
    public EFriendAddType add_ty
    {
      get { return _add_ty; }
      set { _add_ty = value; }
    }
    private ulong _src_char_id = default(ulong);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"src_char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("src_char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong src_char_id
    {
      get { return _src_char_id; }
      set { _src_char_id = value; }
    }
    private ulong _dest_char_id = default(ulong);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dest_char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("dest_char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong dest_char_id
    {
      get { return _dest_char_id; }
      set { _dest_char_id = value; }
    }
    /// <summary>
    /// Unknown tags read from the stream are kept here and emitted again on write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
