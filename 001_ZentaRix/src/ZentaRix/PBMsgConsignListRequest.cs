/*
 * Requests a page of consignment entries using a repeated id_list of uints, a signed type_key, and
 * start_index and number. The three ints use ZigZag. The ids are plain varints.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName = "PBMsgConsignListRequest"), ProtoContract(Name = @"PBMsgConsignListRequest")]
  public class PBMsgConsignListRequest : IExtensible
  {
    /// <summary>
    /// Repeated and not packed, so each id is written with its own tag 1 prefix, and an empty list
    /// writes nothing. It starts as an empty list and is only null if a caller assigns null.
    /// </summary>
    private List<uint> _id_list = new List<uint>();
    [ProtoMember(1, Name = @"id_list", DataFormat = DataFormat.TwosComplement)]
    [XmlElement("id_list", Order = 1)]
    public List<uint> id_list
    {
      get { return _id_list; }
      set { _id_list = value; }
    }

    private int _type_key = default(int);
    [ProtoMember(2, IsRequired = false, Name = @"type_key", DataFormat = DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("type_key")]
    public int type_key
    {
      get { return _type_key; }
      set { _type_key = value; }
    }

    /// <summary>
    /// start_index and number are plain ints with no bounds check here. Both default to 0 and are
    /// then omitted from the wire.
    /// </summary>
    private int _start_index = default(int);
    [ProtoMember(3, IsRequired = false, Name = @"start_index", DataFormat = DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("start_index")]
    public int start_index
    {
      get { return _start_index; }
      set { _start_index = value; }
    }

    private int _number = default(int);
    [ProtoMember(4, IsRequired = false, Name = @"number", DataFormat = DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("number")]
    public int number
    {
      get { return _number; }
      set { _number = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
