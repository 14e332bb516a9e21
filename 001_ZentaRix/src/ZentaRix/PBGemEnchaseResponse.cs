/*
 * Reply carrying a signed ret_code and an optional PBGemState; PBGemRemoveResponse uses the same
 * two-field layout.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace ZentaRix
{
	[Serializable, XmlType(TypeName = "PBGemEnchaseResponse"), ProtoContract(Name = @"PBGemEnchaseResponse")]
	public class PBGemEnchaseResponse : IExtensible
	{
		private int _ret_code = default(int);
		private PBGemState _state = default(PBGemState);
		private IExtension extensionObject;
		
		/// <summary>
		/// ZigZag keeps negative codes short: -1 encodes as 1 and 1 as 2, so each fits in one byte.
		/// </summary>
		[ProtoMemberAttribute(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.ZigZag)]
		[DefaultValue(default(int))]
		[XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		
		/// <summary>
		/// Stays null when the message omits field 2, so check it before dereferencing.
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
