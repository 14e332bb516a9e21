/*
 * Holds one camp's id, score, gateway id and guild name as a protobuf-net message that is also
 * mapped to XML attributes. The field numbers in ProtoMember, not the property names or their
 * order, identify each value on the wire, so they must stay fixed.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
using System.ComponentModel;
namespace ZentaRix
{
	[Serializable, ProtoContract(Name="PBIMBattleCampInfo")]
	[XmlType(TypeName="PBIMBattleCampInfo")]
	public class PBIMBattleCampInfo : IExtensible
	{
		private int _camp_id;
		private int _score;
		private int _gateway_id;
		private IExtension extensionObject;

		/// <summary>
		/// ZigZag keeps small negatives short: -3 is written as 5 in one byte, where a plain varint
		/// would take ten.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="camp_id", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
		[XmlAttribute("camp_id")]
		public int camp_id
		{
			get { return this._camp_id; }
			set { this._camp_id = value; }
		}
		[ProtoMember(2, IsRequired = false, Name="score", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
		[XmlAttribute("score")]
		public int score
		{
			get { return this._score; }
			set { this._score = value; }
		}
		[ProtoMember(3, IsRequired = false, Name="gateway_id", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
		[XmlAttribute("gateway_id")]
		public int gateway_id
		{
			get { return this._gateway_id; }
			set { this._gateway_id = value; }
		}
		/// <summary>
		/// Starts empty to match DefaultValue(""), so a name that was never set is left off the
		/// wire.
		/// </summary>
		private string _guild_name = string.Empty;
		[ProtoMember(4, IsRequired = false, Name="guild_name", DataFormat = DataFormat.Default), DefaultValue("")]
		[XmlAttribute("guild_name")]
		public string guild_name
		{
			get { return this._guild_name; }
			set { this._guild_name = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
