/*
 * Defines plain data contracts that protobuf-net and XmlSerializer turn into bytes or XML: an
 * arena settlement notice, an arena kill count query and its reply, a single PvP entry notice, and
 * a family of player PK request, notice, forward, cancel, reject and accept messages. None of the
 * classes has logic beyond get/set, and none share state, so they can be built and filled in any
 * order. Some messages nest others: the settlement holds lists of PBMsgReward and PBParam names,
 * and the two Rks notices each wrap one inner notice. Every class keeps its own extension object,
 * which preserves fields this code does not declare.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;
using System.ComponentModel;

namespace ZentaRix
{
      /// <summary>
      /// Holds the winner's and the loser's figures side by side, as tags 1 to 20. The tag numbers,
      /// not the property names, identify each field in the protobuf bytes, so renaming a property
      /// is harmless on the wire, but changing or reusing a tag breaks every peer built against the
      /// old numbers.
      /// </summary>
      [Serializable, ProtoContract(Name=@"PBMsgArenaSettleUpNotice")]
  [XmlType(TypeName="PBMsgArenaSettleUpNotice")]
  public class PBMsgArenaSettleUpNotice : IExtensible
  {


    /// <summary>
    /// The field has no initializer, so it starts false, which matches DefaultValue(false).
    /// protobuf-net skips a member that equals its declared default, so false is never written and
    /// an absent field reads back as false. A receiver cannot tell "sent as false" from "not sent".
    /// </summary>
    private bool _is_draw;
    [ProtoMember(1, IsRequired = false, Name=@"is_draw", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]    
    [XmlAttribute("is_draw")]
    public bool is_draw
    {
      get { return _is_draw; }
      set { _is_draw = value; }
    }
    /// <summary>
    /// TwosComplement on a uint is a plain varint, seven bits per byte: 0 is skipped as the
    /// default, 100 takes one byte, and 300 takes two (0xAC 0x02).
    /// </summary>
    private uint _winner_row_id = default(uint);
    [ProtoMember(2, IsRequired = false, Name=@"winner_row_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("winner_row_id")]
    public uint winner_row_id
    {
      get { return _winner_row_id; }
      set { _winner_row_id = value; }
    }
    /// <summary>
    /// ZigZag maps signed values to unsigned before the varint, so small negative numbers stay
    /// short: 0→0, -1→1, 1→2, -2→3. The cost is that positives double, so 63 becomes 126 and fits
    /// in one byte, but 64 becomes 128 and needs two.
    /// </summary>
    private int _winner_battle_score = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"winner_battle_score", DataFormat = DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("winner_battle_score")]
    public int winner_battle_score
    {
      get { return _winner_battle_score; }
      set { _winner_battle_score = value; }
    }
    private int _winner_pvp_score = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"winner_pvp_score", DataFormat = DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("winner_pvp_score")]
    public int winner_pvp_score
    {
      get { return _winner_pvp_score; }
      set { _winner_pvp_score = value; }
    }
    /// <summary>
    /// Kept apart from winner_pvp_score at tag 4. Both are signed with ZigZag, so a negative amount
    /// such as -5 encodes as 9 and fits in one byte.
    /// </summary>
    private int _winner_get_pvp_score = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"winner_get_pvp_score", DataFormat = DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("winner_get_pvp_score")]
    public int winner_get_pvp_score
    {
      get { return _winner_get_pvp_score; }
      set { _winner_get_pvp_score = value; }
    }
    /// <summary>
    /// Same encoding as winner_row_id. A zero id is the default and is not written, so zero cannot
    /// be told apart from a missing loser id.
    /// </summary>
    private uint _loser_row_id = default(uint);
    [ProtoMember(6, IsRequired = false, Name=@"loser_row_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("loser_row_id")]
    public uint loser_row_id
    {
      get { return _loser_row_id; }
      set { _loser_row_id = value; }
    }
    private int _loser_battle_score = default(int);
    [ProtoMember(7, IsRequired = false, Name=@"loser_battle_score", DataFormat = DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("loser_battle_score")]
    public int loser_battle_score
    {
      get { return _loser_battle_score; }
      set { _loser_battle_score = value; }
    }
    private int _loser_pvp_score = default(int);
    [ProtoMember(8, IsRequired = false, Name=@"loser_pvp_score", DataFormat = DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("loser_pvp_score")]
    public int loser_pvp_score
    {
      get { return _loser_pvp_score; }
      set { _loser_pvp_score = value; }
    }
    private int _loser_get_pvp_score = default(int);
    [ProtoMember(9, IsRequired = false, Name=@"loser_get_pvp_score", DataFormat = DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("loser_get_pvp_score")]
    public int loser_get_pvp_score
    {
      get { return _loser_get_pvp_score; }
      set { _loser_get_pvp_score = value; }
    }
    /// <summary>
    /// A repeated field. The list is created up front, so it is never null after construction, and
    /// when nothing is added the encoder writes nothing for tag 10. protobuf-net appends decoded
    /// items into the existing list, so decoding into an instance that already holds items adds to
    /// them.
    /// </summary>
    private List<PBMsgReward> _ext_rewards = new List<PBMsgReward>();
    /// <summary>
    /// With XmlElement on a list, XmlSerializer writes each reward as its own ext_rewards element
    /// with no wrapper. Once Order is set on one element member, XmlSerializer requires it on every
    /// element member of the class, which is why every XmlElement here carries an Order equal to
    /// its tag.
    /// </summary>
    [XmlElement("ext_rewards", Order=10)]
    [ProtoMember(10, Name=@"ext_rewards", DataFormat = DataFormat.Default)]
    public List<PBMsgReward> ext_rewards
    {
      get { return _ext_rewards; }
      set { _ext_rewards = value; }
    }
    /// <summary>
    /// Follows the same rules as ext_rewards: created empty, items appended on decode, and each
    /// item written as its own XML element at Order 11.
    /// </summary>
    private List<PBMsgReward> _participate_rewards = new List<PBMsgReward>();
    [XmlElement("participate_rewards", Order=11)]
    [ProtoMember(11, Name=@"participate_rewards", DataFormat = DataFormat.Default)]
    public List<PBMsgReward> participate_rewards
    {
      get { return _participate_rewards; }
      set { _participate_rewards = value; }
    }
    /// <summary>
    /// A single signed count at tag 12, encoded with ZigZag. Its value of 0 is the default and is
    /// not written.
    /// </summary>
    private int _kills = default(int);
    [ProtoMember(12, IsRequired = false, Name=@"kills", DataFormat = DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("kills")]
    public int kills
    {
      get { return _kills; }
      set { _kills = value; }
    }

    /// <summary>
    /// The level fields and the horn fields at tags 13 to 16 repeat the winner/loser pairing. A
    /// value of 0 is omitted on the wire and reads back as 0.
    /// </summary>
    private int _winner_level = default(int);
    [ProtoMember(13, IsRequired = false, Name=@"winner_level", DataFormat = DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("winner_level")]
    public int winner_level
    {
      get { return _winner_level; }
      set { _winner_level = value; }
    }
    private int _loser_level = default(int);
    [ProtoMember(14, IsRequired = false, Name=@"loser_level", DataFormat = DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("loser_level")]
    public int loser_level
    {
      get { return _loser_level; }
      set { _loser_level = value; }
    }

    private int _winner_get_horn = default(int);
    [ProtoMember(15, IsRequired = false, Name=@"winner_get_horn", DataFormat = DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("winner_get_horn")]
    public int winner_get_horn
    {
      get { return _winner_get_horn; }
      set { _winner_get_horn = value; }
    }

    private int _loser_get_horn = default(int);
    [ProtoMember(16, IsRequired = false, Name=@"loser_get_horn", DataFormat = DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("loser_get_horn")]
    public int loser_get_horn
    {
      get { return _loser_get_horn; }
      set { _loser_get_horn = value; }
    }

    /// <summary>
    /// A nested message that starts as null. A null member is not written, and when tag 17 is
    /// absent it stays null after decoding, so code that reads winner_name has to check for null
    /// first.
    /// </summary>
    private PBParam _winner_name = null;
    [ProtoMember(17, IsRequired = false, Name=@"winner_name", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    [XmlElement("winner_name", Order=17)]
    public PBParam winner_name
    {
      get { return _winner_name; }
      set { _winner_name = value; }
    }

    /// <summary>
    /// Same as winner_name, at tag 18 and XML Order 18. It is null unless the sender filled it in.
    /// </summary>
    private PBParam _loser_name = null;
    [ProtoMember(18, IsRequired = false, Name=@"loser_name", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    [XmlElement("loser_name", Order=18)]
    public PBParam loser_name
    {
      get { return _loser_name; }
      set { _loser_name = value; }
    }

    /// <summary>
    /// Camp values are signed ZigZag ints. As with the other ints, 0 is not sent.
    /// </summary>
    private int _winner_camp = default(int);
    [ProtoMember(19, IsRequired = false, Name=@"winner_camp", DataFormat = DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("winner_camp")]
    public int winner_camp
    {
      get { return _winner_camp; }
      set { _winner_camp = value; }
    }

    private int _loser_camp = default(int);
    [ProtoMember(20, IsRequired = false, Name=@"loser_camp", DataFormat = DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("loser_camp")]
    public int loser_camp
    {
      get { return _loser_camp; }
      set { _loser_camp = value; }
    }

    /// <summary>
    /// Storage that protobuf-net manages for fields whose tags this class does not declare. It lets
    /// such fields survive a decode and be written back again on the next encode.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// Passes the field by reference, so the library can create the extension store on demand when
    /// createIfMissing is true. When it is false and nothing has been stored yet, the library
    /// returns null and allocates nothing.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
namespace ZentaRix {
  /// <summary>
  /// Has no declared fields, so an instance encodes to zero bytes unless extension data is present.
  /// The receiver can only tell what it means from the message type it was told to expect.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgArenaGetPvPKillsRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgArenaGetPvPKillsRequest")]
  public class PBMsgArenaGetPvPKillsRequest : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
namespace ZentaRix {
  
    /// <summary>
    /// Reply that carries a return code and a kill count. Both are signed ZigZag ints at tags 1 and
    /// 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgArenaGetPvPKillsResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgArenaGetPvPKillsResponse")]
  public class PBMsgArenaGetPvPKillsResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// 0 is the default and is skipped on the wire, so a reply with ret_code 0 has no tag 1 at all,
    /// and decoding it yields 0 all the same.
    /// </summary>
    private int _ret_code = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code {
      get { return _ret_code; }
    set { _ret_code = value; }
  }
    private int _kills = default(int);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"kills", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      [global::System.Xml.Serialization.XmlAttribute("kills")]
      public int kills {
        get { return _kills; }
    set { _kills = value; }
  }
    private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
  namespace ZentaRix {
    
      /// <summary>
      /// Notice that carries the other side's level and name and a left/right flag.
      /// </summary>
      [Serializable, ProtoContract(Name=@"PBMsgSinglePvPEnterNotice")]
    [XmlType(TypeName="PBMsgSinglePvPEnterNotice")]
      public class PBMsgSinglePvPEnterNotice : IExtensible {
        private int _other_level = default(int);
          [ProtoMember(1, IsRequired = false, Name=@"other_level", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("other_level")]
        public int other_level {
          get { return _other_level; }
      set { _other_level = value; }
    }
      /// <summary>
      /// Raw bytes, not a string, and null by default, so no text encoding is applied here. A null
      /// array is not written. XmlSerializer writes a byte array as base64 text inside the
      /// attribute.
      /// </summary>
      private byte[] _other_name;
        [ProtoMember(2, IsRequired = false, Name=@"other_name", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlAttribute("other_name")]
        public byte[] other_name {
          get { return _other_name; }
      set { _other_name = value; }
    }
      /// <summary>
      /// A plain bool with no initializer, so false is both the starting value and the value that
      /// is omitted on the wire.
      /// </summary>
      private bool _is_left;
        [ProtoMember(3, IsRequired = false, Name=@"is_left", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        [XmlAttribute("is_left")]
        public bool is_left {
          get { return _is_left; }
      set { _is_left = value; }
    }
      private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
  namespace ZentaRix {
    
  /// <summary>
  /// Request that carries one signed 64-bit id at tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgPlayerPKRequestRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgPlayerPKRequestRequest")]
  public class PBMsgPlayerPKRequestRequest : global::ProtoBuf.IExtensible {
    

    /// <summary>
    /// ZigZag on a long works like it does on an int: an id of 300 becomes 600 before the varint
    /// and takes two bytes, while -1 becomes 1 and takes one byte.
    /// </summary>
    private long _player_id = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(long))]
    [global::System.Xml.Serialization.XmlAttribute("player_id")]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
namespace ZentaRix {
  
  /// <summary>
  /// Reply with only a return code. Like the other ret_code fields, 0 is never written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgPlayerPKRequestResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgPlayerPKRequestResponse")]
  public class PBMsgPlayerPKRequestResponse : global::ProtoBuf.IExtensible {
    
    private int _ret_code = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code {
      get { return _ret_code; }
    set { _ret_code = value; }
  }
    private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
  namespace ZentaRix {
    
  /// <summary>
  /// Carries the requesting player's name, role and level at tags 1 to 3.
  /// PBMsgRksPlayerPKRequestNotice embeds this type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgPlayerPKRequestNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgPlayerPKRequestNotice")]
  public class PBMsgPlayerPKRequestNotice : global::ProtoBuf.IExtensible {
    
    /// <summary>
    /// Starts as string.Empty to match DefaultValue(""), so an empty name is omitted and an absent
    /// tag 1 reads back as an empty string rather than null.
    /// </summary>
    private string _player_name = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    [global::System.Xml.Serialization.XmlAttribute("player_name")]
    public string player_name
    {
      get { return _player_name; }
      set { _player_name = value; }
    }
    private int _char_role = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"char_role", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("char_role")]
    public int char_role
    {
      get { return _char_role; }
      set { _char_role = value; }
    }
    private int _char_level = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"char_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("char_level")]
    public int char_level
    {
      get { return _char_level; }
      set { _char_level = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

  namespace ZentaRix {
    
    /// <summary>
    /// Wraps a full PBMsgPlayerPKRequestNotice together with the id of the destination player.
    /// </summary>
    [Serializable, ProtoContract(Name=@"PBMsgRksPlayerPKRequestNotice")]
    [XmlType(TypeName="PBMsgRksPlayerPKRequestNotice")]
    public class PBMsgRksPlayerPKRequestNotice : IExtensible {
      
      /// <summary>
      /// Encoded as a length-prefixed nested message under tag 1. A null value means the tag is
      /// left out, and an absent tag leaves the property null after decoding.
      /// </summary>
      private PBMsgPlayerPKRequestNotice _pk_notice = null;
        [ProtoMember(1, IsRequired = false, Name=@"pk_notice", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement("pk_notice", Order=1)]
        public PBMsgPlayerPKRequestNotice pk_notice {
          get { return _pk_notice; }
      set { _pk_notice = value; }
    }
      /// <summary>
      /// An unsigned 64-bit id written as a plain varint, while PBMsgPlayerPKRequestRequest uses a
      /// signed long with ZigZag. Converting an id between the two types has to keep the sign in
      /// mind.
      /// </summary>
      private ulong _dst_player_id = default(ulong);
        [ProtoMember(2, IsRequired = false, Name=@"dst_player_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        [XmlAttribute("dst_player_id")]
        public ulong dst_player_id {
          get { return _dst_player_id; }
      set { _dst_player_id = value; }
    }
      private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

  namespace ZentaRix {
    
    /// <summary>
    /// Has the same shape as PBMsgRksPlayerPKRequestNotice, with pk_notice at tag 1 and
    /// dst_player_id at tag 2, but the inner type is PBMsgPlayerPKRejectNotice. The bytes alone do
    /// not say which of the two was sent.
    /// </summary>
    [Serializable, ProtoContract(Name=@"PBMsgRksPlayerPKForwardNotice")]
    [XmlType(TypeName="PBMsgRksPlayerPKForwardNotice")]
    public class PBMsgRksPlayerPKForwardNotice : IExtensible {
      
      /// <summary>
      /// A nested message that defaults to null and is omitted when null, as in the request notice
      /// above.
      /// </summary>
      private PBMsgPlayerPKRejectNotice _pk_notice = null;
        [ProtoMember(1, IsRequired = false, Name=@"pk_notice", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement("pk_notice", Order=1)]
        public PBMsgPlayerPKRejectNotice pk_notice {
          get { return _pk_notice; }
      set { _pk_notice = value; }
    }
      private ulong _dst_player_id = default(ulong);
        [ProtoMember(2, IsRequired = false, Name=@"dst_player_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        [XmlAttribute("dst_player_id")]
        public ulong dst_player_id {
          get { return _dst_player_id; }
      set { _dst_player_id = value; }
    }
      private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
  namespace ZentaRix {
    
  /// <summary>
  /// Carries both ends of an invitation: the inviting id at tag 1, that player's name, role and
  /// level at tags 2 to 4, and the invited id at tag 5.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgPlayerPkForwardRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgPlayerPkForwardRequest")]
  public class PBMsgPlayerPkForwardRequest : global::ProtoBuf.IExtensible {
    

    /// <summary>
    /// A signed long with ZigZag, the same as player_id in PBMsgPlayerPKRequestRequest, so the two
    /// ids can be copied between these messages without conversion.
    /// </summary>
    private long _invite_player_id = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"invite_player_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(long))]
    [global::System.Xml.Serialization.XmlAttribute("invite_player_id")]
    public long invite_player_id
    {
      get { return _invite_player_id; }
      set { _invite_player_id = value; }
    }
    private string _player_name = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    [global::System.Xml.Serialization.XmlAttribute("player_name")]
    public string player_name
    {
      get { return _player_name; }
      set { _player_name = value; }
    }
    private int _char_role = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"char_role", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("char_role")]
    public int char_role
    {
      get { return _char_role; }
      set { _char_role = value; }
    }
    private int _char_level = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"char_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("char_level")]
    public int char_level
    {
      get { return _char_level; }
      set { _char_level = value; }
    }
    /// <summary>
    /// Placed at tag 5, after the character fields. The tag number, not the order in the source,
    /// fixes its place in the protobuf bytes.
    /// </summary>
    private long _beinvite_player_id = default(long);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"beinvite_player_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(long))]
    [global::System.Xml.Serialization.XmlAttribute("beinvite_player_id")]
    public long beinvite_player_id
    {
      get { return _beinvite_player_id; }
      set { _beinvite_player_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
namespace ZentaRix {
  
    /// <summary>
    /// Identifies both players by uint role ids at tags 1 and 2, unlike the long and ulong player
    /// ids used in the other PK messages.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRksMsgPlayerPKRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBRksMsgPlayerPKRequest")]
    public class PBRksMsgPlayerPKRequest : global::ProtoBuf.IExtensible {
      

      /// <summary>
      /// A zero id is the default and is omitted, so a request that names role 0 looks the same on
      /// the wire as one with no inviting id at all.
      /// </summary>
      private uint _invite_role_id = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"invite_role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::System.Xml.Serialization.XmlAttribute("invite_role_id")]
        public uint invite_role_id {
          get { return _invite_role_id; }
      set { _invite_role_id = value; }
    }
      private uint _beinvite_role_id = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"beinvite_role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::System.Xml.Serialization.XmlAttribute("beinvite_role_id")]
        public uint beinvite_role_id {
          get { return _beinvite_role_id; }
      set { _beinvite_role_id = value; }
    }
      private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

  }
  namespace ZentaRix {
    
    /// <summary>
    /// Reply that pairs a signed return code with an unsigned 64-bit character id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRksMsgPlayerPKResponse")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBRksMsgPlayerPKResponse")]
    public class PBRksMsgPlayerPKResponse : global::ProtoBuf.IExtensible {
      
      private int _ret_code = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("ret_code")]
        public int ret_code {
          get { return _ret_code; }
      set { _ret_code = value; }
    }
      /// <summary>
      /// A plain varint ulong. Values at or above 2^63 take the full ten varint bytes, and 0 is not
      /// written.
      /// </summary>
      private ulong _char_id = default(ulong);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [global::System.Xml.Serialization.XmlAttribute("char_id")]
        public ulong char_id {
          get { return _char_id; }
      set { _char_id = value; }
    }
      private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

  }
  namespace ZentaRix {
    
    /// <summary>
    /// Has a single uint at tag 1, so an encoded cancel notice is just that one varint field, or
    /// empty when the id is 0.
    /// </summary>
    [Serializable, ProtoContract(Name=@"PBRksMsgCancelPlayerPKNotice")]
    [XmlType(TypeName="PBRksMsgCancelPlayerPKNotice")]
    public class PBRksMsgCancelPlayerPKNotice : IExtensible {
      
      private uint _invite_role_id = default(uint);
        [ProtoMember(1, IsRequired = false, Name=@"invite_role_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("invite_role_id")]
        public uint invite_role_id {
          get { return _invite_role_id; }
      set { _invite_role_id = value; }
    }
      private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
  namespace ZentaRix {
    
    /// <summary>
    /// Holds the invited role id alone at tag 1 and is encoded the same way as the cancel notice.
    /// </summary>
    [Serializable, ProtoContract(Name=@"PBRksMsgRejectPlayerPKNotice")]
    [XmlType(TypeName="PBRksMsgRejectPlayerPKNotice")]
    public class PBRksMsgRejectPlayerPKNotice : IExtensible {
      
      private uint _beinvite_role_id = default(uint);
        [ProtoMember(1, IsRequired = false, Name=@"beinvite_role_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("beinvite_role_id")]
        public uint beinvite_role_id {
          get { return _beinvite_role_id; }
      set { _beinvite_role_id = value; }
    }
      private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
  namespace ZentaRix {
    
    /// <summary>
    /// Field for field, the same contract as PBRksMsgRejectPlayerPKNotice: one uint
    /// beinvite_role_id at tag 1. The two produce identical bytes, so only the surrounding message
    /// routing tells an accept from a reject.
    /// </summary>
    [Serializable, ProtoContract(Name=@"PBRksMsgAcceptPlayerPKRequest")]
    [XmlType(TypeName="PBRksMsgAcceptPlayerPKRequest")]
    public class PBRksMsgAcceptPlayerPKRequest : IExtensible {
      
      private uint _beinvite_role_id = default(uint);
        [ProtoMember(1, IsRequired = false, Name=@"beinvite_role_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("beinvite_role_id")]
        public uint beinvite_role_id {
          get { return _beinvite_role_id; }
      set { _beinvite_role_id = value; }
    }
      private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
