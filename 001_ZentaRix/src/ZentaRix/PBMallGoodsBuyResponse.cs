/*
 * Answers a mall buy request with one unsigned ret_code under tag 1. Nothing here interprets the
 * code. A 0 code is omitted from the wire and reads back as the default 0.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName = "PBMallGoodsBuyResponse"), ProtoContract(Name = @"PBMallGoodsBuyResponse")]
  public class PBMallGoodsBuyResponse : IExtensible
  {
    private uint _ret_code = default(uint);
    [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("ret_code")]
    public uint ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
