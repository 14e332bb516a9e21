/*
 * Asks about one shop, identified only by shop_id under tag 1 in ZigZag form. A shop_id of 0 is
 * not written, so the message then goes out with no fields at all.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName = "PBMallInfoRequest"), ProtoContract(Name = @"PBMallInfoRequest")]
  public class PBMallInfoRequest : IExtensible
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
