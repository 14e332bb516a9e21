/*
 * Answers a match-list request with a return code, the role id and a nested result object.
 * ret_code and role_id are protobuf fields 1 and 2, while the result becomes the XML child element
 * res. The nested reference starts as null and stays so until it is assigned.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBSpanPveGetMatchListResponse"), ProtoContract(Name="PBSpanPveGetMatchListResponse")]
    public class PBSpanPveGetMatchListResponse : IExtensible
    {
        private int _ret_code;
        private uint _role_id;
        private PBMsgGetMatchListResponse _res;
        private IExtension extensionObject;
        
        /// <summary>
        /// The extension store for undeclared protobuf fields is created lazily.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// ZigZag encoding: -1 is written as 1 and 3 as 6. The int 0 default keeps a zero code out
        /// of the XML.
        /// </summary>
        [DefaultValue((int) 0), ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=DataFormat.ZigZag), XmlAttribute("ret_code")]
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
        /// Field 2, a uint varint. An absent value reads as 0.
        /// </summary>
        [DefaultValue((long) 0), ProtoMember(2, IsRequired=false, Name="role_id", DataFormat=DataFormat.TwosComplement), XmlAttribute("role_id")]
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
        /// Child element with Order 3. XmlSerializer writes nothing while the reference is null, so
        /// callers must handle a null res.
        /// </summary>
        [XmlElement("res", Order=3), DefaultValue((string) null)]
        public PBMsgGetMatchListResponse res
        {
            get
            {
                return this._res;
            }
            set
            {
                this._res = value;
            }
        }
    }
}
