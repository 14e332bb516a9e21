/*
 * Reply that returns a ret_code, the char_id it concerns, and a location made of map id, instance
 * number, line id, x and y position, and camp id. Fields 1 to 8 fix the wire order. char_id is an
 * unsigned varint, while every int uses ZigZag, so negative values stay compact. Every property is
 * a plain accessor with no validation, so values arrive exactly as the sender set them.
 */
namespace ZentaRix
{
  using ProtoBuf;
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;

  [ProtoContract(Name="PBMsgGuildMemberHelpTelportResponse"), Serializable, XmlType(TypeName="PBMsgGuildMemberHelpTelportResponse")]
  public class PBMsgGuildMemberHelpTelportResponse : IExtensible
  {
    /// <summary>
    /// The int fields start at zero, which matches their declared default, so unset ones are not
    /// written and read back as 0.
    /// </summary>
    private int _ret_code;
    private ulong _char_id;
    private int _map_id;
    private int _ins_number;
    private int _line_id;
    private int _pos_x;
    private int _pos_y;
    private int _camp_id;
    private IExtension extensionObject;

    [DefaultValue(0), XmlAttribute("ret_code"), ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=DataFormat.ZigZag)]
    public int ret_code
    {
      get
      {
        return this._ret_code;
      }
      set
      {
        this._ret_code = value;
      }
    }

    /// <summary>
    /// char_id is field 2 here but field 1 in the request, so the two types do not share a field
    /// layout.
    /// </summary>
    [DefaultValue(0f), ProtoMember(2, IsRequired=false, Name="char_id", DataFormat=DataFormat.TwosComplement), XmlAttribute("char_id")]
    public ulong char_id
    {
      get
      {
        return this._char_id;
      }
      set
      {
        this._char_id = value;
      }
    }

    [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="map_id", DataFormat=DataFormat.ZigZag), XmlAttribute("map_id")]
    public int map_id
    {
      get
      {
        return this._map_id;
      }
      set
      {
        this._map_id = value;
      }
    }

    [DefaultValue(0), XmlAttribute("ins_number"), ProtoMember(4, IsRequired=false, Name="ins_number", DataFormat=DataFormat.ZigZag)]
    public int ins_number
    {
      get
      {
        return this._ins_number;
      }
      set
      {
        this._ins_number = value;
      }
    }

    [DefaultValue(0), XmlAttribute("line_id"), ProtoMember(5, IsRequired=false, Name="line_id", DataFormat=DataFormat.ZigZag)]
    public int line_id
    {
      get
      {
        return this._line_id;
      }
      set
      {
        this._line_id = value;
      }
    }

    /// <summary>
    /// pos_x and pos_y are signed: ZigZag maps -2 to 3 and 2 to 4, so a negative coordinate costs
    /// no more than a positive one of similar size.
    /// </summary>
    [XmlAttribute("pos_x"), DefaultValue(0), ProtoMember(6, IsRequired=false, Name="pos_x", DataFormat=DataFormat.ZigZag)]
    public int pos_x
    {
      get
      {
        return this._pos_x;
      }
      set
      {
        this._pos_x = value;
      }
    }

    [XmlAttribute("pos_y"), DefaultValue(0), ProtoMember(7, IsRequired=false, Name="pos_y", DataFormat=DataFormat.ZigZag)]
    public int pos_y
    {
      get
      {
        return this._pos_y;
      }
      set
      {
        this._pos_y = value;
      }
    }

    [ProtoMember(8, IsRequired=false, Name="camp_id", DataFormat=DataFormat.ZigZag), XmlAttribute("camp_id"), DefaultValue(0)]
    public int camp_id
    {
      get
      {
        return this._camp_id;
      }
      set
      {
        this._camp_id = value;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
