/*
 * Request message selecting a draw kind through one enum field under tag 1, serialized by
 * protobuf-net and as an XML attribute.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBMsgDungeonWeddingDrawRequest")]
	[XmlType(TypeName="PBMsgDungeonWeddingDrawRequest")]
	public class PBMsgDungeonWeddingDrawRequest : global::ProtoBuf.IExtensible
	{
		private PBWeddingDrawType _draw_type;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		/// <summary>
		/// Written as a plain varint. The declared default is enWeddingDrawType_LowLevel, so a
		/// request with that value leaves the field out, and a reader that finds it absent uses
		/// that same default.
		/// </summary>
		[ProtoMember(1, IsRequired=false, Name="draw_type", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(PBWeddingDrawType.enWeddingDrawType_LowLevel)]
		[XmlAttribute("draw_type")]
		public PBWeddingDrawType draw_type
		{
			get
			{
				return this._draw_type;
			}
			set
			{
				this._draw_type = value;
			}
		}
	}
}
