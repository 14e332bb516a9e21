/*
 * Gathers a ret_code, a repeated list of PBcoupleFloor entries, a nested PBcoupleTeam and seven
 * more integers into one protobuf-net message that also maps to XML. The integers hold counts,
 * status, floor and round positions and remaining time. Scalars are XML attributes, while the list
 * and the team are elements whose Order matches their tags. Every integer defaults to 0 except
 * on_floor_index, which defaults to -1.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  
  [Serializable, XmlType(TypeName="PBcouplePVPActInfoResponse"), ProtoContract(Name="PBcouplePVPActInfoResponse")]
  public class PBcouplePVPActInfoResponse : IExtensible
  {
    private int _ret_code;
    /// <summary>
    /// Starts empty so decoded PBcoupleFloor entries are appended in stream order and callers can
    /// iterate without a null check.
    /// </summary>
    private List<PBcoupleFloor> _couple_floor = new List<PBcoupleFloor>();
	/// <summary>
	/// Each of these integer fields is left out of the stream when it equals its default, so a
	/// decoded value may mean either an explicit default or an unset field.
	/// </summary>
	private int _cur_apply_num;
    private int _cur_status;
    /// <summary>
    /// The initializer must stay equal to DefaultValue(-1), because an omitted tag 5 decodes as
    /// this initializer. Leaving -1 unwritten also saves the ten bytes a negative TwosComplement
    /// varint takes, while 0 is written as one byte after its tag.
    /// </summary>
    private int _on_floor_index = -1;
    /// <summary>
    /// Null unless the sender set a team, so readers must check it before use.
    /// </summary>
    private PBcoupleTeam _my_coupleTeam;
    private int _remain_time;
    private int _max_floor;
    private int _battlt_rst;
    private int _cur_round_index;
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    [XmlAttribute("ret_code")]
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
    
    [ProtoMember(2, Name="couple_floor", DataFormat = DataFormat.Default)]
    [XmlElement("couple_floor", Order=2)]
    public List<PBcoupleFloor> couple_floor
    {
      get
      {
        return this._couple_floor;
      }
      set
      {
        this._couple_floor = value;
      }
    }
    
    [ProtoMember(3, IsRequired = false, Name="cur_apply_num", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    [XmlAttribute("cur_apply_num")]
    public int cur_apply_num
    {
      get
      {
        return this._cur_apply_num;
      }
      set
      {
        this._cur_apply_num = value;
      }
    }
    
    [ProtoMember(4, IsRequired = false, Name="cur_status", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    [XmlAttribute("cur_status")]
    public int cur_status
    {
      get
      {
        return this._cur_status;
      }
      set
      {
        this._cur_status = value;
      }
    }
    
    [ProtoMember(5, IsRequired = false, Name="on_floor_index", DataFormat = DataFormat.TwosComplement), DefaultValue((int) -1)]
    [XmlAttribute("on_floor_index")]
    public int on_floor_index
    {
      get
      {
        return this._on_floor_index;
      }
      set
      {
        this._on_floor_index = value;
      }
    }
    
    [ProtoMember(6, IsRequired = false, Name="my_coupleTeam", DataFormat = DataFormat.Default), DefaultValue(null)]
    [XmlElement("my_coupleTeam", Order=6)]
    public PBcoupleTeam my_coupleTeam
    {
      get
      {
        return this._my_coupleTeam;
      }
      set
      {
        this._my_coupleTeam = value;
      }
    }
    
    [ProtoMember(7, IsRequired = false, Name="remain_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    [XmlAttribute("remain_time")]
    public int remain_time
    {
      get
      {
        return this._remain_time;
      }
      set
      {
        this._remain_time = value;
      }
    }
    
    [ProtoMember(8, IsRequired = false, Name="max_floor", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    [XmlAttribute("max_floor")]
    public int max_floor
    {
      get
      {
        return this._max_floor;
      }
      set
      {
        this._max_floor = value;
      }
    }
    
    [ProtoMember(9, IsRequired = false, Name="battlt_rst", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    [XmlAttribute("battlt_rst")]
    public int battlt_rst
    {
      get
      {
        return this._battlt_rst;
      }
      set
      {
        this._battlt_rst = value;
      }
    }
    
    [ProtoMember(10, IsRequired = false, Name="cur_round_index", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    [XmlAttribute("cur_round_index")]
    public int cur_round_index
    {
      get
      {
        return this._cur_round_index;
      }
      set
      {
        this._cur_round_index = value;
      }
    }
    
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  
}
