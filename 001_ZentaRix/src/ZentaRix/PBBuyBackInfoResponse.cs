/*
 * Pairs a ret_code with a repeated list of PBBuyBackItem entries under tag 2. The list has no
 * default value. It is written element by element, with each item as its own length-prefixed
 * sub-message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName = "PBBuyBackInfoResponse"), ProtoContract(Name = @"PBBuyBackInfoResponse")]
  public class PBBuyBackInfoResponse : IExtensible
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
    /// Starts as an empty list, so callers can add to it without a null check. An empty list writes
    /// nothing and reads back as empty.
    /// </summary>
    private List<PBBuyBackItem> _item_list = new List<PBBuyBackItem>();
    [ProtoMember(2, Name = @"item_list", DataFormat = DataFormat.Default)]
    [XmlElement("item_list", Order = 2)]
    public List<PBBuyBackItem> item_list
    {
      get { return _item_list; }
      set { _item_list = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
