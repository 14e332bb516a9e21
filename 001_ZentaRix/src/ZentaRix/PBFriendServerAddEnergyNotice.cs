/*
 * Notice carrying a source character id (tag 1) and an enerty_count (tag 2), both unsigned 64-bit
 * varints with zero as the default.
 */
using System;
using ProtoBuf;


namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFriendServerAddEnergyNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBFriendServerAddEnergyNotice")]
  public class PBFriendServerAddEnergyNotice : global::ProtoBuf.IExtensible
  {
    public PBFriendServerAddEnergyNotice() {}
    
    private ulong _src_char_id = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"src_char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("src_char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong src_char_id
    {
      get { return _src_char_id; }
      set { _src_char_id = value; }
    }
    private ulong _enerty_count = default(ulong);
    /// <summary>
    /// A count of zero equals DefaultValue, so neither protobuf-net nor XmlSerializer writes it; a
    /// reader that finds no tag 2 sees zero, so an absent count and a zero count look the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"enerty_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("enerty_count")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong enerty_count
    {
      get { return _enerty_count; }
      set { _enerty_count = value; }
    }
    /// <summary>
    /// Same lazily created store for unread tags as the other messages in this namespace.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
