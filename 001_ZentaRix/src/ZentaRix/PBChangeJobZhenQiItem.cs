/*
 * Has the same shape as the money item: a sheet_id string and an exchange_vaule integer, both as
 * XML attributes. It forms one zhenqi item of a change-job configuration, and the values are
 * stored without checks.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace ZentaRix
{
    [Serializable]
    [XmlType(TypeName="PBChangeJobZhenQiItem")]
    [ProtoContract(Name="PBChangeJobZhenQiItem")]
    public class PBChangeJobZhenQiItem : IExtensible
    {
        /// <summary>
        /// Starts as "" to match DefaultValue(""), so an empty id is omitted on write and never
        /// reads back as null.
        /// </summary>
        private string _sheet_id = string.Empty;
        /// <summary>
        /// 0 is both the initial value and the DefaultValue, so an exchange_vaule of 0 produces no
        /// attribute.
        /// </summary>
        private int _exchange_vaule;
        private IExtension extensionObject;
        
        public PBChangeJobZhenQiItem()
        {
        }
        
        [XmlAttribute("exchange_vaule")]
        [DefaultValue(0)]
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
        /// Delegates to protobuf-net, which creates the extension object in the shared field only
        /// when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
