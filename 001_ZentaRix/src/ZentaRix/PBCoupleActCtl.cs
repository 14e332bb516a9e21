/*
 * Serializes two repeated lists and three integers as one protobuf-net message, also writable as
 * XML with the integers as attributes and each list item as a repeated element.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  
  [Serializable, XmlType(TypeName="PBCoupleActCtl"), ProtoContract(Name="PBCoupleActCtl")]
  public class PBCoupleActCtl : IExtensible
  {
    /// <summary>
    /// Both lists start empty rather than null, so callers can add entries at once. protobuf-net
    /// appends decoded items to the existing list, and an empty list writes nothing.
    /// </summary>
    private List<PBCoupleActDate> _date = new List<PBCoupleActDate>();
    private int _sign_time;
    /// <summary>
    /// The initializer must stay equal to DefaultValue(int.MaxValue). A value equal to the default
    /// is not written, and an absent tag 3 decodes as this initializer, so 2147483647 round-trips
    /// without any bytes.
    /// </summary>
    private int _max_couple = 2147483647;
    private int _client_update;
    private List<PBCoupleActTime> _act_time = new List<PBCoupleActTime>();
    private IExtension extensionObject;
    
    [ProtoMember(1, Name="date", DataFormat = DataFormat.Default)]
    [XmlElement("date", Order=1)]
    public List<PBCoupleActDate> date
    {
      get
      {
        return this._date;
      }
      set
      {
        this._date = value;
      }
    }
    
    /// <summary>
    /// TwosComplement encodes a plain varint, so a negative value takes ten bytes while a small
    /// positive one takes one or two.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name="sign_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    [XmlAttribute("sign_time")]
    public int sign_time
    {
      get
      {
        return this._sign_time;
      }
      set
      {
        this._sign_time = value;
      }
    }
    
    [ProtoMember(3, IsRequired = false, Name="max_couple", DataFormat = DataFormat.TwosComplement), DefaultValue(int.MaxValue)]
    [XmlAttribute("max_couple")]
    public int max_couple
    {
      get
      {
        return this._max_couple;
      }
      set
      {
        this._max_couple = value;
      }
    }
    
    [ProtoMember(4, IsRequired = false, Name="client_update", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    [XmlAttribute("client_update")]
    public int client_update
    {
      get
      {
        return this._client_update;
      }
      set
      {
        this._client_update = value;
      }
    }
    
    [ProtoMember(5, Name="act_time", DataFormat = DataFormat.Default)]
    [XmlElement("act_time", Order=5)]
    public List<PBCoupleActTime> act_time
    {
      get
      {
        return this._act_time;
      }
      set
      {
        this._act_time = value;
      }
    }
    
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  
}
