/*
 * Same shape as PBCharXinfaInfo but with PBXiuzhenmaiItem entries: a repeated field 1 and a uint
 * total_battle_score at field 2, plus an extension store for unknown fields.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;


namespace ZentaRix
{
	[Serializable, XmlType(TypeName = "PBCharXiuzhenInfo"), ProtoContract(Name = @"PBCharXiuzhenInfo")]
	public class PBCharXiuzhenInfo : IExtensible
	{
		private uint _total_battle_score = default(uint);
		private IExtension extensionObject;
		/// <summary>
		/// Not null after construction unless the setter is given null.
		/// </summary>
		private List<PBXiuzhenmaiItem> _mai_item_list = new List<PBXiuzhenmaiItem>();

		[ProtoMember(1, DataFormat = DataFormat.Default, Name = @"mai_item_list")]
		[XmlElement("mai_item_list", Order = 1)]
		public List<PBXiuzhenmaiItem> mai_item_list
		{
			get { return _mai_item_list; }
			set { _mai_item_list = value; }
		}
		
		/// <summary>
		/// Written as a varint; with a default of 0, a reader cannot tell an unset score from a
		/// zero one.
		/// </summary>
		[ProtoMemberAttribute(2, IsRequired = false, Name = @"total_battle_score", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		[XmlAttribute("total_battle_score")]
		public uint total_battle_score
		{
			get { return _total_battle_score; }
			set { _total_battle_score = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
