/*
 * Pairs a sheet_id with an exchange_vaule integer, both as XML attributes, forming one money item
 * of a change-job configuration. The values are stored without checks.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace ZentaRix
{
    [Serializable]
    [ProtoContract(Name="PBChangeJobMoneyItem")]
    [XmlType(TypeName="PBChangeJobMoneyItem")]
    public class PBChangeJobMoneyItem : IExtensible
    {
        /// <summary>
        /// Starts empty to match its DefaultValue, so an absent attribute reads back as "" rather
        /// than null.
        /// </summary>
        private string _sheet_id = string.Empty;
        /// <summary>
        /// The spelling exchange_vaule is also the XML attribute name. Renaming the property alone
        /// leaves the attribute unchanged, but changing the XmlAttribute string changes which
        /// attribute is read and written.
        /// </summary>
        private int _exchange_vaule;
        private IExtension extensionObject;
        
        public PBChangeJobMoneyItem()
        {
        }
        
        [DefaultValue(0), XmlAttribute("exchange_vaule")]
        public int exchange_vaule
        {
            get
            {
                return this._exchange_vaule;
            }
            set
            {
                this._exchange_vaule = value;
            }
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
        
        /// <summary>
        /// Creates the protobuf-net extension object in the shared field on demand when
        /// createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
