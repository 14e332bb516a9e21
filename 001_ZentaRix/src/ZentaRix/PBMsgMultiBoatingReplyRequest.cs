/*
 * Request message answering with a reply enum (tag 1) and an unsigned role id (tag 2). Both
 * members are optional, so either may be absent on the wire and then reads as its default.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBMsgMultiBoatingReplyRequest")]
	[XmlType(TypeName="PBMsgMultiBoatingReplyRequest")]
	public class PBMsgMultiBoatingReplyRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The initializer matches the declared default, so a new instance and a message with tag 1
		/// omitted both hold enBoating_Agree.
		/// </summary>
		private PBBoatingReply _reply = PBBoatingReply.enBoating_Agree;
		private uint _role_id;
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, IsRequired=false, Name="reply", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(PBBoatingReply.enBoating_Agree)]
		[XmlAttribute("reply")]
		public PBBoatingReply reply
		{
			get
			{
				return this._reply;
			}
			set
			{
				this._reply = value;
			}
		}

		/// <summary>
		/// Unsigned id written as a plain varint; an id of 0 equals the default and is not sent.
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
