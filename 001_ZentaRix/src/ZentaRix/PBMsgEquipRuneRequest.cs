/*
 * Carries three unsigned numbers as a protobuf-net message that XmlSerializer can also map to XML,
 * with each property bound to its own wire field number. The properties are plain get/set wrappers
 * over private fields with no checks, so any uint passes through unchanged. Fields read from the
 * wire that this class does not declare are kept in an extension object, so they survive a
 * re-serialize.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [global::System.Serializable, ProtoContract(Name=@"PBMsgEquipRuneRequest")]
  [XmlType(TypeName="PBMsgEquipRuneRequest")]
   
  public class PBMsgEquipRuneRequest : global::ProtoBuf.IExtensible
  {
		public PBMsgEquipRuneRequest() {}
		
    private uint _des_mount_slotid;
    /// <summary>
    /// Field 1 is written as a plain varint. Because DefaultValue is 0, protobuf-net skips the
    /// field when the value is 0, so a reader gets 0 either way.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"des_mount_slotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("des_mount_slotid")]
    public uint des_mount_slotid
    {
      get { return _des_mount_slotid; }
      set { _des_mount_slotid = value; }
    }
    private uint _des_rune_index;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"des_rune_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("des_rune_index")]
    public uint des_rune_index
    {
      get { return _des_rune_index; }
      set { _des_rune_index = value; }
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
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
