/*
 * Request naming a source pet and a destination pet by 64-bit ids. PBMsgPetLegacyReadyRequest and
 * PBMsgPetLegacyRequest use the same two fields under the same numbers.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBMsgPetLegacyPreviewRequest")]
	[XmlType(TypeName="PBMsgPetLegacyPreviewRequest")]
	public class PBMsgPetLegacyPreviewRequest : IExtensible
	{
		/// <summary>
		/// An id left unassigned stays 0, which is also what a reader sees when the field is absent
		/// from the input.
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

		[DefaultValue(0f), ProtoMember(2, IsRequired=false, Name="dst_pet_id", DataFormat=DataFormat.TwosComplement), XmlAttribute("dst_pet_id")]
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
		/// Lazily creates, on request, the holder for unrecognised protobuf fields so they are
		/// written back out unchanged.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
