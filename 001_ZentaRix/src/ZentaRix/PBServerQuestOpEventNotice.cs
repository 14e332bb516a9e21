/*
 * Notice carrying a character id, an event_type string and a signed event_count on protobuf tags 1
 * to 3, each also an XML attribute.
 */
using System;
using ProtoBuf;


namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBServerQuestOpEventNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBServerQuestOpEventNotice")]
  public class PBServerQuestOpEventNotice : global::ProtoBuf.IExtensible
  {
    public PBServerQuestOpEventNotice() {}
    
    private ulong _char_id = default(ulong);
    /// <summary>
    /// The order of attributes on the property does not matter; ProtoMember works here the same as
    /// when it is listed first.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttribute("char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong char_id
    {
      get { return _char_id; }
      set { _char_id = value; }
    }
    private string _event_type = "";
    /// <summary>
    /// Length-prefixed on the wire; the setter accepts null, which protobuf-net skips on write.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"event_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute("event_type")]
    [global::System.ComponentModel.DefaultValue("")]
    public string event_type
    {
      get { return _event_type; }
      set { _event_type = value; }
    }
    private int _event_count = default(int);
    /// <summary>
    /// TwosComplement sign-extends a negative event_count such as -1 to ten bytes, while 5 takes
    /// one byte; 0 is omitted as the default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"event_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("event_count")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int event_count
    {
      get { return _event_count; }
      set { _event_count = value; }
    }
    /// <summary>
    /// Keeps tags read from the stream that have no member here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
