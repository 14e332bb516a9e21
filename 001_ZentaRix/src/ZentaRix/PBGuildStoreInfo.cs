/*
 * Snapshot of a guild store: an integer inventory type, repeated slot entries, an optional grid
 * message and a list of store messages. It is the payload of PBMsgGuildStoreNotice. The entries in
 * notice are the same PBStoreMessageParm type that PBMsgAddMessageNotice sends one at a time.
 */
namespace ZentaRix
{
  using ProtoBuf;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Xml.Serialization;

  [XmlType(TypeName="PBGuildStoreInfo"), Serializable, ProtoContract(Name="PBGuildStoreInfo")]
  public class PBGuildStoreInfo : IExtensible
  {
    private int _inv_type;
    /// <summary>
    /// Both lists start empty rather than null, so code that iterates slot_info or notice on a
    /// fresh instance sees zero items.
    /// </summary>
    private List<PBMsgInvSlot> _slot_info = new List<PBMsgInvSlot>();
    private PBMsgInvGrid _inv_grid;
    private List<PBStoreMessageParm> _notice = new List<PBStoreMessageParm>();
    private IExtension extensionObject;

    [XmlAttribute("inv_type"), DefaultValue(0), ProtoMember(1, IsRequired=false, Name="inv_type", DataFormat=DataFormat.ZigZag)]
    public int inv_type
    {
      get
      {
        return this._inv_type;
      }
      set
      {
        this._inv_type = value;
      }
    }

    /// <summary>
    /// Repeated field 2 without packing: every slot is written as its own length-prefixed entry, in
    /// list order.
    /// </summary>
    [XmlElement("slot_info", Order=2), ProtoMember(2, Name="slot_info", DataFormat=DataFormat.Default)]
    public List<PBMsgInvSlot> slot_info
    {
      get
      {
        return this._slot_info;
      }
      set
      {
        this._slot_info = value;
      }
    }

    [XmlElement("inv_grid", Order=3), DefaultValue((string) null), ProtoMember(3, IsRequired=false, Name="inv_grid", DataFormat=DataFormat.Default)]
    public PBMsgInvGrid inv_grid
    {
      get
      {
        return this._inv_grid;
      }
      set
      {
        this._inv_grid = value;
      }
    }

    [XmlElement("notice", Order=4), ProtoMember(4, Name="notice", DataFormat=DataFormat.Default)]
    public List<PBStoreMessageParm> notice
    {
      get
      {
        return this._notice;
      }
      set
      {
        this._notice = value;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
