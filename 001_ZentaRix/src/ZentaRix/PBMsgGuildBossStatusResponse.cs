/*
 * Message listing unsigned integer ids under repeated field 1, named closed_boss.
 */
namespace ZentaRix
{
  using ProtoBuf;
  using System;
  using System.Collections.Generic;
  using System.Xml.Serialization;

  [XmlType(TypeName="PBMsgGuildBossStatusResponse"), Serializable]
  [ProtoContract(Name="PBMsgGuildBossStatusResponse")]
  public class PBMsgGuildBossStatusResponse : IExtensible
  {
    private List<uint> _closed_boss = new List<uint>();
    private IExtension extensionObject;

    /// <summary>
    /// TwosComplement writes each uint as a plain varint. Packing is not enabled, so each element
    /// gets its own tag. An empty list writes nothing, and the backing list starts empty, so a
    /// fresh instance returns no null.
    /// </summary>
    [XmlElement("closed_boss", Order=1), ProtoMember(1, Name="closed_boss", DataFormat=DataFormat.TwosComplement)]
    public List<uint> closed_boss
    {
      get
      {
        return this._closed_boss;
      }
      set
      {
        this._closed_boss = value;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
