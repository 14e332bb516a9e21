/*
 * Protobuf-net and XmlSerializer contract holding start_time and end_time as two optional strings.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRedPacketTimeInfo")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBRedPacketTimeInfo")]
	public class PBRedPacketTimeInfo : global::ProtoBuf.IExtensible
	{
		public PBRedPacketTimeInfo() {}
		
		/// <summary>
		/// Kept as raw text; nothing here parses the value or checks that start_time comes before
		/// end_time, so any format rule lives with the code that reads it.
		/// </summary>
		private string _start_time = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("start_time")]
		public string start_time
		{
			get { return _start_time; }
			set { _start_time = value; }
		}

		/// <summary>
		/// Empty when absent, which readers cannot tell apart from an explicitly empty end_time
		/// since neither is written.
		/// </summary>
		private string _end_time = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("end_time")]
		public string end_time
		{
			get { return _end_time; }
			set { _end_time = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
