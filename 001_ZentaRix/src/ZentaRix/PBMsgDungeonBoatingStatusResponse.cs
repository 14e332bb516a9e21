/*
 * Response message pairing a result code (field 1) with a boating state (field 2). Both fields are
 * optional, so each is left off the wire when it equals its declared default. Readers match fields
 * by tag number, not by declaration order.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBMsgDungeonBoatingStatusResponse")]
	[XmlType(TypeName="PBMsgDungeonBoatingStatusResponse")]
	public class PBMsgDungeonBoatingStatusResponse : global::ProtoBuf.IExtensible
	{
		private int _ret_code;
		private PBBoatingType _status;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		/// <summary>
		/// Signed code in ZigZag form, so values such as -1 take one byte rather than ten; omitted
		/// when 0.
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

		/// <summary>
		/// Plain varint enum under tag 2; when the state equals enBoating_None it is not written,
		/// and a reader falls back to that default.
		/// </summary>
		[ProtoMember(2, IsRequired=false, Name="status", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(PBBoatingType.enBoating_None)]
		[XmlAttribute("status")]
		public PBBoatingType status
		{
			get
			{
				return this._status;
			}
			set
			{
				this._status = value;
			}
		}
	}
}
