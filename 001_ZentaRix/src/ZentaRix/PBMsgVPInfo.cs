/*
 * Holds three unsigned 64-bit values as a small protocol buffer message that is nested as
 * visual_prop inside PBMsgCharBase. Each value is optional, is written as a plain varint under
 * tags 1 to 3, and is left off when it is zero. An object with all three values at zero and no
 * unknown fields therefore serializes to no bytes.
 */
namespace ZentaRix
{
	#region Proto Serializable class
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgVPInfo")]
	[global::System.Xml.Serialization.XmlType(TypeName = "PBMsgVPInfo")]
	public class PBMsgVPInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The three values are independent; a value of 1 takes one byte on the wire, while a value
		/// at or above 2^63 takes ten.
		/// </summary>
		private ulong _vpa_value;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"vpa_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		[global::System.Xml.Serialization.XmlAttribute("vpa_value")]
		public ulong vpa_value
		{
			get { return _vpa_value; }
			set { _vpa_value = value; }
		}
		private ulong _vpb_value;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"vpb_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		[global::System.Xml.Serialization.XmlAttribute("vpb_value")]
		public ulong vpb_value
		{
			get { return _vpb_value; }
			set { _vpb_value = value; }
		}
		private ulong _vpc_value;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"vpc_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		[global::System.Xml.Serialization.XmlAttribute("vpc_value")]
		public ulong vpc_value
		{
			get { return _vpc_value; }
			set { _vpc_value = value; }
		}
		/// <summary>
		/// Keeps tags other than 1 to 3, so they survive a read and rewrite.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	#endregion
	
}
