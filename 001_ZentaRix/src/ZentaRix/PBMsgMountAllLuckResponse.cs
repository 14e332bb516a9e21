/*
 * Response carrying an integer ret_code and a list of PBMsgMountLuck entries. The code maps to
 * protobuf field 1 and an XML attribute, and the entries become repeated luck_info elements.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace ZentaRix
{
    [Serializable]
    [XmlType(TypeName="PBMsgMountAllLuckResponse")]
    [ProtoContract(Name="PBMsgMountAllLuckResponse")]
    public class PBMsgMountAllLuckResponse : IExtensible
    {
        /// <summary>
        /// Starts at 0, the same as its DefaultValue.
        /// </summary>
        private int _ret_code;
        /// <summary>
        /// Starts empty, so a response with no entries yields an empty list.
        /// </summary>
        private List<PBMsgMountLuck> _luck_info = new List<PBMsgMountLuck>();
        private IExtension extensionObject;
        
        public PBMsgMountAllLuckResponse()
        {
        }
        
        /// <summary>
        /// ZigZag maps 0, -1, 1, -2 to 0, 1, 2, 3. A ret_code of -1 therefore takes one byte
        /// instead of the ten a plain varint uses for a negative int. A code of 0 is omitted.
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
        /// Each entry becomes a separate luck_info element at Order=2.
        /// </summary>
        [XmlElement("luck_info", Order=2)]
        public List<PBMsgMountLuck> luck_info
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
