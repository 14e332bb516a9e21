/*
 * Pairs a battle_result code with one nested PBBattleCamp. PBMatchHistoryData holds a list of
 * these entries.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
using System.ComponentModel;
namespace ZentaRix
{
	[Serializable, ProtoContract(Name="PBMatchGuildData")]
	[XmlType(TypeName="PBMatchGuildData")]
	public class PBMatchGuildData : IExtensible
	{
		private uint _battle_result;
		private PBBattleCamp _guild_battle;
		private IExtension extensionObject;

		/// <summary>
		/// Unsigned, so it is written as a plain varint, and 0 is the default and is left off.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="battle_result", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
		[XmlAttribute("battle_result")]
		public uint battle_result
		{
			get { return this._battle_result; }
			set { this._battle_result = value; }
		}
		/// <summary>
		/// Null by default and then not written, so a reader that gets no field 2 sees null here
		/// and must check before use.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="guild_battle", DataFormat=DataFormat.Default), DefaultValue(null)]
		[XmlElement("guild_battle", Order=2)]
		public PBBattleCamp guild_battle
		{
			get { return this._guild_battle; }
			set { this._guild_battle = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
