/*
 * Declares the wire contracts for a battle feature's messages. Each class is a protobuf-net
 * ProtoContract that also carries XmlSerializer and Serializable attributes, so one object can be
 * written as protobuf, as XML or by the runtime serializer. The notice and response classes mostly
 * wrap one nested message or a result code. The PBIM and PBSPIM classes hold the payloads: battle
 * scores, rewards with per-member item lists, camp membership, kill counts and rank history. The
 * request classes declare no fields. Every class implements IExtensible and keeps an extension
 * object, so protobuf fields it does not declare survive a read followed by a write. On the wire,
 * fields are identified by their ProtoMember tag numbers, not by their property names.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
	/// <summary>
	/// Envelope whose only content is the nested info message at tag 1. That field is
	/// length-delimited: key byte 0x0A, then the nested message's length, then its bytes. When the
	/// sender leaves info null the field is not written, and the receiver sees info as null, so
	/// readers must check it before use.
	/// </summary>
	[Serializable, XmlType(TypeName="PBMsgBattleDynamicInfoNotice"), ProtoContract(Name=@"PBMsgBattleDynamicInfoNotice")]
	public class PBMsgBattleDynamicInfoNotice : IExtensible
	{
        private PBIMBattleDynamicInfo _info;
		[XmlElement("info", Order=1)]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public PBIMBattleDynamicInfo info
		{
			get { return _info; }
			set { _info = value; }
		}



		/// <summary>
		/// Holds protobuf fields this class does not declare, so a message read from a peer with
		/// more fields keeps them and writes them back out. It stays null until protobuf-net asks
		/// for it with createIfMissing set to true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Extensible.GetExtensionObject creates the backing store through the ref argument
			// only when createIfMissing is true. With false it returns the current value, which
			// can be null.
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// State of one battle: a version, the battle id, two camp scores and who holds the token. All
	/// seven members are XML attributes, so in XML the whole object is one empty element carrying
	/// seven attributes.
	/// </summary>
	[Serializable, XmlType(TypeName="PBIMBattleDynamicInfo"), ProtoContract(Name=@"PBIMBattleDynamicInfo")]
	public class PBIMBattleDynamicInfo : IExtensible
	{
        /// <summary>
        /// ZigZag encodes signed ints so that small negative values stay short. A version of 1
        /// becomes varint 2 and goes out as bytes 08 02 (tag 1, wire type 0), while -1 becomes
        /// varint 1. Because DefaultValue is 0, protobuf-net does not write a version of 0, and a
        /// reader that finds no field keeps 0.
        /// </summary>
        private int _version;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		[XmlAttribute("version")]
		public int version
		{
			get { return _version; }
			set { _version = value; }
		}
        /// <summary>
        /// TwosComplement on a ulong is the plain unsigned varint, with seven bits per byte. An id
        /// below 128 takes one byte, and the largest ulong values take ten.
        /// </summary>
        private ulong _battleId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
		[XmlAttribute("battleId")]
		public ulong battleId
		{
			get { return _battleId; }
			set { _battleId = value; }
		}
        /// <summary>
        /// Like battleId, this defaults to 0 and a 0 is not written, so a receiver cannot tell an
        /// explicit 0 from an absent field.
        /// </summary>
        private ulong _tokenPlayer;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tokenPlayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
		[XmlAttribute("tokenPlayer")]
		public ulong tokenPlayer
		{
			get { return _tokenPlayer; }
			set { _tokenPlayer = value; }
		}
        /// <summary>
        /// The camp scores use ZigZag like version. A score of 150 is sent as varint 300, which is
        /// two bytes (AC 02), after key 0x20 for tag 4. campBScore does the same with key 0x28.
        /// </summary>
        private int _campAScore;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"campAScore", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		[XmlAttribute("campAScore")]
		public int campAScore
		{
			get { return _campAScore; }
			set { _campAScore = value; }
		}
        private int _campBScore;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"campBScore", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		[XmlAttribute("campBScore")]
		public int campBScore
		{
			get { return _campBScore; }
			set { _campBScore = value; }
		}
        /// <summary>
        /// The two token flags are separate fields at tags 6 and 7, and nothing in this type ties
        /// one to the other. A false flag equals its default and is left off the wire.
        /// </summary>
        private bool _tokenCampA;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"tokenCampA", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(default(bool))]
		[XmlAttribute("tokenCampA")]
		public bool tokenCampA
		{
			get { return _tokenCampA; }
			set { _tokenCampA = value; }
		}
        private bool _tokenCampB;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"tokenCampB", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(default(bool))]
		[XmlAttribute("tokenCampB")]
		public bool tokenCampB
		{
			get { return _tokenCampB; }
			set { _tokenCampB = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Carries one reward message at tag 1. As with the other single-field notices, a null reward
	/// is simply not sent and reads back as null.
	/// </summary>
	[Serializable, XmlType(TypeName="PBMsgBattleRewardNotice"), ProtoContract(Name=@"PBMsgBattleRewardNotice")]
	public class PBMsgBattleRewardNotice : IExtensible
	{
        private PBIMBattleReward _reward;
		[XmlElement("reward", Order=1)]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public PBIMBattleReward reward
		{
			get { return _reward; }
			set { _reward = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Result of one battle: its version and id, the id in winIuId, and one PBIMBattleRewardInfo
	/// per entry in infos.
	/// </summary>
	[Serializable, XmlType(TypeName="PBIMBattleReward"), ProtoContract(Name=@"PBIMBattleReward")]
	public class PBIMBattleReward : IExtensible
	{
        private int _version;
		[XmlAttribute("version")]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int version
		{
			get { return _version; }
			set { _version = value; }
		}
        private ulong _battleId;
		[XmlAttribute("battleId")]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
		public ulong battleId
		{
			get { return _battleId; }
			set { _battleId = value; }
		}
        private ulong _winIuId;
		[XmlAttribute("winIuId")]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"winIuId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
		public ulong winIuId
		{
			get { return _winIuId; }
			set { _winIuId = value; }
		}
        /// <summary>
        /// The list starts empty rather than null, so a decoded message with no infos still yields
        /// an empty list. protobuf-net adds each decoded element to this existing list. As a
        /// repeated field it has no DefaultValue, and each element is written as its own tag-4
        /// entry. Because XmlElement is placed on a list, XML writes one infos element per item
        /// with no wrapping element.
        /// </summary>
        private List<PBIMBattleRewardInfo> _infos = new List<PBIMBattleRewardInfo>();
		[XmlElement("infos", Order=4)]
		[global::ProtoBuf.ProtoMember(4, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PBIMBattleRewardInfo> infos
		{
			get { return _infos; }
            // Assigning replaces the whole list, and the assigned list is what the next
            // serialization writes.
            set { _infos = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// One reward line: a version, the imId and memberName, and a list of ulong values in itemInfo.
	/// </summary>
	[Serializable, XmlType(TypeName="PBIMBattleRewardInfo"), ProtoContract(Name=@"PBIMBattleRewardInfo")]
	public class PBIMBattleRewardInfo : IExtensible
	{
        private int _version;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		[XmlAttribute("version")]
		public int version
		{
			get { return _version; }
			set { _version = value; }
		}
        private ulong _imId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"imId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
		[XmlAttribute("imId")]
		public ulong imId
		{
			get { return _imId; }
			set { _imId = value; }
		}
        /// <summary>
        /// memberName starts as an empty string, matching its DefaultValue, so a name that was not
        /// sent reads back as empty rather than null. An empty name is omitted when writing.
        /// </summary>
        private string _memberName = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"memberName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		[XmlAttribute("memberName")]
		public string memberName
		{
			get { return _memberName; }
			set { _memberName = value; }
		}
        /// <summary>
        /// Each entry is an unsigned varint written unpacked, with its own key, which is
        /// protobuf-net's default when IsPacked is not set. For example, the list [5, 300] goes out
        /// as 20 05 20 AC 02. In XML each value becomes its own itemInfo element.
        /// </summary>
        private List<ulong> _itemInfo = new List<ulong>();
		[XmlElement("itemInfo", Order=4)]
		[global::ProtoBuf.ProtoMember(4, Name=@"itemInfo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<ulong> itemInfo
		{
			get { return _itemInfo; }
            set { _itemInfo = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

    // PBMsgSetCampMemberNotice
    [System.Serializable, XmlType(TypeName = "PBMsgSetCampMemberNotice"), global::ProtoBuf.ProtoContract(Name = @"PBMsgSetCampMemberNotice")]
    public class PBMsgSetCampMemberNotice : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// The nested camp snapshot starts null, and a receiver gets null whenever the sender did
        /// not set it.
        /// </summary>
        private global::ZentaRix.PBIMBattleCampMember _camp_member = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"camp_member", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        [XmlElement("camp_member", Order = 1)]
        public global::ZentaRix.PBIMBattleCampMember camp_member
        {
            get { return _camp_member; }
            set { _camp_member = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 阵营成员
    /// </summary>
    [System.Serializable, XmlType(TypeName = "PBIMBattleCampMember"), global::ProtoBuf.ProtoContract(Name = @"PBIMBattleCampMember")]
    public class PBIMBattleCampMember : global::ProtoBuf.IExtensible
    {

        private int _version;
        [XmlAttribute("version")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// PBIMBattleDynamicInfo, PBIMBattleReward, PBIMBattleCampMember and PBIMKillInfo all carry
        /// battleId at tag 2. This lets a receiver relate any of these payloads to the same battle.
        /// </summary>
        private ulong _battleId;
        [XmlAttribute("battleId")]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        public ulong battleId
        {
            get { return _battleId; }
            set { _battleId = value; }
        }

        private ulong _iuId;
        [XmlAttribute("iuId")]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iuId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        public ulong iuId
        {
            get { return _iuId; }
            set { _iuId = value; }
        }

        /// <summary>
        /// The camp's PBIMMember entries, starting as an empty list. protobuf-net appends decoded
        /// entries, so merging a second payload into an existing instance adds to the earlier
        /// members rather than replacing them.
        /// </summary>
        private System.Collections.Generic.List<global::ZentaRix.PBIMMember> _members = new System.Collections.Generic.List<global::ZentaRix.PBIMMember>();
        [XmlElement("members", Order = 4)]
        [global::ProtoBuf.ProtoMember(4, Name = @"members", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<global::ZentaRix.PBIMMember> members
        {
            get { return _members; }
            set { _members = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


 // PBMsgAddCampMemberNotice
    [System.Serializable, XmlType(TypeName = "PBMsgAddCampMemberNotice"), global::ProtoBuf.ProtoContract(Name = @"PBMsgAddCampMemberNotice")]
    public class PBMsgAddCampMemberNotice : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// The add, delete and modify notices share this exact shape: one PBIMMember at tag 1.
        /// Their bytes alone therefore do not say which of the three kinds a payload is.
        /// </summary>
        private global::ZentaRix.PBIMMember _member = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"member", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        [XmlElement("member", Order = 1)]
        public global::ZentaRix.PBIMMember member
        {
            get { return _member; }
            set { _member = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // PBMsgDeleteCampMemberNotice
    [System.Serializable, XmlType(TypeName = "PBMsgDeleteCampMemberNotice"), global::ProtoBuf.ProtoContract(Name = @"PBMsgDeleteCampMemberNotice")]
    public class PBMsgDeleteCampMemberNotice : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Same single-member layout as the add notice. A null member leaves the payload empty.
        /// </summary>
        private global::ZentaRix.PBIMMember _member = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"member", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        [XmlElement("member", Order = 1)]
        public global::ZentaRix.PBIMMember member
        {
            get { return _member; }
            set { _member = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    // PBMsgModifyCampMemberNotice
    [System.Serializable, XmlType(TypeName = "PBMsgModifyCampMemberNotice"), global::ProtoBuf.ProtoContract(Name = @"PBMsgModifyCampMemberNotice")]
    public class PBMsgModifyCampMemberNotice : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Also one PBIMMember at tag 1. Nothing in the type marks which of the member's fields
        /// changed, so the notice always carries a whole member object.
        /// </summary>
        private global::ZentaRix.PBIMMember _member = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"member", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        [XmlElement("member", Order = 1)]
        public global::ZentaRix.PBIMMember member
        {
            get { return _member; }
            set { _member = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    // PBMsgMemberKillInfoNotice
    [System.Serializable, XmlType(TypeName = "PBMsgMemberKillInfoNotice"), global::ProtoBuf.ProtoContract(Name = @"PBMsgMemberKillInfoNotice")]
    public class PBMsgMemberKillInfoNotice : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Nested kill summary at tag 1; it stays null until set or decoded.
        /// </summary>
        private global::ZentaRix.PBIMKillInfo _kill_info = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"kill_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        [XmlElement("kill_info", Order = 1)]
        public global::ZentaRix.PBIMKillInfo kill_info
        {
            get { return _kill_info; }
            set { _kill_info = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Kill summary for a battle: a version, the battle id, myKill and myRank, and a per-member
    /// list of PBIMMemberKillInfo at tag 5.
    /// </summary>
    [System.Serializable, XmlType(TypeName = "PBIMKillInfo"), global::ProtoBuf.ProtoContract(Name = @"PBIMKillInfo")]
    public class PBIMKillInfo : global::ProtoBuf.IExtensible
    {

        private int _version;
        [XmlAttribute("version")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int version
        {
            get { return _version; }
            set { _version = value; }
        }

        private ulong _battleId;
        [XmlAttribute("battleId")]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        public ulong battleId
        {
            get { return _battleId; }
            set { _battleId = value; }
        }

        private int _myKill;
        [XmlAttribute("myKill")]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"myKill", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int myKill
        {
            get { return _myKill; }
            set { _myKill = value; }
        }

        /// <summary>
        /// myRank uses ZigZag with a default of 0, so a rank of 0 is never written and reads back
        /// as 0 when absent.
        /// </summary>
        private int _myRank;
        [XmlAttribute("myRank")]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"myRank", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int myRank
        {
            get { return _myRank; }
            set { _myRank = value; }
        }

        /// <summary>
        /// Repeated field at tag 5. Entries keep the order in which they were added, because
        /// protobuf writes and reads repeated elements in sequence. This type does not sort them by
        /// killCount or by rank.
        /// </summary>
        private System.Collections.Generic.List<global::ZentaRix.PBIMMemberKillInfo> _member_kill_info = new System.Collections.Generic.List<global::ZentaRix.PBIMMemberKillInfo>();
        [XmlElement("member_kill_info", Order = 5)]
        [global::ProtoBuf.ProtoMember(5, Name = @"member_kill_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<global::ZentaRix.PBIMMemberKillInfo> member_kill_info
        {
            get { return _member_kill_info; }
            set { _member_kill_info = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One row of the kill list: a version, a nested member and that member's killCount.
    /// </summary>
    [System.Serializable, XmlType(TypeName = "PBIMMemberKillInfo"), global::ProtoBuf.ProtoContract(Name = @"PBIMMemberKillInfo")]
    public class PBIMMemberKillInfo : global::ProtoBuf.IExtensible
    {

        private int _version;
        [XmlAttribute("version")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// A nested message at tag 2, so in XML it is a child element, while version and killCount
        /// stay attributes. It can arrive null.
        /// </summary>
        private global::ZentaRix.PBIMMember _member = null;
        [XmlElement("member", Order = 2)]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"member", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public global::ZentaRix.PBIMMember member
        {
            get { return _member; }
            set { _member = value; }
        }

        /// <summary>
        /// A killCount of 7 goes out as 18 0E: the key for tag 3 as a varint, then 7 ZigZag-encoded
        /// as 14.
        /// </summary>
        private int _killCount;
        [XmlAttribute("killCount")]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"killCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int killCount
        {
            get { return _killCount; }
            set { _killCount = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //PBSPIMHistoryRank
    [System.Serializable, XmlType(TypeName = "PBSPIMHistoryRank"), global::ProtoBuf.ProtoContract(Name = @"PBSPIMHistoryRank")]
    public class PBSPIMHistoryRank : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// A signed int encoded with ZigZag at tag 1. Unlike the ulong ids elsewhere in this file,
        /// it cannot hold values beyond the int range.
        /// </summary>
        private int _origin_matchId;
        [XmlAttribute("origin_matchId")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"origin_matchId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int origin_matchId
        {
            get { return _origin_matchId; }
            set { _origin_matchId = value; }
        }

        /// <summary>
        /// Repeated PBMatchHistoryData entries at tag 2, starting empty and filled in wire order
        /// during decoding.
        /// </summary>
        private System.Collections.Generic.List<global::ZentaRix.PBMatchHistoryData> _rank_data = new System.Collections.Generic.List<global::ZentaRix.PBMatchHistoryData>();
        [XmlElement("rank_data", Order = 2)]
        [global::ProtoBuf.ProtoMember(2, Name = @"rank_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<global::ZentaRix.PBMatchHistoryData> rank_data
        {
            get { return _rank_data; }
            set { _rank_data = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //PBMsgSPIMHistoryRankRequest
    [System.Serializable, XmlType(TypeName = "PBMsgSPIMHistoryRankRequest"), global::ProtoBuf.ProtoContract(Name = @"PBMsgSPIMHistoryRankRequest")]
    public class PBMsgSPIMHistoryRankRequest : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// This request declares no fields. An instance without extension data serializes to zero
        /// bytes, and any fields it does receive are kept only in the extension store.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //PBMsgSPIMHistoryRankResponse
    [System.Serializable, XmlType(TypeName = "PBMsgSPIMHistoryRankResponse"), global::ProtoBuf.ProtoContract(Name = @"PBMsgSPIMHistoryRankResponse")]
    public class PBMsgSPIMHistoryRankResponse : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// The property shares the name rank_data with the list inside PBSPIMHistoryRank, so
        /// response.rank_data.rank_data is the list of entries. The outer value can be null if it
        /// was not sent.
        /// </summary>
        private global::ZentaRix.PBSPIMHistoryRank _rank_data = null;
        [XmlElement("rank_data", Order = 1)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"rank_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public global::ZentaRix.PBSPIMHistoryRank rank_data
        {
            get { return _rank_data; }
            set { _rank_data = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //PBMsgGetMonorRewardRequest
    [System.Serializable, XmlType(TypeName = "PBMsgGetMonorRewardRequest"), global::ProtoBuf.ProtoContract(Name = @"PBMsgGetMonorRewardRequest")]
    public class PBMsgGetMonorRewardRequest : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Another request with no fields of its own. It is still an IExtensible contract, so
        /// unknown incoming fields are preserved.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    //PBMsgGetMonorRewardResponse
    [System.Serializable, XmlType(TypeName = "PBMsgGetMonorRewardResponse"), global::ProtoBuf.ProtoContract(Name = @"PBMsgGetMonorRewardResponse")]
    public class PBMsgGetMonorRewardResponse : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// ret_code is the only content. A value of 0 is the default and is left off the wire, so a
        /// response holding 0 is an empty payload. ZigZag keeps negative codes short; for example,
        /// -2 goes out as 08 03.
        /// </summary>
        private int _ret_code;
        [XmlAttribute("ret_code")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    //PBMsgMonorBattleInfoNotice
    [System.Serializable, XmlType(TypeName = "PBMsgMonorBattleInfoNotice"), global::ProtoBuf.ProtoContract(Name = @"PBMsgMonorBattleInfoNotice")]
    public class PBMsgMonorBattleInfoNotice : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Sent as the enum's integer value in a varint at tag 1. protobuf-net leaves the field off
        /// the wire whenever it equals eBattleType_Invialed.
        /// </summary>
        private global::ZentaRix.PBBattleType _battle_type;
        [XmlAttribute("battle_type")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"battle_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(global::ZentaRix.PBBattleType.eBattleType_Invialed)]
        public global::ZentaRix.PBBattleType battle_type
        {
            get { return _battle_type; }
            set { _battle_type = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //PBMsgMonorFightBattleRequest
    [System.Serializable, XmlType(TypeName = "PBMsgMonorFightBattleRequest"), global::ProtoBuf.ProtoContract(Name = @"PBMsgMonorFightBattleRequest")]
    public class PBMsgMonorFightBattleRequest : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Field-less request, laid out the same way as the other requests in this file.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //PBMsgMonorFightBattleResponse
    [System.Serializable, XmlType(TypeName = "PBMsgMonorFightBattleResponse"), global::ProtoBuf.ProtoContract(Name = @"PBMsgMonorFightBattleResponse")]
    public class PBMsgMonorFightBattleResponse : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Same shape as PBMsgGetMonorRewardResponse: one ZigZag ret_code at tag 1 and nothing
        /// else. The two responses cannot be told apart from their bytes alone.
        /// </summary>
        private int _ret_code;
        [XmlAttribute("ret_code")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
