/*
 * Wraps the full list of PBTransRule entries, each written as a repeated trans_rule child element.
 * It is the top of the translation rule, pair and value structure.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;
namespace ZentaRix
{
    [Serializable]
    [ProtoContract(Name="PBTransSheetID")]
    [XmlType(TypeName="PBTransSheetID")]
    public class PBTransSheetID : IExtensible
    {
        /// <summary>
        /// Starts empty, so a new instance holds no rules rather than a null list.
        /// </summary>
        private List<PBTransRule> _trans_rule = new List<PBTransRule>();
        private IExtension extensionObject;
        
        public PBTransSheetID()
        {
        }
        
        [XmlElement("trans_rule", Order=1)]
        public List<PBTransRule> trans_rule
        {
            get
            {
                return this._trans_rule;
            }
            set
            {
                this._trans_rule = value;
            }
        }
        
        /// <summary>
        /// Delegates to protobuf-net, which lazily creates the extension object in the shared
        /// field.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
