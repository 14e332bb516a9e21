/*
 * Holds a signed result code in field 1, followed by the same slot and fashion index pair as the
 * show-change request, here as fields 2 and 3.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [global::System.Serializable, ProtoContract(Name=@"PBMsgMountChangeShowResponse")]
  [XmlType(TypeName="PBMsgMountChangeShowResponse")]
  
  public class PBMsgMountChangeShowResponse : global::ProtoBuf.IExtensible
  {
		public PBMsgMountChangeShowResponse() {}
		
    private int _ret_code;
    /// <summary>
    /// The result code uses two's-complement varint encoding. A negative code such as -1 costs ten
    /// bytes, 1 to 127 cost one byte, and 0 costs none because it is skipped.
    /// </summary>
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
    /// <summary>
    /// Fields from a schema with more members are held here and written back out when the object is
    /// serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
