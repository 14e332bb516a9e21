/*
 * Defines five message classes for intimacy values between characters. The add and subtract
 * requests go from one sender role to a list of recipient roles, and the clear request names one
 * sender and one recipient. A notification carries a character id, a friend's name, a notify type
 * and two intimacy numbers, and a notice carries a maximum value for a character and friend pair.
 * Each class only holds data and checks nothing it stores. Each also keeps unknown protobuf fields
 * in its own extension object, so they are written back when the object is serialized again.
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

[System.Serializable, XmlType(TypeName = "PBFriendAddIntimateNumRequest"), ProtoContract(Name = @"PBFriendAddIntimateNumRequest")]
public partial class PBFriendAddIntimateNumRequest : IExtensible
{
    /// <summary>
    /// Starts as an empty list, so callers can add recipient ids without a null check; the setter
    /// can still replace it with null, and the getter then returns null.
    /// </summary>
    private List<uint> _recv_role_id_list = new List<uint>();
    private uint _sender_role_id;
    private int _intimate_num;

    public PBFriendAddIntimateNumRequest()
    {
    }

    /// <summary>
    /// Lets protobuf-net keep fields this class has no member for; Extensible.GetExtensionObject
    /// creates the store on first use only when createIfMissing is true, and otherwise may return
    /// null.
    /// </summary>
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    IExtension extensionObject;

    /// <summary>
    /// XmlSerializer skips writing an attribute whose value equals its DefaultValue, so a sender id
    /// of 0 leaves no sender_role_id attribute in the XML and reads back as 0.
    /// </summary>
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    [XmlAttribute("sender_role_id")]
    public uint sender_role_id
    {
        get { return _sender_role_id; }
        set { _sender_role_id = value; }
    }

    /// <summary>
    /// Serialized as one repeated recv_role_id_list element per id, because an XML attribute cannot
    /// hold a list, and an empty list writes no elements; any element member added to this class
    /// must also carry an Order, because XmlSerializer rejects a mix of ordered and unordered
    /// elements.
    /// </summary>
    [XmlElement("recv_role_id_list", Order = 2)]
    public List<uint> recv_role_id_list
    {
        get { return _recv_role_id_list; }
        set { _recv_role_id_list = value; }
    }

    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("intimate_num")]
    public int intimate_num
    {
        get { return _intimate_num; }
        set { _intimate_num = value; }
    }
}

[System.Serializable, XmlType(TypeName = "PBFriendDelIntimateNumRequest"), ProtoContract(Name = @"PBFriendDelIntimateNumRequest")]
public partial class PBFriendDelIntimateNumRequest : IExtensible
{
    /// <summary>
    /// Has the same shape as the add request, with a sender, a recipient list and an amount; only
    /// the type, and so the message name, differs.
    /// </summary>
    private List<uint> _recv_role_id_list = new List<uint>();
    private uint _sender_role_id;
    private int _intimate_num;

    public PBFriendDelIntimateNumRequest()
    {
    }

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    IExtension extensionObject;

    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    [XmlAttribute("sender_role_id")]
    public uint sender_role_id
    {
        get { return _sender_role_id; }
        set { _sender_role_id = value; }
    }

    [XmlElement("recv_role_id_list", Order = 2)]
    public List<uint> recv_role_id_list
    {
        get { return _recv_role_id_list; }
        set { _recv_role_id_list = value; }
    }

    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("intimate_num")]
    public int intimate_num
    {
        get { return _intimate_num; }
        set { _intimate_num = value; }
    }
}

[System.Serializable, XmlType(TypeName = "PBFriendClearIntimateNumRequest"), ProtoContract(Name = @"PBFriendClearIntimateNumRequest")]
public partial class PBFriendClearIntimateNumRequest : IExtensible
{
    /// <summary>
    /// Unlike the add and subtract requests, names one recipient id instead of a list.
    /// </summary>
    private uint _sender_role_id;
    private uint _recv_role_id;

    public PBFriendClearIntimateNumRequest()
    {
    }

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    IExtension extensionObject;

    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    [XmlAttribute("sender_role_id")]
    public uint sender_role_id
    {
        get { return _sender_role_id; }
        set { _sender_role_id = value; }
    }

    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    [XmlAttribute("recv_role_id")]
    public uint recv_role_id
    {
        get { return _recv_role_id; }
        set { _recv_role_id = value; }
    }
}

[System.Serializable, XmlType(TypeName = "PBFriendNotifyIntimateNumRequest"), ProtoContract(Name = @"PBFriendNotifyIntimateNumRequest")]
public partial class PBFriendNotifyIntimateNumRequest : IExtensible
{
    private ulong _char_id;
    /// <summary>
    /// Starts as string.Empty to match DefaultValue(""), so an unset name is left out of the XML
    /// and reads back as empty, not null.
    /// </summary>
    private string _friend_name = string.Empty;
    private int _friend_notify_type;
    private int _intimate_num;
    private int _cur_intimate_num;

    public PBFriendNotifyIntimateNumRequest()
    {
    }

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    IExtension extensionObject;

    /// <summary>
    /// TwosComplement writes the ulong as a plain varint of seven bits per byte, so an id of 300
    /// takes two bytes and ids at or above 2^63 take ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
    [XmlAttribute("char_id")]
    public ulong char_id
    {
        get { return _char_id; }
        set { _char_id = value; }
    }

    [global::System.ComponentModel.DefaultValueAttribute("")]
    [XmlAttribute("friend_name")]
    public string friend_name
    {
        get { return _friend_name; }
        set { _friend_name = value; }
    }

    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("friend_notify_type")]
    public int friend_notify_type
    {
        get { return _friend_notify_type; }
        set { _friend_notify_type = value; }
    }

    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("intimate_num")]
    public int intimate_num
    {
        get { return _intimate_num; }
        set { _intimate_num = value; }
    }

    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("cur_intimate_num")]
    public int cur_intimate_num
    {
        get { return _cur_intimate_num; }
        set { _cur_intimate_num = value; }
    }
}

[System.Serializable, XmlType(TypeName = "PBFriendNotifyMaxIntimateNumNotice"), ProtoContract(Name = @"PBFriendNotifyMaxIntimateNumNotice")]
public partial class PBFriendNotifyMaxIntimateNumNotice : IExtensible
{
    /// <summary>
    /// Uses ulong ids like the notification above, while the add, subtract and clear requests use
    /// uint role ids, so an id above uint.MaxValue cannot move between them without narrowing.
    /// </summary>
    private ulong _char_id;
    private ulong _friend_id;
    private int _max_intimate_num;

    public PBFriendNotifyMaxIntimateNumNotice()
    {
    }

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
    [XmlAttribute("char_id")]
    public ulong char_id
    {
        get { return _char_id; }
        set { _char_id = value; }
    }

    [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
    [XmlAttribute("friend_id")]
    public ulong friend_id
    {
        get { return _friend_id; }
        set { _friend_id = value; }
    }

    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("max_intimate_num")]
    public int max_intimate_num
    {
        get { return _max_intimate_num; }
        set { _max_intimate_num = value; }
    }
}
#endregion

}
