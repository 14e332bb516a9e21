/*
 * Request naming a gem slot by gem_type and gem_index as unsigned varints at fields 1 and 2,
 * shaped like PBGemRemoveRequest.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace ZentaRix
{
	[Serializable, XmlType(TypeName = "PBGemUnlockRequest"), ProtoContract(Name = @"PBGemUnlockRequest")]
	public class PBGemUnlockRequest : IExtensible
	{
		/// <summary>
		/// PBGemUnlockResponse carries the same pair at fields 2 and 3, after ret_code at field 1.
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
		/// Holds protobuf fields this class does not declare, and creates that store on demand when
		/// createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
