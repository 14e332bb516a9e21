/*
 * Response message with one optional result code under tag 1, readable from protobuf or XML, with
 * unknown protobuf fields kept in the extension slot.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBMsgDungeonSkipResponse")]
	[XmlType(TypeName="PBMsgDungeonSkipResponse")]
	public class PBMsgDungeonSkipResponse : global::ProtoBuf.IExtensible
	{
		private int _ret_code;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		/// <summary>
		/// Signed code written with ZigZag; left off the wire when 0, and 0 is what a reader sees
		/// when it is absent.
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
