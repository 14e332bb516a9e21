/*
 * Message carrying one EGetGuildDayReward value under field 1.
 */
namespace ZentaRix
{
  using ProtoBuf;
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;

  [ProtoContract(Name="PBMsgGuildDayRewardInfoNotice"), XmlType(TypeName="PBMsgGuildDayRewardInfoNotice"), Serializable]
  public class PBMsgGuildDayRewardInfoNotice : IExtensible
  {
    private EGetGuildDayReward _getreward;
    private IExtension extensionObject;

    /// <summary>
    /// The enum is written as its underlying integer in plain varint form.
    /// EGetGuildDayReward_Un_Pickup is the declared default, so a value equal to it is not written,
    /// either to the protobuf stream or as an XML attribute.
    /// </summary>
    [DefaultValue(EGetGuildDayReward.EGetGuildDayReward_Un_Pickup), ProtoMember(1, IsRequired=false, Name="getreward", DataFormat=DataFormat.TwosComplement), XmlAttribute("getreward")]
    public EGetGuildDayReward getreward
    {
      get
      {
        return this._getreward;
      }
      set
      {
        this._getreward = value;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
