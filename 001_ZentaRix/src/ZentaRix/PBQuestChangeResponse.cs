/*
 * Carries a quest change reply as a protobuf-net and XmlSerializer contract: a return code, an
 * operation type and sub-type, and the affected quests. The members only store values; the
 * serializers match them by tag number and keep unknown tags in the extension object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;
using ZentaRix;

namespace ZentaRix
{
	[Serializable,ProtoContract(Name=@"PBQuestChangeResponse")]
	[XmlType(TypeName = "PBQuestChangeResponse")]
	public class PBQuestChangeResponse : IExtensible
	{		
		private uint _ret_code;		
		private uint _op_type;		
		/// <summary>
		/// Declared third but sent as tag 4, because the protobuf tag sets identity, not
		/// declaration order; tag 3 belongs to quest_list.
		/// </summary>
		private uint _op_sub_type;
		/// <summary>
		/// Starts empty, so a reply with no quests writes no tag 3 entries.
		/// </summary>
		private  List<PBQuest> _quest_list = new List<PBQuest>();

		[XmlAttribute("ret_code")]
		[ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}

		[XmlAttribute("op_type")]
		[ProtoMember(2, IsRequired = false, Name = @"op_type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint op_type
		{
			get { return _op_type; }
			set { _op_type = value; }
		}
		[XmlElement("quest_list", Order = 3)]
		[ProtoMember(3, IsRequired = false, Name = @"quest_list", DataFormat = DataFormat.Default)]
		public List<PBQuest> quest_list
		{
			get { return _quest_list; }
			set { _quest_list = value; }
		}

		/// <summary>
		/// Its tag is 4 on the wire, so moving it doesn't change the encoding.
		/// </summary>
		[XmlAttribute("op_sub_type")]
		[ProtoMember(4, IsRequired = false, Name = @"op_sub_type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		public uint op_sub_type
		{
			get { return _op_sub_type; }
			set { _op_sub_type = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
}
