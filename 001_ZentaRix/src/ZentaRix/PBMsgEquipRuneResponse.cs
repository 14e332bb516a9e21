/*
 * Holds a signed result code followed by five unsigned values, each bound to a protobuf field
 * number and an XML attribute. The shared names are shifted by one field number against
 * PBMsgEquipRuneRequest because ret_code takes field 1. For example, des_mount_slotid is field 2
 * here but field 1 in the request, so decoding one type as the other would misplace every value.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [global::System.Serializable, ProtoContract(Name=@"PBMsgEquipRuneResponse")]
  [XmlType(TypeName="PBMsgEquipRuneResponse")]
  
  public class PBMsgEquipRuneResponse : global::ProtoBuf.IExtensible
  {
		public PBMsgEquipRuneResponse() {}
		
    private int _ret_code;
    /// <summary>
    /// ret_code is an int in two's-complement varint form. A 0 takes one byte and is skipped as the
    /// default, while any negative value is sign-extended to 64 bits and always takes ten bytes on
    /// the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    [XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private uint _des_mount_slotid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"des_mount_slotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("des_mount_slotid")]
    public uint des_mount_slotid
    {
      get { return _des_mount_slotid; }
      set { _des_mount_slotid = value; }
    }
    private uint _des_rune_index;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"des_rune_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("des_rune_index")]
    public uint des_rune_index
    {
      get { return _des_rune_index; }
      set { _des_rune_index = value; }
    }
    private uint _rune_index;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rune_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("rune_index")]
    public uint rune_index
    {
      get { return _rune_index; }
      set { _rune_index = value; }
    }
    private uint _rune_bat_score;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rune_bat_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("rune_bat_score")]
    public uint rune_bat_score
    {
      get { return _rune_bat_score; }
      set { _rune_bat_score = value; }
    }
    private uint _rune_sheetid;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rune_sheetid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("rune_sheetid")]
    public uint rune_sheetid
    {
      get { return _rune_sheetid; }
      set { _rune_sheetid = value; }
    }
    /// <summary>
    /// Stores fields whose numbers this class does not declare. GetExtensionObject creates the
    /// store only when createIfMissing is true, so it stays null for messages with no unknown
    /// fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
