/*
 * Pairs message names with numeric ids in a two-level shape. A root holds a list of branches and a
 * list of leaves; each branch has its own name, id and list of leaves; each leaf has a name, a
 * sendto string and an id. Leaves can sit directly under the root or inside a branch. The branch
 * tags all three of its members for protobuf-net, the leaf tags only its name, and the root tags
 * none.
 */
using System;
using System.Collections.Generic;

namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRyMsgName2Id")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBRyMsgName2Id")]
    public class PBRyMsgName2Id : global::ProtoBuf.IExtensible
	{		  
		  private readonly List<PBRyMsgBranch> _branch = new List<PBRyMsgBranch>();
		  private readonly List<PBRyMsgLeaf> _leaf = new List<PBRyMsgLeaf>();
		  private global::ProtoBuf.IExtension extensionObject;
     
		  /// <summary>
		  /// XmlElement on a list writes each item as a repeated sibling element named branch, with
		  /// no wrapping element. Order 1 and 2 put all branch elements before all leaf elements.
		  /// </summary>
		  [global::System.Xml.Serialization.XmlElement("branch", Order = 1)]
            public List<PBRyMsgBranch> branch
		{
			get { return _branch; }
			set
			{
				// The same guard as the other list setters. A null value clears the list and then
				// throws in AddRange.
				if(value != _branch)
				{
					_branch.Clear();
					_branch.AddRange(value);
				}
			}
		}
		  
		  [global::System.Xml.Serialization.XmlElement("leaf", Order = 2)]
		  public List<PBRyMsgLeaf> leaf
		{
			get { return _leaf; }
			set
			{
				if(value != _leaf)
				{
					_leaf.Clear();
					_leaf.AddRange(value);
				}
			}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRyMsgBranch")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBRyMsgBranch")]
    public class PBRyMsgBranch : global::ProtoBuf.IExtensible
	{		  
		  private string _name = string.Empty;
		  private uint _id;
		  private readonly List<PBRyMsgLeaf> _leaf = new List<PBRyMsgLeaf>();
		  private global::ProtoBuf.IExtension extensionObject;
    
		  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		  [global::System.Xml.Serialization.XmlAttribute("name")]
		  [global::System.ComponentModel.DefaultValue("")]
		  public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		  /// <summary>
		  /// FixedSize stores id as a fixed32 that always takes four bytes, so id 1 and id
		  /// 4000000000 both take four. Being a uint, the id cannot be negative.
		  /// </summary>
		  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		  [global::System.Xml.Serialization.XmlAttribute("id")]
		  [global::System.ComponentModel.DefaultValue(default(uint))]
		  public uint id
		{
			get { return _id; }
			set { _id = value; }
		}

		  /// <summary>
		  /// Tag 3 writes each leaf as a nested message, one per list item, in list order. Within
		  /// that nested data, only the leaf's name has a protobuf tag.
		  /// </summary>
		  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"leaf", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.Xml.Serialization.XmlElement("leaf", Order = 3)]
            public List<PBRyMsgLeaf> leaf
		{
			get { return _leaf; }
			set
			{
				if(value != _leaf)
				{
					_leaf.Clear();
					_leaf.AddRange(value);
				}
			}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRyMsgLeaf")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBRyMsgLeaf")]
    public class PBRyMsgLeaf : global::ProtoBuf.IExtensible
	{		  
		  private string _name = string.Empty;
		  private string _sendto = string.Empty;
		  private uint _id;
		  private global::ProtoBuf.IExtension extensionObject;

		  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		  [global::System.Xml.Serialization.XmlAttribute("name")]
		  [global::System.ComponentModel.DefaultValue("")]
		  public string name
		{
			get { return _name; }
			set { _name = value; }
		}
        /// <summary>
        /// sendto and id have XML attributes only. Their defaults, the empty string and 0, are
        /// omitted when written.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("sendto")]
        [global::System.ComponentModel.DefaultValue("")]
        public string sendto
		{
			get { return _sendto; }
			set { _sendto = value; }
		}

        [global::System.Xml.Serialization.XmlAttribute("id")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
