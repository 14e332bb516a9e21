/*
 * Carries a source mount slot and a source rune index as unsigned varints in protobuf fields 1 and
 * 2, also exposed as XML attributes.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [global::System.Serializable, ProtoContract(Name=@"PBMsgUnEquipRuneRequest")]
  [XmlType(TypeName="PBMsgUnEquipRuneRequest")]
  
  public class PBMsgUnEquipRuneRequest : global::ProtoBuf.IExtensible
  {
		/// <summary>
		/// protobuf-net and XmlSerializer use this public parameterless constructor to build the
		/// object before filling its fields.
		/// </summary>
		public PBMsgUnEquipRuneRequest() {}
		
    private uint _src_mount_slotid;
    /// <summary>
    /// Both fields default to 0 and are skipped when 0, so a reader cannot tell an explicit 0 from
    /// an absent field; it gets 0 in both cases.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"src_mount_slotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("src_mount_slotid")]
    public uint src_mount_slotid
    {
      get { return _src_mount_slotid; }
      set { _src_mount_slotid = value; }
    }
    private uint _src_rune_index;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"src_rune_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("src_rune_index")]
    public uint src_rune_index
    {
      get { return _src_rune_index; }
      set { _src_rune_index = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
