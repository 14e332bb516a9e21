/*
 * Request carrying source and destination pet ids as optional varint fields 1 and 2, with the same
 * layout as the legacy preview request.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBMsgPetLegacyReadyRequest")]
	[XmlType(TypeName="PBMsgPetLegacyReadyRequest")]
	public class PBMsgPetLegacyReadyRequest : IExtensible
	{
		/// <summary>
		/// Both ids are ulong with TwosComplement, so the full 64-bit range goes on the wire
		/// unchanged as varints.
		/// </summary>
		private ulong _src_pet_id;
		private ulong _dst_pet_id;
		private IExtension extensionObject;

		[DefaultValue(0f), XmlAttribute("src_pet_id"), ProtoMember(1, IsRequired=false, Name="src_pet_id", DataFormat=DataFormat.TwosComplement)]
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

		[ProtoMember(2, IsRequired=false, Name="dst_pet_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0f), XmlAttribute("dst_pet_id")]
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
		/// Lazily holds fields that protobuf-net reads but this class does not declare.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
