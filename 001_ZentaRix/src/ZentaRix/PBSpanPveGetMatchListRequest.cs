/*
 * Asks for a match list with four uint values: role id, function type, function id and gateway id.
 * They map to protobuf fields 1 to 4 and to XML attributes. Each is a plain varint, so an absent
 * field and an explicit 0 read back the same. Unknown fields go into the extension object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBSpanPveGetMatchListRequest"), ProtoContract(Name="PBSpanPveGetMatchListRequest")]
    public class PBSpanPveGetMatchListRequest : IExtensible
    {
        private uint _role_id;
        private uint _func_type;
        private uint _func_id;
        private uint _gatewayid;
        private IExtension extensionObject;
        
        /// <summary>
        /// Returns protobuf-net's store for undeclared fields, creating it only on request.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Field 1, a uint varint of one to five bytes.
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
        /// Field 2 carries a function type. A reader that gets no value sees 0.
        /// </summary>
        [DefaultValue((long) 0), ProtoMember(2, IsRequired=false, Name="func_type", DataFormat=DataFormat.TwosComplement), XmlAttribute("func_type")]
        public uint func_type
        {
            get
            {
                return this._func_type;
            }
            set
            {
                this._func_type = value;
            }
        }
        
        /// <summary>
        /// Field 3 holds a uint id. For example, 1000 encodes in two varint bytes.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="func_id", DataFormat=DataFormat.TwosComplement), XmlAttribute("func_id"), DefaultValue((long) 0)]
        public uint func_id
        {
            get
            {
                return this._func_id;
            }
            set
            {
                this._func_id = value;
            }
        }
        
        /// <summary>
        /// Field 4 holds the gateway id. It is written to XML under the attribute name gatewayid,
        /// which has no underscore.
        /// </summary>
        [DefaultValue((long) 0), XmlAttribute("gatewayid"), ProtoMember(4, IsRequired=false, Name="gatewayid", DataFormat=DataFormat.TwosComplement)]
        public uint gatewayid
        {
            get
            {
                return this._gatewayid;
            }
            set
            {
                this._gatewayid = value;
            }
        }
    }
}
