/*
 * Replies to a join with a signed ret_code and the match id, as a protobuf-net message that is
 * also mapped to XML attributes.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
using System.ComponentModel;
namespace ZentaRix
{
	[Serializable, ProtoContract(Name="PBResponseJoinBattle")]
	[XmlType(TypeName="PBResponseJoinBattle")]
	public class PBResponseJoinBattle : IExtensible
	{
		private int _ret_code;
		private ulong _match_id;
		private IExtension extensionObject;

		/// <summary>
		/// ZigZag keeps negative codes short; for example, -2 is written as 3. A code of 0 is the
		/// default and is left off, so it reads back the same as an absent code.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
		[XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return this._ret_code; }
			set { this._ret_code = value; }
		}
		[ProtoMember(2, IsRequired = false, Name="match_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
		[XmlAttribute("match_id")]
		public ulong match_id
		{
			get { return this._match_id; }
			set { this._match_id = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
