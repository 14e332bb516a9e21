/*
 * Request carrying a 64-bit source pet id and a 32-bit dst_pet_sheet as optional varint fields,
 * identical in layout to the trans preview request.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
	[Serializable]
	[XmlType(TypeName="PBMsgPetTransReadyRequest")]
	[ProtoContract(Name="PBMsgPetTransReadyRequest")]
	public class PBMsgPetTransReadyRequest : IExtensible
	{
		private ulong _src_pet_id;
		/// <summary>
		/// Uses a TwosComplement varint like the id, but as a uint it holds at most 32 bits.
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

		[XmlAttribute("dst_pet_sheet"), DefaultValue(0L), ProtoMember(2, IsRequired=false, Name="dst_pet_sheet", DataFormat=DataFormat.TwosComplement)]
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
		/// protobuf-net creates the unknown-field holder here only when createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
