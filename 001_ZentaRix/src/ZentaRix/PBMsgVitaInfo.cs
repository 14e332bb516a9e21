/*
 * Groups an item slot, a list of PBMsgVitBall entries, a score and a static property set into one
 * protobuf-net message. Field 3 is not declared, so data under that number lands in the extension
 * object.
 */
using System;
using ProtoBuf;
using GameFramework;
using GameFramework.Network;
using UnityEngine;
using System.Collections.Generic;
using System.ComponentModel;


namespace ZentaRix
{
        [Serializable, ProtoContract(Name = @"PBMsgVitaInfo")]
        [System.Xml.Serialization.XmlType(TypeName = "PBMsgVitaInfo")]
        public class PBMsgVitaInfo : ProtoBuf.IExtensible
        {
              private PBMsgSlot _item_slot = null;
		[System.Xml.Serialization.XmlElement("item_slot", Order = 1)]
		[DefaultValue(null)]
		[ProtoMember(1, IsRequired = false, Name=@"item_slot", DataFormat = ProtoBuf.DataFormat.Default)]
		public PBMsgSlot item_slot
		{
			get { return _item_slot; }
			set { _item_slot = value; }
		}
		/// <summary>
		/// Starts as an empty list, not null, and protobuf-net adds each decoded field 2 entry to
		/// it. XmlSerializer writes the entries as sibling ball_info elements with no wrapper. An
		/// empty list produces no field 2 entries at all.
		/// </summary>
		private List<PBMsgVitBall> _ball_info = new List<PBMsgVitBall>();
		[System.Xml.Serialization.XmlElement("ball_info", Order = 2)]
		[ProtoMember(2, Name=@"ball_info", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<PBMsgVitBall> ball_info
		{
			get { return _ball_info; }
			set { _ball_info = value; }
		}

              /// <summary>
              /// Plain varint at field 4, skipped when zero.
              /// </summary>
              private int _score = default(int);
		[System.Xml.Serialization.XmlAttribute("score")]
		[DefaultValue(default(int))]
		[ProtoMember(4, IsRequired = false, Name=@"score", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
              /// <summary>
              /// Null unless field 5 arrives, so readers must check it before reading its
              /// properties.
              /// </summary>
              private PBProperties _static_prop = null;
		[System.Xml.Serialization.XmlElement("static_prop", Order = 5)]
		[DefaultValue(null)]
		[ProtoMember(5, IsRequired = false, Name=@"static_prop", DataFormat = ProtoBuf.DataFormat.Default)]
		public PBProperties static_prop
		{
			get { return _static_prop; }
			set { _static_prop = value; }
		}
              private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
}
