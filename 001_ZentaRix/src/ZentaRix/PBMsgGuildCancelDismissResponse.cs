/*
 * Reply message holding one ZigZag-encoded int ret_code under field 1.
 */
namespace ZentaRix
{
  using ProtoBuf;
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;

  [XmlType(TypeName="PBMsgGuildCancelDismissResponse"), Serializable, ProtoContract(Name="PBMsgGuildCancelDismissResponse")]
  public class PBMsgGuildCancelDismissResponse : IExtensible
  {
    private int _ret_code;
    private IExtension extensionObject;

    /// <summary>
    /// When ret_code equals its default of 0 the field is skipped on write, so a reader cannot tell
    /// an absent field from an explicit 0.
    /// </summary>
    [XmlAttribute("ret_code"), ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=DataFormat.ZigZag), DefaultValue(0)]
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
