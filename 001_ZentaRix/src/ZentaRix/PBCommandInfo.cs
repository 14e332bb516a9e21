/*
 * Wraps one optional PBCmdActAll message as field 1, so the whole command set travels as a single
 * protobuf or XML message.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBCommandInfo")]
	[XmlType(TypeName="PBCommandInfo")]
	public class PBCommandInfo : IExtensible
	{
		/// <summary>
		/// Stays null until it is set. A null value is left out of both outputs rather than written
		/// as an empty message.
		/// </summary>
		private PBCmdActAll _all_cmd_list;
		private IExtension extensionObject;

		[DefaultValue(null), XmlElement("all_cmd_list", Order=1), ProtoMember(1, IsRequired=false, Name="all_cmd_list", DataFormat=DataFormat.Default)]
		public PBCmdActAll all_cmd_list
		{
			get
			{
				return this._all_cmd_list;
			}
			set
			{
				this._all_cmd_list = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
