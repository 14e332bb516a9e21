/*
 * Defines dungeon message contracts as protobuf-net classes that XmlSerializer can also handle:
 * enter, start, leave and once-more requests with their replies, team-application replies, per-run
 * statistics, draw rewards, rush results, and dungeon and chest records. Each class pairs private
 * backing fields with public properties, and its ProtoMember numbers, not the property names, fix
 * each field's identity on the wire. Every class implements IExtensible, so fields a peer sends
 * that the class does not declare are kept in extensionObject and written out again on the next
 * serialization. Composite messages nest other contracts, as PBMsgRushResult does with
 * PBMsgDrawReward and PBMsgDungeonEnterResponse does with PBParam.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;
namespace ZentaRix
{
  /// <summary>
  /// Reply carrying only a result code. The ProtoContract Name is the message name in the proto
  /// schema and stays the same even if the C# class is renamed.
  /// </summary>
  [ProtoContract(Name = @"PBApplyTeamResponse")]
  [Serializable]
  [XmlType(TypeName="PBApplyTeamResponse")]
    public class PBApplyTeamResponse : IExtensible
  {
	  
		  /// <summary>
		  /// Zero is the default, and with IsRequired false plus DefaultValue(0) protobuf-net does
		  /// not write the field, so a reply whose ret_code is 0 serializes to zero bytes and reads
		  /// back as 0.
		  /// </summary>
		  private int _ret_code = default(int);
		  /// <summary>
		  /// ZigZag maps signed values to unsigned before varint encoding (0→0, -1→1, 1→2, -2→3),
		  /// so a negative code such as -1 takes one byte instead of the ten bytes a
		  /// two's-complement varint needs.
		  /// </summary>
		  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
		  /// <summary>
		  /// Holds any fields whose numbers this class does not declare; it stays null until
		  /// Extensible.GetExtensionObject is called with createIfMissing true.
		  /// </summary>
		  private IExtension extensionObject;
		
    /// <summary>
    /// Explicit interface implementation: protobuf-net reaches it through IExtensible, so it does
    /// not appear among the class's public members.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [ProtoContract(Name = @"PBForceApplyTeamRequire")]
  [Serializable]
  [XmlType(TypeName="PBForceApplyTeamRequire")]
    public class PBForceApplyTeamRequire : IExtensible
  {
	  /// <summary>
	  /// For a uint, TwosComplement is a plain varint: 300 encodes as the two bytes 0xAC 0x02 after
	  /// the tag, and 0 is not written because it equals the DefaultValue.
	  /// </summary>
	  private uint _team_Id = default(uint);
/// <summary>
/// DefaultValue serves both serializers: protobuf-net skips a non-required field equal to it, and
/// XmlSerializer omits an attribute equal to it. Attribute order on the member has no effect.
/// </summary>
[DefaultValue(default(uint))]
    [XmlAttribute("team_Id")]
		  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"team_Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint team_Id
    {
      get { return _team_Id; }
      set { _team_Id = value; }
    }
		  private IExtension extensionObject;
		
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same field layout as PBApplyTeamResponse, so the two produce identical bytes for equal values;
  /// only the contract name separates them.
  /// </summary>
  [ProtoContract(Name = @"PBForceApplyTeamResponse")]
  [Serializable]
  [XmlType(TypeName="PBForceApplyTeamResponse")]
    public class PBForceApplyTeamResponse : IExtensible
  {
	  private int _ret_code = default(int);
		  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
		  private IExtension extensionObject;
		
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Has no declared fields, so it serializes to zero bytes unless extension data is held, and any
  /// field received on decode is stored in extensionObject.
  /// </summary>
  [ProtoContract(Name = @"PBMsgDungeonOnceMoreRequest")]
  [Serializable]
  [XmlType(TypeName="PBMsgDungeonOnceMoreRequest")]
    public class PBMsgDungeonOnceMoreRequest : IExtensible
  {
		  private IExtension extensionObject;
		
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [ProtoContract(Name = @"PBMsgDungeonOnceMoreResponse")]
  [Serializable]
  [XmlType(TypeName="PBMsgDungeonOnceMoreResponse")]
    public class PBMsgDungeonOnceMoreResponse : IExtensible
  {
	  private int _ret_code = default(int);
[DefaultValue(default(int))]
    [XmlAttribute("ret_code")]
		  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
		  private IExtension extensionObject;
		
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Per-run statistics with twelve optional fields numbered 1 to 12, all ZigZag. Field numbers up
  /// to 15 keep each tag to a single byte.
  /// </summary>
  [ProtoContract(Name = @"PBMsgDungeonStatInfo")]
  [Serializable]
  [XmlType(TypeName="PBMsgDungeonStatInfo")]
    public class PBMsgDungeonStatInfo : IExtensible
  {
	  /// <summary>
	  /// A block where only total_damage is 5000 encodes in three bytes: tag 0x08, then ZigZag
	  /// 10000 as the varint 0x90 0x4E. The other eleven zero fields are omitted.
	  /// </summary>
	  private int _total_damage = default(int);
		  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"total_damage", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("total_damage")]
    public int total_damage
    {
      get { return _total_damage; }
      set { _total_damage = value; }
    }
		  private int _death_times = default(int);
		  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"death_times", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("death_times")]
    public int death_times
    {
      get { return _death_times; }
      set { _death_times = value; }
    }
		  private int _pay_respawn_time = default(int);
		  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pay_respawn_time", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("pay_respawn_time")]
    public int pay_respawn_time
    {
      get { return _pay_respawn_time; }
      set { _pay_respawn_time = value; }
    }
		  private int _total_injured = default(int);
		  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"total_injured", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("total_injured")]
    public int total_injured
    {
      get { return _total_injured; }
      set { _total_injured = value; }
    }
		  private int _creature_killed = default(int);
		  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"creature_killed", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("creature_killed")]
    public int creature_killed
    {
      get { return _creature_killed; }
      set { _creature_killed = value; }
    }
		  private int _money_gained = default(int);
		  [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"money_gained", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("money_gained")]
    public int money_gained
    {
      get { return _money_gained; }
      set { _money_gained = value; }
    }
		  /// <summary>
		  /// The 64-bit fields use ZigZag too: a value of 2^40 becomes 2^41 and needs a six-byte
		  /// varint. A negative long still stays short.
		  /// </summary>
		  private long _exp_gained = default(long);
		  [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"exp_gained", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(long))]
    [XmlAttribute("exp_gained")]
    public long exp_gained
    {
      get { return _exp_gained; }
      set { _exp_gained = value; }
    }
		  private long _zhenqi_gained = default(long);
		  [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"zhenqi_gained", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(long))]
    [XmlAttribute("zhenqi_gained")]
    public long zhenqi_gained
    {
      get { return _zhenqi_gained; }
      set { _zhenqi_gained = value; }
    }
		  private int _lingqi_gained = default(int);
		  [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"lingqi_gained", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("lingqi_gained")]
    public int lingqi_gained
    {
      get { return _lingqi_gained; }
      set { _lingqi_gained = value; }
    }
		  private int _justice_gained = default(int);
		  [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"justice_gained", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("justice_gained")]
    public int justice_gained
    {
      get { return _justice_gained; }
      set { _justice_gained = value; }
    }
		  private long _pet_exp_gained = default(long);
		  [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"pet_exp_gained", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(long))]
    [XmlAttribute("pet_exp_gained")]
    public long pet_exp_gained
    {
      get { return _pet_exp_gained; }
      set { _pet_exp_gained = value; }
    }
		  private long _exp_world_exp = default(long);
		  [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"exp_world_exp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(long))]
    [XmlAttribute("exp_world_exp")]
    public long exp_world_exp
    {
      get { return _exp_world_exp; }
      set { _exp_world_exp = value; }
    }
		  private IExtension extensionObject;
		
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One reward entry, used inside PBMsgRushResult.rush_reward. Field 1 is an unsigned varint,
  /// while fields 2 and 3 are ZigZag.
  /// </summary>
  [ProtoContract(Name = @"PBMsgDrawReward")]
  [Serializable]
  [XmlType(TypeName="PBMsgDrawReward")]
    public class PBMsgDrawReward : IExtensible
  {
	  private uint _draw_sheed_id = default(uint);
[DefaultValue(default(uint))]
    [XmlAttribute("draw_sheed_id")]
		  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"draw_sheed_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint draw_sheed_id
    {
      get { return _draw_sheed_id; }
      set { _draw_sheed_id = value; }
    }
		  private int _num = default(int);
		  /// <summary>
		  /// Peers must use the same format for a given field number, because ZigZag and plain
		  /// varint decode the same bytes differently: the byte 0x02 reads as 1 under ZigZag and as
		  /// 2 as a plain varint.
		  /// </summary>
		  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("num")]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
		  private int _binded = default(int);
[DefaultValue(default(int))]
    [XmlAttribute("binded")]
		  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"binded", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int binded
    {
      get { return _binded; }
      set { _binded = value; }
    }
		  private IExtension extensionObject;
		
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Rush outcome: a count plus a repeated list of PBMsgDrawReward entries.
  /// </summary>
  [ProtoContract(Name = @"PBMsgRushResult")]
  [Serializable]
  [XmlType(TypeName="PBMsgRushResult")]
    public class PBMsgRushResult : IExtensible
  {
	  private int _num = default(int);
[DefaultValue(default(int))]
    [XmlAttribute("num")]
		  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }

    /// <summary>
    /// Starts as an empty list, so a freshly built or decoded object never returns null here unless
    /// a caller assigns null. protobuf-net adds decoded elements to the existing list, so decoding
    /// into an object that already holds entries keeps them.
    /// </summary>
    private List<ZentaRix.PBMsgDrawReward> _rush_reward = new List<ZentaRix.PBMsgDrawReward>();
		  /// <summary>
		  /// Each element is written as its own length-delimited field 2, and an empty list writes
		  /// nothing. Under XmlSerializer, XmlElement on a list produces one sibling rush_reward
		  /// element per item with no wrapper element.
		  /// </summary>
		  [global::ProtoBuf.ProtoMember(2, Name=@"rush_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("rush_reward", Order = 2)]
    public List<ZentaRix.PBMsgDrawReward> rush_reward
    {
      get { return _rush_reward; }
      set { _rush_reward = value; }
    }

		  private IExtension extensionObject;
		
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Per-dungeon record. Its signed fields use TwosComplement rather than ZigZag, so a value of -1
  /// here encodes as a ten-byte varint while non-negative values stay short.
  /// </summary>
  [ProtoContract(Name = @"PBMsgDungeonRecord")]
  [Serializable]
  [XmlType(TypeName="PBMsgDungeonRecord")]
    public class PBMsgDungeonRecord : IExtensible
  {
	  /// <summary>
	  /// A sheet_id of 0 is not written, so after decoding it cannot be told apart from an absent
	  /// field.
	  /// </summary>
	  private uint _sheet_id = default(uint);
		  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sheet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("sheet_id")]
    public uint sheet_id
    {
      get { return _sheet_id; }
      set { _sheet_id = value; }
    }
		  private int _clearance_times = default(int);
		  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"clearance_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    [XmlAttribute("clearance_times")]
    public int clearance_times
    {
      get { return _clearance_times; }
      set { _clearance_times = value; }
    }
		  private int _best_star = default(int);
		  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"best_star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    [XmlAttribute("best_star")]
    public int best_star
    {
      get { return _best_star; }
      set { _best_star = value; }
    }
		  private int _fastest_time = default(int);
		  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"fastest_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    [XmlAttribute("fastest_time")]
    public int fastest_time
    {
      get { return _fastest_time; }
      set { _fastest_time = value; }
    }
		  private IExtension extensionObject;
		
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [ProtoContract(Name = @"PBMsgChestRecord")]
  [Serializable]
  [XmlType(TypeName="PBMsgChestRecord")]
    public class PBMsgChestRecord : IExtensible
  {
	  /// <summary>
	  /// Chest record pairing a chest id and a region state with a per-road state list.
	  /// </summary>
	  private uint _chest_sheet_id = default(uint);
[DefaultValue(default(uint))]
    [XmlAttribute("chest_sheet_id")]
		  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chest_sheet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint chest_sheet_id
    {
      get { return _chest_sheet_id; }
      set { _chest_sheet_id = value; }
    }
		  private int _region_chest_state = default(int);
		  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"region_chest_state", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("region_chest_state")]
    public int region_chest_state
    {
      get { return _region_chest_state; }
      set { _region_chest_state = value; }
    }

    /// <summary>
    /// Not packed (no IsPacked), so each element carries its own tag, and zeros are still written
    /// because skip-if-default applies only to single fields. The list [0, 1, 2] encodes as 18 00
    /// 18 02 18 04.
    /// </summary>
    private List<int> _road_chest_state_list = new List<int>();
		  [global::ProtoBuf.ProtoMember(3, Name=@"road_chest_state_list", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [XmlElement("road_chest_state_list", Order = 3)]
    public List<int> road_chest_state_list
    {
      get { return _road_chest_state_list; }
      set { _road_chest_state_list = value; }
    }

		  private IExtension extensionObject;
		
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [ProtoContract(Name = @"PBMsgDungeonEnterRequest")]
  [Serializable]
  [XmlType(TypeName="PBMsgDungeonEnterRequest")]
    public class PBMsgDungeonEnterRequest : IExtensible
  {
	  /// <summary>
	  /// Dungeon id for the enter request. Left at 0, it is omitted on the wire.
	  /// </summary>
	  private uint _sheed_id = default(uint);
[DefaultValue(default(uint))]
    [XmlAttribute("sheed_id")]
		  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sheed_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint sheed_id
    {
      get { return _sheed_id; }
      set { _sheed_id = value; }
    }
		  /// <summary>
		  /// A bool is encoded as the varint 1 when true and is omitted when false, so a request
		  /// without field 2 reads back with is_force false.
		  /// </summary>
		  private bool _is_force = default(bool);
		  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_force", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(default(bool))]
    [XmlAttribute("is_force")]
    public bool is_force
    {
      get { return _is_force; }
      set { _is_force = value; }
    }
		  private IExtension extensionObject;
		
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Enter reply: result code, the dungeon id echoed as field 2, and an optional nested PBParam.
  /// </summary>
  [ProtoContract(Name = @"PBMsgDungeonEnterResponse")]
  [Serializable]
  [XmlType(TypeName="PBMsgDungeonEnterResponse")]
    public class PBMsgDungeonEnterResponse : IExtensible
  {
	  private int _ret_code = default(int);
[DefaultValue(default(int))]
    [XmlAttribute("ret_code")]
		  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
		  /// <summary>
		  /// Uses the same unsigned varint format as PBMsgDungeonEnterRequest.sheed_id, so the two
		  /// carry matching bytes for the same id.
		  /// </summary>
		  private uint _sheed_id = default(uint);
[DefaultValue(default(uint))]
    [XmlAttribute("sheed_id")]
		  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sheed_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint sheed_id
    {
      get { return _sheed_id; }
      set { _sheed_id = value; }
    }
		  /// <summary>
		  /// A nested message field, written length-delimited as field 3 only when non-null. After
		  /// decoding a reply without field 3 it stays null, so readers must check it before use.
		  /// </summary>
		  private ZentaRix.PBParam _code_param = null;
    /// <summary>
    /// DefaultValue(null) makes XmlSerializer omit the code_param element when it is null. Order=3
    /// places it among the XML elements, which applies here because the other two members are
    /// attributes.
    /// </summary>
    [DefaultValue(null)]
    [XmlElement("code_param", Order=3)]
		  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"code_param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ZentaRix.PBParam code_param
    {
      get { return _code_param; }
      set { _code_param = value; }
    }
		  private IExtension extensionObject;
		
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Leave request with no fields; it encodes to zero bytes unless extension data is held.
  /// </summary>
  [ProtoContract(Name = @"PBMsgDungeonLeaveRequest")]
  [Serializable]
  [XmlType(TypeName="PBMsgDungeonLeaveRequest")]
    public class PBMsgDungeonLeaveRequest : IExtensible
  {
		  private IExtension extensionObject;
		
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Leave reply, with the same one-field layout as the other ret_code replies.
  /// </summary>
  [ProtoContract(Name = @"PBMsgDungeonLeaveResponse")]
  [Serializable]
  [XmlType(TypeName="PBMsgDungeonLeaveResponse")]
    public class PBMsgDungeonLeaveResponse : IExtensible
  {
	  private int _ret_code = default(int);
		  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
		  private IExtension extensionObject;
		
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Start request with no fields; as with the other empty requests, any field received on decode
  /// goes to extensionObject.
  /// </summary>
  [ProtoContract(Name = @"PBMsgDungeonStartRequest")]
  [Serializable]
  [XmlType(TypeName="PBMsgDungeonStartRequest")]
    public class PBMsgDungeonStartRequest : IExtensible
  {
		  private IExtension extensionObject;
		
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Start reply: a single optional ZigZag ret_code as field 1, omitted when 0.
  /// </summary>
  [ProtoContract(Name = @"PBMsgDungeonStartResponse")]
  [Serializable]
  [XmlType(TypeName="PBMsgDungeonStartResponse")]
    public class PBMsgDungeonStartResponse : IExtensible
  {
	  private int _ret_code = default(int);
[DefaultValue(default(int))]
    [XmlAttribute("ret_code")]
		  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
		  private IExtension extensionObject;
		
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
