/*
 * Response returning a signed result code, a nested PBPetInfo and a signed cost. The legacy ready
 * response and both trans preview and ready responses share this exact field layout.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBMsgPetLegacyPreviewResponse")]
	[XmlType(TypeName="PBMsgPetLegacyPreviewResponse")]
	public class PBMsgPetLegacyPreviewResponse : IExtensible
	{
		/// <summary>
		/// ZigZag keeps negative codes short: -1 is sent as 1 and 1 as 2, where a plain varint
		/// would need ten bytes for -1.
		/// </summary>
		private int _ret_code;
		private PBPetInfo _dst_pet;
		/// <summary>
		/// Also ZigZag, so a negative amount still encodes in few bytes; the type itself sets no
		/// limit beyond int range.
		/// </summary>
		private int _cost_money;
		private IExtension extensionObject;

		[XmlAttribute("ret_code"), DefaultValue(0), ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=DataFormat.ZigZag)]
		public int ret_code
		{
			get
			{
				return this._ret_code;
			}
			set
			{
				this._ret_code = value;
			}
		}

		/// <summary>
		/// Nested message written as XML element Order 2. It is left out entirely when null.
		/// </summary>
		[ProtoMember(2, IsRequired=false, Name="dst_pet", DataFormat=DataFormat.Default), DefaultValue(null), XmlElement("dst_pet", Order=2)]
		public PBPetInfo dst_pet
		{
			get
			{
				return this._dst_pet;
			}
			set
			{
				this._dst_pet = value;
			}
		}

		[XmlAttribute("cost_money"), DefaultValue(0), ProtoMember(3, IsRequired=false, Name="cost_money", DataFormat=DataFormat.ZigZag)]
		public int cost_money
		{
			get
			{
				return this._cost_money;
			}
			set
			{
				this._cost_money = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
