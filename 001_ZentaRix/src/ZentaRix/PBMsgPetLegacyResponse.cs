/*
 * Response holding only a ZigZag-encoded signed result code, with no pet or cost, unlike the
 * legacy preview and ready responses.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
	[Serializable]
	[XmlType(TypeName="PBMsgPetLegacyResponse")]
	[ProtoContract(Name="PBMsgPetLegacyResponse")]
	public class PBMsgPetLegacyResponse : IExtensible
	{
		/// <summary>
		/// Reads back as 0 when field 1 is absent from the input.
		/// </summary>
		private int _ret_code;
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

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
