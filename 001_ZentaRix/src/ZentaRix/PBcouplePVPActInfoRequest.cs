/*
 * Declares a message with no fields, so it encodes to zero bytes apart from any unknown fields
 * held in its extension object.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName="PBcouplePVPActInfoRequest"), ProtoContract(Name="PBcouplePVPActInfoRequest")]
  public class PBcouplePVPActInfoRequest : IExtensible
  {
    private IExtension extensionObject;
    
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  
}
