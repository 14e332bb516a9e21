/*
 * Asks for a refresh of one shop, named by a ZigZag-encoded shop_id under tag 1. A shop_id of 0 is
 * omitted, which leaves an empty message on the wire.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName = "PBShopRefreshRequest"), ProtoContract(Name = @"PBShopRefreshRequest")]
  public class PBShopRefreshRequest : IExtensible
  {
    private int _shop_id = default(int);
    [ProtoMember(1, IsRequired = false, Name = @"shop_id", DataFormat = DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("shop_id")]
    public int shop_id
    {
      get { return _shop_id; }
      set { _shop_id = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
