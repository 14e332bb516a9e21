/*
 * Pairs a can_roll_prop_class integer with a roll_pro integer as one protobuf-net message, with
 * both written as XML attributes.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName="PBRoLLProp"), ProtoContract(Name="PBRoLLProp")]
  public class PBRoLLProp : IExtensible
  {
    /// <summary>
    /// Both fields use TwosComplement varints with a default of 0. A 0 is not written, a small
    /// positive value takes one or two bytes, and a negative value takes ten. For example,
    /// can_roll_prop_class 3 and roll_pro 0 encode to the two bytes 0x08 0x03.
    /// </summary>
    private int _can_roll_prop_class;
    private int _roll_pro;
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired = false, Name="can_roll_prop_class", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    [XmlAttribute("can_roll_prop_class")]
    public int can_roll_prop_class
    {
      get
      {
        return this._can_roll_prop_class;
      }
      set
      {
        this._can_roll_prop_class = value;
      }
    }
    
    [ProtoMember(2, IsRequired = false, Name="roll_pro", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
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
