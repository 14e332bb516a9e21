/*
 * Groups a list of PBProId entries under an unsigned pro_group_id. The id is written as an XML
 * attribute, and the entries are written as repeated trans_pro_id child elements. The properties
 * store values without checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace ZentaRix
{
    [Serializable]
    [ProtoContract(Name="PBEquipTransProInfo")]
    [XmlType(TypeName="PBEquipTransProInfo")]
    public class PBEquipTransProInfo : IExtensible
    {
        /// <summary>
        /// Starts at 0, matching its DefaultValue, so a zero group id writes no attribute.
        /// </summary>
        private uint _pro_group_id;
        /// <summary>
        /// Starts empty, so reading the property on a new instance never gives null unless null was
        /// set.
        /// </summary>
        private List<PBProId> _trans_pro_id = new List<PBProId>();
        private IExtension extensionObject;
        
        public PBEquipTransProInfo()
        {
        }
        
        [XmlAttribute("pro_group_id")]
        [DefaultValue(0L)]
        public uint pro_group_id
        {
            get
            {
                return this._pro_group_id;
            }
            set
            {
                this._pro_group_id = value;
            }
        }
        
        /// <summary>
        /// Each id entry is written as its own trans_pro_id element at Order=2.
        /// </summary>
        [XmlElement("trans_pro_id", Order=2)]
        public List<PBProId> trans_pro_id
        {
            get
            {
                return this._trans_pro_id;
            }
            set
            {
                this._trans_pro_id = value;
            }
        }
        
        /// <summary>
        /// Delegates to protobuf-net, which creates the extension object only when createIfMissing
        /// is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
