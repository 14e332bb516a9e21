/*
 * Response message carrying a result code (tag 1) and a boating state (tag 2). Each is optional
 * and is dropped from the output when it equals its declared default.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBMsgMultiBoatingStartResponse")]
	[XmlType(TypeName="PBMsgMultiBoatingStartResponse")]
	public class PBMsgMultiBoatingStartResponse : global::ProtoBuf.IExtensible
	{
		private int _ret_code;
		private PBBoatingType _status;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		/// <summary>
		/// ZigZag keeps small negative codes to one byte; a zero code is omitted.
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
		/// Plain varint enum; an absent tag 2 leaves the state at enBoating_None.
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
