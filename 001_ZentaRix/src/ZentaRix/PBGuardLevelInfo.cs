/*
 * Holds one guard record (level, experience, pet id, slot and config version) that protobuf-net
 * maps to the wire and XmlSerializer maps to XML attributes. Every field is optional. protobuf-net
 * skips a field whose value equals its DefaultValue, and a reader that finds the tag absent keeps
 * the field's initializer value. So for each field the initializer and the DefaultValue must
 * agree.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGuardLevelInfo")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBGuardLevelInfo")]
	public class PBGuardLevelInfo : global::ProtoBuf.IExtensible
	{
		public PBGuardLevelInfo() {}
		
		/// <summary>
		/// Tags 1 to 5 are the fields' wire identity. Renumbering one makes a peer read its value
		/// into a different field.
		/// </summary>
		private uint _level = default(uint);
		[global::System.Xml.Serialization.XmlAttribute("level")]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint level
		{
			get { return _level; }
			set { _level = value; }
		}

		/// <summary>
		/// The value is a plain varint, so a count of 300 takes two bytes, and 0 is not written at
		/// all.
		/// </summary>
		private uint _exp = default(uint);
		[global::System.Xml.Serialization.XmlAttribute("exp")]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint exp
		{
			get { return _exp; }
			set { _exp = value; }
		}

		private ulong _guard_pet_id = default(ulong);
		[global::System.Xml.Serialization.XmlAttribute("guard_pet_id")]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guard_pet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong guard_pet_id
		{
			get { return _guard_pet_id; }
			set { _guard_pet_id = value; }
		}

		private uint _guard_slot = default(uint);
		[global::System.Xml.Serialization.XmlAttribute("guard_slot")]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"guard_slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint guard_slot
		{
			get { return _guard_slot; }
			set { _guard_slot = value; }
		}

		/// <summary>
		/// The initializer and DefaultValue are both 1. A value of 1 is never written, and a reader
		/// that sees no tag 5 starts from 1 and gets it back. A value of 0 differs from the
		/// default, so it goes out as tag 5 with varint 0.
		/// </summary>
		private uint _guard_config_version = (uint)1;
		[global::System.Xml.Serialization.XmlAttribute("guard_config_version")]
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"guard_config_version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((uint)1)]
		public uint guard_config_version
		{
			get { return _guard_config_version; }
			set { _guard_config_version = value; }
		}

		/// <summary>
		/// Unknown tags met while reading are kept here, created on demand when createIfMissing is
		/// true, so they are written back out when the object is serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
