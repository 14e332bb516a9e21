/*
 * Request holding a character id, an int operate_type and a cd_time value; protobuf-net writes
 * cd_time as tag 3.
 */
using System;
using ProtoBuf;


namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFriendServerHeadIconCheckRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBFriendServerHeadIconCheckRequest")]
  public class PBFriendServerHeadIconCheckRequest : global::ProtoBuf.IExtensible
  {
    public PBFriendServerHeadIconCheckRequest() {}
    
    private ulong _src_char_id = default(ulong);
    [global::System.Xml.Serialization.XmlAttribute("src_char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong src_char_id
    {
      get { return _src_char_id; }
      set { _src_char_id = value; }
    }
    /// <summary>
    /// operate_type is a plain int, not an enum, so no set of allowed values is enforced here.
    /// </summary>
    private int _operate_type = default(int);
    [global::System.Xml.Serialization.XmlAttribute("operate_type")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int operate_type
    {
      get { return _operate_type; }
      set { _operate_type = value; }
    }
    private ulong _cd_time = default(ulong);
    /// <summary>
    /// A plain varint for an unsigned value; the member is optional with DefaultValue 0, so a
    /// cd_time of 0 is not written and a missing tag 3 decodes to 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cd_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("cd_time")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong cd_time
    {
      get { return _cd_time; }
      set { _cd_time = value; }
    }
    /// <summary>
    /// Unknown tags are held here between a read and a write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
