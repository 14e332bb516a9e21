/*
 * Report message with no declared fields, so a fresh instance serializes to an empty body. Unknown
 * fields read in are kept in the extension store.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
namespace ZentaRix
{
    [Serializable, ProtoContract(Name=@"PBMsgTeamMemberFollowLoseReport")]
    [XmlType(TypeName="PBMsgTeamMemberFollowLoseReport")]
    public class PBMsgTeamMemberFollowLoseReport : IExtensible
    {
        private IExtension extensionObject;
        public PBMsgTeamMemberFollowLoseReport() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
