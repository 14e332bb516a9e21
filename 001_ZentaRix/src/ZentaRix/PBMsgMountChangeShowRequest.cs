/*
 * Carries two unsigned values, a mount slot and a fashion index, as protobuf fields 1 and 2 and as
 * XML attributes. The properties store whatever they are given.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [global::System.Serializable, ProtoContract(Name=@"PBMsgMountChangeShowRequest")]
  [XmlType(TypeName="PBMsgMountChangeShowRequest")]
  
  public class PBMsgMountChangeShowRequest : global::ProtoBuf.IExtensible
  {
		public PBMsgMountChangeShowRequest() {}
		
    private uint _mount_slotid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mount_slotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("mount_slotid")]
    public uint mount_slotid
    {
      get { return _mount_slotid; }
      set { _mount_slotid = value; }
    }
    private uint _fashion_index;
    /// <summary>
    /// With both fields at 0 the serialized message is empty, because each default-valued field is
    /// omitted. It still decodes back to a request with both values 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fashion_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("fashion_index")]
    public uint fashion_index
    {
      get { return _fashion_index; }
      set { _fashion_index = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
