/*
 * Reply with only a ZigZag-encoded int ret_code at field 1, plus the extension store for
 * unrecognised fields.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace ZentaRix
{
	[Serializable, XmlType(TypeName = "PBGemTransformResponse"), ProtoContract(Name = @"PBGemTransformResponse")]
	public class PBGemTransformResponse : IExtensible
	{
		private int _ret_code = default(int);
		private IExtension extensionObject;
		
		/// <summary>
		/// A code of 0 matches the default and is not written, so the whole message can be zero
		/// bytes long.
		/// </summary>
		[ProtoMemberAttribute(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.ZigZag)]
		[DefaultValue(default(int))]
		[XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
