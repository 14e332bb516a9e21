/*
 * Holds configuration contracts for protobuf-net and XmlSerializer, arranged in two trees.
 * PBConfigMarryMarch has shared timing and board values plus a list of PBConfigMarryMarchItem.
 * Each item holds ordered command sets, an optional cost and an optional timeout set. Each set
 * holds PBConfigMarryMarchCommand entries with positions and destination points. PBConfigWedding
 * has prices, ticket counts, timings in seconds and a list of PBConfigWeddingDraw entries. Every
 * class only stores values: a field absent from the data reads back as its initializer, and a
 * value equal to its DefaultValue is not written.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using ProtoBuf;


namespace ZentaRix
{
/// <summary>
/// Root of the march tree. Its tags go from 11 straight to 13; each tag, not the order of
/// declaration, identifies a field on the wire. A new field needs a number not already used in this
/// class.
/// </summary>
[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"PBConfigMarryMarch")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="PBConfigMarryMarch")]
public class PBConfigMarryMarch : global::ProtoBuf.IExtensible
{
    public PBConfigMarryMarch() {}

    /// <summary>
    /// A repeated field with no DefaultValue. Decoding appends items to the list created at
    /// construction. In XML each item becomes its own march_list element, placed first because of
    /// Order = 1.
    /// </summary>
    private System.Collections.Generic.List<PBConfigMarryMarchItem> _march_list = new System.Collections.Generic.List<PBConfigMarryMarchItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"march_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("march_list", Order = 1)]
    public System.Collections.Generic.List<PBConfigMarryMarchItem> march_list
    {
        get { return this._march_list; }
        set { this._march_list = value; }
    }
    /// <summary>
    /// 600000 milliseconds is 600 seconds, ten minutes. Because the initializer equals
    /// DefaultValue, a stored 600000 is not written and is restored from the initializer on read. A
    /// configured 0 differs from the default, so it is written and kept.
    /// </summary>
    private int _march_alive_msecond = (int)600000;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"march_alive_msecond", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(600000)]
    [XmlAttribute("march_alive_msecond")]
    public int march_alive_msecond
    {
        get { return _march_alive_msecond; }
        set { _march_alive_msecond = value; }
    }
    /// <summary>
    /// This board value and the ones below default to 0, and a 0 is never written. A reader
    /// therefore cannot tell an absent tag from an explicit 0; both give 0.
    /// </summary>
    private int _board_exp_tick_second = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"board_exp_tick_second", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(0)]
    [XmlAttribute("board_exp_tick_second")]
    public int board_exp_tick_second
    {
        get { return _board_exp_tick_second; }
        set { _board_exp_tick_second = value; }
    }
    /// <summary>
    /// The name is kept as written because the proto Name and the XML attribute both use it.
    /// Changing either attribute text breaks reading existing XML, while renaming only the property
    /// does not.
    /// </summary>
    private int _board_exp_rudis = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"board_exp_rudis", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(0)]
    [XmlAttribute("board_exp_rudis")]
    public int board_exp_rudis
    {
        get { return _board_exp_rudis; }
        set { _board_exp_rudis = value; }
    }
    private int _board_exp_limit = (int)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"board_exp_limit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(0)]
    [XmlAttribute("board_exp_limit")]
    public int board_exp_limit
    {
        get { return _board_exp_limit; }
        set { _board_exp_limit = value; }
    }
    /// <summary>
    /// Fields ending in _second and _msecond are all plain ints. This class converts no units, so
    /// each value is stored exactly as decoded.
    /// </summary>
    private int _board_flower_tick_second = (int)0;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"board_flower_tick_second", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(0)]
    [XmlAttribute("board_flower_tick_second")]
    public int board_flower_tick_second
    {
        get { return _board_flower_tick_second; }
        set { _board_flower_tick_second = value; }
    }
    /// <summary>
    /// Tags 7 to 10 come in pairs: a buff value and a millisecond value for nor, then the same for
    /// sp. Each is independent and defaults to 0.
    /// </summary>
    private int _board_flower_nor_buff = (int)0;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"board_flower_nor_buff", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(0)]
    [XmlAttribute("board_flower_nor_buff")]
    public int board_flower_nor_buff
    {
        get { return _board_flower_nor_buff; }
        set { _board_flower_nor_buff = value; }
    }
    private int _board_flower_nor_msecond = (int)0;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"board_flower_nor_msecond", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(0)]
    [XmlAttribute("board_flower_nor_msecond")]
    public int board_flower_nor_msecond
    {
        get { return _board_flower_nor_msecond; }
        set { _board_flower_nor_msecond = value; }
    }
    private int _board_flower_sp_buff = (int)0;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"board_flower_sp_buff", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(0)]
    [XmlAttribute("board_flower_sp_buff")]
    public int board_flower_sp_buff
    {
        get { return _board_flower_sp_buff; }
        set { _board_flower_sp_buff = value; }
    }
    private int _board_flower_sp_msecond = (int)0;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"board_flower_sp_msecond", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(0)]
    [XmlAttribute("board_flower_sp_msecond")]
    public int board_flower_sp_msecond
    {
        get { return _board_flower_sp_msecond; }
        set { _board_flower_sp_msecond = value; }
    }
    private int _board_flower_rudis = (int)0;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"board_flower_rudis", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(0)]
    [XmlAttribute("board_flower_rudis")]
    public int board_flower_rudis
    {
        get { return _board_flower_rudis; }
        set { _board_flower_rudis = value; }
    }
    /// <summary>
    /// 60000 milliseconds is one minute. Like march_alive_msecond it has a nonzero default, so a
    /// reader given no tag 13 gets 60000, not 0.
    /// </summary>
    private int _board_link_notice_msecond = (int)60000;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"board_link_notice_msecond", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(60000)]
    [XmlAttribute("board_link_notice_msecond")]
    public int board_link_notice_msecond
    {
        get { return _board_link_notice_msecond; }
        set { _board_link_notice_msecond = value; }
    }
    /// <summary>
    /// Tags 14 and 15 are another buff and time pair. Both default to 0 and are omitted when 0.
    /// </summary>
    private int _board_flower_mount_buff = (int)0;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"board_flower_mount_buff", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(0)]
    [XmlAttribute("board_flower_mount_buff")]
    public int board_flower_mount_buff
    {
        get { return _board_flower_mount_buff; }
        set { _board_flower_mount_buff = value; }
    }
    private int _board_flower_mount_buff_time = (int)0;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"board_flower_mount_buff_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(0)]
    [XmlAttribute("board_flower_mount_buff_time")]
    public int board_flower_mount_buff_time
    {
        get { return _board_flower_mount_buff_time; }
        set { _board_flower_mount_buff_time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Keeps fields with tags this class does not declare, so a round trip through an older copy of
    /// the contract does not drop them. The store is created only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
/// <summary>
/// One entry of march_list. type uses ZigZag: -1 maps to 1 and takes one varint byte, where a
/// Default-encoded negative int takes ten. Switching the format would make existing data decode to
/// different numbers.
/// </summary>
[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"PBConfigMarryMarchItem")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="PBConfigMarryMarchItem")]
public class PBConfigMarryMarchItem : global::ProtoBuf.IExtensible
{
    public PBConfigMarryMarchItem() {}
    
    private int _type = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(0)]
    [XmlAttribute("type")]
    public int type
    {
        get { return _type; }
        set { _type = value; }
    }
    /// <summary>
    /// The wire order follows the list order. XML Order = 2 places these elements before cost_list
    /// (3) and timeout_command_set (6).
    /// </summary>
    private System.Collections.Generic.List<PBConfigMarryMarchCommandSet> _command_set_list = new System.Collections.Generic.List<PBConfigMarryMarchCommandSet>();
    [global::ProtoBuf.ProtoMember(2, Name=@"command_set_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("command_set_list", Order = 2)]
    public System.Collections.Generic.List<PBConfigMarryMarchCommandSet> command_set_list
    {
        get { return this._command_set_list; }
        set { this._command_set_list = value; }
    }
    /// <summary>
    /// An optional nested message defaulting to null. An item without a cost writes no tag 3 and
    /// reads back null, so readers of cost_list get null when none was set.
    /// </summary>
    private PBConfigMarriageCost _cost_list = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cost_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    [XmlElement("cost_list", Order = 3)]
    public PBConfigMarriageCost cost_list
    {
        get { return _cost_list; }
        set { _cost_list = value; }
    }
    private string _ride_group_name = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ride_group_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    [XmlAttribute("ride_group_name")]
    public string ride_group_name
    {
        get { return _ride_group_name; }
        set { _ride_group_name = value; }
    }
    /// <summary>
    /// Both this string and ride_group_name default to empty and are omitted when empty. They are
    /// stored as given, without lookup or validation.
    /// </summary>
    private string _board_exp_table = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"board_exp_table", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    [XmlAttribute("board_exp_table")]
    public string board_exp_table
    {
        get { return _board_exp_table; }
        set { _board_exp_table = value; }
    }
    /// <summary>
    /// A single command set held apart from command_set_list. It defaults to null and is written
    /// only when assigned, in the same way as cost_list.
    /// </summary>
    private PBConfigMarryMarchCommandSet _timeout_command_set = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"timeout_command_set", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    [XmlElement("timeout_command_set", Order = 6)]
    public PBConfigMarryMarchCommandSet timeout_command_set
    {
        get { return _timeout_command_set; }
        set { _timeout_command_set = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
/// <summary>
/// A group of commands with a start offset. start_mic_second defaults to 0. command_list keeps
/// commands in the order they were added or decoded, and that order is what is serialized.
/// </summary>
[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"PBConfigMarryMarchCommandSet")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="PBConfigMarryMarchCommandSet")]
public class PBConfigMarryMarchCommandSet : global::ProtoBuf.IExtensible
{
    public PBConfigMarryMarchCommandSet() {}

    private int _start_mic_second = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"start_mic_second", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(0)]
    [XmlAttribute("start_mic_second")]
    public int start_mic_second
    {
        get { return _start_mic_second; }
        set { _start_mic_second = value; }
    }
    /// <summary>
    /// Each command is a nested message under tag 2. An empty list writes nothing and decodes back
    /// as an empty, non-null list.
    /// </summary>
    private System.Collections.Generic.List<PBConfigMarryMarchCommand> _command_list = new System.Collections.Generic.List<PBConfigMarryMarchCommand>();
    [global::ProtoBuf.ProtoMember(2, Name=@"command_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("command_list", Order = 2)]
    public System.Collections.Generic.List<PBConfigMarryMarchCommand> command_list
    {
        get { return this._command_list; }
        set { this._command_list = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
/// <summary>
/// One step of a march set: a name, a ZigZag-encoded position, a group name, a map id, a sleep in
/// milliseconds and any number of destination points.
/// </summary>
[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"PBConfigMarryMarchCommand")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="PBConfigMarryMarchCommand")]
public class PBConfigMarryMarchCommand : global::ProtoBuf.IExtensible
{
    public PBConfigMarryMarchCommand() {}

    /// <summary>
    /// The proto Name and the XML attribute are both comand_name exactly as spelled. Existing data
    /// must use that spelling, and changing the attribute text stops it from reading.
    /// </summary>
    private string _comand_name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"comand_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    [XmlAttribute("comand_name")]
    public string comand_name
    {
        get { return _comand_name; }
        set { _comand_name = value; }
    }
    private int _pos_x = (int)0;
    /// <summary>
    /// ZigZag maps 0 to 0, -1 to 1, 1 to 2 and -2 to 3, so coordinates on either side of zero stay
    /// short. pos_y uses the same format, so both axes must stay ZigZag together.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos_x", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(0)]
    [XmlAttribute("pos_x")]
    public int pos_x
    {
        get { return _pos_x; }
        set { _pos_x = value; }
    }
    private int _pos_y = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pos_y", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(0)]
    [XmlAttribute("pos_y")]
    public int pos_y
    {
        get { return _pos_y; }
        set { _pos_y = value; }
    }
    private string _group_name = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"group_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    [XmlAttribute("group_name")]
    public string group_name
    {
        get { return _group_name; }
        set { _group_name = value; }
    }
    private int _map_id = (int)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(0)]
    [XmlAttribute("map_id")]
    public int map_id
    {
        get { return _map_id; }
        set { _map_id = value; }
    }
    /// <summary>
    /// A plain int of milliseconds, default 0. A negative value is accepted as is but costs ten
    /// bytes under the Default format.
    /// </summary>
    private int _sleep_msecond = (int)0;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sleep_msecond", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(0)]
    [XmlAttribute("sleep_msecond")]
    public int sleep_msecond
    {
        get { return _sleep_msecond; }
        set { _sleep_msecond = value; }
    }
    /// <summary>
    /// Holds PBTemplateVector2d points under tag 7 in list order. An absent tag leaves the empty
    /// list from construction in place.
    /// </summary>
    private System.Collections.Generic.List<PBTemplateVector2d> _dest_pos = new System.Collections.Generic.List<PBTemplateVector2d>();
    [global::ProtoBuf.ProtoMember(7, Name=@"dest_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("dest_pos", Order = 7)]
    public System.Collections.Generic.List<PBTemplateVector2d> dest_pos
    {
        get { return this._dest_pos; }
        set { this._dest_pos = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
/// <summary>
/// One draw option for PBConfigWedding.wedding_draw. type, sheet, price and maximum count all
/// default to 0 or empty and are not written while they keep those values.
/// </summary>
[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"PBConfigWeddingDraw")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="PBConfigWeddingDraw")]
public class PBConfigWeddingDraw : global::ProtoBuf.IExtensible
{
    public PBConfigWeddingDraw() {}
    
    private int _draw_type = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"draw_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(0)]
    [XmlAttribute("draw_type")]
    public int draw_type
    {
        get { return _draw_type; }
        set { _draw_type = value; }
    }
    private string _draw_sheet = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"draw_sheet", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    [XmlAttribute("draw_sheet")]
    public string draw_sheet
    {
        get { return _draw_sheet; }
        set { _draw_sheet = value; }
    }
    private int _draw_price = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"draw_price", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(0)]
    [XmlAttribute("draw_price")]
    public int draw_price
    {
        get { return _draw_price; }
        set { _draw_price = value; }
    }
    private int _max_draw_times = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"max_draw_times", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(0)]
    [XmlAttribute("max_draw_times")]
    public int max_draw_times
    {
        get { return _max_draw_times; }
        set { _max_draw_times = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
/// <summary>
/// Wedding settings. Unlike the march tree, many fields have nonzero defaults, so an empty message
/// still reads back with 10 tickets, 10000000 for each price and the timings shown below.
/// </summary>
[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"PBConfigWedding")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="PBConfigWedding")]
public class PBConfigWedding : global::ProtoBuf.IExtensible
{
    public PBConfigWedding() {}
    
    /// <summary>
    /// DefaultValue(typeof(int), "10000000") converts the string to the int 10000000, which matches
    /// the initializer. When changing this default, update both together; wedding_buy_ticket_price
    /// follows the same rule.
    /// </summary>
    private int _wedding_create_price = (int)10000000;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"wedding_create_price", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(typeof(int), "10000000")]
    [XmlAttribute("wedding_create_price")]
    public int wedding_create_price
    {
        get { return _wedding_create_price; }
        set { _wedding_create_price = value; }
    }
    /// <summary>
    /// The default is a string constant shared by the initializer and DefaultValue. A message
    /// without tag 2 reads back that exact string.
    /// </summary>
    private string _wedding_dg_sheet = "437401000.dungeon";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"wedding_dg_sheet", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("437401000.dungeon")]
    [XmlAttribute("wedding_dg_sheet")]
    public string wedding_dg_sheet
    {
        get { return _wedding_dg_sheet; }
        set { _wedding_dg_sheet = value; }
    }
    /// <summary>
    /// Both ticket counts below default to 10. They are separate fields, so changing one does not
    /// change the other.
    /// </summary>
    private int _wedding_default_ticket_num = (int)10;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"wedding_default_ticket_num", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(10)]
    [XmlAttribute("wedding_default_ticket_num")]
    public int wedding_default_ticket_num
    {
        get { return _wedding_default_ticket_num; }
        set { _wedding_default_ticket_num = value; }
    }
    private int _wedding_buy_ticket_price = (int)10000000;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"wedding_buy_ticket_price", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(typeof(int), "10000000")]
    [XmlAttribute("wedding_buy_ticket_price")]
    public int wedding_buy_ticket_price
    {
        get { return _wedding_buy_ticket_price; }
        set { _wedding_buy_ticket_price = value; }
    }
    private int _wedding_ticketnum_every_buy = (int)10;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"wedding_ticketnum_every_buy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(10)]
    [XmlAttribute("wedding_ticketnum_every_buy")]
    public int wedding_ticketnum_every_buy
    {
        get { return _wedding_ticketnum_every_buy; }
        set { _wedding_ticketnum_every_buy = value; }
    }
    /// <summary>
    /// By default remind_wedding_sec (1500) is 30 seconds below auto_wedding_sec (1530). Nothing
    /// here checks their order, so only the configured values keep that relation.
    /// </summary>
    private int _remind_wedding_sec = (int)1500;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"remind_wedding_sec", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(1500)]
    [XmlAttribute("remind_wedding_sec")]
    public int remind_wedding_sec
    {
        get { return _remind_wedding_sec; }
        set { _remind_wedding_sec = value; }
    }
    private int _auto_wedding_sec = (int)1530;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"auto_wedding_sec", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(1530)]
    [XmlAttribute("auto_wedding_sec")]
    public int auto_wedding_sec
    {
        get { return _auto_wedding_sec; }
        set { _auto_wedding_sec = value; }
    }
    /// <summary>
    /// The 600-second default of wedding_exp_end_sec equals 20 intervals of this 30-second default.
    /// Both are independent ints and either can be configured alone.
    /// </summary>
    private int _wedding_exp_interval_sec = (int)30;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"wedding_exp_interval_sec", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(30)]
    [XmlAttribute("wedding_exp_interval_sec")]
    public int wedding_exp_interval_sec
    {
        get { return _wedding_exp_interval_sec; }
        set { _wedding_exp_interval_sec = value; }
    }
    private int _wedding_exp_end_sec = (int)600;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"wedding_exp_end_sec", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(600)]
    [XmlAttribute("wedding_exp_end_sec")]
    public int wedding_exp_end_sec
    {
        get { return _wedding_exp_end_sec; }
        set { _wedding_exp_end_sec = value; }
    }
    private string _wedding_exp_table = "";
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"wedding_exp_table", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    [XmlAttribute("wedding_exp_table")]
    public string wedding_exp_table
    {
        get { return _wedding_exp_table; }
        set { _wedding_exp_table = value; }
    }
    /// <summary>
    /// Default 100. Like the other nonzero defaults, it is written only when a different value is
    /// set.
    /// </summary>
    private int _wedding_soft_max_ticket = (int)100;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"wedding_soft_max_ticket", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(100)]
    [XmlAttribute("wedding_soft_max_ticket")]
    public int wedding_soft_max_ticket
    {
        get { return _wedding_soft_max_ticket; }
        set { _wedding_soft_max_ticket = value; }
    }
    /// <summary>
    /// A repeated string field: one candy_npc XML element per entry and one tag-12 record per
    /// string in binary. It starts empty and has no DefaultValue.
    /// </summary>
    private System.Collections.Generic.List<string> _candy_npc = new System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(12, Name=@"candy_npc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("candy_npc", Order = 12)]
    public System.Collections.Generic.List<string> candy_npc
    {
        get { return this._candy_npc; }
        set { this._candy_npc = value; }
    }
    /// <summary>
    /// The initializer and DefaultValue are both 87654, so exactly that value is omitted on write
    /// and restored on read.
    /// </summary>
    private int _candy_price = (int)87654;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"candy_price", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(87654)]
    [XmlAttribute("candy_price")]
    public int candy_price
    {
        get { return _candy_price; }
        set { _candy_price = value; }
    }
    private int _eat_candy_num_limit = (int)6;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"eat_candy_num_limit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(6)]
    [XmlAttribute("eat_candy_num_limit")]
    public int eat_candy_num_limit
    {
        get { return _eat_candy_num_limit; }
        set { _eat_candy_num_limit = value; }
    }
    private string _candy_npc_sheet = "";
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"candy_npc_sheet", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    [XmlAttribute("candy_npc_sheet")]
    public string candy_npc_sheet
    {
        get { return _candy_npc_sheet; }
        set { _candy_npc_sheet = value; }
    }
    /// <summary>
    /// Draw entries keep list order. Each is a nested PBConfigWeddingDraw under tag 16, and XML
    /// Order = 16 places them after candy_npc.
    /// </summary>
    private System.Collections.Generic.List<PBConfigWeddingDraw> _wedding_draw = new System.Collections.Generic.List<PBConfigWeddingDraw>();
    [global::ProtoBuf.ProtoMember(16, Name=@"wedding_draw", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("wedding_draw", Order = 16)]
    public System.Collections.Generic.List<PBConfigWeddingDraw> wedding_draw
    {
        get { return this._wedding_draw; }
        set { this._wedding_draw = value; }
    }
    /// <summary>
    /// Default 1200. Tags 17 to 19 were declared after the draw list and are independent of it.
    /// </summary>
    private int _wedding_exp_cnt_limit = (int)1200;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"wedding_exp_cnt_limit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(1200)]
    [XmlAttribute("wedding_exp_cnt_limit")]
    public int wedding_exp_cnt_limit
    {
        get { return _wedding_exp_cnt_limit; }
        set { _wedding_exp_cnt_limit = value; }
    }
    private int _wedding_couple_buff = (int)0;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"wedding_couple_buff", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(0)]
    [XmlAttribute("wedding_couple_buff")]
    public int wedding_couple_buff
    {
        get { return _wedding_couple_buff; }
        set { _wedding_couple_buff = value; }
    }
    /// <summary>
    /// Default 3. A configured 0 differs from the default, so it is written and reads back as 0.
    /// </summary>
    private int _candy_npc_birth_quantity = (int)3;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"candy_npc_birth_quantity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(3)]
    [XmlAttribute("candy_npc_birth_quantity")]
    public int candy_npc_birth_quantity
    {
        get { return _candy_npc_birth_quantity; }
        set { _candy_npc_birth_quantity = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}


}
