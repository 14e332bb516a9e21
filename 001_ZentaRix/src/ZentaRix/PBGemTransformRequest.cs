/*
 * Request with two string identifiers, sheetId and targetId, and a signed count, mapped to
 * protobuf fields 1 to 3 and to XML attributes.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace ZentaRix
{
	[Serializable, XmlType(TypeName = "PBGemTransformRequest"), ProtoContract(Name = @"PBGemTransformRequest")]
	public class PBGemTransformRequest : IExtensible
	{
		/// <summary>
		/// Both strings start empty rather than null, matching DefaultValue(""), so an unset id is
		/// omitted and reads back as empty.
		/// </summary>
		private string _sheetId = string.Empty;
		private string _targetId = string.Empty;
		private int _count = default(int);
		private IExtension extensionObject;
		
		[ProtoMember(1, IsRequired = false, Name = @"sheetId", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		[XmlAttribute("sheetId")]
		public string sheetId
		{
			get { return _sheetId; }
			set { _sheetId = value; }
		}
		
		[ProtoMember(2, IsRequired = false, Name = @"targetId", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		[XmlAttribute("targetId")]
		public string targetId
		{
			get { return _targetId; }
			set { _targetId = value; }
		}
		
		/// <summary>
		/// ZigZag keeps a signed count compact: 5 becomes 10 on the wire and -3 becomes 5.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name = @"count", DataFormat = DataFormat.ZigZag)]
		[DefaultValue(default(int))]
		[XmlAttribute("count")]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
