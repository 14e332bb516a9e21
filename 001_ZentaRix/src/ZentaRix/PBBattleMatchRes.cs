/*
 * Holds a battle match result as a protobuf-net message that XmlSerializer can also read and
 * write: a signed group value, a repeated list of role entries and three unsigned values. The
 * ProtoMember numbers 1 to 5 identify each field on the wire, so renaming a property is harmless
 * but renumbering breaks data exchanged with other builds.
 */
namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBBattleMatchRes")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBBattleMatchRes")]
  public class PBBattleMatchRes : global::ProtoBuf.IExtensible
  {
    public PBBattleMatchRes() {}
    
    private int _group_type = default(int);
    /// <summary>
    /// ZigZag turns signed values into unsigned ones before varint encoding, so -1 is written as 1
    /// and 1 as 2, which keeps small negatives short. Because the field is not required and its
    /// default is 0, a value of 0 is left out and reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"group_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag), global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("group_type")]
    public int group_type
    {
      get { return _group_type; }
      set { _group_type = value; }
    }
    /// <summary>
    /// The list starts empty, so deserialising adds the decoded entries to a list that already
    /// exists. Each entry is written as a separate field-2 item.
    /// </summary>
    private global::System.Collections.Generic.List<PBRoleShard> _roles = new global::System.Collections.Generic.List<PBRoleShard>();
    [global::ProtoBuf.ProtoMember(2, Name=@"roles", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("roles", Order=2)]
    public global::System.Collections.Generic.List<PBRoleShard> roles
    {
      get { return _roles; }
      set { _roles = value; }
    }
  
    private uint _dungeon_sheet = default(uint);
    /// <summary>
    /// TwosComplement writes the uint as a plain varint. As with the two fields below, a value of 0
    /// matches the default and is skipped on output.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dungeon_sheet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("dungeon_sheet")]
    public uint dungeon_sheet
    {
      get { return _dungeon_sheet; }
      set { _dungeon_sheet = value; }
    }
    private uint _start_match = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"start_match", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("start_match")]
    public uint start_match
    {
      get { return _start_match; }
      set { _start_match = value; }
    }
    private uint _end_match = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"end_match", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("end_match")]
    public uint end_match
    {
      get { return _end_match; }
      set { _end_match = value; }
    }
    /// <summary>
    /// Created on demand when GetExtensionObject is called with createIfMissing true, this keeps
    /// wire fields that the contract does not declare so they survive a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
