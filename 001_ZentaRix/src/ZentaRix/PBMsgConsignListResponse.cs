/*
 * Returns one page of consignment entries: a signed ret_code, a start_index, the repeated
 * consign_list and a total_count. Every int field uses ZigZag. The list entries are PBMsgConsign
 * sub-messages under tag 3.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName = "PBMsgConsignListResponse"), ProtoContract(Name = @"PBMsgConsignListResponse")]
  public class PBMsgConsignListResponse : IExtensible
  {
    /// <summary>
    /// Unlike the other responses in these files, ret_code here is a signed int in ZigZag form. A
    /// negative code such as -1 encodes as 1 and stays one byte.
    /// </summary>
    private int _ret_code = default(int);
    [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }

    private int _start_index = default(int);
    [ProtoMember(2, IsRequired = false, Name = @"start_index", DataFormat = DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("start_index")]
    public int start_index
    {
      get { return _start_index; }
      set { _start_index = value; }
    }

    /// <summary>
    /// Each PBMsgConsign is written as its own length-prefixed sub-message under tag 3. The list
    /// starts empty, so a page with no entries reads back as an empty list, not null.
    /// </summary>
    private List<PBMsgConsign> _consign_list = new List<PBMsgConsign>();
    [ProtoMember(3, Name = @"consign_list", DataFormat = DataFormat.Default)]
    [XmlElement("consign_list", Order = 3)]
    public List<PBMsgConsign> consign_list
    {
      get { return _consign_list; }
      set { _consign_list = value; }
    }

    private int _total_count = default(int);
    [ProtoMember(4, IsRequired = false, Name = @"total_count", DataFormat = DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("total_count")]
    public int total_count
    {
      get { return _total_count; }
      set { _total_count = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
