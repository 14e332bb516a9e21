/*
 * Request with a 64-bit source pet id and a 32-bit dst_pet_sheet as optional varint fields 1 and
 * 2, the same as the trans preview and ready requests.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBMsgPetTransRequest")]
	[XmlType(TypeName="PBMsgPetTransRequest")]
	public class PBMsgPetTransRequest : IExtensible
	{
		/// <summary>
		/// Left at 0 when unassigned, and also 0 after reading input that lacks field 1.
		/// </summary>
		private ulong _src_pet_id;
		private uint _dst_pet_sheet;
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

		[ProtoMember(2, IsRequired=false, Name="dst_pet_sheet", DataFormat=DataFormat.TwosComplement), DefaultValue(0L), XmlAttribute("dst_pet_sheet")]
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
		/// Holds, lazily, any protobuf fields this class does not declare, so they are preserved on
		/// rewrite.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
