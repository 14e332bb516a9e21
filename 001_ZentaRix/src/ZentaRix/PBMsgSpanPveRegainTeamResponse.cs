/*
 * Answers a team recovery request with a return code, the role id, an operation type and a team
 * id. ret_code, role_id and team_id are protobuf fields 1, 2 and 4, and every property is an XML
 * attribute. Protobuf fields the class does not declare are kept in the extension object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBMsgSpanPveRegainTeamResponse"), ProtoContract(Name="PBMsgSpanPveRegainTeamResponse")]
    public class PBMsgSpanPveRegainTeamResponse : IExtensible
    {
        private int _ret_code;
        private uint _role_id;
        private uint _op_type;
        private uint _team_id;
        private IExtension extensionObject;
        
        /// <summary>
        /// Lazily created store for unrecognised protobuf fields.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// ZigZag encoding: -4 is written as 7 and 4 as 8. The int 0 default also keeps a zero code
        /// out of the XML.
        /// </summary>
        [DefaultValue((int) 0), XmlAttribute("ret_code"), ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=DataFormat.ZigZag)]
        public int ret_code
        {
            get
            {
                return this._ret_code;
            }
            set
            {
                this._ret_code = value;
            }
        }
        
        /// <summary>
        /// Field 2 echoes the role id as a uint varint.
        /// </summary>
        [XmlAttribute("role_id"), DefaultValue((long) 0), ProtoMember(2, IsRequired=false, Name="role_id", DataFormat=DataFormat.TwosComplement)]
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
        /// A uint written as the XML attribute op_type. The code gives its values no meaning.
        /// </summary>
        [XmlAttribute("op_type"), DefaultValue((long) 0)]
        public uint op_type
        {
            get
            {
                return this._op_type;
            }
            set
            {
                this._op_type = value;
            }
        }
        
        /// <summary>
        /// Field 4, a uint team id. When the field is absent, it reads as 0.
        /// </summary>
        [ProtoMember(4, IsRequired=false, Name="team_id", DataFormat=DataFormat.TwosComplement), XmlAttribute("team_id"), DefaultValue((long) 0)]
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
