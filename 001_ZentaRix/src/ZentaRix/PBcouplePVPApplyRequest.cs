/*
 * Sends a single apply_status integer under tag 1 as a protobuf-net message, also written as an
 * XML attribute. A value of 0 matches the default and is not written, so the message is then
 * empty.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName="PBcouplePVPApplyRequest"), ProtoContract(Name="PBcouplePVPApplyRequest")]
  public class PBcouplePVPApplyRequest : IExtensible
  {
    private int _apply_status;
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired = false, Name="apply_status", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    [XmlAttribute("apply_status")]
    public int apply_status
    {
      get
      {
        return this._apply_status;
      }
      set
      {
        this._apply_status = value;
      }
    }
    
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  
}
