/*
 * Defines a tower configuration tree for XmlSerializer and protobuf-net. PBClimbTowerCfg holds a
 * list of PBTowerList entries and an optional PBTowerRush block. Each PBTowerList groups PBTower
 * entries and three lists of PBTowerAward, and each award holds PBTowerAwardItem entries. The
 * classes store values only: nothing here links a PBTowerAward.layer to a PBTower.layer or checks
 * that layers or difficulties are unique. A few members have ProtoMember attributes next to their
 * XML mapping; the rest have only XML attributes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.Xml;
using System.Xml.Serialization;

namespace ZentaRix
{
    /// <summary>
    /// PBClimbTowerCfg
    /// 登塔玩法的配置
    /// 
    /// </summary>

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBClimbTowerCfg")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBClimbTowerCfg")]
    public class PBClimbTowerCfg : global::ProtoBuf.IExtensible
    {
        public PBClimbTowerCfg() {}
        
        /// <summary>
        /// Starts empty and is written as repeated tower_list elements directly under the root.
        /// Order 1 places them ahead of tower_rush_info.
        /// </summary>
        private global::System.Collections.Generic.List<PBTowerList> _tower_list = new global::System.Collections.Generic.List<PBTowerList>();
        [global::System.Xml.Serialization.XmlElement("tower_list", Order = 1)]
        public global::System.Collections.Generic.List<PBTowerList> tower_list
        {
            get { return _tower_list; }
            set { _tower_list = value; }
        }
        /// <summary>
        /// Unlike the lists, this child starts as null, and DefaultValue(null) keeps a null value
        /// out of the output. A document without a tower_rush_info element leaves it null, so
        /// readers must check it before use.
        /// </summary>
        private PBTowerRush _tower_rush_info = null;
        [global::System.Xml.Serialization.XmlElement("tower_rush_info", Order = 2)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBTowerRush tower_rush_info
        {
            get { return _tower_rush_info; }
            set { _tower_rush_info = value; }
        }
        /// <summary>
        /// Private IExtensible store, created by Extensible.GetExtensionObject only when
        /// createIfMissing is true; every class in this tree keeps its own.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Groups a difficulty value with its tower entries and award lists. Its four element members
    /// use Order 2 to 5, and any new element member needs an Order too, because XmlSerializer
    /// rejects mixing ordered and unordered element members.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTowerList")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBTowerList")]
    public class PBTowerList : global::ProtoBuf.IExtensible
    {
        public PBTowerList() {}

        /// <summary>
        /// An integer attribute with default 0, so a list for difficulty 0 is written without the
        /// attribute and reads back as 0.
        /// </summary>
        private int _difficulty = default(int);
        [global::System.Xml.Serialization.XmlAttribute("difficulty")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int difficulty
        {
            get { return _difficulty; }
            set { _difficulty = value; }
        }
        private global::System.Collections.Generic.List<PBTower> _tower = new global::System.Collections.Generic.List<PBTower>();
        [global::System.Xml.Serialization.XmlElement("tower", Order = 2)]
        public global::System.Collections.Generic.List<PBTower> tower
        {
            get { return _tower; }
            set { _tower = value; }
        }
        /// <summary>
        /// first_award and stage_award each have a ProtoMember number (3 and 4) as well as an XML
        /// element name. DataFormat.Default writes each PBTowerAward as an embedded message, one
        /// per list item, in list order.
        /// </summary>
        private global::System.Collections.Generic.List<PBTowerAward> _first_award = new global::System.Collections.Generic.List<PBTowerAward>();
        [global::ProtoBuf.ProtoMember(3, Name=@"first_award", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("first_award", Order = 3)]
        public global::System.Collections.Generic.List<PBTowerAward> first_award
        {
            get { return _first_award; }
            set { _first_award = value; }
        }
        private global::System.Collections.Generic.List<PBTowerAward> _stage_award = new global::System.Collections.Generic.List<PBTowerAward>();
        [global::ProtoBuf.ProtoMember(4, Name=@"stage_award", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("stage_award", Order = 4)]
        public global::System.Collections.Generic.List<PBTowerAward> stage_award
        {
            get { return _stage_award; }
            set { _stage_award = value; }
        }
        /// <summary>
        /// Uses the same PBTowerAward shape as the two lists above but has only an XmlElement
        /// attribute, with no ProtoMember.
        /// </summary>
        private global::System.Collections.Generic.List<PBTowerAward> _award_preview = new global::System.Collections.Generic.List<PBTowerAward>();
        [global::System.Xml.Serialization.XmlElement("award_preview", Order = 5)]
        public global::System.Collections.Generic.List<PBTowerAward> award_preview
        {
            get { return _award_preview; }
            set { _award_preview = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// 登塔的普通副本
    /// </summary>

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTower")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBTower")]
    public class PBTower : global::ProtoBuf.IExtensible
    {
        public PBTower() {}

        /// <summary>
        /// ZigZag encoding keeps small negative numbers as short as small positive ones on the
        /// wire. With IsRequired = false and DefaultValue 0, a layer of 0 is not written.
        /// </summary>
        private int _layer = default(int);
        [global::System.Xml.Serialization.XmlAttribute("layer")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"layer", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int layer
        {
            get { return _layer; }
            set { _layer = value; }
        }
        /// <summary>
        /// dungeon_name, img, num1, num2, atlas and award1 to award3 are all strings that default
        /// to empty and are written to XML only when non-empty. num1 and num2 are strings, not
        /// numbers, so any numeric parsing happens in the consumer.
        /// </summary>
        private string _dungeon_name = string.Empty;
        [global::System.Xml.Serialization.XmlAttribute("dungeon_name")]
        [global::System.ComponentModel.DefaultValue("")]
        public string dungeon_name
        {
            get { return _dungeon_name; }
            set { _dungeon_name = value; }
        }
        /// <summary>
        /// The only other ProtoMember in PBTower, as field 3. TwosComplement writes the enum as a
        /// standard varint, and eTowerType_None is both the initial value and the omitted default.
        /// </summary>
        private PBETowerType _type = PBETowerType.eTowerType_None;
        [global::System.Xml.Serialization.XmlAttribute("type")]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(PBETowerType.eTowerType_None)]
        public PBETowerType type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// A plain integer; the class does not relate it to type or validate it.
        /// </summary>
        private int _param1 = default(int);
        [global::System.Xml.Serialization.XmlAttribute("param1")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int param1
        {
            get { return _param1; }
            set { _param1 = value; }
        }
        private string _img = string.Empty;
        [global::System.Xml.Serialization.XmlAttribute("img")]
        [global::System.ComponentModel.DefaultValue("")]
        public string img
        {
            get { return _img; }
            set { _img = value; }
        }
        private string _num1 = string.Empty;
        [global::System.Xml.Serialization.XmlAttribute("num1")]
        [global::System.ComponentModel.DefaultValue("")]
        public string num1
        {
            get { return _num1; }
            set { _num1 = value; }
        }
        private string _num2 = string.Empty;
        [global::System.Xml.Serialization.XmlAttribute("num2")]
        [global::System.ComponentModel.DefaultValue("")]
        public string num2
        {
            get { return _num2; }
            set { _num2 = value; }
        }
        private string _atlas = string.Empty;
        [global::System.Xml.Serialization.XmlAttribute("atlas")]
        [global::System.ComponentModel.DefaultValue("")]
        public string atlas
        {
            get { return _atlas; }
            set { _atlas = value; }
        }
        /// <summary>
        /// award1, award2 and award3 are three separate strings, not a list, and are independent of
        /// the PBTowerAward structure used by PBTowerList.
        /// </summary>
        private string _award1 = string.Empty;
        [global::System.Xml.Serialization.XmlAttribute("award1")]
        [global::System.ComponentModel.DefaultValue("")]
        public string award1
        {
            get { return _award1; }
            set { _award1 = value; }
        }
        private string _award2 = string.Empty;
        [global::System.Xml.Serialization.XmlAttribute("award2")]
        [global::System.ComponentModel.DefaultValue("")]
        public string award2
        {
            get { return _award2; }
            set { _award2 = value; }
        }
        private string _award3 = string.Empty;
        [global::System.Xml.Serialization.XmlAttribute("award3")]
        [global::System.ComponentModel.DefaultValue("")]
        public string award3
        {
            get { return _award3; }
            set { _award3 = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// award配置
    /// </summary>

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTowerAward")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBTowerAward")]
    public class PBTowerAward : global::ProtoBuf.IExtensible
    {
        public PBTowerAward() {}

        /// <summary>
        /// Uses the same ZigZag encoding as PBTower.layer, but nothing in the class ties an award
        /// to a tower entry; any matching by layer value is done by the reader.
        /// </summary>
        private int _layer = default(int);
        [global::System.Xml.Serialization.XmlAttribute("layer")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"layer", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int layer
        {
            get { return _layer; }
            set { _layer = value; }
        }
        /// <summary>
        /// Items are written as repeated award elements under each PBTowerAward element. The list
        /// starts empty, so an award with no items loads as an empty list.
        /// </summary>
        private global::System.Collections.Generic.List<PBTowerAwardItem> _award = new global::System.Collections.Generic.List<PBTowerAwardItem>();
        [global::System.Xml.Serialization.XmlElement("award", Order = 2)]
        public global::System.Collections.Generic.List<PBTowerAwardItem> award
        {
            get { return _award; }
            set { _award = value; }
        }
        /// <summary>
        /// An integer with no ProtoMember attribute; it is 0 by default and omitted from XML when
        /// 0.
        /// </summary>
        private int _recommond_battle = default(int);
        [global::System.Xml.Serialization.XmlAttribute("recommond_battle")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int recommond_battle
        {
            get { return _recommond_battle; }
            set { _recommond_battle = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Item
    /// </summary>

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTowerAwardItem")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBTowerAwardItem")]
    public class PBTowerAwardItem : global::ProtoBuf.IExtensible
    {
        public PBTowerAwardItem() {}

        /// <summary>
        /// Field 1 in protobuf, where DataFormat.Default writes a string as a length-prefixed UTF-8
        /// value. With DefaultValue("") an empty name is skipped on write.
        /// </summary>
        private string _item_name = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlAttribute("item_name")]
        [global::System.ComponentModel.DefaultValue("")]
        public string item_name
        {
            get { return _item_name; }
            set { _item_name = value; }
        }
        /// <summary>
        /// An integer with only an XML attribute mapping; a count of 0 is not written and reads
        /// back as 0.
        /// </summary>
        private int _item_num = default(int);
        [global::System.Xml.Serialization.XmlAttribute("item_num")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_num
        {
            get { return _item_num; }
            set { _item_num = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// PBTowerRush
    /// 登塔副本精英副本挑战配置
    /// 
    /// </summary>

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTowerRush")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBTowerRush")]
    public class PBTowerRush : global::ProtoBuf.IExtensible
    {
        public PBTowerRush() {}
        
        /// <summary>
        /// rush_cost_sheet and cd_sheet are strings stored as written, each paired with an integer
        /// (rush_cost_num, cd_num) that defaults to 0 and is omitted from XML when 0.
        /// </summary>
        private string _rush_cost_sheet = string.Empty;
        [global::System.Xml.Serialization.XmlAttribute("rush_cost_sheet")]
        [global::System.ComponentModel.DefaultValue("")]
        public string rush_cost_sheet
        {
            get { return _rush_cost_sheet; }
            set { _rush_cost_sheet = value; }
        }
        private int _rush_cost_num = default(int);
        [global::System.Xml.Serialization.XmlAttribute("rush_cost_num")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rush_cost_num
        {
            get { return _rush_cost_num; }
            set { _rush_cost_num = value; }
        }
        private string _cd_sheet = string.Empty;
        [global::System.Xml.Serialization.XmlAttribute("cd_sheet")]
        [global::System.ComponentModel.DefaultValue("")]
        public string cd_sheet
        {
            get { return _cd_sheet; }
            set { _cd_sheet = value; }
        }
        private int _cd_num = default(int);
        [global::System.Xml.Serialization.XmlAttribute("cd_num")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cd_num
        {
            get { return _cd_num; }
            set { _cd_num = value; }
        }
        /// <summary>
        /// The only element member of PBTowerRush, at Order 5; all other members are attributes.
        /// Its items therefore appear as tower_rush child elements of the tower_rush_info element
        /// in PBClimbTowerCfg.
        /// </summary>
        private global::System.Collections.Generic.List<PBTowerRunshInfo> _tower_rush = new global::System.Collections.Generic.List<PBTowerRunshInfo>();
        [global::System.Xml.Serialization.XmlElement("tower_rush", Order = 5)]
        public global::System.Collections.Generic.List<PBTowerRunshInfo> tower_rush
        {
            get { return _tower_rush; }
            set { _tower_rush = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Private IExtensible store, created on demand like the others in this tree.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
