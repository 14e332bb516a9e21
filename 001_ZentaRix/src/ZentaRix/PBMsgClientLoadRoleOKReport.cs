/*
 * Defines a message with no data fields of its own. Its encoded form is empty unless the extension
 * object holds unknown fields captured on an earlier read, which are written back out.
 */
using System;
using System.Xml.Serialization;
using global::System.IO;
using global::ProtoBuf;

namespace ZentaRix
{
    /// <summary> 客户端通知服务器已读取到角色数据 </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgClientLoadRoleOKReport")]
    [XmlType(TypeName = "PBMsgClientLoadRoleOKReport")]
    public partial class PBMsgClientLoadRoleOKReport : global::ProtoBuf.IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
