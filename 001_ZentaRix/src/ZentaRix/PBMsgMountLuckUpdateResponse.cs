/*
 * Response pairing an integer ret_code with a single PBMsgMountLuck. The code maps to protobuf
 * field 1 and an XML attribute, and the luck record maps to one luck_info child element.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace ZentaRix
{
    [Serializable]
    [ProtoContract(Name="PBMsgMountLuckUpdateResponse")]
    [XmlType(TypeName="PBMsgMountLuckUpdateResponse")]
    public class PBMsgMountLuckUpdateResponse : IExtensible
    {
        /// <summary>
        /// Starts at 0, matching its DefaultValue.
        /// </summary>
        private int _ret_code;
        /// <summary>
        /// Starts null, so a response built without setting luck_info carries no luck record.
        /// </summary>
        private PBMsgMountLuck _luck_info;
        private IExtension extensionObject;
        
        public PBMsgMountLuckUpdateResponse()
        {
        }
        
        /// <summary>
        /// ZigZag encoding keeps small negative codes short. For example, -1 becomes 1 and fits in
        /// one byte, while 0 is left out.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=DataFormat.ZigZag), DefaultValue(0), XmlAttribute("ret_code")]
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
        /// Unlike the list properties elsewhere, this is a single nested object. When it is null,
        /// XmlSerializer writes no luck_info element.
        /// </summary>
        [XmlElement("luck_info", Order=2), DefaultValue((string) null)]
        public PBMsgMountLuck luck_info
        {
            get
            {
                return this._luck_info;
            }
            set
            {
                this._luck_info = value;
            }
        }
        
        /// <summary>
        /// Creates the shared extension object on demand.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
