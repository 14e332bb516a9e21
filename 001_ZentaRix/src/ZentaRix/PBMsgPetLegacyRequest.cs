/*
 * Request with source and destination pet ids as optional varint fields 1 and 2, the same shape as
 * the legacy preview and ready requests.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
	[Serializable]
	[XmlType(TypeName="PBMsgPetLegacyRequest")]
	[ProtoContract(Name="PBMsgPetLegacyRequest")]
	public class PBMsgPetLegacyRequest : IExtensible
	{
		/// <summary>
		/// An unset id remains 0 both in a new object and after reading input that lacks the field.
		/// </summary>
		private ulong _src_pet_id;
		private ulong _dst_pet_id;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=false, Name="src_pet_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0f), XmlAttribute("src_pet_id")]
		public ulong src_pet_id
		{
			get
			{
				return this._src_pet_id;
			}
			set
			{
				this._src_pet_id = value;
			}
		}

		[DefaultValue(0f), XmlAttribute("dst_pet_id"), ProtoMember(2, IsRequired=false, Name="dst_pet_id", DataFormat=DataFormat.TwosComplement)]
		public ulong dst_pet_id
		{
			get
			{
				return this._dst_pet_id;
			}
			set
			{
				this._dst_pet_id = value;
			}
		}

		/// <summary>
		/// Gives protobuf-net a lazily created store so that unknown fields are kept across
		/// deserialization and reserialization.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
