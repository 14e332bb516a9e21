/*
 * Protobuf-net and XmlSerializer contract for PBRuneLotteryCfg.runeslot_info: two integer counts,
 * a repeated PBRuneSlotOpenInfo list, a sheet string, and a float. Scalars are XML attributes and
 * open_slot is a run of elements with Order 3.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRuneSlotInfo")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBRuneSlotInfo")]
	public class PBRuneSlotInfo : global::ProtoBuf.IExtensible
	{
		public PBRuneSlotInfo() {}
		
		/// <summary>
		/// Varint with default 0; nothing here checks that init_opennum stays at or below
		/// max_opennum, so a value of 6 with max_opennum 4 is kept as is.
		/// </summary>
		private int _init_opennum = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"init_opennum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("init_opennum")]
		public int init_opennum
		{
			get { return _init_opennum; }
			set { _init_opennum = value; }
		}

		private int _max_opennum = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"max_opennum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("max_opennum")]
		public int max_opennum
		{
			get { return _max_opennum; }
			set { _max_opennum = value; }
		}
  
		/// <summary>
		/// Starts empty; entries keep wire order and are not matched against the counts above.
		/// </summary>
		private global::System.Collections.Generic.List<PBRuneSlotOpenInfo> _open_slot = new global::System.Collections.Generic.List<PBRuneSlotOpenInfo>();
		[global::ProtoBuf.ProtoMember(3, Name=@"open_slot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("open_slot", Order = 3)]
		public global::System.Collections.Generic.List<PBRuneSlotOpenInfo> open_slot
		{
			get { return _open_slot; }
			set { _open_slot = value; }
		}

		/// <summary>
		/// Empty by default and omitted when empty.
		/// </summary>
		private string _cost_sheet = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cost_sheet", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("cost_sheet")]
		public string cost_sheet
		{
			get { return _cost_sheet; }
			set { _cost_sheet = value; }
		}

		/// <summary>
		/// A float always travels as a 4-byte fixed32 in protobuf, so FixedSize here matches the
		/// only encoding floats have; 0.0f equals the default and is not written.
		/// </summary>
		private float _cost_rate = default(float);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"cost_rate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		[global::System.Xml.Serialization.XmlAttribute("cost_rate")]
		public float cost_rate
		{
			get { return _cost_rate; }
			set { _cost_rate = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
