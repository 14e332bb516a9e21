/*
 * Request that identifies a gem slot by gem_type and gem_index, both optional uint varints at
 * fields 1 and 2, with XML attributes of the same names.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace ZentaRix
{
	[Serializable, XmlType(TypeName = "PBGemQuickComposeRequest"), ProtoContract(Name = @"PBGemQuickComposeRequest")]
	public class PBGemQuickComposeRequest : IExtensible
	{
		/// <summary>
		/// Both default to zero, so a request for type 0 and index 0 carries no field bytes at all.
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
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
