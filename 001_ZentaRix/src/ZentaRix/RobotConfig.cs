/*
 * Holds a robot client's settings. A root type pairs a login block with a device description. The
 * login block holds address strings, two numeric ids, role and camp numbers and three further
 * strings. A factory block holds interval, count and start values plus a list of accounts, and an
 * account record holds a name, a password and an encoded string. All four types are XML-mapped;
 * only gateway_id, game_id, user_name and password carry protobuf tags. Each type keeps its own
 * protobuf-net extension store, so unknown wire fields survive a round trip.
 */
using System;
using System.Collections.Generic;
namespace ZentaRix
{
  	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBConfigRobot")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBConfigRobot")]
    public class PBConfigRobot : global::ProtoBuf.IExtensible
	{		  
		  /// <summary>
		  /// Both children start null, and XmlSerializer leaves them null when their elements are
		  /// absent, so code reading a loaded config must test for null.
		  /// </summary>
		  private PBRobotLoginAddr _login_config;
		  private PBClientDeviceInfo _device;
		  private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Order = 1 and Order = 2 on the two element members fix their sequence in the XML.
        /// XmlSerializer requires an Order on every element member once one of them has it.
        /// </summary>
        [global::System.Xml.Serialization.XmlElement("login_config", Order = 1)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBRobotLoginAddr login_config
		{
			get { return _login_config; }
			set { _login_config = value; }
		}

        [global::System.Xml.Serialization.XmlElement("device", Order = 2)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBClientDeviceInfo device
		{
			get { return _device; }
			set { _device = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRobotLoginAddr")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBRobotLoginAddr")]
    public class PBRobotLoginAddr : global::ProtoBuf.IExtensible
	{		  
		  /// <summary>
		  /// Every string member starts as an empty string matching its DefaultValue(""). Empty
		  /// values are therefore not written, and absent attributes load as empty, never null,
		  /// though a null assigned later is stored as is.
		  /// </summary>
		  private string _generate_addr = string.Empty;
		  private string _register_addr = string.Empty;
		  private string _login_addr = string.Empty;
		  /// <summary>
		  /// Both ids default to 0, the value DefaultValue marks as the one left out of written
		  /// XML.
		  /// </summary>
		  private uint _gateway_id;
		  private uint _game_id;
		  private string _language = string.Empty;
		  private string _create_char_addr = string.Empty;
		  private string _enter_game_addr = string.Empty;
		  private string _delete_char_addr = string.Empty;
		  private string _random_name_addr = string.Empty;
		  private uint _role_type;
		  private uint _camp_type;
		  private string _vpa = string.Empty;
		  private string _vpb = string.Empty;
		  private string _vpc = string.Empty;
		  private global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlAttribute("generate_addr")]
        [global::System.ComponentModel.DefaultValue("")]
        public string generate_addr
		{
			get { return _generate_addr; }
			set { _generate_addr = value; }
		}
        [global::System.Xml.Serialization.XmlAttribute("register_addr")]
        [global::System.ComponentModel.DefaultValue("")]
        public string register_addr
		{
			get { return _register_addr; }
			set { _register_addr = value; }
		}
        [global::System.Xml.Serialization.XmlAttribute("login_addr")]
        [global::System.ComponentModel.DefaultValue("")]
        public string login_addr
		{
			get { return _login_addr; }
			set { _login_addr = value; }
		}

		/// <summary>
		/// gateway_id and game_id are the only tagged members here, using tags 4 and 5 with no tags
		/// 1 to 3 in use. Giving 4 or 5 to another member would misread stored data.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gateway_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("gateway_id")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint gateway_id
		{
			get { return _gateway_id; }
			set { _gateway_id = value; }
		}

		/// <summary>
		/// FixedSize writes game_id as a fixed32 that always takes four bytes, while gateway_id's
		/// TwosComplement varint takes one byte for 5 and two bytes for 300. Switching either
		/// format makes stored bytes unreadable as the same number.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"game_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.Xml.Serialization.XmlAttribute("game_id")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint game_id
		{
			get { return _game_id; }
			set { _game_id = value; }
		}

        [global::System.Xml.Serialization.XmlAttribute("language")]
        [global::System.ComponentModel.DefaultValue("")]
        public string language
		{
			get { return _language; }
			set { _language = value; }
		}
        [global::System.Xml.Serialization.XmlAttribute("create_char_addr")]
        [global::System.ComponentModel.DefaultValue("")]
        public string create_char_addr
		{
			get { return _create_char_addr; }
			set { _create_char_addr = value; }
		}
        [global::System.Xml.Serialization.XmlAttribute("enter_game_addr")]
        [global::System.ComponentModel.DefaultValue("")]
        public string enter_game_addr
		{
			get { return _enter_game_addr; }
			set { _enter_game_addr = value; }
		}
        [global::System.Xml.Serialization.XmlAttribute("delete_char_addr")]
        [global::System.ComponentModel.DefaultValue("")]
        public string delete_char_addr
		{
			get { return _delete_char_addr; }
			set { _delete_char_addr = value; }
		}
        [global::System.Xml.Serialization.XmlAttribute("random_name_addr")]
        [global::System.ComponentModel.DefaultValue("")]
        public string random_name_addr
		{
			get { return _random_name_addr; }
			set { _random_name_addr = value; }
		}

        /// <summary>
        /// role_type and camp_type are unsigned, so XML text with a minus sign fails to parse
        /// instead of wrapping around.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("role_type")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint role_type
		{
			get { return _role_type; }
			set { _role_type = value; }
		}

        [global::System.Xml.Serialization.XmlAttribute("camp_type")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint camp_type
		{
			get { return _camp_type; }
			set { _camp_type = value; }
		}
        [global::System.Xml.Serialization.XmlAttribute("vpa")]
        [global::System.ComponentModel.DefaultValue("")]
        public string vpa
		{
			get { return _vpa; }
			set { _vpa = value; }
		}
        [global::System.Xml.Serialization.XmlAttribute("vpb")]
        [global::System.ComponentModel.DefaultValue("")]
        public string vpb
		{
			get { return _vpb; }
			set { _vpb = value; }
		}
        [global::System.Xml.Serialization.XmlAttribute("vpc")]
        [global::System.ComponentModel.DefaultValue("")]
        public string vpc
		{
			get { return _vpc; }
			set { _vpc = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRobotsFactory")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBRobotsFactory")]
    public class PBRobotsFactory : global::ProtoBuf.IExtensible
	{		  
		  /// <summary>
		  /// XmlSerializer parses floats with the invariant culture, so the XML must use a dot as
		  /// the decimal mark, as in 0.5.
		  /// </summary>
		  private float _login_interval;
		  private int _login_count;
		  /// <summary>
		  /// account is the only XML child element here, so login_interval, login_count and
		  /// login_from stay attributes on the same element. Nothing here ties login_count or
		  /// login_from to the list's length.
		  /// </summary>
		  private readonly List<PBRobotAccount> _account = new List<PBRobotAccount>();
		  private int _login_from;
		  private global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlAttribute("login_interval")]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float login_interval
		{
			get { return _login_interval; }
			set { _login_interval = value; }
		}
        [global::System.Xml.Serialization.XmlAttribute("login_count")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int login_count
		{
			get { return _login_count; }
			set { _login_count = value; }
		}
        [global::System.Xml.Serialization.XmlElement("account", Order = 3)]
        public List<PBRobotAccount> account
		{
			get { return _account; }
			set
			{
				// The same self-assignment guard as elsewhere: assigning the list its own instance
				// leaves it unchanged instead of emptying it.
				if(value != _account)
				{
					_account.Clear();
					_account.AddRange(value);
				}
			}
		}

        [global::System.Xml.Serialization.XmlAttribute("login_from")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int login_from
		{
			get { return _login_from; }
			set { _login_from = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRobotAccount")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBRobotAccount")]
    public class PBRobotAccount : global::ProtoBuf.IExtensible
	{		  
		  /// <summary>
		  /// Account fields start as empty strings. user_name and password carry tags 1 and 2,
		  /// while encoded has only an XML attribute mapping.
		  /// </summary>
		  private string _user_name = string.Empty;
		  private string _password = string.Empty;
		  private string _encoded = string.Empty;
		  private global::ProtoBuf.IExtension extensionObject;

		  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		  [global::System.Xml.Serialization.XmlAttribute("user_name")]
		  [global::System.ComponentModel.DefaultValue("")]
		  public string user_name
		{
			get { return _user_name; }
			set { _user_name = value; }
		}

		  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
		  [global::System.Xml.Serialization.XmlAttribute("password")]
		  [global::System.ComponentModel.DefaultValue("")]
		  public string password
		{
			get { return _password; }
			set { _password = value; }
		}
        [global::System.Xml.Serialization.XmlAttribute("encoded")]
        [global::System.ComponentModel.DefaultValue("")]
        public string encoded
		{
			get { return _encoded; }
			set { _encoded = value; }
		}
		/// <summary>
		/// As in the other types, protobuf-net calls this to reach the unknown-field store. Passing
		/// false may return null when no store was kept.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
