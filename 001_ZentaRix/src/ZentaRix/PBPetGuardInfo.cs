/*
 * Wraps a list of PBGuardLevelInfo records as a repeated field under tag 1.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPetGuardInfo")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBPetGuardInfo")]
	public class PBPetGuardInfo : global::ProtoBuf.IExtensible
	{
		public PBPetGuardInfo() {}

        /// <summary>
        /// Starts as an empty list, which writes nothing. Each entry goes out as its own
        /// length-delimited tag 1 record. The setter stores the given reference, so the caller and
        /// the message share one list.
        /// </summary>
        private System.Collections.Generic.List<PBGuardLevelInfo> _level_info = new global::System.Collections.Generic.List<PBGuardLevelInfo>();
		[global::System.Xml.Serialization.XmlElement("level_info", Order = 1)]
		[global::ProtoBuf.ProtoMember(1, Name=@"level_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<PBGuardLevelInfo> level_info
		{
			get { return _level_info; }
            set { _level_info = value; }
		}

		/// <summary>
		/// Unknown tags are held here and written back out.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
