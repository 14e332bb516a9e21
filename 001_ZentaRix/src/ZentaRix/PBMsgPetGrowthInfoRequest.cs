/*
 * Request message carrying a single 64-bit entity id, written as optional protobuf field 1 and as
 * an XML attribute.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBMsgPetGrowthInfoRequest")]
	[XmlType(TypeName="PBMsgPetGrowthInfoRequest")]
	public class PBMsgPetGrowthInfoRequest : IExtensible
	{
		/// <summary>
		/// TwosComplement writes the ulong as a plain varint, so small ids stay short: 300 takes
		/// two bytes. An id missing from the input reads back as 0.
		/// </summary>
		private ulong _entity_id;
		private IExtension extensionObject;

		[XmlAttribute("entity_id")]
		[ProtoMember(1, IsRequired=false, Name="entity_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0f)]
		public ulong entity_id
		{
			get
			{
				return this._entity_id;
			}
			set
			{
				this._entity_id = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
