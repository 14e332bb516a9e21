/*
 * Records one match id and a list of PBMatchGuildData entries, each with a result code and a
 * nested camp. The list is field 2 and match_id is field 1, and their declaration order does not
 * matter on the wire.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;
using System.ComponentModel;
namespace ZentaRix
{
	[Serializable, ProtoContract(Name="PBMatchHistoryData")]
	[XmlType(TypeName="PBMatchHistoryData")]
	public class PBMatchHistoryData : IExtensible
	{
		private uint _match_id;
		private IExtension extensionObject;
		/// <summary>
		/// Starts empty on a new object, and each repeated element read from the wire adds one
		/// entry.
		/// </summary>
		private List<PBMatchGuildData> _guild_data = new List<PBMatchGuildData>();
		[XmlElement("guild_data", Order=2)]
		[ProtoMember(2, Name="guild_data", DataFormat=DataFormat.Default)]
		public List<PBMatchGuildData> guild_data
		{
			get { return this._guild_data; }
			set { this._guild_data = value; }
		}

		[ProtoMember(1, IsRequired = false, Name="match_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
		[XmlAttribute("match_id")]
		public uint match_id
		{
			get { return this._match_id; }
			set { this._match_id = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
