/*
 * Declares two contracts that protobuf-net and XmlSerializer can both read and write. PBCellAll is
 * the container: its repeated cell field holds PBCell messages nested under tag 1, next to a
 * default_cell_idx. Each PBCell carries an index, a PBFreeCellType state, an unlock money amount
 * and level, and two strings. Neither class runs any logic; the serializers only store values and
 * read them back.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using ProtoBuf;


namespace REP
{
/// <summary>
/// The numbers in the ProtoMember attributes, not the property names, identify each field in binary
/// data. They must stay fixed for stored or already-sent messages to keep decoding.
/// </summary>
[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"PBCell")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="PBCell")]
public class PBCell : global::ProtoBuf.IExtensible
{
    public PBCell() {}
    
    private int _idx = (int)0;
    /// <summary>
    /// With IsRequired false and DefaultValue(0), protobuf-net omits a 0 on write. A reader that
    /// finds no tag 1 keeps the field initializer. So the initializer and DefaultValue must stay
    /// equal, or a value equal to DefaultValue would come back as the initializer after a round
    /// trip.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idx", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(0)]
    [XmlAttribute("idx")]
    public int idx
    {
        get { return _idx; }
        set { _idx = value; }
    }
    private PBFreeCellType _is_free = PBFreeCellType.enPB_Free;
    /// <summary>
    /// The enum is written as a plain varint. enPB_Free is both the initializer and the
    /// DefaultValue, so a cell in that state adds no bytes and reads back as enPB_Free.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_free", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(PBFreeCellType.enPB_Free)]
    [XmlAttribute("is_free")]
    public PBFreeCellType is_free
    {
        get { return _is_free; }
        set { _is_free = value; }
    }
    private uint _unlock_money = (uint)0;
    /// <summary>
    /// A uint written with TwosComplement is an unsigned varint, so the whole 0 to 4294967295 range
    /// encodes without sign handling.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"unlock_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0L)]
    [XmlAttribute("unlock_money")]
    public uint unlock_money
    {
        get { return _unlock_money; }
        set { _unlock_money = value; }
    }
    private string _free_sheetid = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"free_sheetid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    [XmlAttribute("free_sheetid")]
    public string free_sheetid
    {
        get { return _free_sheetid; }
        set { _free_sheetid = value; }
    }
    private int _unlock_level = (int)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"unlock_level", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(0)]
    [XmlAttribute("unlock_level")]
    public int unlock_level
    {
        get { return _unlock_level; }
        set { _unlock_level = value; }
    }
    private string _default_item = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"default_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    [XmlAttribute("default_item")]
    public string default_item
    {
        get { return _default_item; }
        set { _default_item = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Holds fields whose tags this class does not declare, so data written with a larger contract
    /// survives being read and written again. The store is created only when createIfMissing is
    /// true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"PBCellAll")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="PBCellAll")]
public class PBCellAll : global::ProtoBuf.IExtensible
{
    public PBCellAll() {}
    
    /// <summary>
    /// The list exists from construction, so decoding adds each PBCell to it in wire order. An
    /// empty list writes nothing under tag 1 and reads back as an empty, non-null list.
    /// </summary>
    private System.Collections.Generic.List<PBCell> _cell = new System.Collections.Generic.List<PBCell>();
    [global::ProtoBuf.ProtoMember(1, Name=@"cell", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("cell", Order = 1)]
    public System.Collections.Generic.List<PBCell> cell
    {
        get { return this._cell; }
        set { this._cell = value; }
    }
    private int _default_cell_idx = (int)0;
    /// <summary>
    /// There is no check that this index matches the idx of any cell in the list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"default_cell_idx", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(0)]
    [XmlAttribute("default_cell_idx")]
    public int default_cell_idx
    {
        get { return _default_cell_idx; }
        set { _default_cell_idx = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}


}
