/*
 * Carries a sign-up request made of a role id, an apply cost and a match id. Protobuf-net maps the
 * three properties to fields 1 to 3, and XmlSerializer writes each one as an attribute. Unknown
 * protobuf fields are kept in the extension object rather than discarded.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBMsgGuildSpanSignRequest"), ProtoContract(Name="PBMsgGuildSpanSignRequest")]
    public class PBMsgGuildSpanSignRequest : IExtensible
    {
        private uint _role_id;
        private int _apply_cost;
        private ulong _match_id;
        private IExtension extensionObject;
        
        /// <summary>
        /// The extension store stays null until protobuf-net asks for it with createIfMissing set.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Field 1, a uint varint of one to five bytes.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="role_id", DataFormat=DataFormat.TwosComplement), XmlAttribute("role_id"), DefaultValue((long) 0)]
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
        /// The cost is signed and ZigZag-encoded, so a cost of -5 is written as 9 and 5 as 10. XML
        /// omits a zero cost because of the int default, and a reader then gets 0.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="apply_cost", DataFormat=DataFormat.ZigZag), DefaultValue((int) 0), XmlAttribute("apply_cost")]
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
        /// Field 3. A missing match id deserializes as 0, the same as an explicit zero.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="match_id", DataFormat=DataFormat.TwosComplement), DefaultValue((float) 0), XmlAttribute("match_id")]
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
