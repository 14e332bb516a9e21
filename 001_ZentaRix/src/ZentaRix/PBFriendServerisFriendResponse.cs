/*
 * Carries a reply about a source character and a target character as a result code plus two
 * character ids, serializable by protobuf-net and, as XML attributes, by XmlSerializer.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;

namespace ZentaRix{
#region EnumDefine


#endregion

#region ProtoClassDefine

[System.Serializable, XmlType(TypeName = "PBFriendServerisFriendResponse"), ProtoContract(Name = @"PBFriendServerisFriendResponse")]
public partial class PBFriendServerisFriendResponse : IExtensible
{
    private int _ret_code;
    private ulong _src_char_id;
    private ulong _target_char_id;

    public PBFriendServerisFriendResponse()
    {
    }

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    IExtension extensionObject;

    /// <summary>
    /// ZigZag maps signed values to small unsigned varints, so a code of -1 is written as 1 and a
    /// code of 1 as 2, one byte each, instead of the ten bytes a plain varint needs for any
    /// negative int.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("ret_code")]
    public int ret_code
    {
        get { return _ret_code; }
        set { _ret_code = value; }
    }

    [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
    [XmlAttribute("src_char_id")]
    public ulong src_char_id
    {
        get { return _src_char_id; }
        set { _src_char_id = value; }
    }

    [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
    [XmlAttribute("target_char_id")]
    public ulong target_char_id
    {
        get { return _target_char_id; }
        set { _target_char_id = value; }
    }
}
#endregion

}
