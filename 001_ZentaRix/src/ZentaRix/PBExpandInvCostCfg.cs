/*
 * Wraps a list of PBExpandInvCost entries, each written as a repeated cost_cfg child element.
 * Together they form the whole inventory-expansion cost table.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;
namespace ZentaRix
{
    [Serializable]
    [ProtoContract(Name="PBExpandInvCostCfg")]
    [XmlType(TypeName="PBExpandInvCostCfg")]
    public class PBExpandInvCostCfg : IExtensible
    {
        /// <summary>
        /// Starts empty, so a new table has no entries rather than a null list.
        /// </summary>
        private List<PBExpandInvCost> _cost_cfg = new List<PBExpandInvCost>();
        private IExtension extensionObject;
        
        public PBExpandInvCostCfg()
        {
        }
        
        /// <summary>
        /// No wrapper element is written, and Order=1 fixes the element position.
        /// </summary>
        [XmlElement("cost_cfg", Order=1)]
        public List<PBExpandInvCost> cost_cfg
        {
            get
            {
                return this._cost_cfg;
            }
            set
            {
                this._cost_cfg = value;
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
