/*
 * Holds a result code, a slot_id and an exp value, all signed ints in ZigZag form as protobuf
 * fields 1 to 3.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [global::System.Serializable, ProtoContract(Name=@"PBMsgRuneOneKeyLevelUpResponse")]
  [XmlType(TypeName="PBMsgRuneOneKeyLevelUpResponse")]
  
  public class PBMsgRuneOneKeyLevelUpResponse : global::ProtoBuf.IExtensible
  {
		public PBMsgRuneOneKeyLevelUpResponse() {}
		
    private int _ret_code;
    /// <summary>
    /// Here ret_code is ZigZag, not the two's-complement form used by the other response classes,
    /// so a reader must decode it as sint32. With this encoding, -1 costs one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private int _slot_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"slot_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("slot_id")]
    public int slot_id
    {
      get { return _slot_id; }
      set { _slot_id = value; }
    }
    private int _exp;
    /// <summary>
    /// exp is signed and unchecked, so a negative value passes through as it is.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("exp")]
    public int exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
