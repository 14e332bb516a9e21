/*
 * Holds a signed result code, then the same slot, fashion index and buytime names as the purchase
 * request, plus an optional nested PBMsgMountFashion message. The scalar fields sit one field
 * number higher than in the request because ret_code takes field 1, so values must be copied
 * property by property and not matched by field number.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [global::System.Serializable, ProtoContract(Name=@"PBMsgMountBuyFashionResponse")]
  [XmlType(TypeName="PBMsgMountBuyFashionResponse")]
  
  public class PBMsgMountBuyFashionResponse : global::ProtoBuf.IExtensible
  {
		public PBMsgMountBuyFashionResponse() {}
		
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    [XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private uint _mount_slotid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mount_slotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("mount_slotid")]
    public uint mount_slotid
    {
      get { return _mount_slotid; }
      set { _mount_slotid = value; }
    }
    private uint _fashion_index;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fashion_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("fashion_index")]
    public uint fashion_index
    {
      get { return _fashion_index; }
      set { _fashion_index = value; }
    }
    private uint _buytime;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"buytime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("buytime")]
    public uint buytime
    {
      get { return _buytime; }
      set { _buytime = value; }
    }
    /// <summary>
    /// This field is null by default, and protobuf-net writes nothing for a null reference. A reply
    /// without field 5 therefore deserializes with mount_fashion still null, so readers must check
    /// it before use.
    /// </summary>
    private PBMsgMountFashion _mount_fashion = null;
    /// <summary>
    /// For a class type, DataFormat.Default means a length-prefixed nested message under field 5,
    /// with key byte 0x2A (5 shifted left three, wire type 2).
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mount_fashion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(default(PBMsgMountFashion))]
    [XmlElement("mount_fashion", Order=5)]
    public PBMsgMountFashion mount_fashion
    {
      get { return _mount_fashion; }
      set { _mount_fashion = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
