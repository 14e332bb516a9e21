/*
 * Response returning a signed result code, an optional destination PBPetInfo and a signed cost,
 * mirroring the trans preview response.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
	[Serializable]
	[XmlType(TypeName="PBMsgPetTransReadyResponse")]
	[ProtoContract(Name="PBMsgPetTransReadyResponse")]
	public class PBMsgPetTransReadyResponse : IExtensible
	{
		/// <summary>
		/// The int type with ZigZag lets negative codes travel compactly; an absent field reads as
		/// 0.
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
		/// Nested message written as element Order 2 in XML. When null, it is skipped in both
		/// formats.
		/// </summary>
		[DefaultValue(null), XmlElement("dst_pet", Order=2), ProtoMember(2, IsRequired=false, Name="dst_pet", DataFormat=DataFormat.Default)]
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
		/// ZigZag encoding: 2 is sent as 4 and -2 as 3, each one byte.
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
