/*
 * Defines protobuf-net message contracts that also carry XmlSerializer attributes, so each type
 * can be written both as protobuf and as XML. Small value types (money and item costs, one skill's
 * state, one equip slot binding) nest inside larger ones: PBSkillInfo holds cost lists, PBAllSkill
 * groups skill lists, and the notice and response types wrap those. Every scalar int uses ZigZag
 * varints and is omitted from the output when it equals its declared default. Every type keeps an
 * extension object so that unrecognised fields survive a read and re-write. Requests with no
 * members serialize to an empty payload.
 */
using System;
namespace ZentaRix
{
  /// <summary>
  /// A money cost entry, made of a type code and an amount. PBSkillInfo uses it as an element of
  /// money_cost.
  /// </summary>
  [Serializable, global::ProtoBuf.ProtoContract(Name="PBMoneyCost")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMoneyCost")]
  public class PBMoneyCost : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts at 0, which matches the DefaultValue below. A message that omits field 1 therefore
    /// reads back as 0, the same as one that sent 0 explicitly.
    /// </summary>
    private int _money_type = default(int);
    /// <summary>
    /// ZigZag maps signed values onto unsigned varints as 0→0, -1→1, 1→2, -2→3. Small negatives
    /// stay one byte, where a plain int32 varint would spend ten bytes on any negative value. Both
    /// ends must agree on this format for field 1, and changing it breaks existing data.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="money_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("money_type")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int money_type
    {
      get { return _money_type; }
      set { _money_type = value; }
    }
    private int _money_value = default(int);
    /// <summary>
    /// Worked case: money_value = -5 becomes (-5 &lt;&lt; 1) ^ (-5 &gt;&gt; 31) = -10 ^ -1 = 9,
    /// which goes out as the single byte 0x09 after the tag. With IsRequired = false, a value of 0
    /// is not written at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="money_value", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("money_value")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int money_value
    {
      get { return _money_value; }
      set { _money_value = value; }
    }
    /// <summary>
    /// Backing store for IExtensible. It stays null until the serializer meets a field number this
    /// contract does not declare. Those bytes are kept here and emitted again on the next
    /// serialize.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so it can be reached only through an IExtensible
    /// reference. It delegates to Extensible.GetExtensionObject, which creates the store on demand
    /// only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// An item cost entry, made of a sheet name and a count. PBSkillInfo uses it as an element of
  /// item_cost.
  /// </summary>
  [Serializable, global::ProtoBuf.ProtoContract(Name="PBItemCost")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBItemCost")]
  public class PBItemCost : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts as string.Empty rather than null. A message without field 1 therefore reads back as
    /// "" and callers need no null check unless they assign null themselves.
    /// </summary>
    private string _item_sheet_name = string.Empty;
    /// <summary>
    /// A string with DataFormat.Default is written as length-prefixed UTF-8. Because the default is
    /// "", an empty name produces no bytes for field 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="item_sheet_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute("item_sheet_name")]
    [global::System.ComponentModel.DefaultValue("")]
    public string item_sheet_name
    {
      get { return _item_sheet_name; }
      set { _item_sheet_name = value; }
    }
    private int _item_cnt = default(int);
    /// <summary>
    /// Also ZigZag, so a negative count costs the same small size as its positive counterpart. A
    /// count of 0 is indistinguishable on the wire from a missing field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="item_cnt", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("item_cnt")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int item_cnt
    {
      get { return _item_cnt; }
      set { _item_cnt = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The state of one skill: an id, a level, a level_up_index, and the money and item costs
  /// attached to it. PBAllSkill lists it in five separate groups, and PBMsgSkillLvUpResponse
  /// returns a single one.
  /// </summary>
  [Serializable, global::ProtoBuf.ProtoContract(Name="PBSkillInfo")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBSkillInfo")]
  public class PBSkillInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// PBSkillEquip and PBMsgSkillLvUpRequest carry an id field with the same name. This is the
    /// value that ties an equip slot or a level-up request to an entry here.
    /// </summary>
    private int _skill_secial_id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="skill_secial_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("skill_secial_id")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int skill_secial_id
    {
      get { return _skill_secial_id; }
      set { _skill_secial_id = value; }
    }
    private int _level = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("level")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private int _level_up_index = default(int);
    /// <summary>
    /// Field number 3 is the wire identity. Renaming the property keeps old data readable, but
    /// renumbering or reusing 3 for another field does not.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="level_up_index", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("level_up_index")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int level_up_index
    {
      get { return _level_up_index; }
      set { _level_up_index = value; }
    }
  
    /// <summary>
    /// A repeated field, initialised to an empty list so that readers can iterate without a null
    /// check. The setter accepts any list, including null, and that replaces the instance.
    /// </summary>
    private global::System.Collections.Generic.List<PBMoneyCost> _money_cost = new global::System.Collections.Generic.List<PBMoneyCost>();
    /// <summary>
    /// Each PBMoneyCost is written as its own length-delimited record tagged 4, and an empty list
    /// writes nothing. When deserializing into an existing object, protobuf-net appends to the list
    /// already present and does not replace it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name="money_cost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("money_cost", Order = 4)]
    public global::System.Collections.Generic.List<PBMoneyCost> money_cost
    {
      get { return _money_cost; }
      set { _money_cost = value; }
    }
    /// <summary>
    /// Same repeated layout as money_cost, under tag 5. The getter returns the live list, so a
    /// caller that adds to it changes this message directly.
    /// </summary>
    private global::System.Collections.Generic.List<PBItemCost> _item_cost = new global::System.Collections.Generic.List<PBItemCost>();
    /// <summary>
    /// XmlElement with Order = 5 puts the list elements after money_cost in XML output. The scalar
    /// fields above are XML attributes and take no part in that ordering.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name="item_cost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("item_cost", Order = 5)]
    public global::System.Collections.Generic.List<PBItemCost> item_cost
    {
      get { return _item_cost; }
      set { _item_cost = value; }
    }
    /// <summary>
    /// Per-instance unknown-field store, with the same lazy behaviour as in PBMoneyCost.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Binds one skill id to one slot index. It appears in PBAllSkill.equips, in
  /// PBMsgSkillLvUpResponse.equip and in PBMsgSkillEquipResponse.equips.
  /// </summary>
  [Serializable, global::ProtoBuf.ProtoContract(Name="PBSkillEquip")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBSkillEquip")]
  public class PBSkillEquip : global::ProtoBuf.IExtensible
  {
    private int _skill_secial_id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="skill_secial_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("skill_secial_id")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int skill_secial_id
    {
      get { return _skill_secial_id; }
      set { _skill_secial_id = value; }
    }
    /// <summary>
    /// Default 0, so slot 0 is never written and a receiver sees it only through the default. The
    /// field can't tell "slot 0" apart from "no slot given".
    /// </summary>
    private int _slot_idx = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="slot_idx", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("slot_idx")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int slot_idx
    {
      get { return _slot_idx; }
      set { _slot_idx = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Groups a complete skill set into six repeated fields. Five of them hold PBSkillInfo and one,
  /// equips, holds PBSkillEquip slot bindings.
  /// </summary>
  [Serializable, global::ProtoBuf.ProtoContract(Name="PBAllSkill")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBAllSkill")]
  public class PBAllSkill : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Tag 1. All six lists begin empty and are written element by element, so a category with no
    /// skills adds no bytes.
    /// </summary>
    private global::System.Collections.Generic.List<PBSkillInfo> _initiative = new global::System.Collections.Generic.List<PBSkillInfo>();
    [global::ProtoBuf.ProtoMember(1, Name="initiative", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("initiative", Order = 1)]
    public global::System.Collections.Generic.List<PBSkillInfo> initiative
    {
      get { return _initiative; }
      set { _initiative = value; }
    }
    private global::System.Collections.Generic.List<PBSkillInfo> _passive = new global::System.Collections.Generic.List<PBSkillInfo>();
    /// <summary>
    /// Same element type as initiative. The receiver tells the two groups apart only by tag number,
    /// 1 versus 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name="passive", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("passive", Order = 2)]
    public global::System.Collections.Generic.List<PBSkillInfo> passive
    {
      get { return _passive; }
      set { _passive = value; }
    }
    private global::System.Collections.Generic.List<PBSkillEquip> _equips = new global::System.Collections.Generic.List<PBSkillEquip>();
    /// <summary>
    /// Holds PBSkillEquip, unlike its PBSkillInfo neighbours. Each entry references a skill by
    /// skill_secial_id, and that skill is expected to appear in one of the info lists.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name="equips", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("equips", Order = 3)]
    public global::System.Collections.Generic.List<PBSkillEquip> equips
    {
      get { return _equips; }
      set { _equips = value; }
    }
    private global::System.Collections.Generic.List<PBSkillInfo> _unique_skill = new global::System.Collections.Generic.List<PBSkillInfo>();
    /// <summary>
    /// Tags 4, 5 and 6 follow the same pattern. Adding another group needs a fresh tag number that
    /// is not yet used in this type.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name="unique_skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("unique_skill", Order = 4)]
    public global::System.Collections.Generic.List<PBSkillInfo> unique_skill
    {
      get { return _unique_skill; }
      set { _unique_skill = value; }
    }
    private global::System.Collections.Generic.List<PBSkillInfo> _marry_skill = new global::System.Collections.Generic.List<PBSkillInfo>();
    [global::ProtoBuf.ProtoMember(5, Name="marry_skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("marry_skill", Order = 5)]
    public global::System.Collections.Generic.List<PBSkillInfo> marry_skill
    {
      get { return _marry_skill; }
      set { _marry_skill = value; }
    }
    private global::System.Collections.Generic.List<PBSkillInfo> _magicpet_skill = new global::System.Collections.Generic.List<PBSkillInfo>();
    [global::ProtoBuf.ProtoMember(6, Name="magicpet_skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("magicpet_skill", Order = 6)]
    public global::System.Collections.Generic.List<PBSkillInfo> magicpet_skill
    {
      get { return _magicpet_skill; }
      set { _magicpet_skill = value; }
    }
    /// <summary>
    /// Unknown tags seen while reading PBAllSkill are kept here, separately from any unknown tags
    /// inside its nested PBSkillInfo entries.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps a full PBAllSkill together with an int school code.
  /// </summary>
  [Serializable, global::ProtoBuf.ProtoContract(Name="PBSkillInfoNotice")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBSkillInfoNotice")]
  public class PBSkillInfoNotice : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Defaults to null and has DefaultValue(null). A notice without field 1 therefore leaves
    /// skills null, and readers must check for it before reaching into the lists.
    /// </summary>
    private PBAllSkill _skills = null;
    /// <summary>
    /// A nested message is written as a length-delimited sub-record under tag 1. A null reference
    /// writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("skills", Order = 1)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBAllSkill skills
    {
      get { return _skills; }
      set { _skills = value; }
    }
    private int _school = default(int);
    /// <summary>
    /// A school value of 0 is dropped from the payload, the same as every other default-valued
    /// ZigZag int here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="school", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("school")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int school
    {
      get { return _school; }
      set { _school = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries only the skill id to level up. If it is 0 or unset, the payload is empty apart from
  /// any extension data.
  /// </summary>
  [Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgSkillLvUpRequest")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgSkillLvUpRequest")]
  public class PBMsgSkillLvUpRequest : global::ProtoBuf.IExtensible
  {
    private int _skill_secial_id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="skill_secial_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("skill_secial_id")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int skill_secial_id
    {
      get { return _skill_secial_id; }
      set { _skill_secial_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply to the level-up request: the updated skill, an optional equip binding and a result code.
  /// </summary>
  [Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgSkillLvUpResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgSkillLvUpResponse")]
  public class PBMsgSkillLvUpResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null unless the sender filled it in. A reply that carries only ret_code leaves both info and
    /// equip null.
    /// </summary>
    private PBSkillInfo _info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("info", Order = 1)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBSkillInfo info
    {
      get { return _info; }
      set { _info = value; }
    }
    /// <summary>
    /// Independent of info: either one, both or neither may be present in a given reply.
    /// </summary>
    private PBSkillEquip _equip = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="equip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("equip", Order = 2)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBSkillEquip equip
    {
      get { return _equip; }
      set { _equip = value; }
    }
    private int _ret_code = default(int);
    /// <summary>
    /// Tag 3, written after the two sub-messages. A ret_code of 0 is omitted, so "0" and "absent"
    /// read back the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Three ZigZag ints for a slot move: a source slot, a source skill id and a target slot.
  /// </summary>
  [Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgSkillEquipRequest")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgSkillEquipRequest")]
  public class PBMsgSkillEquipRequest : global::ProtoBuf.IExtensible
  {
    private int _from_slot = default(int);
    /// <summary>
    /// Source slot 0 is not transmitted because it equals the default, and the receiver
    /// reconstructs it as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="from_slot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("from_slot")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int from_slot
    {
      get { return _from_slot; }
      set { _from_slot = value; }
    }
    private int _from_skill_id = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="from_skill_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("from_skill_id")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int from_skill_id
    {
      get { return _from_skill_id; }
      set { _from_skill_id = value; }
    }
    private int _to_slot = default(int);
    /// <summary>
    /// Independent of from_slot. Nothing in the contract stops from_slot and to_slot from being
    /// equal.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="to_slot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("to_slot")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int to_slot
    {
      get { return _to_slot; }
      set { _to_slot = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply to the equip request, holding a result code and the list of slot bindings.
  /// </summary>
  [Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgSkillEquipResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgSkillEquipResponse")]
  public class PBMsgSkillEquipResponse : global::ProtoBuf.IExtensible
  {
    private int _ret_code = default(int);
    /// <summary>
    /// Here ret_code is tag 1, while in PBMsgSkillLvUpResponse it is tag 3. Tag numbers are scoped
    /// to each type.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private global::System.Collections.Generic.List<PBSkillEquip> _equips = new global::System.Collections.Generic.List<PBSkillEquip>();
    /// <summary>
    /// Tag 2, a repeated list of bindings. It starts empty, so a reply with no bindings reads back
    /// as an empty list, not null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name="equips", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("equips", Order = 2)]
    public global::System.Collections.Generic.List<PBSkillEquip> equips
    {
      get { return _equips; }
      set { _equips = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no declared members. Its serialized form is zero bytes unless extension data was kept, so
  /// the payload alone cannot tell it apart from the other empty requests.
  /// </summary>
  [Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgArenaMatchRequest")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgArenaMatchRequest")]
  public class PBMsgArenaMatchRequest : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Only a result code, which is omitted on the wire when it is 0.
  /// </summary>
  [Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgArenaMatchResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgArenaMatchResponse")]
  public class PBMsgArenaMatchResponse : global::ProtoBuf.IExtensible
  {
    private int _ret_code = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Another member-less request whose serialized form is empty.
  /// </summary>
  [Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgArenaMatchCancelRequest")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgArenaMatchCancelRequest")]
  public class PBMsgArenaMatchCancelRequest : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The same single-field shape as PBMsgArenaMatchResponse. Only the type chosen by the receiver
  /// distinguishes the two.
  /// </summary>
  [Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgArenaMatchCancelResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgArenaMatchCancelResponse")]
  public class PBMsgArenaMatchCancelResponse : global::ProtoBuf.IExtensible
  {
    private int _ret_code = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgArenaMatchResultNotice")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgArenaMatchResultNotice")]
  public class PBMsgArenaMatchResultNotice : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Sent as a ZigZag int. 0 is the default and is not written, so a notice carrying 0 serializes
    /// to an empty payload.
    /// </summary>
    private int _match_result = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="match_result", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("match_result")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int match_result
    {
      get { return _match_result; }
      set { _match_result = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Another member-less request, empty when serialized.
  /// </summary>
  [Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgArenaOkInRequest")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgArenaOkInRequest")]
  public class PBMsgArenaOkInRequest : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Result code only, tag 1, with 0 omitted.
  /// </summary>
  [Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgArenaOkInResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgArenaOkInResponse")]
  public class PBMsgArenaOkInResponse : global::ProtoBuf.IExtensible
  {
    private int _ret_code = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Another member-less request, empty when serialized.
  /// </summary>
  [Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgArenaCancelInRequest")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgArenaCancelInRequest")]
  public class PBMsgArenaCancelInRequest : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Result code only, with the same layout as the other arena responses.
  /// </summary>
  [Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgArenaCancelInResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgArenaCancelInResponse")]
  public class PBMsgArenaCancelInResponse : global::ProtoBuf.IExtensible
  {
    private int _ret_code = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries a single count_down int.
  /// </summary>
  [Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgSinglePvPCountDownNotice")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgSinglePvPCountDownNotice")]
  public class PBMsgSinglePvPCountDownNotice : global::ProtoBuf.IExtensible
  {
    private int _count_down = default(int);
    /// <summary>
    /// ZigZag under tag 1. A count_down of 0 is not written, so a notice with 0 arrives as an empty
    /// payload and reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="count_down", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("count_down")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int count_down
    {
      get { return _count_down; }
      set { _count_down = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgSinglePvPWaitStateNotice")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgSinglePvPWaitStateNotice")]
  public class PBMsgSinglePvPWaitStateNotice : global::ProtoBuf.IExtensible
  {
    private int _wait_state = default(int);
    /// <summary>
    /// Same one-field shape as the count-down notice, and likewise empty on the wire when
    /// wait_state is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="wait_state", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("wait_state")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int wait_state
    {
      get { return _wait_state; }
      set { _wait_state = value; }
    }
    /// <summary>
    /// Keeps unrecognised tags so that re-serializing this notice passes them through unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	
}
