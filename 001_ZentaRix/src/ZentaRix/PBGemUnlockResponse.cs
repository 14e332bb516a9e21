/*
 * Reply with a signed ret_code at field 1 and a gem_type and gem_index pair at fields 2 and 3, all
 * written as XML attributes.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace ZentaRix
{
	[Serializable, XmlType(TypeName = "PBGemUnlockResponse"), ProtoContract(Name = @"PBGemUnlockResponse")]
	public class PBGemUnlockResponse : IExtensible
	{
		/// <summary>
		/// ZigZag keeps the result code short even when negative; for example, -1 takes one byte
		/// instead of ten.
		/// </summary>
		private int _ret_code = default(int);
		private uint _gem_type = default(uint);
		private uint _gem_index = default(uint);
		private IExtension extensionObject;
		
		[ProtoMemberAttribute(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.ZigZag)]
		[DefaultValue(default(int))]
		[XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		
		/// <summary>
		/// Numbered 2 and 3 here but 1 and 2 in PBGemUnlockRequest, so the two messages do not
		/// share field numbers for the same values.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = @"gem_type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		[XmlAttribute("gem_type")]
		public uint gem_type
		{
			get { return _gem_type; }
			set { _gem_type = value; }
		}
		
		[ProtoMember(3, IsRequired = false, Name = @"gem_index", DataFormat = DataFormat.TwosComplement)]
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
