/*
 * Answers a sign-up request with a return code, the role id, the apply cost and the match id.
 * ret_code and role_id are protobuf fields 1 and 2, and all four properties map to XML attributes.
 * Protobuf fields the class does not declare are kept in the extension object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBMsgGuildSpanSignResponse"), ProtoContract(Name="PBMsgGuildSpanSignResponse")]
    public class PBMsgGuildSpanSignResponse : IExtensible
    {
        private int _ret_code;
        private uint _role_id;
        private int _apply_cost;
        private ulong _match_id;
        private IExtension extensionObject;
        
        /// <summary>
        /// Protobuf-net's Extensible helper creates the store only when createIfMissing is true.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// ZigZag encoding: -1 is written as 1 and 1 as 2. A zero code is also left out of the XML
        /// because of the int default.
        /// </summary>
        [XmlAttribute("ret_code"), ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=DataFormat.ZigZag), DefaultValue((int) 0)]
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
        /// Field 2, a uint varint. An absent value reads back as 0.
        /// </summary>
        [DefaultValue((long) 0), XmlAttribute("role_id"), ProtoMember(2, IsRequired=false, Name="role_id", DataFormat=DataFormat.TwosComplement)]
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
        /// Signed cost written as the attribute apply_cost. With the int 0 default, XmlSerializer
        /// omits it when it is zero.
        /// </summary>
        [XmlAttribute("apply_cost"), DefaultValue((int) 0)]
        public int apply_cost
        {
            get
            {
                return this._apply_cost;
            }
            set
            {
                this._apply_cost = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer writes this as the attribute match_id, holding a 64-bit id.
        /// </summary>
        [DefaultValue((float) 0), XmlAttribute("match_id")]
        public ulong match_id
        {
            get
            {
                return this._match_id;
            }
            set
            {
                this._match_id = value;
            }
        }
    }
}
