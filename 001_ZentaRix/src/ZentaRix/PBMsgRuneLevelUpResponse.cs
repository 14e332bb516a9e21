/*
 * Holds a result code, the mount slot as a ZigZag signed int, a rune slot as an unsigned varint,
 * and the rune's item data as a nested PBMsgItem message.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [global::System.Serializable, ProtoContract(Name=@"PBMsgRuneLevelUpResponse")]
  [XmlType(TypeName="PBMsgRuneLevelUpResponse")]
  
  public class PBMsgRuneLevelUpResponse : global::ProtoBuf.IExtensible
  {
		public PBMsgRuneLevelUpResponse() {}
		
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    [XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// mount_slotid has the same ZigZag encoding as in PBMsgRuneLevelUpRequest, so both sides must
    /// treat this field as sint32.
    /// </summary>
    private int _mount_slotid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mount_slotid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("mount_slotid")]
    public int mount_slotid
    {
      get { return _mount_slotid; }
      set { _mount_slotid = value; }
    }
    private uint _rune_slotid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rune_slotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("rune_slotid")]
    public uint rune_slotid
    {
      get { return _rune_slotid; }
      set { _rune_slotid = value; }
    }
    /// <summary>
    /// rune_item is null until set or decoded. When a reply carries no field 4 it stays null, so
    /// callers must test it before reading item data.
    /// </summary>
    private PBMsgItem _rune_item = null;
    /// <summary>
    /// It is written as a length-delimited nested message under key byte 0x22 (field 4, wire type
    /// 2).
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rune_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(default(PBMsgItem))]
    [XmlElement("rune_item", Order=4)]
    public PBMsgItem rune_item
    {
      get { return _rune_item; }
      set { _rune_item = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
