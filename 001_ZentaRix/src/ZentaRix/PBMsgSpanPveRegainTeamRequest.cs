/*
 * Requests team recovery for a role in a dungeon by id. role_id is protobuf field 1, and both
 * properties are written by XmlSerializer as attributes. Unknown protobuf fields are stored in the
 * lazily created extension object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBMsgSpanPveRegainTeamRequest"), ProtoContract(Name="PBMsgSpanPveRegainTeamRequest")]
    public class PBMsgSpanPveRegainTeamRequest : IExtensible
    {
        private uint _role_id;
        private ulong _dun_id;
        private IExtension extensionObject;
        
        /// <summary>
        /// Returns the extension store, creating it only when asked to.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Field 1 is a uint varint. A missing role id reads back as 0.
        /// </summary>
        [XmlAttribute("role_id"), ProtoMember(1, IsRequired=false, Name="role_id", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0)]
        public uint role_id
        {
            get
            {
                return this._role_id;
            }
            set
            {
                this._role_id = value;
            }
        }
        
        /// <summary>
        /// The 64-bit dungeon id, written as the XML attribute dun_id.
        /// </summary>
        [XmlAttribute("dun_id"), DefaultValue((float) 0)]
        public ulong dun_id
        {
            get
            {
                return this._dun_id;
            }
            set
            {
                this._dun_id = value;
            }
        }
    }
}
