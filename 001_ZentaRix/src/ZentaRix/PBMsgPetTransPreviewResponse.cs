/*
 * Response with a ZigZag result code, an optional nested PBPetInfo and a ZigZag cost, the same
 * layout as the legacy preview and ready responses.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
	[Serializable]
	[XmlType(TypeName="PBMsgPetTransPreviewResponse")]
	[ProtoContract(Name="PBMsgPetTransPreviewResponse")]
	public class PBMsgPetTransPreviewResponse : IExtensible
	{
		/// <summary>
		/// Under ZigZag, -1 costs one byte instead of the ten a plain varint needs for a negative
		/// int.
		/// </summary>
		private int _ret_code;
		private PBPetInfo _dst_pet;
		private int _cost_money;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=DataFormat.ZigZag), XmlAttribute("ret_code"), DefaultValue(0)]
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
		/// Null means field 2 is not written. After a read, null means the sender omitted it.
		/// </summary>
		[ProtoMember(2, IsRequired=false, Name="dst_pet", DataFormat=DataFormat.Default), XmlElement("dst_pet", Order=2), DefaultValue(null)]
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
		/// Signed and ZigZag-encoded, so a value like -3 is sent as 5.
		/// </summary>
		[ProtoMember(3, IsRequired=false, Name="cost_money", DataFormat=DataFormat.ZigZag), DefaultValue(0), XmlAttribute("cost_money")]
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
