/*
 * Request message whose only content is call_type, written as protobuf-net field 1 and as an XML
 * attribute.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBFreeCallRequest")]
	[XmlType(TypeName="PBFreeCallRequest")]
	public class PBFreeCallRequest : IExtensible
	{
		private int _call_type;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=false, Name="call_type", DataFormat=DataFormat.ZigZag)]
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

		/// <summary>
		/// Creates the store for unrecognized fields only when createIfMissing is true, so unknown
		/// wire data survives a read-then-write round trip.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
