/*
 * Reply holding a ZigZag-encoded ret_code at field 1 and one PBGemState at field 2, named
 * statelist on the wire and in XML.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace ZentaRix
{
	[Serializable, XmlType(TypeName = "PBGemQuickComposeResponse"), ProtoContract(Name = @"PBGemQuickComposeResponse")]
	public class PBGemQuickComposeResponse : IExtensible
	{
		private int _ret_code = default(int);
        /// <summary>
        /// Holds one PBGemState object and stays null until it is set or read from a message that
        /// carries field 2.
        /// </summary>
        private PBGemState _statelist = default(PBGemState);
		private IExtension extensionObject;
		
		/// <summary>
		/// A ret_code of -2 is written as the varint 3 under ZigZag.
		/// </summary>
		[ProtoMemberAttribute(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.ZigZag)]
		[DefaultValue(default(int))]
		[XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		
        [ProtoMemberAttribute(2, IsRequired = false, Name = @"statelist", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement("statelist", Order = 2)]
        public PBGemState statelist
        {
            get { return _statelist; }
            set { _statelist = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
