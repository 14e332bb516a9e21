/*
 * Holds per-level-band rows in a list wrapper. Each row has a min and max level, an index and two
 * float ratios. Both types carry protobuf-net contract names and XML serializer names, but every
 * member here maps only through XmlElement or XmlAttribute and none declares a ProtoMember tag.
 * Each type keeps a private protobuf-net extension store, so wire fields it does not know are kept
 * across a read and write.
 */
using System;
using System.Collections.Generic;

namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCangqiongPKConfList")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBCangqiongPKConfList")]
    public class PBCangqiongPKConfList : global::ProtoBuf.IExtensible
	{		  
		  /// <summary>
		  /// The list is readonly, so its instance never changes. XmlSerializer fills it through
		  /// the getter, and the setter only swaps its contents.
		  /// </summary>
		  private readonly List<PBCangqiongPKConf> _cangqiongPK_list = new List<PBCangqiongPKConf>();
		  private global::ProtoBuf.IExtension extensionObject;
    
        [global::System.Xml.Serialization.XmlElement("cangqiongPK_list", Order = 1)]
        public List<PBCangqiongPKConf> cangqiongPK_list
		{
			get { return _cangqiongPK_list; }
			set
			{
				// Guards against self-assignment, where Clear would empty the same list that
				// AddRange then reads. A null value passes the guard and clears the rows, then
				// AddRange throws ArgumentNullException.
				if(value != _cangqiongPK_list)
				{
					_cangqiongPK_list.Clear();
					_cangqiongPK_list.AddRange(value);
				}
			}
		}
		/// <summary>
		/// Hands protobuf-net the lazily created store for unknown fields. With createIfMissing
		/// false, it returns null when nothing was captured.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCangqiongPKConf")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBCangqiongPKConf")]
    public class PBCangqiongPKConf : global::ProtoBuf.IExtensible
	{		  
		  private int _minLevel;
		  private int _maxLevel;
		  private int _index;
		  private float _expRatio;
		  private float _hoourRatio;
		  private global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlAttribute("minLevel")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int minLevel
		{
			get { return _minLevel; }
			set { _minLevel = value; }
		}
        [global::System.Xml.Serialization.XmlAttribute("maxLevel")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxLevel
		{
			get { return _maxLevel; }
			set { _maxLevel = value; }
		}
        [global::System.Xml.Serialization.XmlAttribute("index")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int index
		{
			get { return _index; }
			set { _index = value; }
		}
        [global::System.Xml.Serialization.XmlAttribute("expRatio")]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float expRatio
		{
			get { return _expRatio; }
			set { _expRatio = value; }
		}
        [global::System.Xml.Serialization.XmlAttribute("hoourRatio")]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float hoourRatio
		{
			get { return _hoourRatio; }
			set { _hoourRatio = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
