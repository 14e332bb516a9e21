/*
 * Returns the outcome of a duel application as a single signed result code, field 1, which is also
 * written as the XML attribute ret_code.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;

namespace ZentaRix
{
	[XmlType(TypeName="PBMsgApplyDuelResponse"), Serializable]
	[global::ProtoBuf.ProtoContractAttribute(Name="PBMsgApplyDuelResponse")]
	public class PBMsgApplyDuelResponse : global::ProtoBuf.IExtensible
	{
		public PBMsgApplyDuelResponse() {}
		
		private int _ret_code;
		/// <summary>
		/// ZigZag maps small negatives to small varints: -1 becomes 1 and -2 becomes 3, one byte
		/// each where TwosComplement would spend ten; a ret_code of 0 is not written at all.
		/// </summary>
		[XmlAttribute("ret_code")]
		[DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
