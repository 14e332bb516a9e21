/*
 * Defines an empty protobuf-net and XML contract: it declares no fields of its own, and any wire
 * fields it receives are held in the extension object so they survive re-serialization.
 */
using ProtoBuf;
using System.Xml.Serialization;
using System;

namespace ZentaRix
{
    #region PBActivityTeamListRequest
    [ProtoContract(Name = "PBActivityTeamListRequest")]
    [Serializable, XmlType(TypeName = "PBActivityTeamListRequest")]
    public class PBActivityTeamListRequest : IExtensible
    {
        public PBActivityTeamListRequest() { }

        private IExtension extensionObject;
        //IExtensible.GetExtensionObject(bool createIfMissing)
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
}
