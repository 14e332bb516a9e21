/*
 * A reply that carries a match id, a ret_code, an optional PBSignInfo, a guild_money amount, an
 * optional PBSignCamp in my_guild and a bid_limit. The ints use ZigZag and the match id a plain
 * varint. The two nested messages map to XML elements and the rest to XML attributes. Any field
 * equal to its DefaultValue is not written.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
using System.ComponentModel;
namespace ZentaRix
{
	[Serializable, ProtoContract(Name="PBResponseSignInfo")]
	[XmlType(TypeName="PBResponseSignInfo")]
	public class PBResponseSignInfo : IExtensible
	{
		private ulong _match_id;
		private int _ret_code;
		private PBSignInfo _sign_info;
		private int _guild_money;
		private PBSignCamp _my_guild;
		private int _bid_limit;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name="match_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
		[XmlAttribute("match_id")]
		public ulong match_id
		{
			get { return this._match_id; }
			set { this._match_id = value; }
		}
		[ProtoMember(2, IsRequired = false, Name="ret_code", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
		[XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return this._ret_code; }
			set { this._ret_code = value; }
		}
		[ProtoMember(3, IsRequired = false, Name="sign_info", DataFormat=DataFormat.Default), DefaultValue(null)]
		[XmlElement("sign_info", Order=3)]
		public PBSignInfo sign_info
		{
			get { return this._sign_info; }
			set { this._sign_info = value; }
		}
		[ProtoMember(4, IsRequired = false, Name="guild_money", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
		[XmlAttribute("guild_money")]
		public int guild_money
		{
			get { return this._guild_money; }
			set { this._guild_money = value; }
		}
		/// <summary>
		/// Null by default and omitted when null, so a reader gets null here when field 5 is absent
		/// and must check before use.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name="my_guild", DataFormat=DataFormat.Default), DefaultValue(null)]
		[XmlElement("my_guild", Order=5)]
		public PBSignCamp my_guild
		{
			get { return this._my_guild; }
			set { this._my_guild = value; }
		}
		/// <summary>
		/// ZigZag with a default of 0, so a bid_limit of 0 is not written, and 300 is written as
		/// 600, which takes two varint bytes.
		/// </summary>
		[ProtoMember(6, IsRequired = false, Name="bid_limit", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
		[XmlAttribute("bid_limit")]
		public int bid_limit
		{
			get { return this._bid_limit; }
			set { this._bid_limit = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
