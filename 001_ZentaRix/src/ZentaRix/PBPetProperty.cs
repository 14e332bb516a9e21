/*
 * Holds 25 unsigned integer values that protobuf-net and XmlSerializer can both read and write.
 * Each value is a private field behind a plain get/set property, tagged with a protobuf field
 * number from 1 to 25 and an XML attribute name. The setters store whatever they are given, with
 * no range or cross-field checks. Every member is optional on the wire and defaults to zero.
 * Fields the contract does not declare are kept in an extension object, so they survive a read
 * followed by a write.
 */
namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPetProperty")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBPetProperty")]
  public partial class PBPetProperty : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Both serializers call this parameterless constructor before filling members. It leaves every
    /// field at zero, which matches each DefaultValue, so a new object and one read from an empty
    /// message look the same.
    /// </summary>
    public PBPetProperty() {}
    
    /// <summary>
    /// Backing field for str. Like every field below, it starts at 0 and stays there when the field
    /// is absent from the data being read.
    /// </summary>
    private uint _str;
    /// <summary>
    /// Tag 1, not the name, identifies this value on the wire, so renumbering or reusing a tag
    /// breaks data written with the old number. TwosComplement on a uint gives a plain varint: 5
    /// takes one byte, and the largest uint takes five. DefaultValue(0) lets protobuf-net skip
    /// writing the field when it is 0, so an all-zero object produces an empty message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"str", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("str")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint str
    {
      get { return _str; }
      // Assignment is a direct store that raises nothing and validates nothing, so serializers and
      // callers see exactly what was last set.
      set { _str = value; }
    }
    private uint _con;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"con", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("con")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint con
    {
      get { return _con; }
      set { _con = value; }
    }
    private uint _sta;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("sta")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sta
    {
      get { return _sta; }
      set { _sta = value; }
    }
    private uint _wis;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"wis", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("wis")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint wis
    {
      get { return _wis; }
      set { _wis = value; }
    }
    private uint _spr;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"spr", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("spr")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint spr
    {
      get { return _spr; }
      set { _spr = value; }
    }
    /// <summary>
    /// cur_hp (tag 6) and max_hp (tag 7) are independent fields. Nothing here keeps cur_hp at or
    /// below max_hp, so any such rule must be kept by the code that sets them. The same holds for
    /// the mp and ap pairs below.
    /// </summary>
    private uint _cur_hp;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"cur_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("cur_hp")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cur_hp
    {
      get { return _cur_hp; }
      set { _cur_hp = value; }
    }
    /// <summary>
    /// Tags run from 1 to 25 in declaration order with no gaps. A new member must take a number not
    /// used here, such as 26, to stay compatible with existing data.
    /// </summary>
    private uint _max_hp;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"max_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("max_hp")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint max_hp
    {
      get { return _max_hp; }
      set { _max_hp = value; }
    }
    private uint _cur_mp;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"cur_mp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("cur_mp")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cur_mp
    {
      get { return _cur_mp; }
      set { _cur_mp = value; }
    }
    private uint _max_mp;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"max_mp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("max_mp")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint max_mp
    {
      get { return _max_mp; }
      set { _max_mp = value; }
    }
    private uint _cur_ap;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"cur_ap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("cur_ap")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cur_ap
    {
      get { return _cur_ap; }
      set { _cur_ap = value; }
    }
    private uint _max_ap;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"max_ap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("max_ap")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint max_ap
    {
      get { return _max_ap; }
      set { _max_ap = value; }
    }
    /// <summary>
    /// phy_attack_max (tag 12) and phy_attack_min (tag 13) are stored separately. Nothing orders
    /// them, so a min larger than the max is serialized as is.
    /// </summary>
    private uint _phy_attack_max;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"phy_attack_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("phy_attack_max")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint phy_attack_max
    {
      get { return _phy_attack_max; }
      set { _phy_attack_max = value; }
    }
    private uint _phy_attack_min;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"phy_attack_min", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("phy_attack_min")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint phy_attack_min
    {
      get { return _phy_attack_min; }
      set { _phy_attack_min = value; }
    }
    /// <summary>
    /// The capital A in mag_Attack_max appears in both the XML attribute name and the proto name.
    /// Changing its case changes the XML that is written and expected on read. Binary compatibility
    /// depends only on tag 14.
    /// </summary>
    private uint _mag_Attack_max;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"mag_Attack_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("mag_Attack_max")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mag_Attack_max
    {
      get { return _mag_Attack_max; }
      set { _mag_Attack_max = value; }
    }
    private uint _mag_Attack_min;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"mag_Attack_min", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("mag_Attack_min")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mag_Attack_min
    {
      get { return _mag_Attack_min; }
      set { _mag_Attack_min = value; }
    }
    /// <summary>
    /// The members from tag 16 through tag 25 have no paired cur or max field. Each is stored and
    /// serialized exactly like str.
    /// </summary>
    private uint _phy_defence;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"phy_defence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("phy_defence")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint phy_defence
    {
      get { return _phy_defence; }
      set { _phy_defence = value; }
    }
    private uint _mag_defence;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"mag_defence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("mag_defence")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mag_defence
    {
      get { return _mag_defence; }
      set { _mag_defence = value; }
    }
    private uint _phy_dodge;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"phy_dodge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("phy_dodge")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint phy_dodge
    {
      get { return _phy_dodge; }
      set { _phy_dodge = value; }
    }
    private uint _mag_dodge;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"mag_dodge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("mag_dodge")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mag_dodge
    {
      get { return _mag_dodge; }
      set { _mag_dodge = value; }
    }
    private uint _phy_accurate;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"phy_accurate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("phy_accurate")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint phy_accurate
    {
      get { return _phy_accurate; }
      set { _phy_accurate = value; }
    }
    private uint _mag_accurate;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"mag_accurate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("mag_accurate")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mag_accurate
    {
      get { return _mag_accurate; }
      set { _mag_accurate = value; }
    }
    private uint _phy_bonus;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"phy_bonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("phy_bonus")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint phy_bonus
    {
      get { return _phy_bonus; }
      set { _phy_bonus = value; }
    }
    private uint _mag_bonus;
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"mag_bonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("mag_bonus")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mag_bonus
    {
      get { return _mag_bonus; }
      set { _mag_bonus = value; }
    }
    /// <summary>
    /// The C# property needs the @ prefix because break is a keyword. The proto name and the XML
    /// attribute both use plain break, so serialized data shows that name.
    /// </summary>
    private uint _break;
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"break", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("break")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint @break
    {
      get { return _break; }
      set { _break = value; }
    }
    private uint _parry;
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"parry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("parry")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint parry
    {
      get { return _parry; }
      set { _parry = value; }
    }
    /// <summary>
    /// Holds fields read from a message whose tags this contract does not declare, so they are
    /// written back out rather than dropped. It stays null until protobuf-net asks for it with
    /// createIfMissing set.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This explicit implementation is reachable only through IExtensible. It passes the field by
    /// ref so the shared Extensible helper can create the extension object and store it in place on
    /// first use.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
