/*
 * Message with a single signed integer ret_code under field 1.
 */
namespace ZentaRix
{
  using ProtoBuf;
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;

  [ProtoContract(Name="PBMsgGetGuildDayRewardResponse"), Serializable, XmlType(TypeName="PBMsgGetGuildDayRewardResponse")]
  public class PBMsgGetGuildDayRewardResponse : IExtensible
  {
    private int _ret_code;
    private IExtension extensionObject;

    /// <summary>
    /// ZigZag keeps negative codes short on the wire: -1 encodes as 1 and 1 as 2. A value of 0
    /// matches the default and is not written, so a reader sees 0 when the field is absent.
    /// </summary>
    [ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=DataFormat.ZigZag), DefaultValue(0), XmlAttribute("ret_code")]
    public int ret_code
    {
      get
      {
        return this._ret_code;
      }
      set
      {
        this._ret_code = value;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
