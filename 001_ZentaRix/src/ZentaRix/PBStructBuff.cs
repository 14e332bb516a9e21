/*
 * Holds PBOffexpCfg settings: an open level, a max exp, a vip level, a monster count, a discount
 * and a consumed item with its count. It also holds a list of PBOffexpAct entries that each name a
 * dungeon, an icon, a level and an operation. Nearly every property is XML-only. The single
 * protobuf tag in the file is act_id on PBOffexpAct, and PBOffexpCfg has none, so protobuf-net
 * writes a PBOffexpCfg with none of its properties or its act_cfg entries.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
namespace ZentaRix
{
    [Serializable, ProtoContract(Name=@"PBOffexpCfg")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBOffexpCfg")]
    public class PBOffexpCfg : IExtensible
    {
        /// <summary>
        /// With no initializer, each int starts at 0, which matches DefaultValue, so XmlSerializer
        /// leaves open_level and any other zero int out of the output.
        /// </summary>
        private int _open_level;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttributeAttribute("open_level")]
        public int open_level
        {
            get { return _open_level; }
            set { _open_level = value; }
        }
        private int _max_exp;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttributeAttribute("max_exp")]
        public int max_exp
        {
            get { return _max_exp; }
            set { _max_exp = value; }
        }
        private int _vip_level;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttributeAttribute("vip_level")]
        public int vip_level
        {
            get { return _vip_level; }
            set { _vip_level = value; }
        }
        private int _monster_num;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttributeAttribute("monster_num")]
        public int monster_num
        {
            get { return _monster_num; }
            set { _monster_num = value; }
        }
        /// <summary>
        /// exp_discount is stored as a raw int; nothing in this class scales or bounds it.
        /// </summary>
        private int _exp_discount;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttributeAttribute("exp_discount")]
        public int exp_discount
        {
            get { return _exp_discount; }
            set { _exp_discount = value; }
        }
        /// <summary>
        /// Each PBOffexpAct is written as a repeated act_cfg child element with no wrapper; an
        /// empty list produces no elements.
        /// </summary>
        private List<PBOffexpAct> _act_cfg = new List<PBOffexpAct>();
        [System.Xml.Serialization.XmlElementAttribute("act_cfg", Order = 6)]
        public List<PBOffexpAct> act_cfg
        {
            get { return _act_cfg; }
            set { _act_cfg = value; }
        }
        /// <summary>
        /// consume_item and item_num are independent properties; nothing here checks that a
        /// non-empty item comes with a positive count.
        /// </summary>
        private string _consume_item = "";
        [global::System.ComponentModel.DefaultValue("")]
        [System.Xml.Serialization.XmlAttributeAttribute("consume_item")]
        public string consume_item
        {
            get { return _consume_item; }
            set { _consume_item = value; }
        }
        private int _item_num;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttributeAttribute("item_num")]
        public int item_num
        {
            get { return _item_num; }
            set { _item_num = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"PBOffexpAct")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBOffexpAct")]
    public class PBOffexpAct : IExtensible
    {
        /// <summary>
        /// act_id is tag 1 with ZigZag, so -1 is written as varint 1 and 5 as varint 10, keeping
        /// small negative ids to one byte after key 0x08.
        /// </summary>
        private int _act_id;
        [ProtoMember(1, IsRequired = false, Name=@"act_id", DataFormat = DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttributeAttribute("act_id")]
        public int act_id
        {
            get { return _act_id; }
            set { _act_id = value; }
        }
        /// <summary>
        /// act_type and act_arg are plain ints with no protobuf tag, carried only in XML.
        /// </summary>
        private int _act_type;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttributeAttribute("act_type")]
        public int act_type
        {
            get { return _act_type; }
            set { _act_type = value; }
        }
        private string _act_dungeon = "";
        [global::System.ComponentModel.DefaultValue("")]
        [System.Xml.Serialization.XmlAttributeAttribute("act_dungeon")]
        public string act_dungeon
        {
            get { return _act_dungeon; }
            set { _act_dungeon = value; }
        }
        private int _act_arg;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttributeAttribute("act_arg")]
        public int act_arg
        {
            get { return _act_arg; }
            set { _act_arg = value; }
        }
        /// <summary>
        /// The display strings name and icon default to empty and are left out of XML while empty.
        /// </summary>
        private string _name = "";
        [global::System.ComponentModel.DefaultValue("")]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _icon = "";
        [global::System.ComponentModel.DefaultValue("")]
        [System.Xml.Serialization.XmlAttributeAttribute("icon")]
        public string icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        /// <summary>
        /// level accepts any int; no range is enforced here.
        /// </summary>
        private int _level;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttributeAttribute("level")]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private string _operation = "";
        [global::System.ComponentModel.DefaultValue("")]
        [System.Xml.Serialization.XmlAttributeAttribute("operation")]
        public string operation
        {
            get { return _operation; }
            set { _operation = value; }
        }
        /// <summary>
        /// Holds unrecognized protobuf fields for this entry; since only tag 1 is declared, any
        /// other tag read from the wire ends up here.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
