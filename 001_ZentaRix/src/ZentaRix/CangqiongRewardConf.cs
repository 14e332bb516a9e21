/*
 * Holds a list of reward entries, each an item string with a quantity. The entries can be read
 * from XML and carry protobuf tags of their own. The list wrapper declares no ProtoMember tag,
 * while each entry maps item to tag 1 and quantity to tag 2.
 */
using System;
using System.Collections.Generic;
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCangqiongPKRewardList")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBCangqiongPKRewardList")]
    public class PBCangqiongPKRewardList : global::ProtoBuf.IExtensible
	{		  
		  /// <summary>
		  /// This is the same in-place list pattern used elsewhere: the instance is fixed and the
		  /// setter copies contents in, so references held elsewhere see the new rows.
		  /// </summary>
		  private readonly List<PBCangqiongPBReward> _reward_list = new List<PBCangqiongPBReward>();
		  private global::ProtoBuf.IExtension extensionObject;
    
        [global::System.Xml.Serialization.XmlElement("reward_list", Order = 1)]
        public List<PBCangqiongPBReward> reward_list
		{
			get { return _reward_list; }
			set
			{
				if(value != _reward_list)
				{
					_reward_list.Clear();
					_reward_list.AddRange(value);
				}
			}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCangqiongPBReward")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBCangqiongPBReward")]
    public class PBCangqiongPBReward : global::ProtoBuf.IExtensible
	{		  
		  /// <summary>
		  /// Starts as an empty string, matching DefaultValue(""). XmlSerializer therefore omits an
		  /// empty item attribute, and a missing attribute reads back as empty rather than null.
		  /// </summary>
		  private string _item = string.Empty;
		  private int _quantity = default(int);
		  private global::ProtoBuf.IExtension extensionObject;
    
		  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		  [global::System.Xml.Serialization.XmlAttribute("item")]
		  [global::System.ComponentModel.DefaultValue("")]
		  public string item
		{
			get { return _item; }
			set { _item = value; }
		}

		  /// <summary>
		  /// ZigZag keeps small negative quantities short on the wire: -1 encodes as 1 in one byte
		  /// instead of ten. Switching the format makes earlier data read as different numbers.
		  /// </summary>
		  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"quantity", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("quantity")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int quantity
		{
			get { return _quantity; }
			set { _quantity = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
