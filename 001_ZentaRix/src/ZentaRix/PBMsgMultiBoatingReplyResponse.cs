/*
 * Response message with one optional result code under tag 1, plus an extension slot for
 * undeclared protobuf fields.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBMsgMultiBoatingReplyResponse")]
	[XmlType(TypeName="PBMsgMultiBoatingReplyResponse")]
	public class PBMsgMultiBoatingReplyResponse : global::ProtoBuf.IExtensible
	{
		private int _ret_code;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		/// <summary>
		/// ZigZag-encoded code, omitted when 0 and read back as 0 when absent.
		/// </summary>
		[ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=DataFormat.ZigZag)]
		[DefaultValue(0)]
		[XmlAttribute("ret_code")]
		public int ret_code
		{
			get
			{
				return this._ret_code;
			}
			set
			{
				this._ret_code = value;
			}
		}
	}
}
