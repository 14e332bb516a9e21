/*
 * Bundles several PBMsgLuckInfoNotice entries into one message, each written as a repeated
 * luck_info_notice element. Each entry holds one luck type and its items.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;
namespace ZentaRix
{
    [Serializable]
    [ProtoContract(Name="PBMsgLuckInfoListNotice")]
    [XmlType(TypeName="PBMsgLuckInfoListNotice")]
    public class PBMsgLuckInfoListNotice : IExtensible
    {
        /// <summary>
        /// Starts empty, so a notice with no entries has an empty list, not null.
        /// </summary>
        private List<PBMsgLuckInfoNotice> _luck_info_notice = new List<PBMsgLuckInfoNotice>();
        private IExtension extensionObject;
        
        public PBMsgLuckInfoListNotice()
        {
        }
        
        /// <summary>
        /// Order=1 makes the entries the first child elements, with no wrapper element.
        /// </summary>
        [XmlElement("luck_info_notice", Order=1)]
        public List<PBMsgLuckInfoNotice> luck_info_notice
        {
            get
            {
                return this._luck_info_notice;
            }
            set
            {
                this._luck_info_notice = value;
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
