/*
 * Declares four protobuf-net message contracts, also mapped for XmlSerializer, for a path-finding
 * exchange. The request is five signed integers. The response holds a ret_code, a path_ty and an
 * ordered list of nodes, and each node pairs a map_id with an ordered list of options. The classes
 * carry data only, and the only link between them is ownership by nesting: a response owns its
 * nodes and each node owns its options. Scalars go out as protobuf varints keyed by field number
 * and as XML attributes, while the lists become repeated protobuf fields and repeated XML
 * elements.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;

namespace ZentaRix
{
    /// <summary>
    /// The ProtoContract and XmlType names fix the message's contract name apart from the C# class
    /// name, so renaming the class alone does not change the protobuf or XML name.
    /// </summary>
    [XmlTypeAttribute(TypeName = "PBMsgPathFindRequest")]
    [Serializable, ProtoContract(Name = @"PBMsgPathFindRequest")]
    public class PBMsgPathFindRequest : IExtensible
    {
      /// <summary>
      /// Each backing field starts at 0, which matches its DefaultValue. protobuf-net leaves a
      /// member untouched when its field is absent from the input, so an omitted value reads back
      /// as 0.
      /// </summary>
      private int _path_ty;
      private int _map_from;
      private int _map_to;
      private int _camp_from;
      private int _camp_to;
      /// <summary>
      /// Holds fields whose numbers this contract does not declare, so protobuf-net can keep them
      /// on read and write them out again. It stays null until GetExtensionObject is asked to
      /// create it.
      /// </summary>
      private IExtension extensionObject;

      public PBMsgPathFindRequest() {}
      
      /// <summary>
      /// Explicit IExtensible implementation. Extensible.GetExtensionObject creates the extension
      /// lazily, and only when createIfMissing is true.
      /// </summary>
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      /// <summary>
      /// ZigZag maps signed values to small unsigned varints: 0 becomes 0, -1 becomes 1, 1 becomes
      /// 2 and -2 becomes 3. A negative path_ty therefore takes one byte instead of ten. With
      /// IsRequired false and DefaultValue 0, a value of 0 is not written at all.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"path_ty", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "path_ty")]
      public int path_ty
      {
        get { return _path_ty; }
        set { _path_ty = value; }
      }
      /// <summary>
      /// Worked encoding: map_from = 5 is written as key byte 0x10 (field 2 shifted left 3, wire
      /// type 0), then ZigZag(5) = 10, which is the byte 0x0A.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"map_from", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "map_from")]
      public int map_from
      {
        get { return _map_from; }
        set { _map_from = value; }
      }
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"map_to", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "map_to")]
      public int map_to
      {
        get { return _map_to; }
        set { _map_to = value; }
      }
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"camp_from", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "camp_from")]
      public int camp_from
      {
        get { return _camp_from; }
        set { _camp_from = value; }
      }
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"camp_to", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "camp_to")]
      public int camp_to
      {
        get { return _camp_to; }
        set { _camp_to = value; }
      }
    }
  
    [XmlTypeAttribute(TypeName = "PBMsgPathFindOption")]
    [Serializable, ProtoContract(Name = @"PBMsgPathFindOption")]
    public class PBMsgPathFindOption : IExtensible
    {
      private ulong _npc_id;
      private int _menu_idx;
      private int _pos_x;
      private int _pos_y;
      private IExtension extensionObject;

      public PBMsgPathFindOption() {}
      
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      /// <summary>
      /// npc_id is unsigned, so TwosComplement is a plain varint here, and values of 2^63 or more
      /// take ten bytes.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"npc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [DefaultValue(default(ulong))]
      [XmlAttributeAttribute(AttributeName = "npc_id")]
      public ulong npc_id
      {
        get { return _npc_id; }
        set { _npc_id = value; }
      }
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"menu_idx", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "menu_idx")]
      public int menu_idx
      {
        get { return _menu_idx; }
        set { _menu_idx = value; }
      }
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pos_x", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "pos_x")]
      public int pos_x
      {
        get { return _pos_x; }
        set { _pos_x = value; }
      }
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"pos_y", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "pos_y")]
      public int pos_y
      {
        get { return _pos_y; }
        set { _pos_y = value; }
      }
    }
  
    [XmlTypeAttribute(TypeName = "PBMsgPathFindNode")]
    [Serializable, ProtoContract(Name = @"PBMsgPathFindNode")]
    public class PBMsgPathFindNode : IExtensible
    {
      private int _map_id;
      /// <summary>
      /// Initialised to an empty list so deserialisation can append repeated entries to it. Each
      /// option is written as its own length-delimited field 2 entry, in list order.
      /// </summary>
      private List<PBMsgPathFindOption> _path_options = new List<PBMsgPathFindOption>();
      private IExtension extensionObject;

      public PBMsgPathFindNode() {}
      
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "map_id")]
      public int map_id
      {
        get { return _map_id; }
        set { _map_id = value; }
      }
      /// <summary>
      /// Repeated message field, so it has no IsRequired or DefaultValue, and an empty list writes
      /// nothing. XmlElement on a list emits one path_options element per option, with no wrapping
      /// array element.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, Name=@"path_options", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElementAttribute(ElementName = "path_options", Order = 2)]
      public List<ZentaRix.PBMsgPathFindOption> path_options
      {
        get { return _path_options; }
        set { _path_options = value; }
      }
  
    }
  
    [XmlTypeAttribute(TypeName = "PBMsgPathFindResponse")]
    [Serializable, ProtoContract(Name = @"PBMsgPathFindResponse")]
    public class PBMsgPathFindResponse : IExtensible
    {
      private int _ret_code;
      private int _path_ty;
      /// <summary>
      /// Nodes keep their list order on the wire and in XML. A response with no nodes writes no
      /// field 3, and reading it back yields an empty list rather than null.
      /// </summary>
      private List<PBMsgPathFindNode> _path_nodes = new List<PBMsgPathFindNode>();
      private IExtension extensionObject;

      public PBMsgPathFindResponse() {}
      
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      /// <summary>
      /// Unlike the ZigZag fields, ret_code is TwosComplement. A non-negative code encodes as a
      /// plain varint (3 becomes 0x03), but any negative code costs ten bytes.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "ret_code")]
      public int ret_code
      {
        get { return _ret_code; }
        set { _ret_code = value; }
      }
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"path_ty", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "path_ty")]
      public int path_ty
      {
        get { return _path_ty; }
        set { _path_ty = value; }
      }
      [global::ProtoBuf.ProtoMember(3, Name=@"path_nodes", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElementAttribute(ElementName = "path_nodes", Order = 3)]
      public List<ZentaRix.PBMsgPathFindNode> path_nodes
      {
        get { return _path_nodes; }
        set { _path_nodes = value; }
      }
  
    }
}
