#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::ProtoBuf;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGuildDetail")]
  [System.Xml.Serialization.XmlTypeAttribute(TypeName="PBGuildDetail")]
  public partial class PBGuildDetail : pb::IExtensible
  {
    /// <summary>
    /// Both protobuf-net and XmlSerializer build instances through this parameterless constructor,
    /// so it has to stay public and parameterless. After it runs, each field holds its initializer
    /// value, which is also the value a reader sees for any field absent from the payload.
    /// </summary>
    public PBGuildDetail() {}
    
    /// <summary>
    /// The initializer and the DefaultValue("") below must agree. protobuf-net does not write an
    /// optional field that equals its DefaultValue, so an empty bulletin is left off the wire. On
    /// read, the missing field falls back to this initializer, which is also empty.
    /// </summary>
    private string _bulletin = string.Empty;
    /// <summary>
    /// Tag 10 appears first in the class but is not the lowest number. Only the tag number
    /// identifies a field on the wire, so declaration order does not matter. Renumbering a tag
    /// breaks compatibility with any peer that still uses the old number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"bulletin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"bulletin")]
    [global::System.ComponentModel.DefaultValue("")]
    public string bulletin
    {
      get { return _bulletin; }
      set { _bulletin = value; }
    }
    /// <summary>
    /// A uint with TwosComplement is written as a plain varint. A value of 0 equals the
    /// DefaultValue and is skipped on write, so a reader can't tell an explicit zero from an absent
    /// field.
    /// </summary>
    private uint _create_time = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"create_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"create_time")]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint create_time
    {
      get { return _create_time; }
      set { _create_time = value; }
    }
    /// <summary>
    /// TwosComplement on a signed int writes a negative value as a full ten-byte varint, while
    /// small positive values stay short. This field and the money, score and maintenance fields
    /// below all use that encoding, so their format must match whatever the peer uses for the same
    /// tags.
    /// </summary>
    private int _guild_exp = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guild_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"guild_exp")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int guild_exp
    {
      get { return _guild_exp; }
      set { _guild_exp = value; }
    }
    private int _guild_money = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"guild_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"guild_money")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int guild_money
    {
      get { return _guild_money; }
      set { _guild_money = value; }
    }
    private int _guild_score = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"guild_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"guild_score")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int guild_score
    {
      get { return _guild_score; }
      set { _guild_score = value; }
    }
    /// <summary>
    /// The list is allocated in the initializer, so a freshly built detail exposes an empty list
    /// rather than null. Items are PBGuildMember entries, defined below.
    /// </summary>
    private System.Collections.Generic.List<PBGuildMember> _members = new System.Collections.Generic.List<PBGuildMember>();
    /// <summary>
    /// A repeated field has no IsRequired or DefaultValue, and an empty list writes nothing. When
    /// protobuf-net deserializes into an instance that already holds items, it appends the incoming
    /// members to the current list instead of replacing it. XmlSerializer writes each item as its
    /// own "members" element in Order position 13.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, Name=@"members", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElementAttribute("members", Order = 13)]
    public System.Collections.Generic.List<PBGuildMember> members
    {
      get { return _members; }
      set { _members = value; }
    }
    private int _city_member = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"city_member", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"city_member")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int city_member
    {
      get { return _city_member; }
      set { _city_member = value; }
    }
    private int _next_maintenance_cost = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"next_maintenance_cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"next_maintenance_cost")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int next_maintenance_cost
    {
      get { return _next_maintenance_cost; }
      set { _next_maintenance_cost = value; }
    }
    private uint _last_maintenance_time = default(uint);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"last_maintenance_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"last_maintenance_time")]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint last_maintenance_time
    {
      get { return _last_maintenance_time; }
      set { _last_maintenance_time = value; }
    }
    /// <summary>
    /// ZigZag maps signed values to small unsigned ones before varint encoding. For example, -1
    /// becomes 1 and is written in one byte, while TwosComplement would take ten. Switching between
    /// ZigZag and TwosComplement changes the bytes on the wire, so both ends must use the same
    /// DataFormat for tag 11.
    /// </summary>
    private int _levelup_cost = default(int);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"levelup_cost", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"levelup_cost")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int levelup_cost
    {
      get { return _levelup_cost; }
      set { _levelup_cost = value; }
    }
    private int _levelup_maintenance_cost = default(int);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"levelup_maintenance_cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"levelup_maintenance_cost")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int levelup_maintenance_cost
    {
      get { return _levelup_maintenance_cost; }
      set { _levelup_maintenance_cost = value; }
    }
    /// <summary>
    /// This is a second repeated field, tag 14, with the same append-on-merge and
    /// empty-writes-nothing behaviour as members. It holds PBGuildDailyRecord items, which are not
    /// defined among these classes.
    /// </summary>
    private System.Collections.Generic.List<PBGuildDailyRecord> _daily_record = new System.Collections.Generic.List<PBGuildDailyRecord>();
    [global::ProtoBuf.ProtoMember(14, Name=@"daily_record", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElementAttribute("daily_record", Order = 14)]
    public System.Collections.Generic.List<PBGuildDailyRecord> daily_record
    {
      get { return _daily_record; }
      set { _daily_record = value; }
    }
    private int _history_money = default(int);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"history_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"history_money")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int history_money
    {
      get { return _history_money; }
      set { _history_money = value; }
    }
    private int _maxdmg_reward_cnt = default(int);
    /// <summary>
    /// Tags 16, 17 and 18 use ZigZag. Here, 2 is written as 4 and -2 as 3, each a single byte. A
    /// value of 0 matches the DefaultValue and is left out entirely.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"maxdmg_reward_cnt", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"maxdmg_reward_cnt")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int maxdmg_reward_cnt
    {
      get { return _maxdmg_reward_cnt; }
      set { _maxdmg_reward_cnt = value; }
    }
    private int _lasthit_reward_cnt = default(int);
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"lasthit_reward_cnt", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"lasthit_reward_cnt")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int lasthit_reward_cnt
    {
      get { return _lasthit_reward_cnt; }
      set { _lasthit_reward_cnt = value; }
    }
    private int _sum_liveness = default(int);
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"sum_liveness", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"sum_liveness")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int sum_liveness
    {
      get { return _sum_liveness; }
      set { _sum_liveness = value; }
    }
    /// <summary>
    /// This field holds fields read from the wire whose tags match no property here. It stays null
    /// until protobuf-net asks for it with createIfMissing true.
    /// </summary>
    private pb::IExtension extensionObject;
    /// <summary>
    /// Extensible.GetExtensionObject creates the backing store through the ref field only when
    /// createIfMissing is true, and otherwise returns the current value, possibly null. Because
    /// unknown fields are kept here, re-serializing an instance writes them back out instead of
    /// dropping them.
    /// </summary>
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCharGuildState")]
  [System.Xml.Serialization.XmlTypeAttribute(TypeName="PBCharGuildState")]
  public partial class PBCharGuildState : pb::IExtensible
  {
    /// <summary>
    /// This is a small message with three optional scalars and no lists. Any field left at its
    /// default of zero is omitted when written.
    /// </summary>
    public PBCharGuildState() {}
    
    /// <summary>
    /// The 64-bit id is written as a varint. An id of 0 equals the DefaultValue, so it is not sent,
    /// and a reader sees 0 both for a missing field and for an explicit zero.
    /// </summary>
    private ulong _guild_id = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"guild_id")]
    [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
    public ulong guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }
    /// <summary>
    /// Both time fields are uint varints under tags 2 and 3. The code gives them no unit or range
    /// beyond what uint allows.
    /// </summary>
    private uint _last_create_guild_time = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"last_create_guild_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"last_create_guild_time")]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint last_create_guild_time
    {
      get { return _last_create_guild_time; }
      set { _last_create_guild_time = value; }
    }
    private uint _last_quit_guild_time = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"last_quit_guild_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"last_quit_guild_time")]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint last_quit_guild_time
    {
      get { return _last_quit_guild_time; }
      set { _last_quit_guild_time = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGuildMember")]
  [System.Xml.Serialization.XmlTypeAttribute(TypeName="PBGuildMember")]
  public partial class PBGuildMember : pb::IExtensible
  {
    /// <summary>
    /// This is one guild member entry. It is the item type of PBGuildDetail.members, so its tags
    /// and formats must stay in step with whatever fills that list on the other end.
    /// </summary>
    public PBGuildMember() {}
    
    private ulong _char_id = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"char_id")]
    [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
    public ulong char_id
    {
      get { return _char_id; }
      set { _char_id = value; }
    }
    private string _char_name = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"char_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"char_name")]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string char_name
    {
      get { return _char_name; }
      set { _char_name = value; }
    }
    private int _char_level = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"char_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"char_level")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int char_level
    {
      get { return _char_level; }
      set { _char_level = value; }
    }
    private int _combat_power = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"combat_power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"combat_power")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int combat_power
    {
      get { return _combat_power; }
      set { _combat_power = value; }
    }
    private int _occupation = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"occupation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"occupation")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int occupation
    {
      get { return _occupation; }
      set { _occupation = value; }
    }
    private int _vip_level = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"vip_level")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int vip_level
    {
      get { return _vip_level; }
      set { _vip_level = value; }
    }
    private int _city_id = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"city_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"city_id")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int city_id
    {
      get { return _city_id; }
      set { _city_id = value; }
    }
    /// <summary>
    /// The initializer and DefaultValue both use eGMP_Leader, not the enum's zero value. A member
    /// whose post is eGMP_Leader is therefore left off the wire and reappears as eGMP_Leader on
    /// read because of this initializer. If only one of the initializer or the attribute is
    /// changed, a round trip can turn the post into a different value.
    /// </summary>
    private PBEGuildMemberPost _post = PBEGuildMemberPost.eGMP_Leader;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"post", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"post")]
    [global::System.ComponentModel.DefaultValueAttribute(PBEGuildMemberPost.eGMP_Leader)]
    public PBEGuildMemberPost post
    {
      get { return _post; }
      set { _post = value; }
    }
    /// <summary>
    /// The three bool fields use the Default format, which writes a bool as a one-byte varint.
    /// False matches the DefaultValue and is not written.
    /// </summary>
    private bool _is_online = default(bool);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"is_online", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"is_online")]
    [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    public bool is_online
    {
      get { return _is_online; }
      set { _is_online = value; }
    }
    private bool _is_friend = default(bool);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"is_friend", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"is_friend")]
    [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    public bool is_friend
    {
      get { return _is_friend; }
      set { _is_friend = value; }
    }
    private bool _is_same_city = default(bool);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"is_same_city", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"is_same_city")]
    [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    public bool is_same_city
    {
      get { return _is_same_city; }
      set { _is_same_city = value; }
    }
    private uint _offline_time = default(uint);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"offline_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"offline_time")]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint offline_time
    {
      get { return _offline_time; }
      set { _offline_time = value; }
    }
    private uint _join_time = default(uint);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"join_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"join_time")]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint join_time
    {
      get { return _join_time; }
      set { _join_time = value; }
    }
    private int _own_contribution = default(int);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"own_contribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"own_contribution")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int own_contribution
    {
      get { return _own_contribution; }
      set { _own_contribution = value; }
    }
    private int _cur_week_contri = default(int);
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"cur_week_contri", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"cur_week_contri")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int cur_week_contri
    {
      get { return _cur_week_contri; }
      set { _cur_week_contri = value; }
    }
    private int _last_week_contri = default(int);
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"last_week_contri", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"last_week_contri")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int last_week_contri
    {
      get { return _last_week_contri; }
      set { _last_week_contri = value; }
    }
    /// <summary>
    /// Tags jump from 17 to 20, and tags 9, 18, 19 and 25 are not used in this class. A property
    /// added later must take a tag number that no peer already uses for another field.
    /// </summary>
    private int _do_request = default(int);
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"do_request", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"do_request")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int do_request
    {
      get { return _do_request; }
      set { _do_request = value; }
    }
    private int _do_bless = default(int);
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"do_bless", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"do_bless")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int do_bless
    {
      get { return _do_bless; }
      set { _do_bless = value; }
    }
    /// <summary>
    /// This repeated field, tag 22, holds PBGBlessAward items. It starts as an empty list and grows
    /// by appending on a merging deserialize. XmlSerializer writes it as "awards" elements in Order
    /// position 22.
    /// </summary>
    private System.Collections.Generic.List<PBGBlessAward> _awards = new System.Collections.Generic.List<PBGBlessAward>();
    [global::ProtoBuf.ProtoMember(22, Name=@"awards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElementAttribute("awards", Order = 22)]
    public System.Collections.Generic.List<PBGBlessAward> awards
    {
      get { return _awards; }
      set { _awards = value; }
    }
    private int _make_wine = default(int);
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"make_wine", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"make_wine")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int make_wine
    {
      get { return _make_wine; }
      set { _make_wine = value; }
    }
    /// <summary>
    /// This repeated field, tag 24, holds PBWine items and follows the same rules as awards. Its
    /// XmlElement Order is 24.
    /// </summary>
    private System.Collections.Generic.List<PBWine> _wine = new System.Collections.Generic.List<PBWine>();
    [global::ProtoBuf.ProtoMember(24, Name=@"wine", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElementAttribute("wine", Order = 24)]
    public System.Collections.Generic.List<PBWine> wine
    {
      get { return _wine; }
      set { _wine = value; }
    }
    /// <summary>
    /// This field is encoded with ZigZag, unlike the TwosComplement time fields above. A value of
    /// 1000 goes on the wire as 2000, and -1 goes on as 1.
    /// </summary>
    private int _make_wine_end_time = default(int);
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"make_wine_end_time", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"make_wine_end_time")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int make_wine_end_time
    {
      get { return _make_wine_end_time; }
      set { _make_wine_end_time = value; }
    }
    /// <summary>
    /// Like the other string fields, the icon starts as an empty string, and an empty value is not
    /// written.
    /// </summary>
    private string _icon = string.Empty;
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"icon")]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    /// <summary>
    /// Here sex uses tag 28 with ZigZag. PBGuildApplicant.sex uses tag 8 with TwosComplement, so
    /// the two classes do not share a wire layout for this field.
    /// </summary>
    private int _sex = default(int);
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"sex")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int sex
    {
      get { return _sex; }
      set { _sex = value; }
    }
    private uint _login_camp = default(uint);
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"login_camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"login_camp")]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint login_camp
    {
      get { return _login_camp; }
      set { _login_camp = value; }
    }
    /// <summary>
    /// This field has the same eGMP_Leader initializer and DefaultValue pairing as post. A member
    /// whose value here is eGMP_Leader is omitted on write and restored on read.
    /// </summary>
    private PBEGuildMemberPost _post_special = PBEGuildMemberPost.eGMP_Leader;
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"post_special", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"post_special")]
    [global::System.ComponentModel.DefaultValueAttribute(PBEGuildMemberPost.eGMP_Leader)]
    public PBEGuildMemberPost post_special
    {
      get { return _post_special; }
      set { _post_special = value; }
    }
    /// <summary>
    /// This is the unknown-field store for a member entry, created lazily through IExtensible just
    /// like in the other classes.
    /// </summary>
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSignMember")]
  [System.Xml.Serialization.XmlTypeAttribute(TypeName="PBSignMember")]
  public partial class PBSignMember : pb::IExtensible
  {
    /// <summary>
    /// This message holds a single repeated list of 64-bit member ids and nothing else.
    /// </summary>
    public PBSignMember() {}
    
    /// <summary>
    /// The list starts empty. Duplicate ids are neither removed nor rejected, and every item in the
    /// list is written and read back in order.
    /// </summary>
    private System.Collections.Generic.List<ulong> _member = new System.Collections.Generic.List<ulong>();
    /// <summary>
    /// There is no IsPacked setting, so each id is written as its own tag 1 varint rather than as
    /// one length-prefixed block. TwosComplement on a ulong is a plain varint; for example, 300
    /// takes two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"member", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlElementAttribute("member", Order = 1)]
    public System.Collections.Generic.List<ulong> member
    {
      get { return _member; }
      set { _member = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGuildApplicant")]
  [System.Xml.Serialization.XmlTypeAttribute(TypeName="PBGuildApplicant")]
  public partial class PBGuildApplicant : pb::IExtensible
  {
    /// <summary>
    /// This is an applicant entry. Its tags 1 to 7 repeat the names and formats of PBGuildMember
    /// tags 1 to 7, but its higher tags carry different fields.
    /// </summary>
    public PBGuildApplicant() {}
    
    private ulong _char_id = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"char_id")]
    [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
    public ulong char_id
    {
      get { return _char_id; }
      set { _char_id = value; }
    }
    private string _char_name = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"char_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"char_name")]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string char_name
    {
      get { return _char_name; }
      set { _char_name = value; }
    }
    private int _char_level = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"char_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"char_level")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int char_level
    {
      get { return _char_level; }
      set { _char_level = value; }
    }
    private int _combat_power = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"combat_power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"combat_power")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int combat_power
    {
      get { return _combat_power; }
      set { _combat_power = value; }
    }
    private int _occupation = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"occupation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"occupation")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int occupation
    {
      get { return _occupation; }
      set { _occupation = value; }
    }
    private int _vip_level = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"vip_level")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int vip_level
    {
      get { return _vip_level; }
      set { _vip_level = value; }
    }
    private int _city_id = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"city_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"city_id")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int city_id
    {
      get { return _city_id; }
      set { _city_id = value; }
    }
    /// <summary>
    /// This sex field uses tag 8 with TwosComplement. A negative value therefore takes ten bytes
    /// here, whereas the ZigZag sex field in PBGuildMember would take one or two.
    /// </summary>
    private int _sex = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"sex")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int sex
    {
      get { return _sex; }
      set { _sex = value; }
    }
    /// <summary>
    /// role_type is a TwosComplement int at tag 9. A value of 0 is skipped on write and read back
    /// as the initializer's 0.
    /// </summary>
    private int _role_type = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"role_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"role_type")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int role_type
    {
      get { return _role_type; }
      set { _role_type = value; }
    }
    private string _icon = string.Empty;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlAttributeAttribute(@"icon")]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    /// <summary>
    /// This is the applicant's store for unrecognised fields. It lets an entry read from a peer
    /// with extra tags be written back with those fields intact.
    /// </summary>
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

#pragma warning restore 1591, 0612
#endregion
