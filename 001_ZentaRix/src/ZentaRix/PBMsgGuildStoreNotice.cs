/*
 * Notice wrapping one PBGuildStoreInfo under field 1, so a full store snapshot with its slots,
 * grid and message list is sent as one nested message.
 */
namespace ZentaRix
{
  using ProtoBuf;
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;

  [ProtoContract(Name="PBMsgGuildStoreNotice"), Serializable, XmlType(TypeName="PBMsgGuildStoreNotice")]
  public class PBMsgGuildStoreNotice : IExtensible
  {
    private PBGuildStoreInfo _info;
    private IExtension extensionObject;

    /// <summary>
    /// Null unless set; a null info writes no field 1, so a receiver has to handle the snapshot
    /// being absent.
    /// </summary>
    [XmlElement("info", Order=1), DefaultValue((string) null), ProtoMember(1, IsRequired=false, Name="info", DataFormat=DataFormat.Default)]
    public PBGuildStoreInfo info
    {
      get
      {
        return this._info;
      }
      set
      {
        this._info = value;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
