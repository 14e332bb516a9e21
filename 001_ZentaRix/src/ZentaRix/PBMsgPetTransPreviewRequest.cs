/*
 * Request naming a source pet by 64-bit id and a destination by a 32-bit dst_pet_sheet value
 * rather than a second pet id. Both are optional varints.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBMsgPetTransPreviewRequest")]
	[XmlType(TypeName="PBMsgPetTransPreviewRequest")]
	public class PBMsgPetTransPreviewRequest : IExtensible
	{
		private ulong _src_pet_id;
		/// <summary>
		/// Declared uint, so it is narrower than the pet ids; values above uint range cannot be
		/// assigned without an explicit cast.
		/// </summary>
		private uint _dst_pet_sheet;
		private IExtension extensionObject;

		[XmlAttribute("src_pet_id"), DefaultValue(0f), ProtoMember(1, IsRequired=false, Name="src_pet_id", DataFormat=DataFormat.TwosComplement)]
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

		[XmlAttribute("dst_pet_sheet"), ProtoMember(2, IsRequired=false, Name="dst_pet_sheet", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint dst_pet_sheet
		{
			get
			{
				return this._dst_pet_sheet;
			}
			set
			{
				this._dst_pet_sheet = value;
			}
		}

		/// <summary>
		/// Lazily supplies the store where protobuf-net keeps undeclared fields so they round-trip.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
