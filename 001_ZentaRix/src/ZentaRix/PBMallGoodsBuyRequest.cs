/*
 * Requests a purchase, carrying shop_id, goods_id and quantity under tags 1 to 3. The signed
 * shop_id and quantity use ZigZag, and goods_id uses a plain varint. Any field left at 0 is not
 * written, so a reader cannot tell 0 from absent.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName = "PBMallGoodsBuyRequest"), ProtoContract(Name = @"PBMallGoodsBuyRequest")]
  public class PBMallGoodsBuyRequest : IExtensible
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

    private uint _goods_id = default(uint);
    [ProtoMember(2, IsRequired = false, Name = @"goods_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("goods_id")]
    public uint goods_id
    {
      get { return _goods_id; }
      set { _goods_id = value; }
    }

    /// <summary>
    /// Signed and not checked here: any int, including 0 or a negative value, serializes as given.
    /// For example, -3 is written as ZigZag 5.
    /// </summary>
    private int _quantity = default(int);
    [ProtoMember(3, IsRequired = false, Name = @"quantity", DataFormat = DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("quantity")]
    public int quantity
    {
      get { return _quantity; }
      set { _quantity = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
