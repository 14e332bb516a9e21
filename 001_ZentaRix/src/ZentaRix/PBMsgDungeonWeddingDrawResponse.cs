/*
 * Response message with one optional result code under tag 1, shared by protobuf and XML
 * serialization, plus an extension slot for undeclared protobuf fields.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBMsgDungeonWeddingDrawResponse")]
	[XmlType(TypeName="PBMsgDungeonWeddingDrawResponse")]
	public class PBMsgDungeonWeddingDrawResponse : global::ProtoBuf.IExtensible
	{
		private int _ret_code;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		/// <summary>
		/// ZigZag keeps negative codes short; a code of 0 equals the default and is omitted from
		/// the output.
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
