/*
 * Answers a refresh with an unsigned ret_code under tag 1 and the shop_id under tag 2 in ZigZag
 * form.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName = "PBShopRefreshResponse"), ProtoContract(Name = @"PBShopRefreshResponse")]
  public class PBShopRefreshResponse : IExtensible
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

    /// <summary>
    /// shop_id is tag 1 in PBShopRefreshRequest but tag 2 here, so a request's bytes cannot be read
    /// as this response. A 0 shop_id is not written.
    /// </summary>
    private int _shop_id = default(int);
    [ProtoMember(2, IsRequired = false, Name = @"shop_id", DataFormat = DataFormat.ZigZag)]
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
