/*
 * A request that carries a match id and a force flag, as a protobuf-net message that is also
 * mapped to XML attributes.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
using System.ComponentModel;
namespace ZentaRix
{
	[Serializable, ProtoContract(Name="PBRequireSignInfo")]
	[XmlType(TypeName="PBRequireSignInfo")]
	public class PBRequireSignInfo : IExtensible
	{
		private ulong _match_id;
		private bool _force;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name="match_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
		[XmlAttribute("match_id")]
		public ulong match_id
		{
			get { return this._match_id; }
			set { this._match_id = value; }
		}
		/// <summary>
		/// False equals the DefaultValue and is not written, so only true goes on the wire, as
		/// varint 1.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="force", DataFormat = DataFormat.Default), DefaultValue(default(bool))]
		[XmlAttribute("force")]
		public bool force
		{
			get { return this._force; }
			set { this._force = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
