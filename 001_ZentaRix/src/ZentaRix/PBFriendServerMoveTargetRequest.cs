/*
 * Request with a character id, from_ty and to_ty ints on protobuf tags 2 and 3, and a destination
 * character id; all of them map to XML attributes.
 */
using System;
using ProtoBuf;


namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFriendServerMoveTargetRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBFriendServerMoveTargetRequest")]
  public class PBFriendServerMoveTargetRequest : global::ProtoBuf.IExtensible
  {
    public PBFriendServerMoveTargetRequest() {}
    
    private ulong _src_char_id = default(ulong);
    [global::System.Xml.Serialization.XmlAttribute("src_char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong src_char_id
    {
      get { return _src_char_id; }
      set { _src_char_id = value; }
    }
    private int _from_ty = default(int);
    /// <summary>
    /// TwosComplement on an int writes non-negative values as short varints (3, for example, takes
    /// one byte), but a negative value is sign-extended and takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"from_ty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("from_ty")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int from_ty
    {
      get { return _from_ty; }
      set { _from_ty = value; }
    }
    /// <summary>
    /// No check here stops from_ty and to_ty from being equal or out of range; both keep whatever
    /// the caller assigns. Zero is not written for either because it matches DefaultValue.
    /// </summary>
    private int _to_ty = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"to_ty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("to_ty")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int to_ty
    {
      get { return _to_ty; }
      set { _to_ty = value; }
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
    /// Keeps tags read from the stream that have no member here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
