/*
 * Defines a protobuf-net message for an item-use request carrying a slot, a count and a free-form
 * string parameter, which can also be mapped to XML attributes.
 */
namespace ZentaRix {
  using System;
  using pb = global::ProtoBuf;
  using System.Xml.Serialization;
  using System.ComponentModel;

  [global::System.Serializable, pb::ProtoContract(Name=@"PBMsgItemUseExRequest")]
  [XmlType(TypeName = @"PBMsgItemUseExRequest")]
  public class PBMsgItemUseExRequest : pb::IExtensible
  {
    public PBMsgItemUseExRequest() {}
    private int _slot;
    /// <summary>
    /// Tag 1 is varint-encoded; since IsRequired is false and the default is 0, protobuf-net leaves
    /// a zero slot off the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlAttribute("slot"), DefaultValue(default(int))]
    public int slot
    {
      get { return _slot; }
      set { _slot = value; }
    }
    private int _count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlAttribute("count"), DefaultValue(default(int))]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    /// <summary>
    /// Starting at the empty string matches DefaultValue, so an absent field reads back as empty,
    /// not null.
    /// </summary>
    private string _use_param = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"use_param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlAttribute("use_param"), DefaultValue("")]
    public string use_param
    {
      get { return _use_param; }
      set { _use_param = value; }
    }

    /// <summary>
    /// Keeps fields this contract does not declare, so they survive a read-then-write round trip.
    /// </summary>
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
