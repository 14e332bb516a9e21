/*
 * Declares friend-related limits and a wrapper holding one set of them, all read from XML
 * attributes. Each limit field starts at the same number its DefaultValue attribute names.
 * XmlSerializer skips writing a limit left at its default, and XML that omits a limit gets that
 * same number back from the initializer. None of the members declare a ProtoMember tag.
 */
using System;
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFriendValueCfg")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBFriendValueCfg")]
    public class PBFriendValueCfg : global::ProtoBuf.IExtensible
	{		  
		  /// <summary>
		  /// Worked case: with max_friend still 50, the attribute is not written, and on load the
		  /// initializer gives 50 again. If the initializer and DefaultValue ever differ, say 60
		  /// and 50, a value of 50 is skipped on write and comes back as 60.
		  /// </summary>
		  private int _max_friend = 50;
		  private int _max_black = 10;
		  private int _max_negative = 10;
		  private int _max_enemy = 10;
		  private int _most_friend_num = 150;
		  private int _head_icon_cd = 120;
		  /// <summary>
		  /// Stored as an int, not a bool. No range is enforced here, so any number other than 1 is
		  /// passed through unchanged.
		  /// </summary>
		  private int _head_icon_open = 1;
		  private int _head_icon_length = 255;
		  private int _max_contact = 50;
		  private global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlAttribute("max_friend")]
        [global::System.ComponentModel.DefaultValue(50)]
        public int max_friend
		{
			get { return _max_friend; }
			set { _max_friend = value; }
		}
        [global::System.Xml.Serialization.XmlAttribute("max_black")]
        [global::System.ComponentModel.DefaultValue(10)]
        public int max_black
		{
			get { return _max_black; }
			set { _max_black = value; }
		}
        [global::System.Xml.Serialization.XmlAttribute("max_negative")]
        [global::System.ComponentModel.DefaultValue(10)]
        public int max_negative
		{
			get { return _max_negative; }
			set { _max_negative = value; }
		}
        [global::System.Xml.Serialization.XmlAttribute("max_enemy")]
        [global::System.ComponentModel.DefaultValue(10)]
        public int max_enemy
		{
			get { return _max_enemy; }
			set { _max_enemy = value; }
		}
        [global::System.Xml.Serialization.XmlAttribute("most_friend_num")]
        [global::System.ComponentModel.DefaultValue(150)]
        public int most_friend_num
		{
			get { return _most_friend_num; }
			set { _most_friend_num = value; }
		}
        [global::System.Xml.Serialization.XmlAttribute("head_icon_cd")]
        [global::System.ComponentModel.DefaultValue(120)]
        public int head_icon_cd
		{
			get { return _head_icon_cd; }
			set { _head_icon_cd = value; }
		}
        [global::System.Xml.Serialization.XmlAttribute("head_icon_open")]
        [global::System.ComponentModel.DefaultValue(1)]
        public int head_icon_open
		{
			get { return _head_icon_open; }
			set { _head_icon_open = value; }
		}
        [global::System.Xml.Serialization.XmlAttribute("head_icon_length")]
        [global::System.ComponentModel.DefaultValue(255)]
        public int head_icon_length
		{
			get { return _head_icon_length; }
			set { _head_icon_length = value; }
		}
        [global::System.Xml.Serialization.XmlAttribute("max_contact")]
        [global::System.ComponentModel.DefaultValue(50)]
        public int max_contact
		{
			get { return _max_contact; }
			set { _max_contact = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFriendConfig")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBFriendConfig")]
    public class PBFriendConfig : global::ProtoBuf.IExtensible
	{		  
		  /// <summary>
		  /// Null by default and written only when set. A PBFriendConfig loaded from XML without a
		  /// value_cfg element keeps null here, so callers must check for null before reading any
		  /// limit.
		  /// </summary>
		  private PBFriendValueCfg _value_cfg;
		  private global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlElement("value_cfg", Order = 1)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBFriendValueCfg value_cfg
		{
			get { return _value_cfg; }
			set { _value_cfg = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
