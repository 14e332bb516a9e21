/*
 * Holds one configuration record as a plain mutable object. Four integers, including times, are
 * mapped to XML attributes, and four lists of nested records are mapped to repeated child
 * elements: costs, per-role skill books, money items and zhenqi items. Every property just stores
 * and returns its backing field, with no range or null checks, so a caller can set any int or
 * replace any list. The explicit IExtensible member gives protobuf-net a place to keep fields it
 * reads but does not map.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace ZentaRix
{
    [Serializable]
    [ProtoContract(Name="PBChangeJobCfg")]
    [XmlType(TypeName="PBChangeJobCfg")]
    public class PBChangeJobCfg : IExtensible
    {
        /// <summary>
        /// These int fields start at 0, which matches their DefaultValue, so XmlSerializer leaves
        /// out any of these attributes whose value is 0 on write. A missing attribute reads back as
        /// 0.
        /// </summary>
        private int _require_level;
        private int _money_remission_rate;
        private int _zhenqi_remission_rate;
        private int _times;
        /// <summary>
        /// Each list starts empty rather than null, so a new instance returns an empty list from
        /// its getter until the setter is given something else.
        /// </summary>
        private List<PBChangeJobCost> _cost_list = new List<PBChangeJobCost>();
        private List<PBRoleJuejiSKillBook> _book_list = new List<PBRoleJuejiSKillBook>();
        private List<PBChangeJobMoneyItem> _money_item_list = new List<PBChangeJobMoneyItem>();
        private List<PBChangeJobZhenQiItem> _zhenqi_item_list = new List<PBChangeJobZhenQiItem>();
        /// <summary>
        /// Shared store for protobuf-net extension data. It stays null until GetExtensionObject
        /// asks for it to be created.
        /// </summary>
        private IExtension extensionObject;
        
        public PBChangeJobCfg()
        {
        }
        
        [XmlAttribute("require_level")]
        [DefaultValue(0)]
        public int require_level
        {
            get
            {
                return this._require_level;
            }
            set
            {
                this._require_level = value;
            }
        }
        
        [XmlAttribute("money_remission_rate")]
        [DefaultValue(0)]
        public int money_remission_rate
        {
            get
            {
                return this._money_remission_rate;
            }
            set
            {
                this._money_remission_rate = value;
            }
        }
        
        [XmlAttribute("zhenqi_remission_rate")]
        [DefaultValue(0)]
        public int zhenqi_remission_rate
        {
            get
            {
                return this._zhenqi_remission_rate;
            }
            set
            {
                this._zhenqi_remission_rate = value;
            }
        }
        
        /// <summary>
        /// With no XmlArray wrapper, each cost entry is written as its own cost_list element
        /// directly under this object. Order=4 places these elements among the other child
        /// elements.
        /// </summary>
        [XmlElement("cost_list", Order=4)]
        public List<PBChangeJobCost> cost_list
        {
            get
            {
                return this._cost_list;
            }
            set
            {
                this._cost_list = value;
            }
        }
        
        /// <summary>
        /// Each per-role skill-book entry becomes a separate book_list element at Order=5.
        /// </summary>
        [XmlElement("book_list", Order=5)]
        public List<PBRoleJuejiSKillBook> book_list
        {
            get
            {
                return this._book_list;
            }
            set
            {
                this._book_list = value;
            }
        }
        
        /// <summary>
        /// times is an XML attribute, so it takes no Order; like the other ints, 0 is its default.
        /// </summary>
        [DefaultValue(0), XmlAttribute("times")]
        public int times
        {
            get
            {
                return this._times;
            }
            set
            {
                this._times = value;
            }
        }
        
        /// <summary>
        /// Each money item becomes a separate money_item_list element at Order=7.
        /// </summary>
        [XmlElement("money_item_list", Order=7)]
        public List<PBChangeJobMoneyItem> money_item_list
        {
            get
            {
                return this._money_item_list;
            }
            set
            {
                this._money_item_list = value;
            }
        }
        
        /// <summary>
        /// Each zhenqi item becomes a separate zhenqi_item_list element at Order=8, the last of the
        /// child elements.
        /// </summary>
        [XmlElement("zhenqi_item_list", Order=8)]
        public List<PBChangeJobZhenQiItem> zhenqi_item_list
        {
            get
            {
                return this._zhenqi_item_list;
            }
            set
            {
                this._zhenqi_item_list = value;
            }
        }
        
        /// <summary>
        /// Hands the shared field to protobuf-net's Extensible helper. With createIfMissing true it
        /// creates the extension object on first use; otherwise it may return null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
