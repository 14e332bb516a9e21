/*
 * Describes consignment market data as nested messages. An initial snapshot holds a hot item list
 * and a consignment list, the consignment list holds individual entries, and an update message
 * pairs one entry with an action type. Each entry carries an id, price, price type, flag, sheet
 * name, quantity, expiry, account type and pet sheet id, and each hot item pairs a sheet id with a
 * purchase count. Nested members start as null and lists start empty, so a reader must check a
 * nested object before walking into it.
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

[System.Serializable, XmlType(TypeName = "PBMsgConsignInitData"), ProtoContract(Name = @"PBMsgConsignInitData")]
public partial class PBMsgConsignInitData : IExtensible
{
    /// <summary>
    /// Both nested messages start as null and the constructor creates neither, so
    /// hot_item_data.hot_item_list throws NullReferenceException on a new instance until an object
    /// is assigned or read in.
    /// </summary>
    private PBMsgHotItemList _hot_item_data;
    private PBMsgConsignList _consign_data_list;

    public PBMsgConsignInitData()
    {
    }

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    IExtension extensionObject;

    /// <summary>
    /// DefaultValue(null) lets XmlSerializer leave out the hot_item_data element entirely while it
    /// is null.
    /// </summary>
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    [XmlElement("hot_item_data", Order = 1)]
    public PBMsgHotItemList hot_item_data
    {
        get { return _hot_item_data; }
        set { _hot_item_data = value; }
    }

    [global::System.ComponentModel.DefaultValueAttribute(null)]
    [XmlElement("consign_data_list", Order = 2)]
    public PBMsgConsignList consign_data_list
    {
        get { return _consign_data_list; }
        set { _consign_data_list = value; }
    }
}

[System.Serializable, XmlType(TypeName = "PBMsgConsignList"), ProtoContract(Name = @"PBMsgConsignList")]
public partial class PBMsgConsignList : IExtensible
{
    public PBMsgConsignList()
    {
    }

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    IExtension extensionObject;
    /// <summary>
    /// Starts empty, so a list with no entries writes no consign_data elements and reads back as an
    /// empty list, not null.
    /// </summary>
    private List<PBConsignData> _consign_data = new List<PBConsignData>();

    [XmlElement("consign_data", Order = 1)]
    public List<PBConsignData> consign_data
    {
        get { return _consign_data; }
        set { _consign_data = value; }
    }
}

//一条寄售数据

[System.Serializable, XmlType(TypeName = "PBConsignData"), ProtoContract(Name = @"PBConsignData")]
public partial class PBConsignData : IExtensible
{
    private ulong _consign_id;
    private int _price;
    private int _price_type;
    private int _consign_flag;
    /// <summary>
    /// Starts as string.Empty to match DefaultValue(""), so an unnamed entry writes no sheet_name
    /// attribute and reads back as empty unless null is assigned.
    /// </summary>
    private string _sheet_name = string.Empty;
    private uint _quantity;
    /// <summary>
    /// An unsigned 32-bit value, and nothing in this class checks it against the current time or
    /// any other bound.
    /// </summary>
    private uint _expiration_time;
    private int _account_type;
    private int _pet_sheet_id;

    public PBConsignData()
    {
    }

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    IExtension extensionObject;

    /// <summary>
    /// Protobuf field 1, written as a plain varint: an id of 1 takes one byte, and ids at or above
    /// 2^63 take ten.
    /// </summary>
    [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
    [XmlAttribute("consign_id")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"consign_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong consign_id
    {
        get { return _consign_id; }
        set { _consign_id = value; }
    }

    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("price")]
    public int price
    {
        get { return _price; }
        set { _price = value; }
    }

    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("price_type")]
    public int price_type
    {
        get { return _price_type; }
        set { _price_type = value; }
    }

    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("consign_flag")]
    public int consign_flag
    {
        get { return _consign_flag; }
        set { _consign_flag = value; }
    }

    [global::System.ComponentModel.DefaultValueAttribute("")]
    [XmlAttribute("sheet_name")]
    public string sheet_name
    {
        get { return _sheet_name; }
        set { _sheet_name = value; }
    }

    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    [XmlAttribute("quantity")]
    public uint quantity
    {
        get { return _quantity; }
        set { _quantity = value; }
    }

    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    [XmlAttribute("expiration_time")]
    public uint expiration_time
    {
        get { return _expiration_time; }
        set { _expiration_time = value; }
    }

    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("account_type")]
    public int account_type
    {
        get { return _account_type; }
        set { _account_type = value; }
    }

    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("pet_sheet_id")]
    public int pet_sheet_id
    {
        get { return _pet_sheet_id; }
        set { _pet_sheet_id = value; }
    }
}

[System.Serializable, XmlType(TypeName = "PBMsgUpdateConsignData"), ProtoContract(Name = @"PBMsgUpdateConsignData")]
public partial class PBMsgUpdateConsignData : IExtensible
{
    /// <summary>
    /// Starts at ECONSIGNACTION_ADD, the value named in its DefaultValue, so an update built
    /// without setting actionType carries ECONSIGNACTION_ADD and XmlSerializer writes no actionType
    /// attribute for it.
    /// </summary>
    private EConsignActionType _actionType = EConsignActionType.ECONSIGNACTION_ADD;

    public PBMsgUpdateConsignData()
    {
    }

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    IExtension extensionObject;
    /// <summary>
    /// Starts as null, so an update whose entry was never assigned serializes with no consignInfo
    /// element.
    /// </summary>
    private PBConsignData _consignInfo;

    [global::System.ComponentModel.DefaultValueAttribute(EConsignActionType.ECONSIGNACTION_ADD)]
    [XmlAttribute("actionType")]
    public EConsignActionType actionType
    {
        get { return _actionType; }
        set { _actionType = value; }
    }

    [global::System.ComponentModel.DefaultValueAttribute(null)]
    [XmlElement("consignInfo", Order = 2)]
    public PBConsignData consignInfo
    {
        get { return _consignInfo; }
        set { _consignInfo = value; }
    }
}

//热门物品列表

[System.Serializable, XmlType(TypeName = "PBMsgHotItemList"), ProtoContract(Name = @"PBMsgHotItemList")]
public partial class PBMsgHotItemList : IExtensible
{
    public PBMsgHotItemList()
    {
    }

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    IExtension extensionObject;
    /// <summary>
    /// Starts empty, and protobuf-net appends each decoded hot item to the existing list, so
    /// reading into an instance that already holds items adds to them instead of replacing them.
    /// </summary>
    private List<PBMsgHotItem> _hot_item_list = new List<PBMsgHotItem>();

    /// <summary>
    /// Repeated field 1, with each item written as its own length-prefixed sub-message, so an empty
    /// list writes nothing at all.
    /// </summary>
    [XmlElement("hot_item_list", Order = 1)]
    [global::ProtoBuf.ProtoMember(1, Name=@"hot_item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<PBMsgHotItem> hot_item_list
    {
        get { return _hot_item_list; }
        set { _hot_item_list = value; }
    }
}

[System.Serializable, XmlType(TypeName = "PBMsgHotItem"), ProtoContract(Name = @"PBMsgHotItem")]
public partial class PBMsgHotItem : IExtensible
{
    private int _sheet_id;
    private int _buy_times;

    public PBMsgHotItem()
    {
    }

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    IExtension extensionObject;

    /// <summary>
    /// ZigZag keeps small negative sheet ids short: -3 is written as 5 and 3 as 6, one byte each.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sheet_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("sheet_id")]
    public int sheet_id
    {
        get { return _sheet_id; }
        set { _sheet_id = value; }
    }

    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("buy_times")]
    public int buy_times
    {
        get { return _buy_times; }
        set { _buy_times = value; }
    }
}
#endregion

}
