/*
 * Sends a single floor_index integer under tag 1 as a protobuf-net message and an XML attribute.
 * An index of 0 equals the default, so it is not written and the encoded message is empty, which a
 * reader decodes back as 0.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName="PBcouplePVPEnterDungeonNotice"), ProtoContract(Name="PBcouplePVPEnterDungeonNotice")]
  public class PBcouplePVPEnterDungeonNotice : IExtensible
  {
    private int _floor_index;
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired = false, Name="floor_index", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    [XmlAttribute("floor_index")]
    public int floor_index
    {
      get
      {
        return this._floor_index;
      }
      set
      {
        this._floor_index = value;
      }
    }
    
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  
}
