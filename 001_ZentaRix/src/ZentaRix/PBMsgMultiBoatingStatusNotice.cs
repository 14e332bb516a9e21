/*
 * Notice message carrying a name string (tag 1) and an unsigned role id (tag 2). Both are optional
 * and written only when they differ from their defaults.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBMsgMultiBoatingStatusNotice")]
	[XmlType(TypeName="PBMsgMultiBoatingStatusNotice")]
	public class PBMsgMultiBoatingStatusNotice : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Starts as string.Empty to match DefaultValue(""), so a fresh instance and a message
		/// without tag 1 both give an empty string rather than null.
		/// </summary>
		private string _leader_name = string.Empty;
		private uint _role_id;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, IsRequired=false, Name="leader_name", DataFormat=DataFormat.Default)]
		[DefaultValue("")]
		[XmlAttribute("leader_name")]
		public string leader_name
		{
			get
			{
				return this._leader_name;
			}
			set
			{
				this._leader_name = value;
			}
		}

		/// <summary>
		/// Unsigned varint; 0 is the default and is not written.
		/// </summary>
		[ProtoMember(2, IsRequired=false, Name="role_id", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		[XmlAttribute("role_id")]
		public uint role_id
		{
			get
			{
				return this._role_id;
			}
			set
			{
				this._role_id = value;
			}
		}
	}
}
