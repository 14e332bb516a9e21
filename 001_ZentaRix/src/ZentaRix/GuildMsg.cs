/*
 * Defines protobuf-net message contracts for guild work: member lists, guild level-up, salary
 * payoff, daily records, building upgrades, skill study, learning and cooldown, guild skill info
 * and blessing rewards. Most come in pairs, a request class and a response class. Each class is
 * only a data holder: a private backing field with an initializer and a public property that
 * carries the ProtoMember tag, wire format and default, plus XmlSerializer attributes so the same
 * object can also be written as XML. Nothing here holds logic or shared state; the tag numbers,
 * data formats and default values form the contract that both ends must match.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;
namespace ZentaRix
{
  /// <summary>
  /// ProtoContract Name and XmlType TypeName repeat the class name as literal strings, so renaming
  /// the class alone leaves the type names that protobuf-net and XmlSerializer report unchanged.
  /// </summary>
  [Serializable, ProtoContract(Name="PBGuildMemberPostChangeResponse")]
  [System.Xml.Serialization.XmlType(TypeName="PBGuildMemberPostChangeResponse")]
  public class PBGuildMemberPostChangeResponse : global::ProtoBuf.IExtensible
  {
    
    
    /// <summary>
    /// The list starts empty rather than null, so a decoded message with no guild_member entries
    /// still yields a zero-length list. When protobuf-net merges into an existing instance, decoded
    /// items are appended to the list already there, not put in its place.
    /// </summary>
    private List<global::ZentaRix.PBGuildMember> _guild_member = new List<global::ZentaRix.PBGuildMember>();
    /// <summary>
    /// Repeated message field at tag 1. Each member is written as its own length-delimited entry
    /// with tag 1, and list order is kept on the wire. Tag numbers identify fields to the reader,
    /// so renumbering breaks decoding against any peer built with the old numbers.
    /// </summary>
    [ProtoMember(1, Name="guild_member", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("guild_member", Order=1)]
    public List<global::ZentaRix.PBGuildMember> guild_member
    {
      get { return this._guild_member; }
      set { this._guild_member = value; }
    }
    
    /// <summary>
    /// Starts null and is created only when protobuf-net calls GetExtensionObject with
    /// createIfMissing true, which happens when it meets a tag this class does not declare; the
    /// unknown fields are kept there and written back out when the object is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so it is reachable only through an IExtensible reference.
    /// Extensible.GetExtensionObject sets the backing field through ref, which is why it must stay
    /// a field and cannot become a property.
    /// </summary>
    global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
    
  [Serializable, ProtoContract(Name="PBGuildLevelupResponse")]
  [System.Xml.Serialization.XmlType(TypeName="PBGuildLevelupResponse")]
  public class PBGuildLevelupResponse : global::ProtoBuf.IExtensible
  {
    
    
    /// <summary>
    /// With IsRequired false and DefaultValue(null), a null summary is left out of the message. A
    /// reader that finds no tag 1 keeps the null from this initializer, so code using guild_info
    /// must check for null first.
    /// </summary>
    private global::ZentaRix.PBGuildSummary _guild_info = null;
    [DefaultValue(null)]
    [System.Xml.Serialization.XmlElement("guild_info", Order=1)]
    [ProtoMember(1, IsRequired = false, Name="guild_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::ZentaRix.PBGuildSummary guild_info
    {
      get { return this._guild_info; }
      set { this._guild_info = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
    
  /// <summary>
  /// Its wire layout matches PBGuildMemberPostChangeResponse exactly: one repeated member list at
  /// tag 1. The bytes alone do not show which of the two was sent; the type the caller deserializes
  /// into decides.
  /// </summary>
  [Serializable, ProtoContract(Name="PBGuildMemberListesponse")]
  [System.Xml.Serialization.XmlType(TypeName="PBGuildMemberListesponse")]
  public class PBGuildMemberListesponse : global::ProtoBuf.IExtensible
  {
    
    
    /// <summary>
    /// Same empty-list start and merge behaviour as the member list in
    /// PBGuildMemberPostChangeResponse.
    /// </summary>
    private List<global::ZentaRix.PBGuildMember> _guild_member = new List<global::ZentaRix.PBGuildMember>();
    [ProtoMember(1, Name="guild_member", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("guild_member", Order=1)]
    public List<global::ZentaRix.PBGuildMember> guild_member
    {
      get { return this._guild_member; }
      set { this._guild_member = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
    
  /// <summary>
  /// Declares no fields, so an instance serializes to zero bytes unless unknown fields were kept in
  /// its extension object.
  /// </summary>
  [Serializable, ProtoContract(Name="PBGuildPayoffRequest")]
  [System.Xml.Serialization.XmlType(TypeName="PBGuildPayoffRequest")]
  public class PBGuildPayoffRequest : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
  [Serializable, ProtoContract(Name="PBGuildPayoffResponse")]
  [System.Xml.Serialization.XmlType(TypeName="PBGuildPayoffResponse")]
  public class PBGuildPayoffResponse : global::ProtoBuf.IExtensible
  {
    
    
    /// <summary>
    /// ZigZag maps signed values so small magnitudes stay short: 0 becomes 0, -1 becomes 1, 1
    /// becomes 2, -2 becomes 3. A ret_code of -1 therefore takes one byte, where a plain varint
    /// would take ten. Both ends must use the same DataFormat or the number decodes wrongly.
    /// </summary>
    private int _ret_code = default(int);
    /// <summary>
    /// With IsRequired false, a ret_code equal to this DefaultValue (0) is not written, and the
    /// reader gets 0 back from the field initializer. The initializer and DefaultValue must change
    /// together, or an omitted zero would decode as some other value.
    /// </summary>
    [DefaultValue(default(int))]
    [System.Xml.Serialization.XmlAttribute("ret_code")]
    [ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int ret_code
    {
      get { return this._ret_code; }
      set { this._ret_code = value; }
    }

    /// <summary>
    /// Tag 2, ZigZag signed encoding; like ret_code, a value of 0 is omitted and comes back as 0
    /// from the initializer.
    /// </summary>
    private int _guild_contri = default(int);
    [DefaultValue(default(int))]
    [System.Xml.Serialization.XmlAttribute("guild_contri")]
    [ProtoMember(2, IsRequired = false, Name="guild_contri", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int guild_contri
    {
      get { return this._guild_contri; }
      set { this._guild_contri = value; }
    }

    /// <summary>
    /// Tag 3, ZigZag. Being an int, it can hold totals only up to 2,147,483,647.
    /// </summary>
    private int _all_salary = default(int);
    [DefaultValue(default(int))]
    [System.Xml.Serialization.XmlAttribute("all_salary")]
    [ProtoMember(3, IsRequired = false, Name="all_salary", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int all_salary  // 当前所有人共领取的工资
    {
      get { return this._all_salary; }
      set { this._all_salary = value; }
    }

    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name="PBGuildPayoffConfirmRequest")]
  [System.Xml.Serialization.XmlType(TypeName="PBGuildPayoffConfirmRequest")]
  public class PBGuildPayoffConfirmRequest : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// The initializer and DefaultValue must both name eGuild_Average. A request choosing
    /// eGuild_Average then sends no tag 1, and the reader's initializer restores it. If only one of
    /// the two changed, an omitted field would decode as a payoff type other than the one the
    /// sender chose. TwosComplement writes the enum's integer value as a plain varint.
    /// </summary>
    private global::ZentaRix.PBEGuildPayoffType _payoff_type = PBEGuildPayoffType.eGuild_Average;
    [DefaultValue(PBEGuildPayoffType.eGuild_Average)]
    [System.Xml.Serialization.XmlAttribute("payoff_type")]
    [ProtoMember(1, IsRequired = false, Name="payoff_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::ZentaRix.PBEGuildPayoffType payoff_type
    {
      get { return this._payoff_type; }
      set { this._payoff_type = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
    
  [Serializable, ProtoContract(Name="PBGuildPayoffConfirmResponse")]
  [System.Xml.Serialization.XmlType(TypeName="PBGuildPayoffConfirmResponse")]
  public class PBGuildPayoffConfirmResponse : global::ProtoBuf.IExtensible
  {
    
    
    /// <summary>
    /// Auto-property, so the hidden backing field starts at 0, which equals DefaultValue. It
    /// behaves on the wire like the explicit-field ret_code members of the other responses: 0 is
    /// omitted and read back as 0.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code { get; set; }

    
    #region Implementation of IExtensible
    /// <summary>
    /// Same lazily created extension store as the other classes; the region only groups the code.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }
    
  [Serializable, ProtoContract(Name="PBGuildRecordRequest")]
  [System.Xml.Serialization.XmlType(TypeName="PBGuildRecordRequest")]
  public class PBGuildRecordRequest : global::ProtoBuf.IExtensible
  {
    
    
    /// <summary>
    /// Repeated enum field at tag 1, written unpacked with one tag per entry. Entries keep their
    /// order, and duplicates are kept as sent. An empty list writes nothing and decodes to the
    /// empty list from this initializer.
    /// </summary>
    private List<global::ZentaRix.PBEGuildDailyRecordType> _record_type = new List<global::ZentaRix.PBEGuildDailyRecordType>();
    [ProtoMember(1, Name="record_type", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlElement("record_type", Order=1)]
    public List<global::ZentaRix.PBEGuildDailyRecordType> record_type
    {
      get { return this._record_type; }
      set { this._record_type = value; }
    }

    /// <summary>
    /// Tag 2, ZigZag. PBGuildRecordResponse declares operator_type with the same tag and format, so
    /// a value moved between the two messages keeps the same encoding.
    /// </summary>
    private int _operator_type = default(int);
    [DefaultValue(default(int))]
    [System.Xml.Serialization.XmlAttribute("operator_type")]
    [ProtoMember(2, IsRequired = false, Name="operator_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int operator_type
    {
      get { return this._operator_type; }
      set { this._operator_type = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
    
  [Serializable, ProtoContract(Name="PBGuildRecordResponse")]
  [System.Xml.Serialization.XmlType(TypeName="PBGuildRecordResponse")]
  public class PBGuildRecordResponse : global::ProtoBuf.IExtensible
  {
    
    
    /// <summary>
    /// Nested message at tag 1, left out when null; readers must expect null when the sender set
    /// nothing.
    /// </summary>
    private global::ZentaRix.PBGuildDailyRecordMore _record_info = null;
    [DefaultValue(null)]
    [System.Xml.Serialization.XmlElement("record_info", Order=1)]
    [ProtoMember(1, IsRequired = false, Name="record_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::ZentaRix.PBGuildDailyRecordMore record_info
    {
      get { return this._record_info; }
      set { this._record_info = value; }
    }

    /// <summary>
    /// Same tag 2 and ZigZag format as operator_type in PBGuildRecordRequest.
    /// </summary>
    private int _operator_type = default(int);
    [DefaultValue(default(int))]
    [System.Xml.Serialization.XmlAttribute("operator_type")]
    [ProtoMember(2, IsRequired = false, Name="operator_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int operator_type
    {
      get { return this._operator_type; }
      set { this._operator_type = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
    
  [Serializable, ProtoContract(Name="PBBuildingLvUpRequest")]
  [System.Xml.Serialization.XmlType(TypeName="PBBuildingLvUpRequest")]
  public class PBBuildingLvUpRequest : global::ProtoBuf.IExtensible
  {
    
    
    /// <summary>
    /// The initializer and DefaultValue both name eGuildBuilding_None. A request for
    /// eGuildBuilding_None therefore serializes to an empty message, and the receiver sees
    /// eGuildBuilding_None through the initializer, not from the wire.
    /// </summary>
    private global::ZentaRix.PBEGuildingBuildingType _building_type = PBEGuildingBuildingType.eGuildBuilding_None;
    [DefaultValue(PBEGuildingBuildingType.eGuildBuilding_None)]
    [System.Xml.Serialization.XmlAttribute("building_type")]
    [ProtoMember(1, IsRequired = false, Name="building_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::ZentaRix.PBEGuildingBuildingType building_type
    {
      get { return this._building_type; }
      set { this._building_type = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
    
  [Serializable, ProtoContract(Name="PBBuildingLvUpResponse")]
  [System.Xml.Serialization.XmlType(TypeName="PBBuildingLvUpResponse")]
  public class PBBuildingLvUpResponse : global::ProtoBuf.IExtensible
  {
    
    
    /// <summary>
    /// Tag 1 of six. The int members are XML attributes, and building is the only XML element.
    /// </summary>
    private int _ret_code = default(int);
    [DefaultValue(default(int))]
    [System.Xml.Serialization.XmlAttribute("ret_code")]
    [ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int ret_code
    {
      get { return this._ret_code; }
      set { this._ret_code = value; }
    }

    /// <summary>
    /// XmlSerializer requires that once any member uses Order, every element-type member does.
    /// Adding another XmlElement member here without Order makes serializer construction fail.
    /// Attributes have no order, so the int members are unaffected.
    /// </summary>
    private global::ZentaRix.PBBuilding _building = null;
    [DefaultValue(null)]
    [System.Xml.Serialization.XmlElement("building", Order=2)]
    [ProtoMember(2, IsRequired = false, Name="building", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::ZentaRix.PBBuilding building
    {
      get { return this._building; }
      set { this._building = value; }
    }

    /// <summary>
    /// Tag 3, ZigZag. A zero count is omitted and read back as 0.
    /// </summary>
    private int _publish_times = default(int);
    [DefaultValue(default(int))]
    [System.Xml.Serialization.XmlAttribute("publish_times")]
    [ProtoMember(3, IsRequired = false, Name="publish_times", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int publish_times
    {
      get { return this._publish_times; }
      set { this._publish_times = value; }
    }

    /// <summary>
    /// Tag 4, ZigZag, so a negative value still encodes in few bytes. Zero is omitted like the
    /// other ints.
    /// </summary>
    private int _left_time = default(int);
    [DefaultValue(default(int))]
    [System.Xml.Serialization.XmlAttribute("left_time")]
    [ProtoMember(4, IsRequired = false, Name="left_time", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int left_time
    {
      get { return this._left_time; }
      set { this._left_time = value; }
    }

    /// <summary>
    /// Tag 5, ZigZag, omitted when 0.
    /// </summary>
    private int _finish_task_count = default(int);
    [DefaultValue(default(int))]
    [System.Xml.Serialization.XmlAttribute("finish_task_count")]
    [ProtoMember(5, IsRequired = false, Name="finish_task_count", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int finish_task_count
    {
      get { return this._finish_task_count; }
      set { this._finish_task_count = value; }
    }


    /// <summary>
    /// Tag 6 here, while PBSkillStudyResponse carries guild_money at tag 3. Tags are per message,
    /// so a reader must not assume one tag number across types.
    /// </summary>
    private int _guild_money = default(int);
    [DefaultValue(default(int))]
    [System.Xml.Serialization.XmlAttribute("guild_money")]
    [ProtoMember(6, IsRequired = false, Name="guild_money", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int guild_money
    {
      get { return this._guild_money; }
      set { this._guild_money = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
    
  [Serializable, ProtoContract(Name="PBSkillStudyRequest")]
  [System.Xml.Serialization.XmlType(TypeName="PBSkillStudyRequest")]
  public class PBSkillStudyRequest : global::ProtoBuf.IExtensible
  {
   
    /// <summary>
    /// Tag 1, ZigZag, default 0. PBSkillCDTimeRequest and PBSkillLearnRequest declare the same
    /// member with the same tag and format. An id of 0 is not written, so on the wire it cannot be
    /// told apart from an unset field.
    /// </summary>
    private int _secial_id = default(int);
    [DefaultValue(default(int))]
    [System.Xml.Serialization.XmlAttribute("secial_id")]
    [ProtoMember(1, IsRequired = false, Name="secial_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int secial_id
    {
      get { return this._secial_id; }
      set { this._secial_id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
    
  [Serializable, ProtoContract(Name="PBSkillStudyResponse")]
  [System.Xml.Serialization.XmlType(TypeName="PBSkillStudyResponse")]
  public class PBSkillStudyResponse : global::ProtoBuf.IExtensible
  {
    
    
    private int _ret_code = default(int);
    [DefaultValue(default(int))]
    [System.Xml.Serialization.XmlAttribute("ret_code")]
    [ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int ret_code
    {
      get { return this._ret_code; }
      set { this._ret_code = value; }
    }

    /// <summary>
    /// A single nested PBSkillStudy at tag 2, null when absent. PBSkillStudyInfoResponse uses the
    /// same tag for a list of PBSkillStudy instead.
    /// </summary>
    private global::ZentaRix.PBSkillStudy _skill_tower_level = null;
    [DefaultValue(null)]
    [System.Xml.Serialization.XmlElement("skill_tower_level", Order=2)]
    [ProtoMember(2, IsRequired = false, Name="skill_tower_level", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::ZentaRix.PBSkillStudy skill_tower_level
    {
      get { return this._skill_tower_level; }
      set { this._skill_tower_level = value; }
    }

    /// <summary>
    /// Tag 3, ZigZag, omitted when 0.
    /// </summary>
    private int _guild_money = default(int);
    [DefaultValue(default(int))]
    [System.Xml.Serialization.XmlAttribute("guild_money")]
    [ProtoMember(3, IsRequired = false, Name="guild_money", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int guild_money  // 当前军团福利
    {
      get { return this._guild_money; }
      set { this._guild_money = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
    
  [Serializable, ProtoContract(Name="PBSkillStudyInfoRequest")]
  [System.Xml.Serialization.XmlType(TypeName="PBSkillStudyInfoRequest")]
  public class PBSkillStudyInfoRequest : global::ProtoBuf.IExtensible
  { 
    /// <summary>
    /// PBSkillStudyInfoRequest declares no fields; an instance encodes to zero bytes apart from any
    /// kept unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
  [Serializable, ProtoContract(Name="PBSkillStudyInfoResponse")]
  [System.Xml.Serialization.XmlType(TypeName="PBSkillStudyInfoResponse")]
  public class PBSkillStudyInfoResponse : global::ProtoBuf.IExtensible
  {
    private int _ret_code = default(int);
    [DefaultValue(default(int))]
    [System.Xml.Serialization.XmlAttribute("ret_code")]
    [ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int ret_code
    {
      get { return this._ret_code; }
      set { this._ret_code = value; }
    }
    
    /// <summary>
    /// Repeated field at tag 2. It starts empty, so a response with no entries gives a zero-length
    /// list, not null, and items merged into an existing instance are appended.
    /// </summary>
    private List<global::ZentaRix.PBSkillStudy> _skill_tower_level = new List<global::ZentaRix.PBSkillStudy>();
    [ProtoMember(2, Name="skill_tower_level", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("skill_tower_level", Order=2)]
    public List<global::ZentaRix.PBSkillStudy> skill_tower_level
    {
      get { return this._skill_tower_level; }
      set { this._skill_tower_level = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
  [Serializable, ProtoContract(Name="PBSkillCDTimeRequest")]
  [System.Xml.Serialization.XmlType(TypeName="PBSkillCDTimeRequest")]
  public class PBSkillCDTimeRequest : global::ProtoBuf.IExtensible
  {
    
    
    private int _secial_id = default(int);
    [DefaultValue(default(int))]
    [System.Xml.Serialization.XmlAttribute("secial_id")]
    [ProtoMember(1, IsRequired = false, Name="secial_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int secial_id
    {
      get { return this._secial_id; }
      set { this._secial_id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
    
  [Serializable, ProtoContract(Name="PBSkillCDTimeResponse")]
  [System.Xml.Serialization.XmlType(TypeName="PBSkillCDTimeResponse")]
  public class PBSkillCDTimeResponse : global::ProtoBuf.IExtensible
  {
    
    
    private int _ret_code = default(int);
    [DefaultValue(default(int))]
    [System.Xml.Serialization.XmlAttribute("ret_code")]
    [ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int ret_code
    {
      get { return this._ret_code; }
      set { this._ret_code = value; }
    }

    /// <summary>
    /// Single PBSkillStudy at tag 2, the same shape as in PBSkillStudyResponse; null when the
    /// sender set none.
    /// </summary>
    private global::ZentaRix.PBSkillStudy _skill_tower_level = null;
    [DefaultValue(null)]
    [System.Xml.Serialization.XmlElement("skill_tower_level", Order=2)]
    [ProtoMember(2, IsRequired = false, Name="skill_tower_level", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::ZentaRix.PBSkillStudy skill_tower_level
    {
      get { return this._skill_tower_level; }
      set { this._skill_tower_level = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
    
  [Serializable, ProtoContract(Name="PBSkillLearnRequest")]
  [System.Xml.Serialization.XmlType(TypeName="PBSkillLearnRequest")]
  public class PBSkillLearnRequest : global::ProtoBuf.IExtensible
  {
    
    
    private int _secial_id = default(int);
    [DefaultValue(default(int))]
    [System.Xml.Serialization.XmlAttribute("secial_id")]
    [ProtoMember(1, IsRequired = false, Name="secial_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int secial_id
    {
      get { return this._secial_id; }
      set { this._secial_id = value; }
    }
	
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
    
  [Serializable, ProtoContract(Name="PBSkillLearnResponse")]
  [System.Xml.Serialization.XmlType(TypeName="PBSkillLearnResponse")]
  public class PBSkillLearnResponse : global::ProtoBuf.IExtensible
  {

    private int _ret_code = default(int);
    [DefaultValue(default(int))]
    [System.Xml.Serialization.XmlAttribute("ret_code")]
    [ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int ret_code
    {
      get { return this._ret_code; }
      set { this._ret_code = value; }
    }

    /// <summary>
    /// Nested message at tag 2, omitted when null. Its XML Order of 2 is lower than the 4 on
    /// properties, so skill_info is written first; the values only have to increase, not run in
    /// sequence.
    /// </summary>
    private global::ZentaRix.PBSkillInfo _skill_info = null;
    [DefaultValue(null)]
    [System.Xml.Serialization.XmlElement("skill_info", Order=2)]
    [ProtoMember(2, IsRequired = false, Name="skill_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::ZentaRix.PBSkillInfo skill_info
    {
      get { return this._skill_info; }
      set { this._skill_info = value; }
    }

    /// <summary>
    /// Tag 3, ZigZag. A value of 0 is omitted and read back as 0, so zero and absent look the same
    /// to the receiver.
    /// </summary>
    private int _fight_power = default(int);
    [DefaultValue(default(int))]
    [System.Xml.Serialization.XmlAttribute("fight_power")]
    [ProtoMember(3, IsRequired = false, Name="fight_power", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int fight_power // 自己的战斗力
    {
      get { return this._fight_power; }
      set { this._fight_power = value; }
    }

    /// <summary>
    /// Tag 4 here, while PBGuildSkillInfoResponse puts properties at tag 2. Each message keeps its
    /// own numbering.
    /// </summary>
    private global::ZentaRix.PBProperties _properties = null;
    [DefaultValue(null)]
    [System.Xml.Serialization.XmlElement("properties", Order=4)]
    [ProtoMember(4, IsRequired = false, Name="properties", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::ZentaRix.PBProperties properties
    {
      get { return this._properties; }
      set { this._properties = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
  [Serializable, ProtoContract(Name="PBGuildSkillInfoRequest")]
  [System.Xml.Serialization.XmlType(TypeName="PBGuildSkillInfoRequest")]
  public class PBGuildSkillInfoRequest : global::ProtoBuf.IExtensible
  {
    
    // 军团科技所有信息和自己在军团科技的加成属性
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// PBGuildSkillInfoRequest declares no data members, so only unknown fields held in the
    /// extension object would ever be serialized.
    /// </summary>
    global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
    
  [Serializable, ProtoContract(Name="PBGuildSkillInfoResponse")]
  [System.Xml.Serialization.XmlType(TypeName="PBGuildSkillInfoResponse")]
  public class PBGuildSkillInfoResponse : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Repeated PBSkillInfo at tag 1, starting as an empty list. Order and duplicates are preserved
    /// as received.
    /// </summary>
    private List<global::ZentaRix.PBSkillInfo> _skills_info = new List<global::ZentaRix.PBSkillInfo>();
    [ProtoMember(1, Name="skills_info", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("skills_info", Order=1)]
    public List<global::ZentaRix.PBSkillInfo> skills_info
    {
      get { return this._skills_info; }
      set { this._skills_info = value; }
    }

    /// <summary>
    /// Nested message at tag 2, omitted when null; XML Order 2 places it after skills_info.
    /// </summary>
    private global::ZentaRix.PBProperties _properties = null;
    [DefaultValue(null)]
    [System.Xml.Serialization.XmlElement("properties", Order=2)]
    [ProtoMember(2, IsRequired = false, Name="properties", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::ZentaRix.PBProperties properties
    {
      get { return this._properties; }
      set { this._properties = value; }
    }

    /// <summary>
    /// Tag 3, ZigZag, the same tag and format as fight_power in PBSkillLearnResponse.
    /// </summary>
    private int _fight_power = default(int);
    [DefaultValue(default(int))]
    [System.Xml.Serialization.XmlAttribute("fight_power")]
    [ProtoMember(3, IsRequired = false, Name="fight_power", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int fight_power
    {
      get { return this._fight_power; }
      set { this._fight_power = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
    
  [Serializable, ProtoContract(Name="PBGBlessAward")]
  [System.Xml.Serialization.XmlType(TypeName="PBGBlessAward")]
  public class PBGBlessAward : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Tag 1, a length-prefixed UTF-8 string. Because the initializer and DefaultValue agree on the
    /// empty string, an empty sheetName is not written, and the receiver gets string.Empty back
    /// from the initializer.
    /// </summary>
    private string _sheetName = string.Empty;
    [DefaultValue("")]
    [System.Xml.Serialization.XmlAttribute("sheetName")]
    [ProtoMember(1, IsRequired = false, Name="sheetName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sheetName
    { 
      get { return this._sheetName; }
      set { this._sheetName = value; }
    }

    /// <summary>
    /// Tag 2, ZigZag; omitted when 0 and restored as 0 by the initializer.
    /// </summary>
    private int _number = default(int);
    [DefaultValue(default(int))]
    [System.Xml.Serialization.XmlAttribute("number")]
    [ProtoMember(2, IsRequired = false, Name="number", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int number
    {
      get { return this._number; }
      set { this._number = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

  // 军团祝福信息的请求
  [Serializable, ProtoContract(Name="PBGuildBlessRequest")]
  [System.Xml.Serialization.XmlType(TypeName="PBGuildBlessRequest")]
  public class PBGuildBlessRequest : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// The blessing request has no fields of its own, so it serializes to an empty message, and
    /// this store is filled only if a reader meets tags the class does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
}
