/*
 * Response holding an unsigned result code and an optional PBPetGrowthInfo, laid out field for
 * field like PBMsgPetGrowthInfoResponse.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
	[Serializable]
	[XmlType(TypeName="PBMsgPetGrowthResponse")]
	[ProtoContract(Name="PBMsgPetGrowthResponse")]
	public class PBMsgPetGrowthResponse : IExtensible
	{
		/// <summary>
		/// A plain unsigned varint: a code of 5 is one byte on the wire, and an absent field reads
		/// as 0.
		/// </summary>
		private uint _ret_code;
		private PBPetGrowthInfo _growth_info;
		private IExtension extensionObject;

		[DefaultValue(0L), ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=DataFormat.TwosComplement), XmlAttribute("ret_code")]
		public uint ret_code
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
		/// Null omits field 2 from both formats, so readers must check for null before using it.
		/// </summary>
		[DefaultValue(null), ProtoMember(2, IsRequired=false, Name="growth_info", DataFormat=DataFormat.Default), XmlElement("growth_info", Order=2)]
		public PBPetGrowthInfo growth_info
		{
			get
			{
				return this._growth_info;
			}
			set
			{
				this._growth_info = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
