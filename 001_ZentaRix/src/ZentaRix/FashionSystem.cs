/*
 * Declares wire contracts for mount fashion, fashion pricing configuration, rune upgrade, rune
 * enchant, mount flight and rune lottery exchanges. Each class is a plain property bag that
 * protobuf-net reads and writes by the tag numbers in its ProtoMember attributes, and that
 * XmlSerializer can also map through the Xml attributes. Most request classes have a matching
 * response carrying ret_code, and the rune and fashion-exchange responses also echo the request's
 * index fields and add the resulting object. The configuration classes nest four deep:
 * PBFashionCfgList holds PBFashionCfg, which holds PBOneFashionCfg, which holds PBPrice.
 */
using scg = global::System.Collections.Generic;
namespace ZentaRix {
  #region Messages
  /// <summary>
  /// Unlike the paired messages below, this one has no request partner and no ret_code; it carries
  /// the chosen indices together with the resulting PBMsgMountFashion, so a receiver gets both the
  /// index and the object in a single message.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = "PBMsgFashionChangeNotice")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgFashionChangeNotice")]
  [global::System.Serializable]
  public class PBMsgFashionChangeNotice : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Unsigned and written as a plain varint (TwosComplement), while the rune messages type
    /// mount_slotid as a ZigZag int, so the two are not interchangeable on the wire: a 3 written
    /// here would read back as -2 through a ZigZag int field.
    /// </summary>
    private uint _mount_slotid;
    /// <summary>
    /// With IsRequired false and a zero default, an absent tag leaves the field at 0, so a receiver
    /// cannot tell slot 0 apart from a slot that was never sent.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="mount_slotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(0L)]
    [global::System.Xml.Serialization.XmlAttributeAttribute("mount_slotid")]
    public uint mount_slotid {
      get { return _mount_slotid; }
      set { _mount_slotid = value; }
    }
    /// <summary>
    /// Same unsigned varint encoding as mount_slotid, under tag 2; it is independent of show_index
    /// and nothing here keeps the two in step.
    /// </summary>
    private uint _fashion_index;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="fashion_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(0L)]
    [global::System.Xml.Serialization.XmlAttributeAttribute("fashion_index")]
    public uint fashion_index {
      get { return _fashion_index; }
      set { _fashion_index = value; }
    }
    /// <summary>
    /// Stays null when tag 3 is absent; no code in this class creates the object, so readers need a
    /// null check before using it.
    /// </summary>
    private PBMsgMountFashion _mount_fashion;
    /// <summary>
    /// DataFormat.Default makes this a length-prefixed nested message; as an XmlElement with Order
    /// 3 it is written as a child element, while the scalar properties become XML attributes, which
    /// carry no order.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name="mount_fashion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    [global::System.Xml.Serialization.XmlElementAttribute("mount_fashion", Order = 3)]
    public PBMsgMountFashion mount_fashion {
      get { return _mount_fashion; }
      set { _mount_fashion = value; }
    }
    
    /// <summary>
    /// Declared with a blank line apart from the others but encoded the same way, as tag 4 with a
    /// zero default.
    /// </summary>
    private uint _show_index;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name="show_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(0L)]
    [global::System.Xml.Serialization.XmlAttributeAttribute("show_index")]
    public uint show_index {
      get { return _show_index; }
      set { _show_index = value; }
    }
    /// <summary>
    /// Holds fields whose tags this class does not declare, so data under unknown tags survives a
    /// decode and re-encode instead of being dropped.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so the method is reachable only through an IExtensible
    /// reference; the Extensible helper creates the backing object only when createIfMissing is
    /// true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Tags start at 2 and tag 1 is never declared, so a value that arrives under tag 1 ends up in
  /// the extension object rather than in any property.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = "PBPrice")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBPrice")]
  [global::System.Serializable]
  public class PBPrice : global::ProtoBuf.IExtensible
   {
    /// <summary>
    /// A plain unsigned code with no range check in this class; the meaning of each value lies with
    /// whatever reads it.
    /// </summary>
    private uint _timetype;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "timetype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(0L)]
    [global::System.Xml.Serialization.XmlAttributeAttribute("timetype")]
    public uint timetype {
      get { return _timetype; }
      set { _timetype = value; }
    }
    /// <summary>
    /// Unsigned, so no negative amount can be represented, while values above int.MaxValue
    /// (2147483647) still fit, up to 4294967295.
    /// </summary>
    private uint _price;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(0L)]
    [global::System.Xml.Serialization.XmlAttributeAttribute("price")]
    public uint price {
      get { return _price; }
      set { _price = value; }
    }
    
    /// <summary>
    /// Tag 4, encoded and defaulted like timetype; the three properties are independent and none
    /// constrains another.
    /// </summary>
    private uint _pricetype;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "pricetype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(0L)]
    [global::System.Xml.Serialization.XmlAttributeAttribute("pricetype")]
    public uint pricetype {
      get { return _pricetype; }
      set { _pricetype = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One fashionindex paired with any number of PBPrice rows, so one fashion can offer several time
  /// or price options; duplicate rows or indices are not rejected here.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = "PBOneFashionCfg")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBOneFashionCfg")]
  [global::System.Serializable]
  public class PBOneFashionCfg : global::ProtoBuf.IExtensible
   {
    private uint _fashionindex;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "fashionindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(0L)]
    [global::System.Xml.Serialization.XmlAttributeAttribute("fashionindex")]
    public uint fashionindex {
      get { return _fashionindex; }
      set { _fashionindex = value; }
    }
    /// <summary>
    /// Starts as an empty list so reading price after construction yields a list rather than null,
    /// unless the setter assigns null; on decode each repeated tag-2 entry is appended to this
    /// list.
    /// </summary>
    private scg::List<PBPrice> _price = new scg::List<PBPrice>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name = "price", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElementAttribute("price", Order = 2)]
    public scg::List<PBPrice> price {
      get { return _price; }
      set { _price = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Groups fashion entries under one mount_sheetid; nothing in the class checks that the sheet id
  /// is unique across a PBFashionCfgList.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = "PBFashionCfg")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBFashionCfg")]
  [global::System.Serializable]
  public class PBFashionCfg : global::ProtoBuf.IExtensible
   {
    /// <summary>
    /// A zero default means a group decoded without tag 1 reports sheet 0.
    /// </summary>
    private uint _mount_sheetid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "mount_sheetid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(0L)]
    [global::System.Xml.Serialization.XmlAttributeAttribute("mount_sheetid")]
    public uint mount_sheetid {
      get { return _mount_sheetid; }
      set { _mount_sheetid = value; }
    }
    /// <summary>
    /// Peers see only tag 2 and the XML element name oneFashioncfg, so renaming the C# property is
    /// harmless but editing either attribute changes the contract.
    /// </summary>
    private scg::List<PBOneFashionCfg> _oneFashioncfg = new scg::List<PBOneFashionCfg>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name = "oneFashioncfg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElementAttribute("oneFashioncfg", Order = 2)]
    public scg::List<PBOneFashionCfg> oneFashioncfg {
      get { return _oneFashioncfg; }
      set { _oneFashioncfg = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Top of the configuration tree: decoding it fills fashionlist, each PBFashionCfg fills its
  /// oneFashioncfg, and each of those fills its price list, giving three levels of repeated nested
  /// messages.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = "PBFashionCfgList")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBFashionCfgList")]
  [global::System.Serializable]
  public class PBFashionCfgList : global::ProtoBuf.IExtensible
   {
    /// <summary>
    /// Repeated tag 1; decoding into an instance that already holds entries appends to them rather
    /// than replacing them, so reuse a fresh instance when a full replacement is wanted.
    /// </summary>
    private scg::List<PBFashionCfg> _fashionlist = new scg::List<PBFashionCfg>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name = "fashionlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElementAttribute("fashionlist", Order = 1)]
    public scg::List<PBFashionCfg> fashionlist {
      get { return _fashionlist; }
      set { _fashionlist = value; }
    }
    /// <summary>
    /// Shared by none of the nested objects: each level keeps its own extension object for its own
    /// unknown tags.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Names a rune by its mount slot plus its rune slot; the response returns both values so the
  /// reply can be tied to the slot pair it answers.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = "PBMsgRuneClassUpRequest")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgRuneClassUpRequest")]
  [global::System.Serializable]
  public class PBMsgRuneClassUpRequest : global::ProtoBuf.IExtensible
   {
    /// <summary>
    /// ZigZag maps -1 to 1 and 1 to 2, so small negative slot ids stay a single byte, whereas
    /// TwosComplement would write -1 as ten bytes.
    /// </summary>
    private int _mount_slotid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "mount_slotid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("mount_slotid")]
    public int mount_slotid {
      get { return _mount_slotid; }
      set { _mount_slotid = value; }
    }
    /// <summary>
    /// The rune slot is unsigned, unlike the signed mount slot beside it, so it cannot carry a
    /// negative sentinel.
    /// </summary>
    private uint _rune_slotid;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "rune_slotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(0L)]
    [global::System.Xml.Serialization.XmlAttributeAttribute("rune_slotid")]
    public uint rune_slotid {
      get { return _rune_slotid; }
      set { _rune_slotid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Echoes both slot ids from the request and adds ret_code and the resulting rune_item.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = "PBMsgRuneClassUpResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgRuneClassUpResponse")]
  [global::System.Serializable]
  public class PBMsgRuneClassUpResponse : global::ProtoBuf.IExtensible
   {
    /// <summary>
    /// This ret_code uses TwosComplement while every other ret_code in these messages uses ZigZag;
    /// a -1 here is written as a ten-byte varint, and a peer must decode with the same format to
    /// read back -1.
    /// </summary>
    private int _ret_code;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("ret_code")]
    public int ret_code {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// Tag 2 here, whereas the request places mount_slotid at tag 1; tags are scoped to each class,
    /// so the shift does not matter as long as both sides share these contracts.
    /// </summary>
    private int _mount_slotid;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "mount_slotid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("mount_slotid")]
    public int mount_slotid {
      get { return _mount_slotid; }
      set { _mount_slotid = value; }
    }
    private uint _rune_slotid;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "rune_slotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(0L)]
    [global::System.Xml.Serialization.XmlAttributeAttribute("rune_slotid")]
    public uint rune_slotid {
      get { return _rune_slotid; }
      set { _rune_slotid = value; }
    }
    /// <summary>
    /// Null unless tag 4 was present on decode, so check it before reading, whatever ret_code says.
    /// </summary>
    private PBMsgItem _rune_item;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "rune_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    [global::System.Xml.Serialization.XmlElementAttribute("rune_item", Order = 4)]
    public PBMsgItem rune_item {
      get { return _rune_item; }
      set { _rune_item = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Asks for one fashion index on one mount slot; both values are signed ZigZag ints.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = "PBMsgMountFashionExchangeRequest")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgMountFashionExchangeRequest")]
  [global::System.Serializable]
  public class PBMsgMountFashionExchangeRequest : global::ProtoBuf.IExtensible
   {
    /// <summary>
    /// Spelled mount_slotidx, unlike mount_slotid in the rune messages, and the proto and XML names
    /// repeat that spelling, so it is part of both contracts.
    /// </summary>
    private int _mount_slotidx;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "mount_slotidx", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("mount_slotidx")]
    public int mount_slotidx {
      get { return _mount_slotidx; }
      set { _mount_slotidx = value; }
    }
    /// <summary>
    /// Signed here but unsigned as fashion_index in PBMsgFashionChangeNotice, so copying between
    /// them needs a cast, and an unchecked cast turns -1 into 4294967295.
    /// </summary>
    private int _fashion_idx;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "fashion_idx", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("fashion_idx")]
    public int fashion_idx {
      get { return _fashion_idx; }
      set { _fashion_idx = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Returns the request's two indices at tags 2 and 3 plus the resulting mount fashion at tag 4,
  /// with ret_code first at tag 1.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = "PBMsgMountFashionExchangeResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgMountFashionExchangeResponse")]
  [global::System.Serializable]
  public class PBMsgMountFashionExchangeResponse : global::ProtoBuf.IExtensible
   {
    /// <summary>
    /// ZigZag, so a negative code such as -5 costs one byte (encoded as 9).
    /// </summary>
    private int _ret_code;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("ret_code")]
    public int ret_code {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private int _mount_slotidx;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "mount_slotidx", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("mount_slotidx")]
    public int mount_slotidx {
      get { return _mount_slotidx; }
      set { _mount_slotidx = value; }
    }
    private int _fashion_idx;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "fashion_idx", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("fashion_idx")]
    public int fashion_idx {
      get { return _fashion_idx; }
      set { _fashion_idx = value; }
    }
    /// <summary>
    /// Null when the reply carries no tag 4; the XML Order 4 places it after any elements with
    /// lower Order.
    /// </summary>
    private PBMsgMountFashion _mount_fashion;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "mount_fashion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    [global::System.Xml.Serialization.XmlElementAttribute("mount_fashion", Order = 4)]
    public PBMsgMountFashion mount_fashion {
      get { return _mount_fashion; }
      set { _mount_fashion = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Adds an is_lock flag to the mount and rune slot pair used by the other rune requests.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = "PBMsgRuneEnchantRequest")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgRuneEnchantRequest")]
  [global::System.Serializable]
  public class PBMsgRuneEnchantRequest : global::ProtoBuf.IExtensible
   {
    /// <summary>
    /// A bool goes on the wire as varint 0 or 1; with a false default, an unset flag and an
    /// explicit false read back identically.
    /// </summary>
    private bool _is_lock;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "is_lock", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("is_lock")]
    public bool is_lock {
      get { return _is_lock; }
      set { _is_lock = value; }
    }
    /// <summary>
    /// Tag 2 in this request, because is_lock takes tag 1.
    /// </summary>
    private int _mount_slotid;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "mount_slotid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("mount_slotid")]
    public int mount_slotid {
      get { return _mount_slotid; }
      set { _mount_slotid = value; }
    }
    private uint _rune_slotid;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "rune_slotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(0L)]
    [global::System.Xml.Serialization.XmlAttributeAttribute("rune_slotid")]
    public uint rune_slotid {
      get { return _rune_slotid; }
      set { _rune_slotid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Drops is_lock and returns only ret_code, both slot ids and the resulting rune_item.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = "PBMsgRuneEnchantResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgRuneEnchantResponse")]
  [global::System.Serializable]
  public class PBMsgRuneEnchantResponse : global::ProtoBuf.IExtensible
   {
    private int _ret_code;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("ret_code")]
    public int ret_code {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private int _mount_slotid;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "mount_slotid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("mount_slotid")]
    public int mount_slotid {
      get { return _mount_slotid; }
      set { _mount_slotid = value; }
    }
    private uint _rune_slotid;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "rune_slotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(0L)]
    [global::System.Xml.Serialization.XmlAttributeAttribute("rune_slotid")]
    public uint rune_slotid {
      get { return _rune_slotid; }
      set { _rune_slotid = value; }
    }
    /// <summary>
    /// Null when tag 4 is absent, as in the other responses that carry rune_item.
    /// </summary>
    private PBMsgItem _rune_item;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "rune_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    [global::System.Xml.Serialization.XmlElementAttribute("rune_item", Order = 4)]
    public PBMsgItem rune_item {
      get { return _rune_item; }
      set { _rune_item = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Has the same two slot fields as the enchant request but no is_lock, with mount_slotid moved to
  /// tag 1.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = "PBMsgRuneEnchantSaveRequest")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgRuneEnchantSaveRequest")]
  [global::System.Serializable]
  public class PBMsgRuneEnchantSaveRequest : global::ProtoBuf.IExtensible
   {
    private int _mount_slotid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "mount_slotid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("mount_slotid")]
    public int mount_slotid {
      get { return _mount_slotid; }
      set { _mount_slotid = value; }
    }
    private uint _rune_slotid;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "rune_slotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(0L)]
    [global::System.Xml.Serialization.XmlAttributeAttribute("rune_slotid")]
    public uint rune_slotid {
      get { return _rune_slotid; }
      set { _rune_slotid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same shape and tag numbers as PBMsgRuneEnchantResponse, so the two are told apart only by
  /// which message type the receiver decodes into.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = "PBMsgRuneEnchantSaveResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgRuneEnchantSaveResponse")]
  [global::System.Serializable]
  public class PBMsgRuneEnchantSaveResponse : global::ProtoBuf.IExtensible
   {
    private int _ret_code;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("ret_code")]
    public int ret_code {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private int _mount_slotid;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "mount_slotid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("mount_slotid")]
    public int mount_slotid {
      get { return _mount_slotid; }
      set { _mount_slotid = value; }
    }
    private uint _rune_slotid;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "rune_slotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(0L)]
    [global::System.Xml.Serialization.XmlAttributeAttribute("rune_slotid")]
    public uint rune_slotid {
      get { return _rune_slotid; }
      set { _rune_slotid = value; }
    }
    /// <summary>
    /// Null unless tag 4 was sent; no item is created by default.
    /// </summary>
    private PBMsgItem _rune_item;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "rune_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    [global::System.Xml.Serialization.XmlElementAttribute("rune_item", Order = 4)]
    public PBMsgItem rune_item {
      get { return _rune_item; }
      set { _rune_item = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries only the requested flight type.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = "PBMsgMountFlyRequest")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgMountFlyRequest")]
  [global::System.Serializable]
  public class PBMsgMountFlyRequest : global::ProtoBuf.IExtensible
   {
    /// <summary>
    /// Initialised to enFlyType_Low to match the DefaultValue attribute, so a message built in code
    /// and one decoded without tag 1 both report enFlyType_Low; the enum travels as its underlying
    /// integer varint.
    /// </summary>
    private PBMsgFlyType _fly_type = PBMsgFlyType.enFlyType_Low;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "fly_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(PBMsgFlyType.enFlyType_Low)]
    [global::System.Xml.Serialization.XmlAttributeAttribute("fly_type")]
    public PBMsgFlyType fly_type {
      get { return _fly_type; }
      set { _fly_type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds nothing but ret_code, so the requested fly type is not echoed back.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = "PBMsgMountFlyResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgMountFlyResponse")]
  [global::System.Serializable]
  public class PBMsgMountFlyResponse : global::ProtoBuf.IExtensible
   {
    /// <summary>
    /// ZigZag-encoded like the other single-code responses; 0 is the default when the tag is
    /// absent.
    /// </summary>
    private int _ret_code;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("ret_code")]
    public int ret_code {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A single boolean choice; the message carries no count, only whether is_ten is set.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = "PBMsgRuneLotteryRequest")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgRuneLotteryRequest")]
  [global::System.Serializable]
  public class PBMsgRuneLotteryRequest : global::ProtoBuf.IExtensible
   {
    /// <summary>
    /// False by default, so an empty message decodes as is_ten false.
    /// </summary>
    private bool _is_ten;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "is_ten", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("is_ten")]
    public bool is_ten {
      get { return _is_ten; }
      set { _is_ten = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Returns a list of rune values and a next_id alongside ret_code.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = "PBMsgRuneLotteryResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgRuneLotteryResponse")]
  [global::System.Serializable]
  public class PBMsgRuneLotteryResponse : global::ProtoBuf.IExtensible
   {
    private int _ret_code;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("ret_code")]
    public int ret_code {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// Declared before next_id but carries tag 3; protobuf-net writes fields in tag order, so
    /// next_id (tag 2) comes first on the wire, and each list entry gets its own ZigZag value, for
    /// example 5 becomes 10 and -3 becomes 5.
    /// </summary>
    private scg::List<int> _rune_list = new scg::List<int>();
    /// <summary>
    /// Without IsPacked each element is written with its own tag and, because this is an
    /// XmlElement, XmlSerializer emits one rune_list element per entry.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, Name = "rune_list", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlElementAttribute("rune_list", Order = 3)]
    public scg::List<int> rune_list {
      get { return _rune_list; }
      set { _rune_list = value; }
    }
    /// <summary>
    /// Tag 2, signed ZigZag with a zero default, so a missing next_id reads back as 0.
    /// </summary>
    private int _next_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "next_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("next_id")]
    public int next_id {
      get { return _next_id; }
      set { _next_id = value; }
    }
    /// <summary>
    /// Keeps unknown tags for this response, as every class here does, so an added field survives a
    /// decode and re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
  
}
