/*
 * Describes bot spawning per activity as nested config: a top-level list of per-activity entries,
 * each holding function descriptors and spawn items that carry a map, a line and positions. The
 * same objects feed two serializers. XmlSerializer reads every property, writing scalars as
 * attributes and lists as repeated unwrapped elements. protobuf-net sees only the members tagged
 * with ProtoMember: item_list, activity_id, map_id and line_id. Every other member comes back at
 * its initial value after a protobuf round trip.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
namespace ZentaRix
{
    [Serializable, ProtoContract(Name=@"PBActivitySpawnBotConfig")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBActivitySpawnBotConfig")]
    public class PBActivitySpawnBotConfig : IExtensible
    {
        /// <summary>
        /// Tag 1 with DataFormat.Default writes each entry as its own length-delimited sub-message
        /// under key byte 0x0A. An empty list writes nothing, and a null list assigned through the
        /// setter is stored as is.
        /// </summary>
        private List<PBActivitySpawnBotItemListConfig> _item_list = new List<PBActivitySpawnBotItemListConfig>();
        [ProtoMember(1, DataFormat = DataFormat.Default, Name=@"item_list")]
        [System.Xml.Serialization.XmlElementAttribute("item_list", Order = 1)]
        public List<PBActivitySpawnBotItemListConfig> item_list
        {
            get { return _item_list; }
            set { _item_list = value; }
        }
        /// <summary>
        /// Backing store for protobuf-net extension data: fields read from the wire whose tags
        /// match no ProtoMember here are kept in it and written back out.
        /// Extensible.GetExtensionObject creates it on first request only when createIfMissing is
        /// true, and otherwise may return null.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"PBActivitySpawnBotFunc")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBActivitySpawnBotFunc")]
    public class PBActivitySpawnBotFunc : IExtensible
    {
        /// <summary>
        /// type is an XML attribute with no protobuf tag; because its default is the empty string,
        /// XmlSerializer leaves the attribute out while it is empty.
        /// </summary>
        private string _type = "";
        [global::System.ComponentModel.DefaultValue("")]
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// int_param and str_param are independent lists with XML order 2 and 3; nothing here ties
        /// their lengths or indexes together.
        /// </summary>
        private List<int> _int_param = new List<int>();
        [System.Xml.Serialization.XmlElementAttribute("int_param", Order = 2)]
        public List<int> int_param
        {
            get { return _int_param; }
            set { _int_param = value; }
        }
        private List<string> _str_param = new List<string>();
        [System.Xml.Serialization.XmlElementAttribute("str_param", Order = 3)]
        public List<string> str_param
        {
            get { return _str_param; }
            set { _str_param = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"PBActivitySpawnBotItemConfig")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBActivitySpawnBotItemConfig")]
    public class PBActivitySpawnBotItemConfig : IExtensible
    {
        private string _group_name = "";
        [global::System.ComponentModel.DefaultValue("")]
        [System.Xml.Serialization.XmlAttributeAttribute("group_name")]
        public string group_name
        {
            get { return _group_name; }
            set { _group_name = value; }
        }
        /// <summary>
        /// Tag 2 uses TwosComplement, a plain varint: 0 is skipped as the default, 7 costs one byte
        /// after key 0x10, and any negative id costs ten bytes.
        /// </summary>
        private int _map_id = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttributeAttribute("map_id")]
        [ProtoMember(2, IsRequired = false, Name=@"map_id", DataFormat = DataFormat.TwosComplement)]
        public int map_id
        {
            get { return _map_id; }
            set { _map_id = value; }
        }
        /// <summary>
        /// pos_list has XML order 3 but no protobuf tag, and no member claims tag 3, so such a
        /// field arriving in protobuf data lands in the extension object.
        /// </summary>
        private List<PBTemplateVector> _pos_list = new List<PBTemplateVector>();
        [System.Xml.Serialization.XmlElementAttribute("pos_list", Order = 3)]
        public List<PBTemplateVector> pos_list
        {
            get { return _pos_list; }
            set { _pos_list = value; }
        }
        /// <summary>
        /// Tag 4 (key byte 0x20) follows the same encoding and default rules as map_id.
        /// </summary>
        private int _line_id = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttributeAttribute("line_id")]
        [ProtoMember(4, IsRequired = false, Name=@"line_id", DataFormat = DataFormat.TwosComplement)]
        public int line_id
        {
            get { return _line_id; }
            set { _line_id = value; }
        }
        private string _wild_boss_cfg = "";
        [global::System.ComponentModel.DefaultValue("")]
        [System.Xml.Serialization.XmlAttributeAttribute("wild_boss_cfg")]
        public string wild_boss_cfg
        {
            get { return _wild_boss_cfg; }
            set { _wild_boss_cfg = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"PBActivitySpawnBotItemListConfig")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBActivitySpawnBotItemListConfig")]
    public class PBActivitySpawnBotItemListConfig : IExtensible
    {
        /// <summary>
        /// activity_id is the only protobuf-tagged member here, so a protobuf copy of this entry
        /// carries no func or item lists.
        /// </summary>
        private int _activity_id = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttributeAttribute("activity_id")]
        [ProtoMember(1, IsRequired = false, Name=@"activity_id", DataFormat = DataFormat.TwosComplement)]
        public int activity_id
        {
            get { return _activity_id; }
            set { _activity_id = value; }
        }
        private List<PBActivitySpawnBotFunc> _func = new List<PBActivitySpawnBotFunc>();
        [System.Xml.Serialization.XmlElementAttribute("func", Order = 2)]
        public List<PBActivitySpawnBotFunc> func
        {
            get { return _func; }
            set { _func = value; }
        }
        private List<PBActivitySpawnBotItemConfig> _item = new List<PBActivitySpawnBotItemConfig>();
        [System.Xml.Serialization.XmlElementAttribute("item", Order = 3)]
        public List<PBActivitySpawnBotItemConfig> item
        {
            get { return _item; }
            set { _item = value; }
        }
        /// <summary>
        /// The initializer and DefaultValue are both 1, so an XML element without sys_despawn reads
        /// as 1, and a value of 1 is omitted on write; 0 is always written explicitly.
        /// </summary>
        private int _sys_despawn = (int)1;
        [global::System.ComponentModel.DefaultValue((int)1)]
        [System.Xml.Serialization.XmlAttributeAttribute("sys_despawn")]
        public int sys_despawn
        {
            get { return _sys_despawn; }
            set { _sys_despawn = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
