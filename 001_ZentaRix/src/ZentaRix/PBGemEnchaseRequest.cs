/*
 * Request naming a gem slot by gem_type and gem_index plus a uint sheetId, sent as protobuf-net
 * fields 1 to 3 and mapped to XML attributes.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace ZentaRix
{
	[Serializable, XmlType(TypeName = "PBGemEnchaseRequest"), ProtoContract(Name = @"PBGemEnchaseRequest")]
	public class PBGemEnchaseRequest : IExtensible
	{
		/// <summary>
		/// All three fields default to 0 and are encoded as unsigned varints; a field left at 0
		/// matches its DefaultValue, so it reads back as 0 whether or not it was sent.
		/// </summary>
		private uint _gem_type = default(uint);
		private uint _gem_index = default(uint);
		private uint _sheetId = default(uint);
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
		/// Here sheetId is a uint, whereas PBGemTransformRequest uses a string.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name = @"sheetId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		[XmlAttribute("sheetId")]
		public uint sheetId
		{
			get { return _sheetId; }
			set { _sheetId = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
