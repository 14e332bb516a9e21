/*
 * Reply holding ret_code and left_cd as integers under fields 1 and 2, both ZigZag-encoded and
 * both omitted on write when 0.
 */
namespace ZentaRix
{
  using ProtoBuf;
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;

  [ProtoContract(Name="PBMsgGuildDismissResponse"), Serializable, XmlType(TypeName="PBMsgGuildDismissResponse")]
  public class PBMsgGuildDismissResponse : IExtensible
  {
    private int _ret_code;
    private int _left_cd;
    private IExtension extensionObject;

    [DefaultValue(0), XmlAttribute("ret_code"), ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=DataFormat.ZigZag)]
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

    /// <summary>
    /// left_cd is a plain int with no unit or range checks here. A negative value is accepted, and
    /// ZigZag keeps it short: -3 encodes as 5.
    /// </summary>
    [ProtoMember(2, IsRequired=false, Name="left_cd", DataFormat=DataFormat.ZigZag), DefaultValue(0), XmlAttribute("left_cd")]
    public int left_cd
    {
      get
      {
        return this._left_cd;
      }
      set
      {
        this._left_cd = value;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
