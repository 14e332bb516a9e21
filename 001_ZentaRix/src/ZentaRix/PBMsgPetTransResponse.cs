/*
 * Response carrying just a signed, ZigZag-encoded result code, with no pet data or cost.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
	[Serializable]
	[XmlType(TypeName="PBMsgPetTransResponse")]
	[ProtoContract(Name="PBMsgPetTransResponse")]
	public class PBMsgPetTransResponse : IExtensible
	{
		/// <summary>
		/// The value 0 is both the unset state and what a reader gets when field 1 is absent.
		/// </summary>
		private int _ret_code;
		private IExtension extensionObject;

		[DefaultValue(0), ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=DataFormat.ZigZag), XmlAttribute("ret_code")]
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
