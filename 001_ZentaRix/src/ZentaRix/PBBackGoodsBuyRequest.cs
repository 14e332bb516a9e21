/*
 * Carries a single item_id as a protobuf message that can also be written to XML as an attribute.
 * The field is optional with a default of 0. Because of that, protobuf-net leaves it out of the
 * wire when it is 0, and a reader then sees 0.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName = "PBBackGoodsBuyRequest"), ProtoContract(Name = @"PBBackGoodsBuyRequest")]
  public class PBBackGoodsBuyRequest : IExtensible
  {
    private ulong _item_id = default(ulong);
    [ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(ulong))]
    [XmlAttribute("item_id")]
    public ulong item_id
    {
      get { return _item_id; }
      set { _item_id = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
