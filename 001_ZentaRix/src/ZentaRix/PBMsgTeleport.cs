/*
 * Declares five protobuf-net contracts, also mapped for XmlSerializer, for teleport requests and
 * their replies. Two request shapes identify an NPC by line_id, npc_id and npc_name, and one of
 * them adds a menu_idx. The item request carries a nested PBPosition and a camp_id instead. Both
 * responses use identical field numbers and formats: a ret_code and an optional nested PBParam. No
 * class holds logic, and each field is optional on the wire and omitted when it equals its
 * declared default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;

namespace ZentaRix
{
    [XmlTypeAttribute(TypeName = "PBMsgNpcTeleportRequest")]
    [Serializable, ProtoContract(Name = @"PBMsgNpcTeleportRequest")]
    public class PBMsgNpcTeleportRequest : IExtensible
    {
      private int _line_id;
      private ulong _npc_id;
      /// <summary>
      /// Starts as string.Empty, matching DefaultValue(""). An empty name is therefore not written,
      /// and a message without field 3 reads back as an empty string, not null.
      /// </summary>
      private string _npc_name = string.Empty;
      private int _menu_idx;
      private IExtension extensionObject;

      public PBMsgNpcTeleportRequest() {}
      
      /// <summary>
      /// Same lazy extension store as the other contracts: unknown field numbers read into this
      /// type are kept here and written back out.
      /// </summary>
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"line_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "line_id")]
      public int line_id
      {
        get { return _line_id; }
        set { _line_id = value; }
      }
      /// <summary>
      /// Unsigned, so TwosComplement is an ordinary varint. For example, 300 encodes as 0xAC 0x02,
      /// and values of 2^63 or more take ten bytes.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"npc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [DefaultValue(default(ulong))]
      [XmlAttributeAttribute(AttributeName = "npc_id")]
      public ulong npc_id
      {
        get { return _npc_id; }
        set { _npc_id = value; }
      }
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"npc_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [DefaultValue("")]
      [XmlAttributeAttribute(AttributeName = "npc_name")]
      public string npc_name
      {
        get { return _npc_name; }
        set { _npc_name = value; }
      }
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"menu_idx", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "menu_idx")]
      public int menu_idx
      {
        get { return _menu_idx; }
        set { _menu_idx = value; }
      }
    }
  
    [XmlTypeAttribute(TypeName = "PBMsgNpcTeleportResponse")]
    [Serializable, ProtoContract(Name = @"PBMsgNpcTeleportResponse")]
    public class PBMsgNpcTeleportResponse : IExtensible
    {
      private int _ret_code;
      /// <summary>
      /// Nested message, null until assigned. protobuf-net writes nothing for a null reference, and
      /// when field 2 is present it is read as a length-delimited PBParam.
      /// </summary>
      private ZentaRix.PBParam _code_param = null;
      private IExtension extensionObject;

      public PBMsgNpcTeleportResponse() {}
      
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "ret_code")]
      public int ret_code
      {
        get { return _ret_code; }
        set { _ret_code = value; }
      }
      /// <summary>
      /// Mapped as an XML element rather than an attribute because XmlSerializer can place only
      /// simple types in attributes.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"code_param", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [DefaultValue(null)]
      [XmlElementAttribute(ElementName = "code_param", Order = 2)]
      public ZentaRix.PBParam code_param
      {
        get { return _code_param; }
        set { _code_param = value; }
      }
    }
  
    [XmlTypeAttribute(TypeName = "PBMsgItemTeleportRequest")]
    [Serializable, ProtoContract(Name = @"PBMsgItemTeleportRequest")]
    public class PBMsgItemTeleportRequest : IExtensible
    {
      /// <summary>
      /// Nested message starting null. When unset, field 1 is absent from the output and position
      /// stays null after a round trip.
      /// </summary>
      private ZentaRix.PBPosition _position = null;
      private int _camp_id;
      private IExtension extensionObject;

      public PBMsgItemTeleportRequest() {}
      
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [DefaultValue(null)]
      [XmlElementAttribute(ElementName = "position", Order = 1)]
      public ZentaRix.PBPosition position
      {
        get { return _position; }
        set { _position = value; }
      }
      /// <summary>
      /// Uses TwosComplement, unlike the ZigZag camp fields in the path-find request. A negative
      /// camp_id here costs ten bytes, while 0 is skipped through DefaultValue.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"camp_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "camp_id")]
      public int camp_id
      {
        get { return _camp_id; }
        set { _camp_id = value; }
      }
    }
  
    [XmlTypeAttribute(TypeName = "PBMsgItemTeleportResponse")]
    [Serializable, ProtoContract(Name = @"PBMsgItemTeleportResponse")]
    public class PBMsgItemTeleportResponse : IExtensible
    {
      /// <summary>
      /// Field layout matches PBMsgNpcTeleportResponse exactly (ret_code as field 1 in
      /// TwosComplement, code_param as field 2), so the bytes of one parse as the other.
      /// </summary>
      private int _ret_code;
      private ZentaRix.PBParam _code_param = null;
      private IExtension extensionObject;

      public PBMsgItemTeleportResponse() {}
      
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "ret_code")]
      public int ret_code
      {
        get { return _ret_code; }
        set { _ret_code = value; }
      }
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"code_param", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [DefaultValue(null)]
      [XmlElementAttribute(ElementName = "code_param", Order = 2)]
      public ZentaRix.PBParam code_param
      {
        get { return _code_param; }
        set { _code_param = value; }
      }
    }
  
    [XmlTypeAttribute(TypeName = "PBMsgNpcSpanTeleportRequest")]
    [Serializable, ProtoContract(Name = @"PBMsgNpcSpanTeleportRequest")]
    public class PBMsgNpcSpanTeleportRequest : IExtensible
    {
      private int _line_id;
      private ulong _npc_id;
      /// <summary>
      /// Fields 1 to 3 share numbers and formats with PBMsgNpcTeleportRequest, and menu_idx (field
      /// 4) is not declared. A field 4 value read into this type lands in the extension object
      /// rather than a property.
      /// </summary>
      private string _npc_name = string.Empty;
      private IExtension extensionObject;

      public PBMsgNpcSpanTeleportRequest() {}
      
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"line_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [DefaultValue((int)0)]
      [XmlAttributeAttribute(AttributeName = "line_id")]
      public int line_id
      {
        get { return _line_id; }
        set { _line_id = value; }
      }
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"npc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [DefaultValue(default(ulong))]
      [XmlAttributeAttribute(AttributeName = "npc_id")]
      public ulong npc_id
      {
        get { return _npc_id; }
        set { _npc_id = value; }
      }
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"npc_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [DefaultValue("")]
      [XmlAttributeAttribute(AttributeName = "npc_name")]
      public string npc_name
      {
        get { return _npc_name; }
        set { _npc_name = value; }
      }
    }
  
}
