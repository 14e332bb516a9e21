/*
 * Defines protobuf-net message contracts, named as request and response pairs, for a transport
 * application, its agree step, PVE and team PVP match checks, and a team PVP match status notice.
 * Each class only stores values; protobuf-net reads and writes them by field number, and the Xml
 * attributes let XmlSerializer map the same properties. Requests carry unsigned identifiers such
 * as leaderid, memberid and sessionid, while responses lead with a ZigZag ret_code, and some add a
 * reason code and a signed 64-bit param. A property with the same name often has a different tag
 * in a request and its response, so values cannot be matched across them by tag.
 */
using System;
using ProtoBuf;

namespace ZentaRix
{
		/// <summary>
		/// Four optional fields tagged 1 to 4; a field left at its default 0 is not written, so a
		/// request with only leaderid set and no extension data encodes as a single tag-and-varint
		/// pair.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgTransportApplyRequest")]
		[global::System.Xml.Serialization.XmlType(TypeName="PBMsgTransportApplyRequest")]
		public class PBMsgTransportApplyRequest : global::ProtoBuf.IExtensible 
		{
			/// <summary>
			/// XmlSerializer requires this public parameterless constructor, and protobuf-net uses
			/// it by default to create an instance before filling its properties.
			/// </summary>
			public PBMsgTransportApplyRequest() {}
			
			/// <summary>
			/// leaderid is tag 1 here but tag 2 in PBMsgTransportApplyResponse and tag 4 in
			/// PBMsgTransportApplyagreeResponse, so copying between messages must go property by
			/// property.
			/// </summary>
			private uint _leaderid = default(uint);
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="leaderid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("leaderid")]
			public uint leaderid
			{
				get { return _leaderid; }
				set { _leaderid = value; }
			}
			private uint _team_id = default(uint);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("team_id")]
			public uint team_id
			{
				get { return _team_id; }
				set { _team_id = value; }
			}
			/// <summary>
			/// memberid and memberfullid are independent fields; setting one does not set the
			/// other, and either can be sent alone.
			/// </summary>
			private uint _memberid = default(uint);
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="memberid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("memberid")]
			public uint memberid
			{
				get { return _memberid; }
				set { _memberid = value; }
			}
			/// <summary>
			/// As an unsigned 64-bit varint it holds values past uint.MaxValue; 2^32, for example,
			/// encodes in five bytes.
			/// </summary>
			private ulong _memberfullid = default(ulong);
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="memberfullid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
			[global::System.Xml.Serialization.XmlAttribute("memberfullid")]
			public ulong memberfullid
			{
				get { return _memberfullid; }
				set { _memberfullid = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			/// <summary>
			/// Passing the field by ref lets Extensible.GetExtensionObject store a newly created
			/// extension in it, so later calls on this instance return the same object.
			/// </summary>
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
	  /// <summary>
	  /// Nine fields. ret_code sits at tag 1, and leaderid, team_id and memberid move to tags 2 to
	  /// 4 compared with the request. functype, sheetid, matchid and matchtype follow at tags 5 to
	  /// 8, and memberfullid moves from tag 4 in the request to tag 9 here.
	  /// </summary>
	  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgTransportApplyResponse")]
	  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgTransportApplyResponse")]
		public class PBMsgTransportApplyResponse : global::ProtoBuf.IExtensible
	  {
	    public PBMsgTransportApplyResponse() {}
	    
	    /// <summary>
	    /// A signed result code encoded with ZigZag, so 3 goes on the wire as 6 and -3 as 5; left
	    /// at 0 it is omitted, and a reader sees 0.
	    /// </summary>
	    private int _ret_code = default(int);
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
			[global::System.Xml.Serialization.XmlAttribute("ret_code")]
	    public int ret_code
	    {
	      get { return _ret_code; }
	      set { _ret_code = value; }
	    }
	    private uint _leaderid = default(uint);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="leaderid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("leaderid")]
	    public uint leaderid
	    {
	      get { return _leaderid; }
	      set { _leaderid = value; }
	    }
	    private uint _team_id = default(uint);
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("team_id")]
	    public uint team_id
	    {
	      get { return _team_id; }
	      set { _team_id = value; }
	    }
	    private uint _memberid = default(uint);
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="memberid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("memberid")]
	    public uint memberid
	    {
	      get { return _memberid; }
	      set { _memberid = value; }
	    }
	    /// <summary>
	    /// functype, sheetid, matchid and matchtype use the same tags 5 to 8 here as in
	    /// PBMsgTransportApplyagreeRequest, so those four fields encode identically in both
	    /// messages.
	    /// </summary>
	    private uint _functype = default(uint);
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="functype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("functype")]
	    public uint functype
	    {
	      get { return _functype; }
	      set { _functype = value; }
	    }
	    private uint _sheetid = default(uint);
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="sheetid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("sheetid")]
	    public uint sheetid
	    {
	      get { return _sheetid; }
	      set { _sheetid = value; }
	    }
	    private uint _matchid = default(uint);
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="matchid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("matchid")]
	    public uint matchid
	    {
	      get { return _matchid; }
	      set { _matchid = value; }
	    }
	    private uint _matchtype = default(uint);
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="matchtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("matchtype")]
	    public uint matchtype
	    {
	      get { return _matchtype; }
	      set { _matchtype = value; }
	    }
	    /// <summary>
	    /// Tag 9; a reader receiving a payload without it keeps the 0 initializer, the same value
	    /// an explicit 0 would give, since 0 is never written.
	    /// </summary>
	    private ulong _memberfullid = default(ulong);
      [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="memberfullid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
			[global::System.Xml.Serialization.XmlAttribute("memberfullid")]
	    public ulong memberfullid
	    {
	      get { return _memberfullid; }
	      set { _memberfullid = value; }
	    }
	    private global::ProtoBuf.IExtension extensionObject;
	    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  }

	  /// <summary>
	  /// The numbering jumps from 3 to 5, so no property uses tag 4. If a sender writes tag 4, as
	  /// PBMsgTransportApplyRequest does for memberfullid, protobuf-net stores it in the extension
	  /// object rather than in a property. Tags 5 to 8 match PBMsgTransportApplyResponse, but tags
	  /// 1 to 3 here correspond to tags 2 to 4 there.
	  /// </summary>
	  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgTransportApplyagreeRequest")]
	  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgTransportApplyagreeRequest")]
	  public class PBMsgTransportApplyagreeRequest : global::ProtoBuf.IExtensible
	  {
	    public PBMsgTransportApplyagreeRequest() {}
	    
	    /// <summary>
	    /// Tags 1 to 3 for leaderid, team_id and memberid match PBMsgTransportApplyRequest. A
	    /// payload of that request therefore decodes into this class with those three values, and
	    /// its memberfullid at tag 4 goes to the extension object.
	    /// </summary>
	    private uint _leaderid = default(uint);
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="leaderid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("leaderid")]
	    public uint leaderid
	    {
	      get { return _leaderid; }
	      set { _leaderid = value; }
	    }
	    private uint _team_id = default(uint);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("team_id")]
	    public uint team_id
	    {
	      get { return _team_id; }
	      set { _team_id = value; }
	    }
	    private uint _memberid = default(uint);
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="memberid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("memberid")]
	    public uint memberid
	    {
	      get { return _memberid; }
	      set { _memberid = value; }
	    }
	    private uint _functype = default(uint);
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="functype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("functype")]
	    public uint functype
	    {
	      get { return _functype; }
	      set { _functype = value; }
	    }
	    private uint _sheetid = default(uint);
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="sheetid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("sheetid")]
	    public uint sheetid
	    {
	      get { return _sheetid; }
	      set { _sheetid = value; }
	    }
	    private uint _matchid = default(uint);
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="matchid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("matchid")]
	    public uint matchid
	    {
	      get { return _matchid; }
	      set { _matchid = value; }
	    }
	    private uint _matchtype = default(uint);
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="matchtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("matchtype")]
	    public uint matchtype
	    {
	      get { return _matchtype; }
	      set { _matchtype = value; }
	    }
	    /// <summary>
	    /// Besides an unmatched tag 4, any other unknown tag is kept here as well and is written
	    /// back when this instance is serialized again.
	    /// </summary>
	    private global::ProtoBuf.IExtension extensionObject;
	    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  }
	  
	  /// <summary>
	  /// ret_code and reason at tags 1 and 2 are ZigZag ints, and param at tag 3 is a ZigZag long.
	  /// leaderid and memberid follow at tags 4 and 5 as unsigned varints.
	  /// </summary>
	  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgTransportApplyagreeResponse")]
	  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgTransportApplyagreeResponse")]
	  public class PBMsgTransportApplyagreeResponse : global::ProtoBuf.IExtensible
	  {
	    public PBMsgTransportApplyagreeResponse() {}
	    
	    private int _ret_code = default(int);
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
			[global::System.Xml.Serialization.XmlAttribute("ret_code")]
	    public int ret_code
	    {
	      get { return _ret_code; }
	      set { _ret_code = value; }
	    }
	    /// <summary>
	    /// reason is a second signed code beside ret_code; both default to 0, and neither is
	    /// written while it is 0.
	    /// </summary>
	    private int _reason = default(int);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="reason", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
			[global::System.Xml.Serialization.XmlAttribute("reason")]
	    public int reason
	    {
	      get { return _reason; }
	      set { _reason = value; }
	    }
	    /// <summary>
	    /// A signed 64-bit value under ZigZag: -2 encodes as 3, 2 as 4, and long.MinValue as
	    /// 2^64-1, which takes ten bytes; small magnitudes of either sign stay short.
	    /// </summary>
	    private long _param = default(long);
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="param", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [global::System.ComponentModel.DefaultValueAttribute(default(long))]
			[global::System.Xml.Serialization.XmlAttribute("param")]
	    public long param
	    {
	      get { return _param; }
	      set { _param = value; }
	    }
	    private uint _leaderid = default(uint);
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="leaderid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("leaderid")]
	    public uint leaderid
	    {
	      get { return _leaderid; }
	      set { _leaderid = value; }
	    }
	    /// <summary>
	    /// memberid is tag 5 here, tag 3 in PBMsgTransportApplyagreeRequest and tag 4 in
	    /// PBMsgTransportApplyResponse.
	    /// </summary>
	    private uint _memberid = default(uint);
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="memberid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("memberid")]
	    public uint memberid
	    {
	      get { return _memberid; }
	      set { _memberid = value; }
	    }
	    private global::ProtoBuf.IExtension extensionObject;
	    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  }

	  /// <summary>
	  /// Five uint fields at tags 1 to 5. PBMsgCanTeamPVPMatchRequest declares the same names, tags
	  /// and formats, so the two encode to identical bytes. A protobuf payload carries no type
	  /// name, so only the type the receiver decodes into separates them.
	  /// </summary>
	  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgCanSpanPveMatchRequest")]
	  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgCanSpanPveMatchRequest")]
		public class PBMsgCanSpanPveMatchRequest : global::ProtoBuf.IExtensible
	  {
	    public PBMsgCanSpanPveMatchRequest() {}
	    
	    private uint _leaderid = default(uint);
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="leaderid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("leaderid")]
	    public uint leaderid
	    {
	      get { return _leaderid; }
	      set { _leaderid = value; }
	    }
	    private uint _memberid = default(uint);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="memberid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("memberid")]
	    public uint memberid
	    {
	      get { return _memberid; }
	      set { _memberid = value; }
	    }
	    /// <summary>
	    /// sessionid is tag 3 here and tag 2 in PBMsgCanSpanPveMatchResponse.
	    /// </summary>
	    private uint _sessionid = default(uint);
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="sessionid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("sessionid")]
	    public uint sessionid
	    {
	      get { return _sessionid; }
	      set { _sessionid = value; }
	    }
	    /// <summary>
	    /// functype is tag 4 here, unlike tag 5 in the transport apply messages, so those encodings
	    /// do not line up.
	    /// </summary>
	    private uint _functype = default(uint);
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="functype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("functype")]
	    public uint functype
	    {
	      get { return _functype; }
	      set { _functype = value; }
	    }
	    private uint _sheetid = default(uint);
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="sheetid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("sheetid")]
	    public uint sheetid
	    {
	      get { return _sheetid; }
	      set { _sheetid = value; }
	    }
	    private global::ProtoBuf.IExtension extensionObject;
	    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  }
	  
	  /// <summary>
	  /// ret_code, sessionid, reasoncode and param sit at tags 1 to 4, the same layout as
	  /// PBMsgCanTeamPVPMatchResponse, so these two responses are also byte-for-byte
	  /// interchangeable.
	  /// </summary>
	  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgCanSpanPveMatchResponse")]
	  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgCanSpanPveMatchResponse")]
	  public class PBMsgCanSpanPveMatchResponse : global::ProtoBuf.IExtensible
	  {
	    public PBMsgCanSpanPveMatchResponse() {}
	    
	    private int _ret_code = default(int);
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
			[global::System.Xml.Serialization.XmlAttribute("ret_code")]
	    public int ret_code
	    {
	      get { return _ret_code; }
	      set { _ret_code = value; }
	    }
	    private uint _sessionid = default(uint);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="sessionid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("sessionid")]
	    public uint sessionid
	    {
	      get { return _sessionid; }
	      set { _sessionid = value; }
	    }
	    /// <summary>
	    /// reasoncode uses ZigZag like ret_code, so -1 encodes as 1 and fits in a single byte.
	    /// </summary>
	    private int _reasoncode = default(int);
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="reasoncode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
			[global::System.Xml.Serialization.XmlAttribute("reasoncode")]
	    public int reasoncode
	    {
	      get { return _reasoncode; }
	      set { _reasoncode = value; }
	    }
	    /// <summary>
	    /// param has the same tag-4 ZigZag long layout as in the team PVP response.
	    /// </summary>
	    private long _param = default(long);
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="param", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [global::System.ComponentModel.DefaultValueAttribute(default(long))]
			[global::System.Xml.Serialization.XmlAttribute("param")]
	    public long param
	    {
	      get { return _param; }
	      set { _param = value; }
	    }
	    private global::ProtoBuf.IExtension extensionObject;
	    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  }
	  
	  /// <summary>
	  /// Matches PBMsgCanSpanPveMatchRequest field for field; changing a tag or type in only one of
	  /// them breaks their byte-level equivalence.
	  /// </summary>
	  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgCanTeamPVPMatchRequest")]
	  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgCanTeamPVPMatchRequest")]
	  public class PBMsgCanTeamPVPMatchRequest : global::ProtoBuf.IExtensible
	  {
	    public PBMsgCanTeamPVPMatchRequest() {}
	    
	    private uint _leaderid = default(uint);
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="leaderid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("leaderid")]
	    public uint leaderid
	    {
	      get { return _leaderid; }
	      set { _leaderid = value; }
	    }
	    private uint _memberid = default(uint);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="memberid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("memberid")]
	    public uint memberid
	    {
	      get { return _memberid; }
	      set { _memberid = value; }
	    }
	    /// <summary>
	    /// sessionid at tag 3 corresponds to tag 2 in PBMsgCanTeamPVPMatchResponse.
	    /// </summary>
	    private uint _sessionid = default(uint);
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="sessionid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("sessionid")]
	    public uint sessionid
	    {
	      get { return _sessionid; }
	      set { _sessionid = value; }
	    }
	    private uint _functype = default(uint);
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="functype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("functype")]
	    public uint functype
	    {
	      get { return _functype; }
	      set { _functype = value; }
	    }
	    private uint _sheetid = default(uint);
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="sheetid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("sheetid")]
	    public uint sheetid
	    {
	      get { return _sheetid; }
	      set { _sheetid = value; }
	    }
	    private global::ProtoBuf.IExtension extensionObject;
	    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  }
	  
	  /// <summary>
	  /// Same four fields, tags and formats as PBMsgCanSpanPveMatchResponse.
	  /// </summary>
	  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgCanTeamPVPMatchResponse")]
	  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgCanTeamPVPMatchResponse")]
	  public class PBMsgCanTeamPVPMatchResponse : global::ProtoBuf.IExtensible
	  {
	    public PBMsgCanTeamPVPMatchResponse() {}
	    
	    private int _ret_code = default(int);
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
			[global::System.Xml.Serialization.XmlAttribute("ret_code")]
	    public int ret_code
	    {
	      get { return _ret_code; }
	      set { _ret_code = value; }
	    }
	    private uint _sessionid = default(uint);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="sessionid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("sessionid")]
	    public uint sessionid
	    {
	      get { return _sessionid; }
	      set { _sessionid = value; }
	    }
	    private int _reasoncode = default(int);
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="reasoncode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
			[global::System.Xml.Serialization.XmlAttribute("reasoncode")]
	    public int reasoncode
	    {
	      get { return _reasoncode; }
	      set { _reasoncode = value; }
	    }
	    private long _param = default(long);
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="param", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [global::System.ComponentModel.DefaultValueAttribute(default(long))]
			[global::System.Xml.Serialization.XmlAttribute("param")]
	    public long param
	    {
	      get { return _param; }
	      set { _param = value; }
	    }
	    private global::ProtoBuf.IExtension extensionObject;
	    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  }

	  /// <summary>
	  /// role_id, functype and sheetid are unsigned varints at tags 1 to 3, and b_match is a bool
	  /// at tag 4. functype and sheetid sit at lower tags here than in the request messages.
	  /// </summary>
	  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgTeamPVPMatchStatusNotice")]
	  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgTeamPVPMatchStatusNotice")]
	  public class PBMsgTeamPVPMatchStatusNotice : global::ProtoBuf.IExtensible
	  {
	    public PBMsgTeamPVPMatchStatusNotice() {}
	    
	    /// <summary>
	    /// role_id at tag 1 is a 32-bit unsigned value, omitted when 0.
	    /// </summary>
	    private uint _role_id = default(uint);
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("role_id")]
	    public uint role_id
	    {
	      get { return _role_id; }
	      set { _role_id = value; }
	    }
	    private uint _functype = default(uint);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="functype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("functype")]
	    public uint functype
	    {
	      get { return _functype; }
	      set { _functype = value; }
	    }
	    private uint _sheetid = default(uint);
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="sheetid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("sheetid")]
	    public uint sheetid
	    {
	      get { return _sheetid; }
	      set { _sheetid = value; }
	    }
	    /// <summary>
	    /// DataFormat.Default for a bool writes a varint of 0 or 1. False equals the DefaultValue,
	    /// so it is not written, and a notice with b_match false and every id 0 serializes to zero
	    /// bytes.
	    /// </summary>
	    private bool _b_match = default(bool);
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="b_match", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
			[global::System.Xml.Serialization.XmlAttribute("b_match")]
	    public bool b_match
	    {
	      get { return _b_match; }
	      set { _b_match = value; }
	    }
	    /// <summary>
	    /// Unknown tags in a received notice land here; the object is allocated only when such a
	    /// tag arrives or a caller passes createIfMissing true.
	    /// </summary>
	    private global::ProtoBuf.IExtension extensionObject;
	    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  }
}
