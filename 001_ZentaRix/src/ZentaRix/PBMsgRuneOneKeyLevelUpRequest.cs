/*
 * Carries only a mount slot, as a ZigZag-encoded signed int in protobuf field 1 that is also
 * mapped to an XML attribute.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [global::System.Serializable, ProtoContract(Name=@"PBMsgRuneOneKeyLevelUpRequest")]
  [XmlType(TypeName="PBMsgRuneOneKeyLevelUpRequest")]
  
  public class PBMsgRuneOneKeyLevelUpRequest : global::ProtoBuf.IExtensible
  {
		public PBMsgRuneOneKeyLevelUpRequest() {}
		
    /// <summary>
    /// A slot of 0 is the default and is omitted, so that request serializes to zero bytes. A slot
    /// of -1 would be sent as key byte 0x08 followed by the single byte 0x01.
    /// </summary>
    private int _mount_slotid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mount_slotid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("mount_slotid")]
    public int mount_slotid
    {
      get { return _mount_slotid; }
      set { _mount_slotid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
