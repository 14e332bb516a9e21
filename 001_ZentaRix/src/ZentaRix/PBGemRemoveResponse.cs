/*
 * Reply carrying a ZigZag int ret_code and an optional nested PBGemState, both with XML mappings.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace ZentaRix
{
	[Serializable, XmlType(TypeName = "PBGemRemoveResponse"), ProtoContract(Name = @"PBGemRemoveResponse")]
	public class PBGemRemoveResponse : IExtensible
	{
		/// <summary>
		/// Defaults to 0, and a zero code is not written, so an empty message reads back as code 0.
		/// </summary>
		private int _ret_code = default(int);
		private PBGemState _state = default(PBGemState);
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
		/// Serialized as a length-delimited nested message; null means field 2 was absent.
		/// </summary>
		[ProtoMemberAttribute(2, IsRequired = false, Name = @"state", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("state", Order = 2)]
		public PBGemState state
		{
			get { return _state; }
			set { _state = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
