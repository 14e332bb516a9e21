/*
 * An empty protobuf message with no fields of its own. Its extension object keeps any unknown
 * fields read from the wire, so they survive re-serialization.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName = "PBBuyBackInfoRequest"), ProtoContract(Name = @"PBBuyBackInfoRequest")]
  public class PBBuyBackInfoRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
