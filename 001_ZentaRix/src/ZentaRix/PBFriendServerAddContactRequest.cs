/*
 * Carries a source and a destination character id as optional protobuf tags 1 and 2, which
 * XmlSerializer also reads as attributes; neither setter checks its value.
 */
using System;
using ProtoBuf;


namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFriendServerAddContactRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBFriendServerAddContactRequest")]
  public class PBFriendServerAddContactRequest : global::ProtoBuf.IExtensible
  {
    public PBFriendServerAddContactRequest() {}
    
    private ulong _src_char_id = default(ulong);
    /// <summary>
    /// With DefaultValue zero and IsRequired false, a zero id is left out when written and reads
    /// back as zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"src_char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("src_char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong src_char_id
    {
      get { return _src_char_id; }
      set { _src_char_id = value; }
    }
    private ulong _dest_char_id = default(ulong);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dest_char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("dest_char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong dest_char_id
    {
      get { return _dest_char_id; }
      set { _dest_char_id = value; }
    }
    /// <summary>
    /// Stores unknown tags so they survive a read and a rewrite; it is created lazily when
    /// createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
