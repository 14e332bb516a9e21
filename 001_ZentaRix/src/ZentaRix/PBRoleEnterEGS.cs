/*
 * Describes a role entering, as a role id, a nested PBRoleInfoSync snapshot, a gateway id and a
 * connection type. The snapshot is a reference that starts null. Code that reads sync must handle
 * null unless something assigned it.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [ProtoBuf.ProtoContract(Name="PBRoleEnterEGS"), XmlType(TypeName="PBRoleEnterEGS"), Serializable]
    public class PBRoleEnterEGS : ProtoBuf.IExtensible
    {
        private uint _role_id;
        /// <summary>
        /// Null until set. There is no default instance, unlike the string and list fields in the
        /// other message types.
        /// </summary>
        private PBRoleInfoSync _sync;
        private uint _role_gateway_id;
        private ELoginConnectType _connect_type;
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => 
            ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="role_id", DataFormat=ProtoBuf.DataFormat.TwosComplement), XmlAttribute("role_id"), DefaultValue((long) 0L)]
        public uint role_id
        {
            get => _role_id;
            set => _role_id = value;
        }

        /// <summary>
        /// Written as a nested sync element at order 2. DefaultValue(null) lets XmlSerializer skip
        /// the element entirely when no snapshot is attached.
        /// </summary>
        [XmlElement("sync", Order=2), DefaultValue((string) null)]
        public PBRoleInfoSync sync
        {
            get => _sync;
            set => _sync = value;
        }

        [XmlAttribute("role_gateway_id"), DefaultValue((long) 0L)]
        public uint role_gateway_id
        {
            get => _role_gateway_id;
            set => _role_gateway_id = value;
        }

        /// <summary>
        /// A value of ELCT_None equals the default, so it is not written as an XML attribute.
        /// </summary>
        [XmlAttribute("connect_type"), DefaultValue(ELoginConnectType.ELCT_None)]
        public ELoginConnectType connect_type
        {
            get => _connect_type;
            set => _connect_type = value;
        }
    }
}
