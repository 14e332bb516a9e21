/*
 * Holds a character's PBXinfaItem list as protobuf-net field 1 and total_battle_score as field 2;
 * in XML the score is an attribute and the list becomes elements.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;


namespace ZentaRix
{
	[Serializable, XmlType(TypeName = "PBCharXinfaInfo"), ProtoContract(Name = @"PBCharXinfaInfo")]
	public class PBCharXinfaInfo : IExtensible
	{
		private uint _total_battle_score = default(uint);
		private IExtension extensionObject;
		/// <summary>
		/// Created empty so callers can add items without a null check.
		/// </summary>
		private List<PBXinfaItem> _item_list = new List<PBXinfaItem>();

		[ProtoMember(1, DataFormat = DataFormat.Default, Name = @"item_list")]
		[XmlElement("item_list", Order = 1)]
		public List<PBXinfaItem> item_list
		{
			get { return _item_list; }
			set { _item_list = value; }
		}
		
		/// <summary>
		/// TwosComplement writes the uint as a plain varint, for example 300 takes two bytes; a
		/// score of 0 equals the default.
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
