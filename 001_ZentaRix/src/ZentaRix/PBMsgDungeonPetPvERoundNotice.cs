/*
 * Notice message carrying a single signed round number under tag 1, serialized by protobuf-net
 * and, as an attribute, by XmlSerializer.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBMsgDungeonPetPvERoundNotice")]
	[XmlType(TypeName="PBMsgDungeonPetPvERoundNotice")]
	public class PBMsgDungeonPetPvERoundNotice : global::ProtoBuf.IExtensible
	{
		private int _round;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		/// <summary>
		/// ZigZag encoding makes small magnitudes, negative or positive, cost one byte; a round of
		/// 0 equals the default and is not sent.
		/// </summary>
		[ProtoMember(1, IsRequired=false, Name="round", DataFormat=DataFormat.ZigZag)]
		[DefaultValue(0)]
		[XmlAttribute("round")]
		public int round
		{
			get
			{
				return this._round;
			}
			set
			{
				this._round = value;
			}
		}
	}
}
