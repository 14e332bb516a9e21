/*
 * Answers with one unsigned ret_code under tag 1, written as a plain varint. Since the field is
 * optional with default 0, a 0 code is not written, and the property reads 0 when nothing arrived.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName = "PBBackGoodsBuyResponse"), ProtoContract(Name = @"PBBackGoodsBuyResponse")]
  public class PBBackGoodsBuyResponse : IExtensible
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
