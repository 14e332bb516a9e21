/*
 * Request with the same gem_type and gem_index pair as the quick-compose and unlock requests, at
 * protobuf fields 1 and 2 and as XML attributes.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace ZentaRix
{
	[Serializable, XmlType(TypeName = "PBGemRemoveRequest"), ProtoContract(Name = @"PBGemRemoveRequest")]
	public class PBGemRemoveRequest : IExtensible
	{
		/// <summary>
		/// Both are unsigned, so a negative index cannot be expressed; values run from 0 to
		/// 4294967295.
		/// </summary>
		private uint _gem_type = default(uint);
		private uint _gem_index = default(uint);
		private IExtension extensionObject;
		
		[ProtoMember(1, IsRequired = false, Name = @"gem_type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		[XmlAttribute("gem_type")]
		public uint gem_type
		{
			get { return _gem_type; }
			set { _gem_type = value; }
		}
		
		[ProtoMember(2, IsRequired = false, Name = @"gem_index", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		[XmlAttribute("gem_index")]
		public uint gem_index
		{
			get { return _gem_index; }
			set { _gem_index = value; }
		}
		/// <summary>
		/// Returns null when no unknown fields were read and createIfMissing is false.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
