/*
 * Pairs a PBGuardLevelInfo with a PBPetInfo in one protobuf-net and XML message, as optional
 * fields 1 and 2.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace ZentaRix
{
	[Serializable, XmlType(TypeName = "PBCharPetGuardInfo"), ProtoContract(Name = @"PBCharPetGuardInfo")]
	public class PBCharPetGuardInfo : IExtensible
	{
		/// <summary>
		/// Both nested messages start null, and an unset one is left out of the output, so readers
		/// must check for null.
		/// </summary>
		private PBGuardLevelInfo _guard_info = default(PBGuardLevelInfo);
		private PBPetInfo _pet_info = default(PBPetInfo);
		private IExtension extensionObject;
		
		[ProtoMemberAttribute(1, IsRequired = false, Name = @"guard_info", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("guard_info", Order = 1)]
		public PBGuardLevelInfo guard_info
		{
			get { return _guard_info; }
			set { _guard_info = value; }
		}
		
		[ProtoMemberAttribute(2, IsRequired = false, Name = @"pet_info", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("pet_info", Order = 2)]
		public PBPetInfo pet_info
		{
			get { return _pet_info; }
			set { _pet_info = value; }
		}
		/// <summary>
		/// Lazily creates the store that keeps unrecognised protobuf fields when createIfMissing is
		/// true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
