/*
 * Defines two message classes for guild ranking data that both protobuf-net and XmlSerializer can
 * read and write. A PBGuildRank holds a rank_type and a list of PBGuildRankData entries. Each
 * entry holds a guild's id, name, level, master name and role id, rank_value, rank and a list of
 * PBRankGuildMember. Simple values map to XML attributes and lists to repeated XML elements, and
 * each class keeps a private extension slot for protobuf fields it has no member for.
 */
namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGuildRank")]
  [global::System.Xml.Serialization.XmlType(TypeName = @"PBGuildRank")]
  public partial class PBGuildRank : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// XmlSerializer and protobuf-net both need this public parameterless constructor to create an
    /// instance before filling its members.
    /// </summary>
    public PBGuildRank() {}
    
    private int _rank_type = default(int);
    [global::System.Xml.Serialization.XmlAttribute("rank_type")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank_type
    {
      get { return _rank_type; }
      set { _rank_type = value; }
    }
    /// <summary>
    /// The list starts empty, not null, so callers can append entries at once. The getter hands out
    /// this same instance, so entries added through it are what gets serialized. The setter
    /// replaces the whole list, null included.
    /// </summary>
    private global::System.Collections.Generic.List<PBGuildRankData> _guild_rank_data = new global::System.Collections.Generic.List<PBGuildRankData>();
    /// <summary>
    /// XmlSerializer writes each entry as its own guild_rank_data element, side by side, rather
    /// than inside a wrapping container element.
    /// </summary>
    [global::System.Xml.Serialization.XmlElement("guild_rank_data", Order=2)]
    public global::System.Collections.Generic.List<PBGuildRankData> guild_rank_data
    {
      get { return _guild_rank_data; }
      set { _guild_rank_data = value; }
    }

    /// <summary>
    /// Store for unknown fields. GetExtensionObject passes it by ref, so protobuf-net can create it
    /// on first use when createIfMissing is true and otherwise leave it null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGuildRankData")]
  [global::System.Xml.Serialization.XmlType(TypeName = @"PBGuildRankData")]
  public partial class PBGuildRankData : global::ProtoBuf.IExtensible
  {
    public PBGuildRankData() {}
    
    private ulong _guild_id = default(ulong);
    /// <summary>
    /// Field 1 goes out as a plain unsigned varint. A zero id equals the DefaultValue and is left
    /// out, and a reader then keeps the zero from the field initializer.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("guild_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }
    private string _guild_name = "";
    /// <summary>
    /// Strings are written length-prefixed as UTF-8. The empty-string initializer matches
    /// DefaultValue, so an empty name is omitted and an absent name reads back as empty rather than
    /// null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute("guild_name")]
    [global::System.ComponentModel.DefaultValue("")]
    public string guild_name
    {
      get { return _guild_name; }
      set { _guild_name = value; }
    }
    private int _guild_level = default(int);
    /// <summary>
    /// ZigZag keeps small negatives short: 0 becomes 0, -1 becomes 1 and 1 becomes 2, so a level of
    /// -1 takes one byte instead of the ten a plain varint needs.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guild_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("guild_level")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int guild_level
    {
      get { return _guild_level; }
      set { _guild_level = value; }
    }
    private string _master_name = "";
    [global::System.Xml.Serialization.XmlAttribute("master_name")]
    [global::System.ComponentModel.DefaultValue("")]
    public string master_name
    {
      get { return _master_name; }
      set { _master_name = value; }
    }
    private uint _master_role_id = default(uint);
    [global::System.Xml.Serialization.XmlAttribute("master_role_id")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint master_role_id
    {
      get { return _master_role_id; }
      set { _master_role_id = value; }
    }
    private long _rank_value = default(long);
    [global::System.Xml.Serialization.XmlAttribute("rank_value")]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long rank_value
    {
      get { return _rank_value; }
      set { _rank_value = value; }
    }
    private uint _rank = default(uint);
    [global::System.Xml.Serialization.XmlAttribute("rank")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private global::System.Collections.Generic.List<PBRankGuildMember> _members = new global::System.Collections.Generic.List<PBRankGuildMember>();
    [global::System.Xml.Serialization.XmlElement("members", Order=8)]
    public global::System.Collections.Generic.List<PBRankGuildMember> members
    {
      get { return _members; }
      set { _members = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
