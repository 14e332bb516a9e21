/*
 * Describes one consignment entry: a 64-bit id, a uint sheet_id, and a signed quantity and price.
 * It is the list element of PBMsgConsignListResponse and the nested info of PBMsgMyConsign.
 * Changing a tag or format here therefore changes the wire form of both of those messages.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName = "PBMsgConsign"), ProtoContract(Name = @"PBMsgConsign")]
  public class PBMsgConsign : IExtensible
  {
    private ulong _id = default(ulong);
    [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(ulong))]
    [XmlAttribute("id")]
    public ulong id
    {
      get { return _id; }
      set { _id = value; }
    }

    private uint _sheet_id = default(uint);
    [ProtoMember(2, IsRequired = false, Name = @"sheet_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("sheet_id")]
    public uint sheet_id
    {
      get { return _sheet_id; }
      set { _sheet_id = value; }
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
    /// ZigZag-encoded like quantity. With 0 as the default, an entry priced at 0 carries no price
    /// field on the wire and reads back as 0.
    /// </summary>
    private int _price = default(int);
    [ProtoMember(4, IsRequired = false, Name = @"price", DataFormat = DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("price")]
    public int price
    {
      get { return _price; }
      set { _price = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
