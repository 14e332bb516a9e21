/*
 * Declares a message with no fields of its own; it encodes to zero bytes unless its extension
 * object holds unknown fields from a read.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName="PBcouplePVPEnterDungeonRequest"), ProtoContract(Name="PBcouplePVPEnterDungeonRequest")]
  public class PBcouplePVPEnterDungeonRequest : IExtensible
  {
    private IExtension extensionObject;
    
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  
}
