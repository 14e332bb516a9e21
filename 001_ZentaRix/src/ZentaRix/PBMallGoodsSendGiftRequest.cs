/*
 * Repeats the PBMallGoodsBuyRequest fields with the same tags and formats: shop_id, goods_id and
 * quantity under tags 1 to 3. It adds a 64-bit full_id under tag 4. Because the first three fields
 * match, both messages share the same wire layout for those tags, and a change to one should be
 * mirrored in the other.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName = "PBMallGoodsSendGiftRequest"), ProtoContract(Name = @"PBMallGoodsSendGiftRequest")]
  public class PBMallGoodsSendGiftRequest : IExtensible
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

    private int _quantity = default(int);
    [ProtoMember(3, IsRequired = false, Name = @"quantity", DataFormat = DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("quantity")]
    public int quantity
    {
      get { return _quantity; }
      set { _quantity = value; }
    }

    /// <summary>
    /// Unsigned 64-bit, written as a plain varint. Values up to 127 take one byte, and larger ones
    /// grow to at most ten bytes. Left unwritten when 0.
    /// </summary>
    private ulong _full_id = default(ulong);
    [ProtoMember(4, IsRequired = false, Name = @"full_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(ulong))]
    [XmlAttribute("full_id")]
    public ulong full_id
    {
      get { return _full_id; }
      set { _full_id = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
