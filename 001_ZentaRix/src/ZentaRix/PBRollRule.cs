/*
 * Holds a single roll_pro integer under tag 1 as a protobuf-net message that also writes it as an
 * XML attribute; a value of 0 is omitted, so the message then encodes to zero bytes.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName="PBRollRule"), ProtoContract(Name="PBRollRule")]
  public class PBRollRule : IExtensible
  {
    private int _roll_pro;
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired = false, Name="roll_pro", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    [XmlAttribute("roll_pro")]
    public int roll_pro
    {
      get
      {
        return this._roll_pro;
      }
      set
      {
        this._roll_pro = value;
      }
    }
    
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  
}
