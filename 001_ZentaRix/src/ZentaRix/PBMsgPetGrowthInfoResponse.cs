/*
 * Response pairing an unsigned result code with an optional nested PBPetGrowthInfo. It has the
 * same field layout as PBMsgPetGrowthResponse, so both carry growth data in the same shape.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBMsgPetGrowthInfoResponse")]
	[XmlType(TypeName="PBMsgPetGrowthInfoResponse")]
	public class PBMsgPetGrowthInfoResponse : IExtensible
	{
		/// <summary>
		/// Declared uint, unlike the int result codes of the legacy and trans responses, so it is
		/// sent as a plain varint and cannot hold a negative code.
		/// </summary>
		private uint _ret_code;
		private PBPetGrowthInfo _growth_info;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=DataFormat.TwosComplement), DefaultValue(0L), XmlAttribute("ret_code")]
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
		/// A nested message becomes an XML element with Order 2 rather than an attribute. When
		/// null, field 2 is omitted and a reader gets null back.
		/// </summary>
		[DefaultValue(null), XmlElement("growth_info", Order=2), ProtoMember(2, IsRequired=false, Name="growth_info", DataFormat=DataFormat.Default)]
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
