/*
 * Holds a list of per-occu entries, each pairing an int occu value with a nested base config. The
 * types are XML-mapped and carry no ProtoMember tags. No lookup by occu happens here, so the list
 * keeps whatever order and duplicates the XML gives.
 */
using System;
using System.Collections.Generic;
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSignOccBaseCfgList")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBSignOccBaseCfgList")]
    public class PBSignOccBaseCfgList : global::ProtoBuf.IExtensible
	{		  
		  /// <summary>
		  /// Readonly. The setter copies into the list and skips self-assignment, which would
		  /// otherwise empty it.
		  /// </summary>
		  private readonly List<PBSignOcuBaseConfig> _cfgList = new List<PBSignOcuBaseConfig>();
		  private global::ProtoBuf.IExtension extensionObject;
    
        [global::System.Xml.Serialization.XmlElement("cfgList", Order = 1)]
        public List<PBSignOcuBaseConfig> cfgList
		{
			get { return _cfgList; }
			set
			{
				if(value != _cfgList)
				{
					_cfgList.Clear();
					_cfgList.AddRange(value);
				}
			}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSignOcuBaseConfig")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBSignOcuBaseConfig")]
    public class PBSignOcuBaseConfig : global::ProtoBuf.IExtensible
	{		  
		  private int _occu = default(int);
		  private PBSignBaseConfig _basecof;
		  private global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlAttribute("occu")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int occu
		{
			get { return _occu; }
			set { _occu = value; }
		}
        /// <summary>
        /// Starts null and stays null when the XML has no basecof element. Its Order = 2 is the
        /// only element Order in the class, and occu is an attribute.
        /// </summary>
        [global::System.Xml.Serialization.XmlElement("basecof", Order = 2)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBSignBaseConfig basecof
		{
			get { return _basecof; }
			set { _basecof = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
