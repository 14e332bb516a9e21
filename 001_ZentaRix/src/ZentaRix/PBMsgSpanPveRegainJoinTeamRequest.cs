/*
 * Asks to rejoin a team, carrying a role id and a team id. They map to protobuf fields 1 and 2 and
 * to XML attributes of the same names. Fields this class does not declare are kept in the
 * extension object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    [Serializable, ProtoContract(Name="PBMsgSpanPveRegainJoinTeamRequest"), XmlType(TypeName="PBMsgSpanPveRegainJoinTeamRequest")]
    public class PBMsgSpanPveRegainJoinTeamRequest : IExtensible
    {
        private uint _role_id;
        private uint _team_id;
        private IExtension extensionObject;
        
        /// <summary>
        /// Protobuf-net's helper creates the extension store only when createIfMissing is true.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Field 1, a uint varint. For example, 150 takes two bytes.
        /// </summary>
        [DefaultValue((long) 0), ProtoMember(1, IsRequired=false, Name="role_id", DataFormat=DataFormat.TwosComplement), XmlAttribute("role_id")]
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
        /// Field 2, a uint team id. If the sender leaves it out, the reader sees 0, the same as an
        /// explicit zero team id.
        /// </summary>
        [XmlAttribute("team_id"), DefaultValue((long) 0), ProtoMember(2, IsRequired=false, Name="team_id", DataFormat=DataFormat.TwosComplement)]
        public uint team_id
        {
            get
            {
                return this._team_id;
            }
            set
            {
                this._team_id = value;
            }
        }
    }
}
