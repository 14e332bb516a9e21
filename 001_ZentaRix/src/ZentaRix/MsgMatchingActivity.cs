/*
 * Defines protobuf-net message contracts for a match list exchange and a match confirmation
 * notice, each a plain property bag with no logic. PBMsgMatchListRequest has no fields.
 * PBMsgMatchListResponse returns a ZigZag result code and a repeated list of PBMatchingActivity
 * entries. PBMsgMatchConfirmNotice uses the same tags 1 and 2 as an entry's func_type and func_id,
 * and the Xml attributes let XmlSerializer map the same types.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ZentaRix
{
		/// <summary>
		/// Field numbers 1 to 3, not property names, identify each value on the wire, so
		/// renumbering breaks compatibility with peers while renaming a property does not.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMatchingActivity")]
		[global::System.Xml.Serialization.XmlType(TypeName="PBMatchingActivity")]
		public class PBMatchingActivity : global::ProtoBuf.IExtensible
		{
			public PBMatchingActivity() {}
			
			private uint _func_type = default(uint);
      /// <summary>
      /// Because IsRequired is false and DefaultValue is 0, protobuf-net omits the field when it is
      /// 0, and a reader that finds no tag 1 keeps the initializer's 0, so 0 and absent look the
      /// same. TwosComplement on a uint is a plain varint, so 300 takes two bytes.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="func_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("func_type")]
			public uint func_type
			{
				get { return _func_type; }
				set { _func_type = value; }
			}
			private uint _func_id = default(uint);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="func_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("func_id")]
			public uint func_id
			{
				get { return _func_id; }
				set { _func_id = value; }
			}
			/// <summary>
			/// A 64-bit unsigned varint; the full ulong range round-trips, with the largest values
			/// taking ten bytes.
			/// </summary>
			private ulong _signup_time = default(ulong);
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="signup_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
			[global::System.Xml.Serialization.XmlAttribute("signup_time")]
			public ulong signup_time
			{
				get { return _signup_time; }
				set { _signup_time = value; }
			}
			/// <summary>
			/// Holds fields with tag numbers this class does not declare, so they are written back
			/// on re-serialization; it is created lazily, only when GetExtensionObject is called
			/// with createIfMissing true.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
	  /// <summary>
	  /// With no members it serializes to an empty payload.
	  /// </summary>
	  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgMatchListRequest")]
	  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgMatchListRequest")]
	  public class PBMsgMatchListRequest : global::ProtoBuf.IExtensible
	  {
	    public PBMsgMatchListRequest() {}
	    private global::ProtoBuf.IExtension extensionObject;
	    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  }

	  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgMatchListResponse")]
	  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgMatchListResponse")]
	  public class PBMsgMatchListResponse : global::ProtoBuf.IExtensible
	  {
	    public PBMsgMatchListResponse() {}
	    
	    /// <summary>
	    /// ZigZag maps 0 to 0, -1 to 1 and 1 to 2, so a negative result code takes one byte instead
	    /// of the ten a two's-complement varint would use.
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
	    /// <summary>
	    /// Initialized to an empty list, so a decoded response with no entries yields an empty
	    /// list, not null. On reading, protobuf-net appends each length-prefixed PBMatchingActivity
	    /// to the existing list, and an empty list writes nothing.
	    /// </summary>
	    private global::System.Collections.Generic.List<ZentaRix.PBMatchingActivity> _matchingList = new global::System.Collections.Generic.List<ZentaRix.PBMatchingActivity>();
      [global::ProtoBuf.ProtoMember(2, Name="matchingList", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.Xml.Serialization.XmlElement("matchingList", Order = 2)]
	    public global::System.Collections.Generic.List<ZentaRix.PBMatchingActivity> matchingList
	    {
	      get { return _matchingList; }
	      set { _matchingList = value; }
	    }
	    private global::ProtoBuf.IExtension extensionObject;
	    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  }
	  
	  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgMatchConfirmNotice")]
	  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgMatchConfirmNotice")]
	  public class PBMsgMatchConfirmNotice : global::ProtoBuf.IExtensible
	  {
	    public PBMsgMatchConfirmNotice() {}
	    
	    private uint _func_type = default(uint);
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="func_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("func_type")]
	    public uint func_type
	    {
	      get { return _func_type; }
	      set { _func_type = value; }
	    }
	    private uint _func_id = default(uint);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="func_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			[global::System.Xml.Serialization.XmlAttribute("func_id")]
	    public uint func_id
	    {
	      get { return _func_id; }
	      set { _func_id = value; }
	    }
	    private global::ProtoBuf.IExtension extensionObject;
	    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  }
}
