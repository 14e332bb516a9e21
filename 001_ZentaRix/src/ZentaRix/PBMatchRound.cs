/*
 * Holds a current PBRound and a list of further PBRound values, both as nested protobuf-net
 * messages that are also mapped to XML elements.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;
using System.ComponentModel;
namespace ZentaRix
{
	[Serializable, ProtoContract(Name="PBMatchRound")]
	[XmlType(TypeName="PBMatchRound")]
	public class PBMatchRound : IExtensible
	{
		private PBRound _cur_round;
		private IExtension extensionObject;

		/// <summary>
		/// Null by default and then omitted, so a message that carries only history reads back with
		/// cur_round null.
		/// </summary>
		[ProtoMember(1, IsRequired=false, Name="cur_round", DataFormat=DataFormat.Default), DefaultValue(null)]
		[XmlElement("cur_round", Order=1)]
		public PBRound cur_round
		{
			get { return this._cur_round; }
			set { this._cur_round = value; }
		}
		/// <summary>
		/// Starts empty on a new object.
		/// </summary>
		private List<PBRound> _round_history = new List<PBRound>();
		[XmlElement("round_history", Order=2)]
		[ProtoMember(2, Name="round_history", DataFormat=DataFormat.Default)]
		public List<PBRound> round_history
		{
			get { return this._round_history; }
			set { this._round_history = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
