/*
 * Pairs a sheet_id string with a cost_num count, both as XML attributes, forming one entry of a
 * change-job cost list. The values are stored without checks.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace ZentaRix
{
    [XmlType(TypeName="PBChangeJobCost"), Serializable]
    [ProtoContract(Name="PBChangeJobCost")]
    public class PBChangeJobCost : IExtensible
    {
        /// <summary>
        /// Starts as the empty string to match DefaultValue(""). An empty id is left out on write,
        /// and a missing attribute reads back as empty rather than null.
        /// </summary>
        private string _sheet_id = string.Empty;
        private int _cost_num;
        private IExtension extensionObject;
        
        public PBChangeJobCost()
        {
        }
        
        [DefaultValue(""), XmlAttribute("sheet_id")]
        public string sheet_id
        {
            get
            {
                return this._sheet_id;
            }
            set
            {
                this._sheet_id = value;
            }
        }
        
        [XmlAttribute("cost_num"), DefaultValue(0)]
        public int cost_num
        {
            get
            {
                return this._cost_num;
            }
            set
            {
                this._cost_num = value;
            }
        }
        
        /// <summary>
        /// Delegates to protobuf-net's helper, which creates the extension object in the shared
        /// field only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
