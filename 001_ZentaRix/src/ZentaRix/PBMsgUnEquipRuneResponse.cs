/*
 * Holds a signed result code in field 1, the same source slot and rune index as the unequip
 * request moved to fields 2 and 3, and two more unsigned values, rune_bat_score and rune_sheetid,
 * in fields 4 and 5. All values are plain varints, and the properties store them with no checks.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [global::System.Serializable, ProtoContract(Name=@"PBMsgUnEquipRuneResponse")]
  [XmlType(TypeName="PBMsgUnEquipRuneResponse")]
  
  public class PBMsgUnEquipRuneResponse : global::ProtoBuf.IExtensible
  {
		public PBMsgUnEquipRuneResponse() {}
		
    private int _ret_code;
    /// <summary>
    /// ret_code is sign-extended on the wire, so a negative code takes ten bytes. Its default of 0
    /// is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    [XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private uint _src_mount_slotid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"src_mount_slotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("src_mount_slotid")]
    public uint src_mount_slotid
    {
      get { return _src_mount_slotid; }
      set { _src_mount_slotid = value; }
    }
    private uint _src_rune_index;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"src_rune_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("src_rune_index")]
    public uint src_rune_index
    {
      get { return _src_rune_index; }
      set { _src_rune_index = value; }
    }
    private uint _rune_bat_score;
    /// <summary>
    /// rune_bat_score is a uint varint in which each byte carries seven bits. Values up to 16383
    /// fit in two bytes, so 100000 takes three.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rune_bat_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("rune_bat_score")]
    public uint rune_bat_score
    {
      get { return _rune_bat_score; }
      set { _rune_bat_score = value; }
    }
    private uint _rune_sheetid;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rune_sheetid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("rune_sheetid")]
    public uint rune_sheetid
    {
      get { return _rune_sheetid; }
      set { _rune_sheetid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Returns this instance's extension store, creating it on first use only when createIfMissing
    /// is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
