/*
 * Reply message pairing a result code with a call_type. protobuf-net writes them as fields 1 and
 * 2, and XmlSerializer writes both as attributes.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
	[Serializable]
	[XmlType(TypeName="PBExpensiveTipResponse")]
	[ProtoContract(Name="PBExpensiveTipResponse")]
	public class PBExpensiveTipResponse : IExtensible
	{
		private int _ret_code;

		private int _call_type;

		/// <summary>
		/// Holds fields that arrive on the wire but are not declared here, so re-serializing keeps
		/// them.
		/// </summary>
		private IExtension extensionObject;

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
		/// This is field 2 here, while the request types use field 1 for call_type, so the messages
		/// are not wire-interchangeable.
		/// </summary>
		[ProtoMember(2, IsRequired=false, Name="call_type", DataFormat=DataFormat.ZigZag)]
		[DefaultValue(0)]
		[XmlAttribute("call_type")]
		public int call_type
		{
			get
			{
				return this._call_type;
			}
			set
			{
				this._call_type = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
