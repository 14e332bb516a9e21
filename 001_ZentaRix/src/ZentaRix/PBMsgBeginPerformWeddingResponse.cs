/*
 * Response message holding one result code. protobuf-net writes it as optional field 1, and
 * XmlSerializer writes it as the attribute "ret_code". The extension slot keeps fields this class
 * does not declare, so a round trip keeps them.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBMsgBeginPerformWeddingResponse")]
	[XmlType(TypeName="PBMsgBeginPerformWeddingResponse")]
	public class PBMsgBeginPerformWeddingResponse : global::ProtoBuf.IExtensible
	{
		private int _ret_code;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		/// <summary>
		/// ZigZag encoding keeps small negative codes short on the wire. Because the member is
		/// optional with default 0, a code of 0 is left out when writing and reads back as 0.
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
