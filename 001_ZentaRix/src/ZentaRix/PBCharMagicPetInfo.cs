/*
 * Carries a character's PBMagicPetItem list as a protobuf-net and XML contract; unknown protobuf
 * fields land in extensionObject so they survive a read and rewrite.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;


namespace ZentaRix
{
	[Serializable, XmlType(TypeName = "PBCharMagicPetInfo"), ProtoContract(Name = @"PBCharMagicPetInfo")]
	public class PBCharMagicPetInfo : IExtensible
	{
		private IExtension extensionObject;
		/// <summary>
		/// Starts empty, so the getter is not null unless a caller assigns null.
		/// </summary>
		private List<PBMagicPetItem> _magic_pet_list = new List<PBMagicPetItem>();

		[ProtoMember(1, DataFormat = DataFormat.Default, Name = @"magic_pet_list")]
		[XmlElement("magic_pet_list", Order = 1)]
		public List<PBMagicPetItem> magic_pet_list
		{
			get { return _magic_pet_list; }
			set { _magic_pet_list = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
