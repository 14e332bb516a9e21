/*
 * Holds a mount slot, a bag type and a rune index, plus a list of further unsigned indices, as
 * protobuf fields 1 to 4. The first two are ZigZag-encoded signed ints, and the last two are plain
 * unsigned varints.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [global::System.Serializable, ProtoContract(Name=@"PBMsgRuneLevelUpRequest")]
  [XmlType(TypeName="PBMsgRuneLevelUpRequest")]
  
  public class PBMsgRuneLevelUpRequest : global::ProtoBuf.IExtensible
  {
		public PBMsgRuneLevelUpRequest() {}
		
    private int _mount_slotid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mount_slotid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("mount_slotid")]
    public int mount_slotid
    {
      get { return _mount_slotid; }
      set { _mount_slotid = value; }
    }
    private int _bag_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bag_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("bag_type")]
    public int bag_type
    {
      get { return _bag_type; }
      set { _bag_type = value; }
    }
    private uint _rune_index;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rune_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("rune_index")]
    public uint rune_index
    {
      get { return _rune_index; }
      set { _rune_index = value; }
    }
    /// <summary>
    /// The list starts empty, so callers can Add without a null check. protobuf-net appends decoded
    /// elements to the existing list, and an empty list writes nothing.
    /// </summary>
    private List<uint> _designer_index = new List<uint>();
    /// <summary>
    /// The list is not packed, so each element is written as its own field-4 key and varint. For
    /// example, [1, 2, 3] produces six bytes: 0x20 0x01 0x20 0x02 0x20 0x03.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Name=@"designer_index")]
    [XmlElement("designer_index", Order=4)]
    public List<uint> designer_index
    {
      get { return _designer_index; }
      set { _designer_index = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
