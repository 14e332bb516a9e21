/*
 * Message contract that protobuf-net and XmlSerializer both map to a single repeated field of
 * PBCmdUnit items, plus an extension slot where protobuf-net keeps fields this class does not
 * declare.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBCmdAct")]
	[XmlType(TypeName="PBCmdAct")]
	public class PBCmdAct : IExtensible
	{
		private IExtension extensionObject;

		/// <summary>
		/// Starts as an empty list, so readers can loop over it without a null check. An empty list
		/// writes nothing for field 1, and items read from the wire are added to this list.
		/// </summary>
		private List<PBCmdUnit> _cmd_list = new List<PBCmdUnit>();

		[XmlElement("cmd_list", Order=1), ProtoMember(1, Name="cmd_list", DataFormat=DataFormat.Default)]
		public List<PBCmdUnit> cmd_list
		{
			get
			{
				return this._cmd_list;
			}
			set
			{
				this._cmd_list = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
