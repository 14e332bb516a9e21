/*
 * Response with a ZigZag result code, an optional destination PBPetInfo and a ZigZag cost,
 * matching the legacy preview response field for field.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBMsgPetLegacyReadyResponse")]
	[XmlType(TypeName="PBMsgPetLegacyReadyResponse")]
	public class PBMsgPetLegacyReadyResponse : IExtensible
	{
		/// <summary>
		/// A negative code such as -2 is sent as ZigZag 3 and decodes back to -2. The int type
		/// keeps signed codes possible here.
		/// </summary>
		private int _ret_code;
		private PBPetInfo _dst_pet;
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
		/// Omitted from output when null; after reading, it is null if the sender did not include
		/// field 2.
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

		/// <summary>
		/// ZigZag maps 0, -1, 1, -2 to 0, 1, 2, 3, so small amounts of either sign cost one byte.
		/// </summary>
		[XmlAttribute("cost_money"), ProtoMember(3, IsRequired=false, Name="cost_money", DataFormat=DataFormat.ZigZag), DefaultValue(0)]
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
