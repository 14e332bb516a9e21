/*
 * Wraps three unsigned values, a mount slot, a fashion index and a buytime, as a protobuf-net
 * contract with XML attribute mappings, and does no validation of its own.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [global::System.Serializable, ProtoContract(Name=@"PBMsgMountBuyFashionRequest")]
  [XmlType(TypeName="PBMsgMountBuyFashionRequest")]
  
  public class PBMsgMountBuyFashionRequest : global::ProtoBuf.IExtensible
  {
		/// <summary>
		/// XmlSerializer needs this public parameterless constructor to create instances.
		/// </summary>
		public PBMsgMountBuyFashionRequest() {}
		
    private uint _mount_slotid;
    /// <summary>
    /// Field 1 uses wire key byte 0x08, which is the field number shifted left three bits with
    /// varint wire type 0. Values below 128 take one byte, so 300 takes two bytes (0xAC 0x02).
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mount_slotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("mount_slotid")]
    public uint mount_slotid
    {
      get { return _mount_slotid; }
      set { _mount_slotid = value; }
    }
    private uint _fashion_index;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fashion_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("fashion_index")]
    public uint fashion_index
    {
      get { return _fashion_index; }
      set { _fashion_index = value; }
    }
    /// <summary>
    /// buytime is sent as it is, and its default of 0 is left off the wire.
    /// </summary>
    private uint _buytime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"buytime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("buytime")]
    public uint buytime
    {
      get { return _buytime; }
      set { _buytime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
