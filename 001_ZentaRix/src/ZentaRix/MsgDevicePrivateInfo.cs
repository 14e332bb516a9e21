/*
 * Defines two data contracts read and written by protobuf-net and by XmlSerializer. The first is a
 * per-device record holding a game id, a device identifier and a list of account entries. Each
 * account entry holds a user name, a password, a last gateway id and a last login time. Both types
 * only store values and leave all encoding to the serializers, which keep any protobuf fields they
 * don't recognise in each object's extension slot.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;
using ZentaRix;

namespace ZentaRix
{
	[Serializable,ProtoContract(Name=@"PBDevicePrivateInfo")]
	[XmlType(TypeName = "PBDevicePrivateInfo")]
	public class PBDevicePrivateInfo : IExtensible
	{		
		private uint _game_id;		
		/// <summary>
		/// Starts as string.Empty to match DefaultValue(""), so an unset identifier is left out of
		/// protobuf output.
		/// </summary>
		private string _device_unique_id = string.Empty;
		/// <summary>
		/// Starts as an empty list so callers can add accounts without creating one first; each
		/// element goes on the wire as a repeated tag 3.
		/// </summary>
		private  List<PBPriAccount> _accounts = new List<PBPriAccount>();

		/// <summary>
		/// Tag 1 is this field's wire identity, so renumbering breaks reading data already written;
		/// TwosComplement makes the uint a plain varint, and a zero equal to the default is left
		/// out.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"game_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		[XmlAttribute("game_id")]
		public uint game_id
		{
			get { return _game_id; }
			set { _game_id = value; }
		}

		[ProtoMember(2, IsRequired = false, Name = @"device_unique_id", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		[XmlAttribute("device_unique_id")]
		public string device_unique_id
		{
			get { return _device_unique_id; }
			set { _device_unique_id = value; }
		}
		/// <summary>
		/// A list cannot be an XML attribute, so accounts become repeated child elements; Order 3
		/// sets their place among the elements.
		/// </summary>
		[XmlElement("accounts", Order = 3)]
		[ProtoMember(3, IsRequired = false, Name = @"accounts", DataFormat = DataFormat.Default)]
		public List<PBPriAccount> accounts
		{
			get { return _accounts; }
			set { _accounts = value; }
		}
		/// <summary>
		/// Keeps fields read from the wire whose tags this class doesn't declare, so they survive a
		/// read and rewrite; it is created only when createIfMissing is true.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable,ProtoContract(Name=@"PBPriAccount")]
	[XmlType(TypeName = "PBPriAccount")]
	public class PBPriAccount : IExtensible
	{		
		private string _user_name = string.Empty;
		private string _user_pwd = string.Empty;		
		private uint _last_gateway_id;		
		private uint _last_login_time;

		[ProtoMember(1, IsRequired = false, Name = @"user_name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		[XmlAttribute("user_name")]
		public string user_name
		{
			get { return _user_name; }
			set { _user_name = value; }
		}

		[ProtoMember(2, IsRequired = false, Name = @"user_pwd", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		[XmlAttribute("user_pwd")]
		public string user_pwd
		{
			get { return _user_pwd; }
			set { _user_pwd = value; }
		}

		[ProtoMember(3, IsRequired = false, Name = @"last_gateway_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		[XmlAttribute("last_gateway_id")]
		public uint last_gateway_id
		{
			get { return _last_gateway_id; }
			set { _last_gateway_id = value; }
		}

		[ProtoMember(4, IsRequired = false, Name = @"last_login_time", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((uint)0)]
		[XmlAttribute("last_login_time")]
		public uint last_login_time
		{
			get { return _last_login_time; }
			set { _last_login_time = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
