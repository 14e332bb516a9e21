/*
 * Defines server-side marriage messages. A marry request names two partners plus a leader id and a
 * member id, and its response returns a result code, marriage details, a marriage index and a
 * nested friend id list. A roll request keyed by a marriage id has its own response. Each response
 * repeats the leader_id and member_id of its request at the same protobuf field numbers. Partner
 * ids are uint while leader and member ids are ulong, so moving a value between the two kinds
 * needs a range check.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;

namespace ZentaRix{
#region EnumDefine


#endregion

#region ProtoClassDefine

[System.Serializable, XmlType(TypeName = "PBServerMarriageMarryRequest"), ProtoContract(Name = @"PBServerMarriageMarryRequest")]
public partial class PBServerMarriageMarryRequest : IExtensible
{
    private uint _husband_id;
    private uint _wife_id;
    private ulong _leader_id;
    private ulong _member_id;

    public PBServerMarriageMarryRequest()
    {
    }

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    IExtension extensionObject;

    /// <summary>
    /// Field numbers 1 to 4 follow the declaration order here, and protobuf matches fields by
    /// number, not by name, so the writer and the reader must agree on each number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"husband_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    [XmlAttribute("husband_id")]
    public uint husband_id
    {
        get { return _husband_id; }
        set { _husband_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"wife_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    [XmlAttribute("wife_id")]
    public uint wife_id
    {
        get { return _wife_id; }
        set { _wife_id = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"leader_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
    [XmlAttribute("leader_id")]
    public ulong leader_id
    {
        get { return _leader_id; }
        set { _leader_id = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"member_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
    [XmlAttribute("member_id")]
    public ulong member_id
    {
        get { return _member_id; }
        set { _member_id = value; }
    }
}

[System.Serializable, XmlType(TypeName = "PBServerMarriageFriend"), ProtoContract(Name = @"PBServerMarriageFriend")]
public partial class PBServerMarriageFriend : IExtensible
{
    /// <summary>
    /// Starts empty, so ids can be added at once, and each id becomes its own friend_id element in
    /// XML.
    /// </summary>
    private List<uint> _friend_id = new List<uint>();

    public PBServerMarriageFriend()
    {
    }

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        // Returns the per-instance store for unknown fields, creating it only when createIfMissing
        // is true; fields this class has no member for are kept there and written back when the
        // object is serialized again.
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    IExtension extensionObject;

    [XmlElement("friend_id", Order = 1)]
    public List<uint> friend_id
    {
        get { return _friend_id; }
        set { _friend_id = value; }
    }
}

[System.Serializable, XmlType(TypeName = "PBServerMarriageMarryResponse"), ProtoContract(Name = @"PBServerMarriageMarryResponse")]
public partial class PBServerMarriageMarryResponse : IExtensible
{
    /// <summary>
    /// A uint here, unlike the signed ZigZag ret_code in the friend response, so it is written as a
    /// plain varint and cannot hold a negative code.
    /// </summary>
    private uint _ret_code;
    private ulong _leader_id;
    private ulong _member_id;
    /// <summary>
    /// The nested marriage_info and friend_list start as null and come into being only by
    /// assignment or by deserialization.
    /// </summary>
    private PBMarriageInfo _marriage_info;
    private uint _marriage_index;
    private PBServerMarriageFriend _friend_list;

    public PBServerMarriageMarryResponse()
    {
    }

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    [XmlAttribute("ret_code")]
    public uint ret_code
    {
        get { return _ret_code; }
        set { _ret_code = value; }
    }

    /// <summary>
    /// Its XmlElement Order of 2, and friend_list's 5 below, fall in the gaps between protobuf
    /// field numbers 1, 3, 4 and 6, so no number is used twice within this class across both
    /// serializers.
    /// </summary>
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    [XmlElement("marriage_info", Order = 2)]
    public PBMarriageInfo marriage_info
    {
        get { return _marriage_info; }
        set { _marriage_info = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"leader_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
    [XmlAttribute("leader_id")]
    public ulong leader_id
    {
        get { return _leader_id; }
        set { _leader_id = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"member_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
    [XmlAttribute("member_id")]
    public ulong member_id
    {
        get { return _member_id; }
        set { _member_id = value; }
    }

    /// <summary>
    /// Declared before friend_list, but protobuf-net writes fields in field-number order, so where
    /// a member sits in the class does not change the output.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"marriage_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    [XmlAttribute("marriage_index")]
    public uint marriage_index
    {
        get { return _marriage_index; }
        set { _marriage_index = value; }
    }

    /// <summary>
    /// Serialized as a nested friend_list element, and while it is null, DefaultValue(null) lets
    /// XmlSerializer leave it out.
    /// </summary>
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    [XmlElement("friend_list", Order = 5)]
    public PBServerMarriageFriend friend_list
    {
        get { return _friend_list; }
        set { _friend_list = value; }
    }
}

[System.Serializable, XmlType(TypeName = "PBServerMarriageMarryRollRequest"), ProtoContract(Name = @"PBServerMarriageMarryRollRequest")]
public partial class PBServerMarriageMarryRollRequest : IExtensible
{
    /// <summary>
    /// A ulong marriage id, a different type from the uint marriage_index in the marry response.
    /// </summary>
    private ulong _marriage_id;
    private ulong _leader_id;
    private ulong _member_id;

    public PBServerMarriageMarryRollRequest()
    {
    }

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    IExtension extensionObject;

    /// <summary>
    /// Leader_id and member_id are fields 2 and 3 in the roll messages but 3 and 4 in the marry
    /// messages, so bytes of one pair do not map onto the other's fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"marriage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
    [XmlAttribute("marriage_id")]
    public ulong marriage_id
    {
        get { return _marriage_id; }
        set { _marriage_id = value; }
    }

    [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
    [XmlAttribute("leader_id")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"leader_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong leader_id
    {
        get { return _leader_id; }
        set { _leader_id = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"member_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
    [XmlAttribute("member_id")]
    public ulong member_id
    {
        get { return _member_id; }
        set { _member_id = value; }
    }
}

[System.Serializable, XmlType(TypeName = "PBServerMarriageMarryRollResponse"), ProtoContract(Name = @"PBServerMarriageMarryRollResponse")]
public partial class PBServerMarriageMarryRollResponse : IExtensible
{
    /// <summary>
    /// Repeats the roll request's leader_id and member_id at the same field numbers 2 and 3, with
    /// the result code taking field 1 where the request has marriage_id.
    /// </summary>
    private uint _ret_code;
    private ulong _leader_id;
    private ulong _member_id;

    public PBServerMarriageMarryRollResponse()
    {
    }

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    IExtension extensionObject;

    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    [XmlAttribute("ret_code")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint ret_code
    {
        get { return _ret_code; }
        set { _ret_code = value; }
    }

    [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
    [XmlAttribute("leader_id")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"leader_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong leader_id
    {
        get { return _leader_id; }
        set { _leader_id = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"member_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
    [XmlAttribute("member_id")]
    public ulong member_id
    {
        get { return _member_id; }
        set { _member_id = value; }
    }
}
#endregion

}
