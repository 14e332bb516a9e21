/*
 * A reply that carries a match id, a signed ret_code and an optional nested PBSignInfo. These
 * three fields match the first three of PBResponseSignInfo in number and type.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
using System.ComponentModel;
namespace ZentaRix
{
	[Serializable, ProtoContract(Name="PBResponseSignBattle")]
	[XmlType(TypeName="PBResponseSignBattle")]
	public class PBResponseSignBattle : IExtensible
	{
		private ulong _match_id;
		private int _ret_code;
		private PBSignInfo _sign_info;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name="match_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
		[XmlAttribute("match_id")]
		public ulong match_id
		{
			get { return this._match_id; }
			set { this._match_id = value; }
		}
		/// <summary>
		/// ZigZag, so a code of -1 is written as 1 in one byte.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="ret_code", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
		[XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return this._ret_code; }
			set { this._ret_code = value; }
		}
		/// <summary>
		/// Null by default and then omitted, so a reader gets null when field 3 is absent and must
		/// check before reading.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="sign_info", DataFormat=DataFormat.Default), DefaultValue(null)]
		[XmlElement("sign_info", Order=3)]
		public PBSignInfo sign_info
		{
			get { return this._sign_info; }
			set { this._sign_info = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
