/*
 * Declares reward configuration for protobuf-net and XmlSerializer in three nested levels.
 * PBQQReward holds a channel, two overall bound strings and a list of PBRewardRelation. Each
 * relation holds a list of PBReweard, its own begin and end strings, and an index. Each PBReweard
 * pairs an item sheet string with a ZigZag-encoded count. The time bounds are stored as raw
 * strings; nothing in these classes parses or compares them.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using ProtoBuf;


namespace ZentaRix
{
/// <summary>
/// The contract and XML type name is PBReweard exactly as spelled. Stored data refers to that name,
/// so it must not change independently of the data.
/// </summary>
[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"PBReweard")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="PBReweard")]
public class PBReweard : global::ProtoBuf.IExtensible
{
    public PBReweard() {}
    
    private string _item_sheet = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_sheet", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    [XmlAttribute("item_sheet")]
    public string item_sheet
    {
        get { return _item_sheet; }
        set { _item_sheet = value; }
    }
    private int _num = (int)0;
    /// <summary>
    /// ZigZag keeps a negative num such as -1 to one byte (encoded as 1). num is still a signed
    /// int, and nothing here rejects negative counts.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(0)]
    [XmlAttribute("num")]
    public int num
    {
        get { return _num; }
        set { _num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"PBRewardRelation")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="PBRewardRelation")]
public class PBRewardRelation : global::ProtoBuf.IExtensible
{
    public PBRewardRelation() {}
    
    /// <summary>
    /// Rewards keep list order. An empty list writes nothing under tag 1 and reads back as empty,
    /// not null.
    /// </summary>
    private System.Collections.Generic.List<PBReweard> _reward = new System.Collections.Generic.List<PBReweard>();
    [global::ProtoBuf.ProtoMember(1, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("reward", Order = 1)]
    public System.Collections.Generic.List<PBReweard> reward
    {
        get { return this._reward; }
        set { this._reward = value; }
    }
    /// <summary>
    /// begintime and endtime default to empty and are omitted when empty. Their format is whatever
    /// the consumer expects, since no parsing happens here.
    /// </summary>
    private string _begintime = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"begintime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    [XmlAttribute("begintime")]
    public string begintime
    {
        get { return _begintime; }
        set { _begintime = value; }
    }
    private string _endtime = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"endtime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    [XmlAttribute("endtime")]
    public string endtime
    {
        get { return _endtime; }
        set { _endtime = value; }
    }
    /// <summary>
    /// idx sits at tag 4 after the two strings, so its position in the class does not match its
    /// declaration position in any other class.
    /// </summary>
    private int _idx = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"idx", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(0)]
    [XmlAttribute("idx")]
    public int idx
    {
        get { return _idx; }
        set { _idx = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"PBQQReward")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="PBQQReward")]
public class PBQQReward : global::ProtoBuf.IExtensible
{
    public PBQQReward() {}
    
    /// <summary>
    /// Each relation is a nested message under tag 1, decoded in wire order into the list created
    /// at construction.
    /// </summary>
    private System.Collections.Generic.List<PBRewardRelation> _rewardrelation = new System.Collections.Generic.List<PBRewardRelation>();
    [global::ProtoBuf.ProtoMember(1, Name=@"rewardrelation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("rewardrelation", Order = 1)]
    public System.Collections.Generic.List<PBRewardRelation> rewardrelation
    {
        get { return this._rewardrelation; }
        set { this._rewardrelation = value; }
    }
    /// <summary>
    /// channel defaults to 0, and a 0 is never written.
    /// </summary>
    private int _channel = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(0)]
    [XmlAttribute("channel")]
    public int channel
    {
        get { return _channel; }
        set { _channel = value; }
    }
    private string _all_begin = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"all_begin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    [XmlAttribute("all_begin")]
    public string all_begin
    {
        get { return _all_begin; }
        set { _all_begin = value; }
    }
    private string _all_end = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"all_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    [XmlAttribute("all_end")]
    public string all_end
    {
        get { return _all_end; }
        set { _all_end = value; }
    }
    /// <summary>
    /// Keeps fields with tags that are not declared here, so data from a larger contract is not
    /// lost when this object is written again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}


}
