/*
 * Declares pet and scene configuration records that protobuf-net and XmlSerializer can both read
 * and write. PBConfigMap holds a default map id, a list of PBGameMapConfig entries and a list of
 * PBSeceneUIControl entries. PBPetGrowthConfig nests three wrappers that each hold a list of
 * PBPetGrowthTimesCfg, plus a list of notice entries. Every class is a mutable set of properties
 * over private fields, with no logic beyond get and set, so any validation or cross-field rule has
 * to live in the callers. Field initializers and DefaultValue attributes carry the same value, so
 * a setting left out of the XML reads back as the value that was skipped when it was written.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace ZentaRix
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBPetEquipClassCfg")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBPetEquipClassCfg")]
    public partial class PBPetEquipClassCfg : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The public parameterless constructor lets XmlSerializer create an instance before it
        /// assigns properties from attributes; all three fields then start at 0.
        /// </summary>
        public PBPetEquipClassCfg() { }

        /// <summary>
        /// Each uint here is written as an XML attribute. DefaultValue(0) tells XmlSerializer to
        /// leave the attribute out when the value is 0, and a missing attribute leaves the field at
        /// its 0 initializer, so a zero round-trips by being absent.
        /// </summary>
        private uint _min_equip_class = default(uint);
        [global::System.Xml.Serialization.XmlAttribute("min_equip_class")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint min_equip_class
        {
            get { return _min_equip_class; }
            set { _min_equip_class = value; }
        }
        /// <summary>
        /// Nothing in this class checks that max_equip_class is at least min_equip_class, so a
        /// document with min 5 and max 3 loads exactly as given.
        /// </summary>
        private uint _max_equip_class = default(uint);
        [global::System.Xml.Serialization.XmlAttribute("max_equip_class")]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint max_equip_class
        {
            get { return _max_equip_class; }
            set { _max_equip_class = value; }
        }
        private uint _cost_num = default(uint);
        [global::System.Xml.Serialization.XmlAttribute("cost_num")]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint cost_num
        {
            get { return _cost_num; }
            set { _cost_num = value; }
        }
        /// <summary>
        /// Holds protobuf-net extension data and stays null until GetExtensionObject asks for it to
        /// be created; it keeps fields read from a protobuf stream that the contract does not map,
        /// so they can be written back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation. With createIfMissing false the call can return null
        /// when no extension data exists yet; with true, protobuf-net allocates the object and
        /// caches it in extensionObject through the ref argument.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBPetLegacyQualityCfg")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBPetLegacyQualityCfg")]
    public partial class PBPetLegacyQualityCfg : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Starts as an empty list rather than null, so callers can Add without a check. Each entry
        /// becomes its own pet_quality XML element with no wrapper, and an empty list writes none;
        /// the setter accepts any list, null included.
        /// </summary>
        private global::System.Collections.Generic.List<uint> _pet_quality = new global::System.Collections.Generic.List<uint>();
        /// <summary>
        /// Order = 1 fixes the element's position in the XML sequence; XmlSerializer requires that
        /// a type's element members either all carry Order or none do.
        /// </summary>
        [global::System.Xml.Serialization.XmlElement("pet_quality", Order = 1)]
        public global::System.Collections.Generic.List<uint> pet_quality
        {
            get { return _pet_quality; }
            set { _pet_quality = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBPetGrowthConfig")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBPetGrowthConfig")]
    public partial class PBPetGrowthConfig : global::ProtoBuf.IExtensible
    {
        public PBPetGrowthConfig() { }

        /// <summary>
        /// grow_total_times and other_total_times are plain counts read from attributes. No code
        /// here ties them to the length of the times_conf lists in the nested objects, so a count
        /// of 3 alongside five entries loads unchanged.
        /// </summary>
        private uint _grow_total_times = default(uint);
        [global::System.Xml.Serialization.XmlAttribute("grow_total_times")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint grow_total_times
        {
            get { return _grow_total_times; }
            set { _grow_total_times = value; }
        }
        private uint _other_total_times = default(uint);
        [global::System.Xml.Serialization.XmlAttribute("other_total_times")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint other_total_times
        {
            get { return _other_total_times; }
            set { _other_total_times = value; }
        }
        private uint _grow_delta = default(uint);
        [global::System.Xml.Serialization.XmlAttribute("grow_delta")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint grow_delta
        {
            get { return _grow_delta; }
            set { _grow_delta = value; }
        }
        /// <summary>
        /// Nested objects default to null, not to empty instances. A document without a
        /// grow_prop_one element leaves this null, so readers must check it before reaching
        /// times_conf; XmlSerializer writes no element for a null reference.
        /// </summary>
        private PBPetGrowthOneCfg _grow_prop_one = null;
        /// <summary>
        /// Orders 4 to 7 rank the four child elements so they are written as grow_prop_one,
        /// grow_prop_two, other_prop, grow_notice in that sequence; the attribute members take no
        /// part in this ordering.
        /// </summary>
        [global::System.Xml.Serialization.XmlElement("grow_prop_one", Order = 4)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBPetGrowthOneCfg grow_prop_one
        {
            get { return _grow_prop_one; }
            set { _grow_prop_one = value; }
        }
        private PBPetGrowthTwoCfg _grow_prop_two = null;
        [global::System.Xml.Serialization.XmlElement("grow_prop_two", Order = 5)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBPetGrowthTwoCfg grow_prop_two
        {
            get { return _grow_prop_two; }
            set { _grow_prop_two = value; }
        }
        private PBPetGrowthPropCfg _other_prop = null;
        [global::System.Xml.Serialization.XmlElement("other_prop", Order = 6)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBPetGrowthPropCfg other_prop
        {
            get { return _other_prop; }
            set { _other_prop = value; }
        }
        /// <summary>
        /// Notices appear as repeated grow_notice elements; each one carries a single dis_to_max
        /// value, and they stay in the order in which they were read.
        /// </summary>
        private global::System.Collections.Generic.List<PBPetGrowthNoticeCfg> _grow_notice = new global::System.Collections.Generic.List<PBPetGrowthNoticeCfg>();
        [global::System.Xml.Serialization.XmlElement("grow_notice", Order = 7)]
        public global::System.Collections.Generic.List<PBPetGrowthNoticeCfg> grow_notice
        {
            get { return _grow_notice; }
            set { _grow_notice = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBPetGrowthOneCfg")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBPetGrowthOneCfg")]
    public partial class PBPetGrowthOneCfg : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// PBPetGrowthOneCfg, PBPetGrowthTwoCfg and PBPetGrowthPropCfg share one shape, a list of
        /// PBPetGrowthTimesCfg, but remain separate types so that each keeps its own XmlType and
        /// ProtoContract name; a change to one does not carry over to the others.
        /// </summary>
        private global::System.Collections.Generic.List<PBPetGrowthTimesCfg> _times_conf = new global::System.Collections.Generic.List<PBPetGrowthTimesCfg>();
        [global::System.Xml.Serialization.XmlElement("times_conf", Order = 1)]
        public global::System.Collections.Generic.List<PBPetGrowthTimesCfg> times_conf
        {
            get { return _times_conf; }
            set { _times_conf = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBPetGrowthTwoCfg")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBPetGrowthTwoCfg")]
    public partial class PBPetGrowthTwoCfg : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Same list shape as PBPetGrowthOneCfg.times_conf. Entries are kept in document order, and
        /// nothing here sorts them by times or removes duplicates.
        /// </summary>
        private global::System.Collections.Generic.List<PBPetGrowthTimesCfg> _times_conf = new global::System.Collections.Generic.List<PBPetGrowthTimesCfg>();
        [global::System.Xml.Serialization.XmlElement("times_conf", Order = 1)]
        public global::System.Collections.Generic.List<PBPetGrowthTimesCfg> times_conf
        {
            get { return _times_conf; }
            set { _times_conf = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBPetGrowthPropCfg")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBPetGrowthPropCfg")]
    public partial class PBPetGrowthPropCfg : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Used by PBPetGrowthConfig.other_prop. As with the two sibling types, an empty times_conf
        /// and a missing other_prop element are different cases: the first gives an instance with
        /// no entries, and the second gives a null reference.
        /// </summary>
        private global::System.Collections.Generic.List<PBPetGrowthTimesCfg> _times_conf = new global::System.Collections.Generic.List<PBPetGrowthTimesCfg>();
        [global::System.Xml.Serialization.XmlElement("times_conf", Order = 1)]
        public global::System.Collections.Generic.List<PBPetGrowthTimesCfg> times_conf
        {
            get { return _times_conf; }
            set { _times_conf = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBPetGrowthTimesCfg")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBPetGrowthTimesCfg")]
    public partial class PBPetGrowthTimesCfg : global::ProtoBuf.IExtensible
    {
        public PBPetGrowthTimesCfg() { }

        /// <summary>
        /// Within this declaration, times is the only member tagged with ProtoMember, as field 1 in
        /// varint TwosComplement form. Because IsRequired is false and DefaultValue is 0,
        /// protobuf-net writes it only when it is non-zero.
        /// </summary>
        private uint _times = default(uint);
        [global::System.Xml.Serialization.XmlAttribute("times")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint times
        {
            get { return _times; }
            set { _times = value; }
        }
        /// <summary>
        /// min and max hold a range for one times entry. The code keeps no rule that min is at most
        /// max, so min 10 with max 4 is stored as read.
        /// </summary>
        private uint _min = default(uint);
        [global::System.Xml.Serialization.XmlAttribute("min")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint min
        {
            get { return _min; }
            set { _min = value; }
        }
        private uint _max = default(uint);
        [global::System.Xml.Serialization.XmlAttribute("max")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint max
        {
            get { return _max; }
            set { _max = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBPetGrowthNoticeCfg")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBPetGrowthNoticeCfg")]
    public partial class PBPetGrowthNoticeCfg : global::ProtoBuf.IExtensible
    {
        public PBPetGrowthNoticeCfg() { }

        /// <summary>
        /// dis_to_max is the only setting carried by each notice entry; for it, 0 means both the
        /// omitted attribute and the starting value.
        /// </summary>
        private uint _dis_to_max = default(uint);
        [global::System.Xml.Serialization.XmlAttribute("dis_to_max")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dis_to_max
        {
            get { return _dis_to_max; }
            set { _dis_to_max = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBConfigMap")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBConfigMap")]
    public partial class PBConfigMap : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// newbie_map starts at 9 and its DefaultValue is also 9. A document that omits newbie_map
        /// therefore yields 9, and saving a config whose value is 9 drops the attribute. Both
        /// numbers must change together, or a value omitted on save would read back as something
        /// else.
        /// </summary>
        private int _newbie_map = (int)9;
        [global::System.Xml.Serialization.XmlAttribute("newbie_map")]
        [global::System.ComponentModel.DefaultValue((int)9)]
        public int newbie_map
        {
            get { return _newbie_map; }
            set { _newbie_map = value; }
        }
        /// <summary>
        /// map and ui_control are independent lists. Nothing here requires each PBGameMapConfig id
        /// to be unique or newbie_map to match an id in map, so a duplicate or unmatched id loads
        /// without error.
        /// </summary>
        private global::System.Collections.Generic.List<PBGameMapConfig> _map = new global::System.Collections.Generic.List<PBGameMapConfig>();
        /// <summary>
        /// Orders 10 and 12 only rank map before ui_control; the gap at 11 has no effect on the XML
        /// output.
        /// </summary>
        [global::System.Xml.Serialization.XmlElement("map", Order = 10)]
        public global::System.Collections.Generic.List<PBGameMapConfig> map
        {
            get { return _map; }
            set { _map = value; }
        }

        private global::System.Collections.Generic.List<PBSeceneUIControl> _ui_control = new global::System.Collections.Generic.List<PBSeceneUIControl>();
        [global::System.Xml.Serialization.XmlElement("ui_control", Order = 12)]
        public global::System.Collections.Generic.List<PBSeceneUIControl> ui_control
        {
            get { return _ui_control; }
            set { _ui_control = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBGameMapConfig")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBGameMapConfig")]
    public partial class PBGameMapConfig : global::ProtoBuf.IExtensible
    {
        public PBGameMapConfig() { }

        /// <summary>
        /// Within this declaration, id is the only ProtoMember, as field 1. In XML it is an
        /// attribute like the rest, and an id of 0 is both the starting value and the value that
        /// gets omitted.
        /// </summary>
        private int _id = default(int);
        [global::System.Xml.Serialization.XmlAttribute("id")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// String settings start as empty strings rather than null and carry DefaultValue(""), so
        /// an empty value is left out of the XML and an absent attribute reads back as empty. The
        /// setter still accepts null, and XmlSerializer writes no attribute for null either.
        /// </summary>
        private string _scene_name = "";
        [global::System.Xml.Serialization.XmlAttribute("scene_name")]
        [global::System.ComponentModel.DefaultValue("")]
        public string scene_name
        {
            get { return _scene_name; }
            set { _scene_name = value; }
        }
        private string _show_name = "";
        [global::System.Xml.Serialization.XmlAttribute("show_name")]
        [global::System.ComponentModel.DefaultValue("")]
        public string show_name
        {
            get { return _show_name; }
            set { _show_name = value; }
        }
        private string _dungeon = "";
        [global::System.Xml.Serialization.XmlAttribute("dungeon")]
        [global::System.ComponentModel.DefaultValue("")]
        public string dungeon
        {
            get { return _dungeon; }
            set { _dungeon = value; }
        }
        private string _music = "";
        [global::System.Xml.Serialization.XmlAttribute("music")]
        [global::System.ComponentModel.DefaultValue("")]
        public string music
        {
            get { return _music; }
            set { _music = value; }
        }
        /// <summary>
        /// Enum attributes are written by member name. The initializer and DefaultValue use the
        /// same member, so a map left at that camera type writes no camera attribute.
        /// </summary>
        private PBEMapCameraType _camera = PBEMapCameraType.Default;
        [global::System.Xml.Serialization.XmlAttribute("camera")]
        [global::System.ComponentModel.DefaultValue(PBEMapCameraType.Default)]
        public PBEMapCameraType camera
        {
            get { return _camera; }
            set { _camera = value; }
        }
        /// <summary>
        /// scene_type defaults to eSPT_SelectRole, the same starting member used for
        /// PBLogicSceneConfig.type, PBLineSeparatedConfig.type and PBSeceneUIControl.ui_type.
        /// </summary>
        private PBEScenePlayType _scene_type = PBEScenePlayType.eSPT_SelectRole;
        [global::System.Xml.Serialization.XmlAttribute("scene_type")]
        [global::System.ComponentModel.DefaultValue(PBEScenePlayType.eSPT_SelectRole)]
        public PBEScenePlayType scene_type
        {
            get { return _scene_type; }
            set { _scene_type = value; }
        }
        private int _path_type = default(int);
        [global::System.Xml.Serialization.XmlAttribute("path_type")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int path_type
        {
            get { return _path_type; }
            set { _path_type = value; }
        }
        private bool _allow_ride = default(bool);
        [global::System.Xml.Serialization.XmlAttribute("allow_ride")]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool allow_ride
        {
            get { return _allow_ride; }
            set { _allow_ride = value; }
        }
        /// <summary>
        /// allow_pet is one of several flags that start true. XmlSerializer writes such a flag only
        /// when it is false, so a document has to spell out allow_pet as false to turn it off.
        /// </summary>
        private bool _allow_pet = true;
        [global::System.Xml.Serialization.XmlAttribute("allow_pet")]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool allow_pet
        {
            get { return _allow_pet; }
            set { _allow_pet = value; }
        }
        private bool _allow_change_mode = default(bool);
        [global::System.Xml.Serialization.XmlAttribute("allow_change_mode")]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool allow_change_mode
        {
            get { return _allow_change_mode; }
            set { _allow_change_mode = value; }
        }
        /// <summary>
        /// pk_mode and allow_pk are separate values; nothing here makes one follow from the other,
        /// and is_use_default_pk_mode further down is likewise just stored.
        /// </summary>
        private PBEMapPkMode _pk_mode = PBEMapPkMode.ePK_Peace;
        [global::System.Xml.Serialization.XmlAttribute("pk_mode")]
        [global::System.ComponentModel.DefaultValue(PBEMapPkMode.ePK_Peace)]
        public PBEMapPkMode pk_mode
        {
            get { return _pk_mode; }
            set { _pk_mode = value; }
        }
        private bool _allow_pk = default(bool);
        [global::System.Xml.Serialization.XmlAttribute("allow_pk")]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool allow_pk
        {
            get { return _allow_pk; }
            set { _allow_pk = value; }
        }
        /// <summary>
        /// The four respawn flags all default to true, so a map entry that sets none of them allows
        /// each respawn option; a flag appears in the XML only when it is false.
        /// </summary>
        private bool _allow_pay_respawn = true;
        [global::System.Xml.Serialization.XmlAttribute("allow_pay_respawn")]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool allow_pay_respawn
        {
            get { return _allow_pay_respawn; }
            set { _allow_pay_respawn = value; }
        }
        private bool _allow_point_respawn = true;
        [global::System.Xml.Serialization.XmlAttribute("allow_point_respawn")]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool allow_point_respawn
        {
            get { return _allow_point_respawn; }
            set { _allow_point_respawn = value; }
        }
        private bool _allow_cityback_respawn = true;
        [global::System.Xml.Serialization.XmlAttribute("allow_cityback_respawn")]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool allow_cityback_respawn
        {
            get { return _allow_cityback_respawn; }
            set { _allow_cityback_respawn = value; }
        }
        private bool _is_free_point_respawn = true;
        [global::System.Xml.Serialization.XmlAttribute("is_free_point_respawn")]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool is_free_point_respawn
        {
            get { return _is_free_point_respawn; }
            set { _is_free_point_respawn = value; }
        }
        /// <summary>
        /// respawn_chose_type_time starts at 300 and has the same DefaultValue, so an entry without
        /// the attribute gets 300 and an explicit 300 is dropped on save. The int type allows
        /// negative values, and this class does not reject them.
        /// </summary>
        private int _respawn_chose_type_time = (int)300;
        [global::System.Xml.Serialization.XmlAttribute("respawn_chose_type_time")]
        [global::System.ComponentModel.DefaultValue((int)300)]
        public int respawn_chose_type_time
        {
            get { return _respawn_chose_type_time; }
            set { _respawn_chose_type_time = value; }
        }
        private string _weather_name = "";
        [global::System.Xml.Serialization.XmlAttribute("weather_name")]
        [global::System.ComponentModel.DefaultValue("")]
        public string weather_name
        {
            get { return _weather_name; }
            set { _weather_name = value; }
        }
        /// <summary>
        /// is_weather_random and weather_name are stored side by side with no rule between them; an
        /// empty weather_name with the flag false is what an entry that sets neither ends up with.
        /// </summary>
        private bool _is_weather_random = default(bool);
        [global::System.Xml.Serialization.XmlAttribute("is_weather_random")]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_weather_random
        {
            get { return _is_weather_random; }
            set { _is_weather_random = value; }
        }
        /// <summary>
        /// pkvaluedrop follows the same paired-default pattern with 2: an omitted attribute reads
        /// as 2, and a value of 2 is omitted on write.
        /// </summary>
        private int _pkvaluedrop = (int)2;
        [global::System.Xml.Serialization.XmlAttribute("pkvaluedrop")]
        [global::System.ComponentModel.DefaultValue((int)2)]
        public int pkvaluedrop
        {
            get { return _pkvaluedrop; }
            set { _pkvaluedrop = value; }
        }
        /// <summary>
        /// min_height is a float that is compared with 0 for the omit rule, so only an exact 0 is
        /// skipped; a value of 0.0001 is written out.
        /// </summary>
        private float _min_height = default(float);
        [global::System.Xml.Serialization.XmlAttribute("min_height")]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float min_height
        {
            get { return _min_height; }
            set { _min_height = value; }
        }
        /// <summary>
        /// dun_create_type starts at enDynamic, so an entry with no dun_create_type attribute gets
        /// that member.
        /// </summary>
        private PBMapCreateDungeonType _dun_create_type = PBMapCreateDungeonType.enDynamic;
        [global::System.Xml.Serialization.XmlAttribute("dun_create_type")]
        [global::System.ComponentModel.DefaultValue(PBMapCreateDungeonType.enDynamic)]
        public PBMapCreateDungeonType dun_create_type
        {
            get { return _dun_create_type; }
            set { _dun_create_type = value; }
        }
        private bool _show_start_target = default(bool);
        [global::System.Xml.Serialization.XmlAttribute("show_start_target")]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool show_start_target
        {
            get { return _show_start_target; }
            set { _show_start_target = value; }
        }
        private bool _allow_diff_camp = default(bool);
        [global::System.Xml.Serialization.XmlAttribute("allow_diff_camp")]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool allow_diff_camp
        {
            get { return _allow_diff_camp; }
            set { _allow_diff_camp = value; }
        }
        private bool _auto_line_diff_camp = default(bool);
        [global::System.Xml.Serialization.XmlAttribute("auto_line_diff_camp")]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool auto_line_diff_camp
        {
            get { return _auto_line_diff_camp; }
            set { _auto_line_diff_camp = value; }
        }
        private bool _is_use_default_pk_mode = true;
        [global::System.Xml.Serialization.XmlAttribute("is_use_default_pk_mode")]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool is_use_default_pk_mode
        {
            get { return _is_use_default_pk_mode; }
            set { _is_use_default_pk_mode = value; }
        }
        private bool _allow_change_target_type = default(bool);
        [global::System.Xml.Serialization.XmlAttribute("allow_change_target_type")]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool allow_change_target_type
        {
            get { return _allow_change_target_type; }
            set { _allow_change_target_type = value; }
        }
        /// <summary>
        /// default_target_type is a plain int that is stored even when allow_change_target_type is
        /// false; this class does not link the two.
        /// </summary>
        private int _default_target_type = default(int);
        [global::System.Xml.Serialization.XmlAttribute("default_target_type")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int default_target_type
        {
            get { return _default_target_type; }
            set { _default_target_type = value; }
        }
        private bool _allow_spantp = default(bool);
        [global::System.Xml.Serialization.XmlAttribute("allow_spantp")]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool allow_spantp
        {
            get { return _allow_spantp; }
            set { _allow_spantp = value; }
        }
        /// <summary>
        /// allow_modetype is an int, not a bool like its allow_ neighbours, so it holds whatever
        /// integer the XML gives.
        /// </summary>
        private int _allow_modetype = default(int);
        [global::System.Xml.Serialization.XmlAttribute("allow_modetype")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int allow_modetype
        {
            get { return _allow_modetype; }
            set { _allow_modetype = value; }
        }
        private bool _allow_inspanwild = default(bool);
        [global::System.Xml.Serialization.XmlAttribute("allow_inspanwild")]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool allow_inspanwild
        {
            get { return _allow_inspanwild; }
            set { _allow_inspanwild = value; }
        }
        private bool _allow_inspanmap = default(bool);
        [global::System.Xml.Serialization.XmlAttribute("allow_inspanmap")]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool allow_inspanmap
        {
            get { return _allow_inspanmap; }
            set { _allow_inspanmap = value; }
        }
        private bool _has_door = default(bool);
        [global::System.Xml.Serialization.XmlAttribute("has_door")]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool has_door
        {
            get { return _has_door; }
            set { _has_door = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBLogicSceneConfig")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBLogicSceneConfig")]
    public partial class PBLogicSceneConfig : global::ProtoBuf.IExtensible
    {
        public PBLogicSceneConfig() { }

        /// <summary>
        /// type is field 1 of this protobuf contract; in this declaration the remaining members
        /// appear only as XML attributes or elements.
        /// </summary>
        private PBEScenePlayType _type = PBEScenePlayType.eSPT_SelectRole;
        [global::System.Xml.Serialization.XmlAttribute("type")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(PBEScenePlayType.eSPT_SelectRole)]
        public PBEScenePlayType type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Documents must match the XmlElement name, not the property name. line_saparated stays
        /// null when the element is absent, so readers need a null check before they use its line
        /// limits.
        /// </summary>
        private PBLineSeparatedConfig _line_saparated = null;
        [global::System.Xml.Serialization.XmlElement("line_saparated", Order = 3)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBLineSeparatedConfig line_saparated
        {
            get { return _line_saparated; }
            set { _line_saparated = value; }
        }
        /// <summary>
        /// allow_pvp and pk_mode here are separate copies from the PBGameMapConfig fields with
        /// similar names, and nothing in this code keeps them in step.
        /// </summary>
        private bool _allow_pvp = default(bool);
        [global::System.Xml.Serialization.XmlAttribute("allow_pvp")]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool allow_pvp
        {
            get { return _allow_pvp; }
            set { _allow_pvp = value; }
        }
        private PBEMapPkMode _pk_mode = PBEMapPkMode.ePK_Peace;
        [global::System.Xml.Serialization.XmlAttribute("pk_mode")]
        [global::System.ComponentModel.DefaultValue(PBEMapPkMode.ePK_Peace)]
        public PBEMapPkMode pk_mode
        {
            get { return _pk_mode; }
            set { _pk_mode = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBLineSeparatedConfig")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBLineSeparatedConfig")]
    public partial class PBLineSeparatedConfig : global::ProtoBuf.IExtensible
    {
        public PBLineSeparatedConfig() { }

        /// <summary>
        /// This type field repeats the enum held by the owning PBLogicSceneConfig, but the two are
        /// not kept equal, so a line config can carry a different scene type from its parent.
        /// </summary>
        private PBEScenePlayType _type = PBEScenePlayType.eSPT_SelectRole;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(PBEScenePlayType.eSPT_SelectRole)]
        [global::System.Xml.Serialization.XmlAttribute("type")]
        public PBEScenePlayType type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// min_line_num, max_allocated_entity and max_contained_entity default to 0 and are not
        /// range-checked; a max_contained_entity below max_allocated_entity loads as given.
        /// </summary>
        private int _min_line_num = default(int);
        [global::System.Xml.Serialization.XmlAttribute("min_line_num")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int min_line_num
        {
            get { return _min_line_num; }
            set { _min_line_num = value; }
        }
        private int _max_allocated_entity = default(int);
        [global::System.Xml.Serialization.XmlAttribute("max_allocated_entity")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int max_allocated_entity
        {
            get { return _max_allocated_entity; }
            set { _max_allocated_entity = value; }
        }
        private int _max_contained_entity = default(int);
        [global::System.Xml.Serialization.XmlAttribute("max_contained_entity")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int max_contained_entity
        {
            get { return _max_contained_entity; }
            set { _max_contained_entity = value; }
        }
        private bool _manual_switch = default(bool);
        [global::System.Xml.Serialization.XmlAttribute("manual_switch")]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool manual_switch
        {
            get { return _manual_switch; }
            set { _manual_switch = value; }
        }
        /// <summary>
        /// reallocate_delay starts at 1800 and has DefaultValue((uint)1800), so an omitted
        /// attribute reads as 1800 and a value of 1800 is skipped on write. Because the type is
        /// uint, XmlSerializer fails on negative attribute text instead of storing it.
        /// </summary>
        private uint _reallocate_delay = 1800;
        [global::System.Xml.Serialization.XmlAttribute("reallocate_delay")]
        [global::System.ComponentModel.DefaultValue((uint)1800)]
        public uint reallocate_delay
        {
            get { return _reallocate_delay; }
            set { _reallocate_delay = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBEntityPriority")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBEntityPriority")]
    public partial class PBEntityPriority : global::ProtoBuf.IExtensible
    {
        public PBEntityPriority() { }

        /// <summary>
        /// type defaults to eET_Normal and is field 1 of this protobuf contract.
        /// </summary>
        private PBEEntityType _type = PBEEntityType.eET_Normal;
        [global::System.Xml.Serialization.XmlAttribute("type")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(PBEEntityType.eET_Normal)]
        public PBEEntityType type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// weight is unsigned and sequence is signed. Neither is bounded or compared here, so two
        /// priorities with the same weight or sequence are both stored as read.
        /// </summary>
        private uint _weight = default(uint);
        [global::System.Xml.Serialization.XmlAttribute("weight")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint weight
        {
            get { return _weight; }
            set { _weight = value; }
        }
        private int _sequence = default(int);
        [global::System.Xml.Serialization.XmlAttribute("sequence")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sequence
        {
            get { return _sequence; }
            set { _sequence = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBSeceneUIControl")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBSeceneUIControl")]
    public partial class PBSeceneUIControl : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// ui_type is the only setting in a UI control entry. Because its default is
        /// eSPT_SelectRole, an entry with that member is written with no ui_type attribute and
        /// reads back the same.
        /// </summary>
        private PBEScenePlayType _ui_type = PBEScenePlayType.eSPT_SelectRole;
        [global::System.Xml.Serialization.XmlAttribute("ui_type")]
        [global::System.ComponentModel.DefaultValue(PBEScenePlayType.eSPT_SelectRole)]
        public PBEScenePlayType ui_type
        {
            get { return _ui_type; }
            set { _ui_type = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
