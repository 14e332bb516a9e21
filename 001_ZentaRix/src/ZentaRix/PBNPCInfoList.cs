/*
 * Wraps a repeated list of NPC records so many entries travel as one protobuf-net message, each
 * stored under field 1 and, for XML, as a repeated npc_info element.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace ZentaRix {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBNPCInfoList")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBNPCInfoList")]
  public partial class PBNPCInfoList : global::ProtoBuf.IExtensible {
    public PBNPCInfoList() {}
    /// <summary>
    /// The list is created up front, so deserialization appends entries into it and an empty
    /// message still yields an empty list rather than null.
    /// </summary>
    private global::System.Collections.Generic.List<global::ZentaRix.PBNPCInfo> _npc_info = new global::System.Collections.Generic.List<global::ZentaRix.PBNPCInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"npc_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("npc_info", Order = 1)]
    public global::System.Collections.Generic.List<global::ZentaRix.PBNPCInfo> npc_info {
      get { return _npc_info; }
      set { _npc_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

#pragma warning restore CS1591, CS0612, CS3021
