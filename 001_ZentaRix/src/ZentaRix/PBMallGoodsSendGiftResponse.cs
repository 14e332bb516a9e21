/*
 * Answers a gift-sending request with one unsigned ret_code under tag 1, encoded as a plain
 * varint. As with the other single-code responses, a 0 value is omitted from the wire, and the
 * property reads 0 when nothing was sent.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName = "PBMallGoodsSendGiftResponse"), ProtoContract(Name = @"PBMallGoodsSendGiftResponse")]
  public class PBMallGoodsSendGiftResponse : IExtensible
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
