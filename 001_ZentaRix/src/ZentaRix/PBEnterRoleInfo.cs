/*
 * Defines PBEnterRoleInfo, which holds a role id and a gateway id as unsigned 32-bit varints at
 * tags 1 and 2. It serializes with protobuf-net and XmlSerializer and keeps an extension store so
 * unknown fields survive a read and rewrite.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace ZentaRix
{
    #region Messages
    
    [Serializable, ProtoContract(Name = @"PBEnterRoleInfo"), XmlType(TypeName = "PBEnterRoleInfo")]
    public class PBEnterRoleInfo : IExtensible
    {
        private uint _role_id;
        [XmlAttribute("role_id")]
        [ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        /// <summary>
        /// Zero is the declared default, so a zero gateway_id is not written and reads back as
        /// zero.
        /// </summary>
        private uint _gateway_id;
        [XmlAttribute("gateway_id")]
        [ProtoMember(2, IsRequired = false, Name=@"gateway_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint gateway_id
        {
            get { return _gateway_id; }
            set { _gateway_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
}
