/*
 * Wraps a list of PBLuckInfo records, each written as a repeated db_info child element. The list
 * itself is the object's only content besides protobuf-net extension data.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;
namespace ZentaRix
{
    [Serializable]
    [ProtoContract(Name="PBDBLuckInfo")]
    [XmlType(TypeName="PBDBLuckInfo")]
    public class PBDBLuckInfo : IExtensible
    {
        /// <summary>
        /// Starts empty, so a new instance yields an empty list rather than null unless the setter
        /// is given null.
        /// </summary>
        private List<PBLuckInfo> _db_info = new List<PBLuckInfo>();
        private IExtension extensionObject;
        
        public PBDBLuckInfo()
        {
        }
        
        [XmlElement("db_info", Order=1)]
        public List<PBLuckInfo> db_info
        {
            get
            {
                return this._db_info;
            }
            set
            {
                this._db_info = value;
            }
        }
        
        /// <summary>
        /// Creates the shared extension object on demand when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
