/*
 * Notice message with two repeated lists, team pages and TProDataItem entries, and an integer
 * total_score, together with the TProDataItem type that the second list holds. The lists are
 * created with the object and exposed only through getters, so both serializers fill them by
 * adding to the existing instance. TProDataItem is a pair of signed ints, func_type and value.
 */
namespace ZentaRix
{
  
  using System;
  using System.Collections.Generic;
  using System.Xml.Serialization;
  using XmlAttr = System.Xml.Serialization.XmlAttributeAttribute;
  using ProtoBuf;
  using global::System.ComponentModel;
  
  [Serializable,XmlType(TypeName="PBMsgMagicPetTeamSlotChangeNotice"), ProtoContract(Name=@"PBMsgMagicPetTeamSlotChangeNotice")]
  public class PBMsgMagicPetTeamSlotChangeNotice : IExtensible
  {
    public PBMsgMagicPetTeamSlotChangeNotice() {}
    
    /// <summary>
    /// Readonly and never null. An empty list writes no protobuf bytes and no XML elements. Each
    /// page is written as its own field-1 record under tag 0x0A.
    /// </summary>
    private readonly List<PBMagicPetTeamPage> _team_page_list = new List<PBMagicPetTeamPage>();
    /// <summary>
    /// Because XmlElement is placed on a list, items become sibling elements named team_page_list
    /// with no wrapper. Once one element member has an Order, XmlSerializer requires all element
    /// members to have one.
    /// </summary>
    [XmlElement(ElementName="team_page_list", Order = 1)]
    [ProtoMember(1, DataFormat = DataFormat.Default)]
    public List<PBMagicPetTeamPage> team_page_list
    {
      get { return _team_page_list; }
    }
  
    /// <summary>
    /// Entries go out as repeated field-2 records under tag 0x12, each a nested TProDataItem.
    /// protobuf-net adds decoded entries to this list instead of replacing it.
    /// </summary>
    private readonly List<TProDataItem> _proData_list = new List<TProDataItem>();
    [XmlElement(ElementName="proData_list", Order = 2)]
    [ProtoMember(2, DataFormat = DataFormat.Default)]
    public List<TProDataItem> proData_list
    {
      get { return _proData_list; }
    }
  
    /// <summary>
    /// Field 3, tag 0x18; a total of 0 is not written and reads back as 0.
    /// </summary>
    private int _total_score = default(int);
    [XmlAttribute("total_score")]
    [ProtoMember(3, IsRequired = false, Name=@"total_score", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int total_score
    {
      get { return _total_score; }
      set { _total_score = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Pair of ints used as the elements of proData_list: func_type is field 1 and value is field 2,
  /// both also written as XML attributes.
  /// </summary>
  [Serializable,XmlType(TypeName="TProDataItem"), ProtoContract(Name=@"TProDataItem")]
  public class TProDataItem : IExtensible
  {
    public TProDataItem() {}
    
    private int _func_type = default(int);
    [XmlAttribute("func_type")]
    [ProtoMember(1, IsRequired = false, Name=@"func_type", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int func_type
    {
      get { return _func_type; }
      set { _func_type = value; }
    }
    private int _value = default(int);
    [XmlAttribute("value")]
    [ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int value
    {
      get { return _value; }
      // Inside this setter the bare word value is the setter parameter, not the property, so the
      // assignment stores the incoming int; outside the accessor, value refers to the property.
      set { _value = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
