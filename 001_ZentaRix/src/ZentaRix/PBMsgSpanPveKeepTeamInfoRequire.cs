/*
 * Names a role and a dungeon id for a keep-team-info request. role_id is protobuf field 1 and both
 * properties are XML attributes. Unrecognised protobuf fields go into the lazily created extension
 * object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBMsgSpanPveKeepTeamInfoRequire"), ProtoContract(Name="PBMsgSpanPveKeepTeamInfoRequire")]
    public class PBMsgSpanPveKeepTeamInfoRequire : IExtensible
    {
        private uint _role_id;
        private ulong _dun_id;
        private IExtension extensionObject;
        
        /// <summary>
        /// The store is null until protobuf-net requests it with createIfMissing set.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Field 1, a uint varint of one to five bytes. An absent value deserializes as 0.
        /// </summary>
        [DefaultValue((long) 0), XmlAttribute("role_id"), ProtoMember(1, IsRequired=false, Name="role_id", DataFormat=DataFormat.TwosComplement)]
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
        /// A 64-bit dungeon id written as the XML attribute dun_id.
        /// </summary>
        [DefaultValue((float) 0), XmlAttribute("dun_id")]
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
