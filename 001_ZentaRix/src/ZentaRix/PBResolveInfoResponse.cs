/*
 * Reply message carrying a result code and a nested PBMagicWeaponItemList. protobuf-net writes the
 * list as a length-prefixed sub-message in field 2, and XmlSerializer writes it as a child
 * element.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBResolveInfoResponse")]
	[XmlType(TypeName="PBResolveInfoResponse")]
	public class PBResolveInfoResponse : IExtensible
	{
		private int _ret_code;

		private PBMagicWeaponItemList _item_list;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=DataFormat.ZigZag)]
		[DefaultValue(0)]
		[XmlAttribute("ret_code")]
		public int ret_code
		{
			get
			{
				return this._ret_code;
			}
			set
			{
				this._ret_code = value;
			}
		}

		/// <summary>
		/// Defaults to null, so a reply without field 2 leaves item_list null and callers must
		/// check it before use.
		/// </summary>
		[ProtoMember(2, IsRequired=false, Name="item_list", DataFormat=DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("item_list", Order=2)]
		public PBMagicWeaponItemList item_list
		{
			get
			{
				return this._item_list;
			}
			set
			{
				this._item_list = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
