/*
 * Describes a tower stage entry: a layer number, a drop table name, an optional group of AI names
 * and a cooldown value. A second type holds that group as a plain list of names. The stage entry
 * tags every member for protobuf-net, while the group's list has only an XML mapping.
 */
using System;
using System.Collections.Generic;
namespace ZentaRix
{
	/// <summary>
	/// Tower-rush stage entry. Tags 1 to 4 are the wire numbers. Renumbering or reusing a tag makes
	/// previously written binary data read into the wrong members.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBTowerRunshInfo")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBTowerRunshInfo")]
    public class PBTowerRunshInfo : global::ProtoBuf.IExtensible
	{		  
		  /// <summary>
		  /// Fields are declared in a different order from their tags. The tag numbers, not field
		  /// or property order, fix the wire layout.
		  /// </summary>
		  private int _layer;
		  private PBTowerAIGroup _ai_bot;
		  private string _drop_table = string.Empty;
		  private int _rush_cd;
		  private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"layer", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("layer")]
        [global::System.ComponentModel.DefaultValue(default(int))]
		public int layer
		{
			get { return _layer; }
			set { _layer = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"drop_table", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlAttribute("drop_table")]
		[global::System.ComponentModel.DefaultValue("")]
		public string drop_table
        {
			get { return _drop_table; }
			set { _drop_table = value; }
		}

		/// <summary>
		/// The only XML child element of the entry, with Order = 3. XmlSerializer then requires an
		/// Order on any further element member added to this class.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ai_bot", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.Xml.Serialization.XmlElement("ai_bot", Order = 3)]
        public PBTowerAIGroup ai_bot
		{
			get { return _ai_bot; }
			set { _ai_bot = value; }
		}

		/// <summary>
		/// Uses a TwosComplement varint, unlike layer's ZigZag. 120 takes one byte, but -1 takes
		/// ten, and each format reads the other's bytes as a different number.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rush_cd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("rush_cd")]
        [global::System.ComponentModel.DefaultValue(default(int))]
		public int rush_cd
		{
			get { return _rush_cd; }
			set { _rush_cd = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTowerAIGroup")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBTowerAIGroup")]
    public class PBTowerAIGroup : global::ProtoBuf.IExtensible
	{		  
		  /// <summary>
		  /// A readonly list replaced in place by the setter, with the same self-assignment guard
		  /// as the other list properties.
		  /// </summary>
		  private readonly List<string> _ai_groupname = new List<string>();
		  private global::ProtoBuf.IExtension extensionObject;
    
        [global::System.Xml.Serialization.XmlElement("ai_groupname", Order = 1)]
        public List<string> ai_groupname
		{
			get { return _ai_groupname; }
			set
			{
				if(value != _ai_groupname)
				{
					_ai_groupname.Clear();
					_ai_groupname.AddRange(value);
				}
			}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }  
}
