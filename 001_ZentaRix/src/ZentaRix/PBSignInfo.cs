/*
 * Defines a data contract holding a match id, a list of PBSignCamp entries and three time values,
 * for protobuf-net and XmlSerializer. In XML, the scalars are written as attributes and the list
 * as an element. Every scalar defaults to zero and is optional, so a zero value is left out of the
 * protobuf output.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;
using Tbs;

namespace ZentaRix
{
  [Serializable, ProtoContract(Name = @"PBSignInfo"), XmlType(TypeName = "PBSignInfo")]
  public class PBSignInfo : IExtensible
  {
    public PBSignInfo() {}
    
    private ulong _match_id = default(ulong);
    /// <summary>
    /// TwosComplement on an unsigned type is a plain varint: 300 takes two bytes. Zero matches
    /// DefaultValue, so it is skipped.
    /// </summary>
    [XmlAttribute("match_id"), ProtoMember(1, IsRequired = false, Name = @"match_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
    public ulong match_id
    {
      get { return _match_id; }
      set { _match_id = value; }
    }
    private List<PBSignCamp> _sign_list = new List<PBSignCamp>();
    [ProtoMember(2, Name = @"sign_list", DataFormat = DataFormat.Default)]
    [XmlElement("sign_list", Order = 2)]
    public List<PBSignCamp> sign_list
    {
      get { return _sign_list; }
      set { _sign_list = value; }
    }
  
    private ulong _last_change_time = default(ulong);
    [XmlAttribute("last_change_time"), ProtoMember(3, IsRequired = false, Name = @"last_change_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
    public ulong last_change_time
    {
      get { return _last_change_time; }
      set { _last_change_time = value; }
    }
    private uint _delta_time_to_end = default(uint);
    /// <summary>
    /// A stored zero cannot be told apart from an absent field after decoding, because both leave
    /// the default 0.
    /// </summary>
    [XmlAttribute("delta_time_to_end"), ProtoMember(4, IsRequired = false, Name = @"delta_time_to_end", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint delta_time_to_end
    {
      get { return _delta_time_to_end; }
      set { _delta_time_to_end = value; }
    }
    private uint _sign_end_time = default(uint);
    [XmlAttribute("sign_end_time"), ProtoMember(5, IsRequired = false, Name = @"sign_end_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint sign_end_time
    {
      get { return _sign_end_time; }
      set { _sign_end_time = value; }
    }

    /// <summary>
    /// Keeps protobuf fields with numbers this class does not declare, so a read and rewrite does
    /// not lose them.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
