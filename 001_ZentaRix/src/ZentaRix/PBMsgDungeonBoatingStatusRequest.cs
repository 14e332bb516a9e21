/*
 * Request message carrying one boating state value, written as optional protobuf field 1 and as an
 * XML attribute; unknown protobuf fields are held in the extension slot.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBMsgDungeonBoatingStatusRequest")]
	[XmlType(TypeName="PBMsgDungeonBoatingStatusRequest")]
	public class PBMsgDungeonBoatingStatusRequest : global::ProtoBuf.IExtensible
	{
		private PBBoatingType _status;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		/// <summary>
		/// TwosComplement writes the enum as a plain varint. A value equal to the declared default
		/// enBoating_None is not written, and a reader that finds the field absent keeps
		/// enBoating_None.
		/// </summary>
		[ProtoMember(1, IsRequired=false, Name="status", DataFormat=DataFormat.TwosComplement)]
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
