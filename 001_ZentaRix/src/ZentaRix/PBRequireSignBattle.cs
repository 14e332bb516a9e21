/*
 * A request that carries a match id and an append_cost amount, as a protobuf-net message that is
 * also mapped to XML attributes.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
using System.ComponentModel;
namespace ZentaRix
{
	[Serializable, ProtoContract(Name="PBRequireSignBattle")]
	[XmlType(TypeName="PBRequireSignBattle")]
	public class PBRequireSignBattle : IExtensible
	{
		private ulong _match_id;
		private int _append_cost;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name="match_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
		[XmlAttribute("match_id")]
		public ulong match_id
		{
			get { return this._match_id; }
			set { this._match_id = value; }
		}
		/// <summary>
		/// Signed and ZigZag-encoded, so a negative cost such as -5 (written as 9) still fits in
		/// one byte. A cost of 0 is not written.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="append_cost", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
		[XmlAttribute("append_cost")]
		public int append_cost
		{
			get { return this._append_cost; }
			set { this._append_cost = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
