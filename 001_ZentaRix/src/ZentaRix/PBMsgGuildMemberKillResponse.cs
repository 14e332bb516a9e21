/*
 * Reply with a ret_code followed by a location: map id, instance number, line id, x and y
 * position, and camp id, all ZigZag ints under fields 1 to 7. It has the help-teleport reply's
 * fields minus char_id, so each location field sits one number lower here. Properties only store
 * values; any zero field is skipped on write and read back as 0.
 */
namespace ZentaRix
{
  using ProtoBuf;
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;

  [XmlType(TypeName="PBMsgGuildMemberKillResponse"), Serializable]
  [ProtoContract(Name="PBMsgGuildMemberKillResponse")]
  public class PBMsgGuildMemberKillResponse : IExtensible
  {
    /// <summary>
    /// Backing fields default to 0, so a fresh instance serializes to an empty body.
    /// </summary>
    private int _ret_code;
    private int _map_id;
    private int _ins_number;
    private int _line_id;
    private int _pos_x;
    private int _pos_y;
    private int _camp_id;
    private IExtension extensionObject;

    [XmlAttribute("ret_code"), ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=DataFormat.ZigZag), DefaultValue(0)]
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

    [XmlAttribute("map_id"), ProtoMember(2, IsRequired=false, Name="map_id", DataFormat=DataFormat.ZigZag), DefaultValue(0)]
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

    [XmlAttribute("ins_number"), DefaultValue(0), ProtoMember(3, IsRequired=false, Name="ins_number", DataFormat=DataFormat.ZigZag)]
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

    [DefaultValue(0), XmlAttribute("line_id"), ProtoMember(4, IsRequired=false, Name="line_id", DataFormat=DataFormat.ZigZag)]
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
    /// ZigZag makes negatives cheap: a pos_x of -64 encodes as 127, a single varint byte, while -65
    /// encodes as 129 and takes two bytes.
    /// </summary>
    [XmlAttribute("pos_x"), ProtoMember(5, IsRequired=false, Name="pos_x", DataFormat=DataFormat.ZigZag), DefaultValue(0)]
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

    [XmlAttribute("pos_y"), DefaultValue(0), ProtoMember(6, IsRequired=false, Name="pos_y", DataFormat=DataFormat.ZigZag)]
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

    /// <summary>
    /// camp_id is field 7 here but field 8 in the help-teleport reply.
    /// </summary>
    [ProtoMember(7, IsRequired=false, Name="camp_id", DataFormat=DataFormat.ZigZag), XmlAttribute("camp_id"), DefaultValue(0)]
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
