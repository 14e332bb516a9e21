/*
 * Notice carrying a character id, an event_id and two free parameters, int_param and str_param,
 * all as XML attributes with zero or empty defaults.
 */
using System;
using ProtoBuf;


namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFriendServerPlayerEventNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBFriendServerPlayerEventNotice")]
  public class PBFriendServerPlayerEventNotice : global::ProtoBuf.IExtensible
  {
    public PBFriendServerPlayerEventNotice() {}
    
    private ulong _src_char_id = default(ulong);
    [global::System.Xml.Serialization.XmlAttribute("src_char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong src_char_id
    {
      get { return _src_char_id; }
      set { _src_char_id = value; }
    }
    private uint _event_id = default(uint);
    [global::System.Xml.Serialization.XmlAttribute("event_id")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint event_id
    {
      get { return _event_id; }
      set { _event_id = value; }
    }
    /// <summary>
    /// int_param is a uint, so it cannot hold a negative number; assigning from an int needs a
    /// cast, and in an unchecked context -1 becomes 4294967295.
    /// </summary>
    private uint _int_param = default(uint);
    [global::System.Xml.Serialization.XmlAttribute("int_param")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint int_param
    {
      get { return _int_param; }
      set { _int_param = value; }
    }
    /// <summary>
    /// The setter does not reject null; XmlSerializer skips a null attribute, so a round trip
    /// through XML gives back the initial value rather than null.
    /// </summary>
    private string _str_param = "";
    [global::System.Xml.Serialization.XmlAttribute("str_param")]
    [global::System.ComponentModel.DefaultValue("")]
    public string str_param
    {
      get { return _str_param; }
      set { _str_param = value; }
    }
    /// <summary>
    /// Holder for unknown tags.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
