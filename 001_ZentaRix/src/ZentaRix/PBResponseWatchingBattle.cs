/*
 * A reply that carries a signed ret_code, the match id and an optional nested PBParam in
 * code_param, as a protobuf-net message. The nested value maps to an XML element and the rest to
 * XML attributes.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
using System.ComponentModel;
namespace ZentaRix
{
	[Serializable, ProtoContract(Name="PBResponseWatchingBattle")]
	[XmlType(TypeName="PBResponseWatchingBattle")]
	public class PBResponseWatchingBattle : IExtensible
	{
		private int _ret_code;
		private ulong _match_id;
		private PBParam _code_param;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
		[XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return this._ret_code; }
			set { this._ret_code = value; }
		}
		[ProtoMember(2, IsRequired = false, Name="match_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
		[XmlAttribute("match_id")]
		public ulong match_id
		{
			get { return this._match_id; }
			set { this._match_id = value; }
		}
		/// <summary>
		/// Null by default and then not written, so a reader gets null when field 3 is absent and
		/// must check it before reading.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="code_param", DataFormat=DataFormat.Default), DefaultValue(null)]
		[XmlElement("code_param", Order = 3)]
		public PBParam code_param
		{
			get { return this._code_param; }
			set { this._code_param = value; }
		}

		/// <summary>
		/// Lets protobuf-net keep fields that this type does not declare, creating the store only
		/// when createIfMissing is true, so those fields survive a read and a re-write.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
