/*
 * Declares a single protobuf-net contract, also mapped for XmlSerializer, that carries a flat set
 * of seventeen numeric counters numbered 1 through 17. Every field is optional, signed and
 * ZigZag-encoded, so zero values are skipped and small negatives stay short. zhenqi is the one
 * 64-bit long and the rest are int. The class has no behaviour: a sender fills the properties, and
 * a receiver sees whichever fields arrived, with the absent ones left at 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;

namespace ZentaRix
{
    [XmlTypeAttribute(TypeName = "PBMsgUpdateCharMoneyNotice")]
    [Serializable, ProtoContract(Name = @"PBMsgUpdateCharMoneyNotice")]
    public class PBMsgUpdateCharMoneyNotice : IExtensible
    {
      /// <summary>
      /// All backing fields default to 0 to match their DefaultValue attributes. A counter missing
      /// from the input is therefore indistinguishable from one sent as 0.
      /// </summary>
      private int _unbound_yuanbao;
      private int _bound_yuanbao;
      private int _horn;
      private int _unbound_money;
      private int _lingqi;
      /// <summary>
      /// The only 64-bit counter. ZigZag on a long still keeps small values short: 1000 becomes
      /// 2000, which is written as the two bytes 0xD0 0x0F.
      /// </summary>
      private long _zhenqi;
      private int _youqing_point;
      private int _energy;
      private int _rush_ticket;
      private int _guild_salary;
      private int _guild_contribution;
      private int _qili;
      private int _renown;
      private int _exploit;
      private int _jifen;
      private int _pet_pvp_jifen;
      private int _spanteam_score;
      /// <summary>
      /// Any field numbered outside 1 to 17 is stored here on read and written back on
      /// serialisation, created lazily through GetExtensionObject.
      /// </summary>
      private IExtension extensionObject;

      public PBMsgUpdateCharMoneyNotice() {}

      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      /// <summary>
      /// A zero is omitted because IsRequired is false and DefaultValue is 0. A notice with only
      /// unbound_yuanbao = -3 writes key 0x08 and then ZigZag(-3) = 5, two bytes in all.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"unbound_yuanbao", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "unbound_yuanbao")]
      public int unbound_yuanbao
      {
        get { return _unbound_yuanbao; }
        set { _unbound_yuanbao = value; }
      }
      /// <summary>
      /// XmlSerializer also honours DefaultValue, so in XML each counter equal to 0 is left out of
      /// the element's attributes.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bound_yuanbao", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "bound_yuanbao")]
      public int bound_yuanbao
      {
        get { return _bound_yuanbao; }
        set { _bound_yuanbao = value; }
      }
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"horn", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "horn")]
      public int horn
      {
        get { return _horn; }
        set { _horn = value; }
      }
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"unbound_money", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "unbound_money")]
      public int unbound_money
      {
        get { return _unbound_money; }
        set { _unbound_money = value; }
      }
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"lingqi", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "lingqi")]
      public int lingqi
      {
        get { return _lingqi; }
        set { _lingqi = value; }
      }
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"zhenqi", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [DefaultValue((long)0L)]
      [XmlAttributeAttribute(AttributeName = "zhenqi")]
      public long zhenqi
      {
        get { return _zhenqi; }
        set { _zhenqi = value; }
      }
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"youqing_point", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "youqing_point")]
      public int youqing_point
      {
        get { return _youqing_point; }
        set { _youqing_point = value; }
      }
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"energy", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "energy")]
      public int energy
      {
        get { return _energy; }
        set { _energy = value; }
      }
      [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"rush_ticket", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "rush_ticket")]
      public int rush_ticket
      {
        get { return _rush_ticket; }
        set { _rush_ticket = value; }
      }
      [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"guild_salary", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "guild_salary")]
      public int guild_salary
      {
        get { return _guild_salary; }
        set { _guild_salary = value; }
      }
      [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"guild_contribution", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "guild_contribution")]
      public int guild_contribution
      {
        get { return _guild_contribution; }
        set { _guild_contribution = value; }
      }
      [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"qili", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "qili")]
      public int qili
      {
        get { return _qili; }
        set { _qili = value; }
      }
      [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"renown", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "renown")]
      public int renown
      {
        get { return _renown; }
        set { _renown = value; }
      }
      [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"exploit", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "exploit")]
      public int exploit
      {
        get { return _exploit; }
        set { _exploit = value; }
      }
      [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"jifen", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "jifen")]
      public int jifen
      {
        get { return _jifen; }
        set { _jifen = value; }
      }
      /// <summary>
      /// Field numbers from 16 upward need a two-byte key. Field 16 shifted left 3 is 128, which no
      /// longer fits one varint byte and is written as 0x80 0x01.
      /// </summary>
      [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"pet_pvp_jifen", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "pet_pvp_jifen")]
      public int pet_pvp_jifen
      {
        get { return _pet_pvp_jifen; }
        set { _pet_pvp_jifen = value; }
      }
      /// <summary>
      /// Field 17 with wire type 0 gives key 136, written as 0x88 0x01, followed by the ZigZag
      /// value.
      /// </summary>
      [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"spanteam_score", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "spanteam_score")]
      public int spanteam_score
      {
        get { return _spanteam_score; }
        set { _spanteam_score = value; }
      }
    }
  
}
