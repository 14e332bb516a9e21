/*
 * Request naming an entity by 64-bit id together with a PetGrowthPropType value. Both are optional
 * varint fields, 1 and 2.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
	[Serializable]
	[XmlType(TypeName="PBMsgPetGrowthRequest")]
	[ProtoContract(Name="PBMsgPetGrowthRequest")]
	public class PBMsgPetGrowthRequest : IExtensible
	{
		private ulong _entity_id;
		/// <summary>
		/// Protobuf writes the enum as its underlying integer, while the XML attribute holds the
		/// member name.
		/// </summary>
		private PetGrowthPropType _prop_type;
		private IExtension extensionObject;

		[DefaultValue(0f), XmlAttribute("entity_id"), ProtoMember(1, IsRequired=false, Name="entity_id", DataFormat=DataFormat.TwosComplement)]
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

		[ProtoMember(2, IsRequired=false, Name="prop_type", DataFormat=DataFormat.TwosComplement), DefaultValue(PetGrowthPropType.enUnKnow), XmlAttribute("prop_type")]
		public PetGrowthPropType prop_type
		{
			get
			{
				return this._prop_type;
			}
			set
			{
				this._prop_type = value;
			}
		}

		/// <summary>
		/// protobuf-net calls this to fetch the store for undeclared fields, or to create it lazily
		/// when createIfMissing is true, so such fields survive a read-then-write round trip.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
