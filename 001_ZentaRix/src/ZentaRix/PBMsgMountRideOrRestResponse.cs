/*
 * Holds a result code, the mount slot, the ride_or_rest value, a map id with x, y and z
 * coordinates, and mount_class and mount_show_type, all as signed ints. Unlike the other mount
 * messages here, every field after ret_code uses ZigZag encoding, which a peer's schema must
 * declare as sint32 for the values to decode correctly. Each property is a bare field wrapper, so
 * no range checks apply.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [global::System.Serializable, ProtoContract(Name=@"PBMsgMountRideOrRestResponse")]
  [XmlType(TypeName="PBMsgMountRideOrRestResponse")]
    
  public class PBMsgMountRideOrRestResponse : global::ProtoBuf.IExtensible
  {
		public PBMsgMountRideOrRestResponse() {}
		
    private int _ret_code;
    /// <summary>
    /// ret_code alone keeps TwosComplement, so a negative code is written as a ten-byte varint even
    /// though every later field in this class is ZigZag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    [XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private int _mount_slotid;
    /// <summary>
    /// ZigZag maps signed values to unsigned ones before varint encoding: 0→0, -1→1, 1→2, -2→3.
    /// Small negative values therefore stay one byte instead of ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mount_slotid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("mount_slotid")]
    public int mount_slotid
    {
      get { return _mount_slotid; }
      set { _mount_slotid = value; }
    }
    private int _ride_or_rest;
    /// <summary>
    /// ride_or_rest has no enforced set of values, so any number, including a negative one, is
    /// carried unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ride_or_rest", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("ride_or_rest")]
    public int ride_or_rest
    {
      get { return _ride_or_rest; }
      set { _ride_or_rest = value; }
    }
    private int _server_map_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"server_map_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("server_map_id")]
    public int server_map_id
    {
      get { return _server_map_id; }
      set { _server_map_id = value; }
    }
    private int _server_x;
    /// <summary>
    /// Coordinates can be negative, which ZigZag keeps compact. For example, -100 becomes 199 and
    /// takes two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"server_x", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("server_x")]
    public int server_x
    {
      get { return _server_x; }
      set { _server_x = value; }
    }
    private int _server_y;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"server_y", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("server_y")]
    public int server_y
    {
      get { return _server_y; }
      set { _server_y = value; }
    }
    private int _server_z;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"server_z", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("server_z")]
    public int server_z
    {
      get { return _server_z; }
      set { _server_z = value; }
    }
    private int _mount_class;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"mount_class", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("mount_class")]
    public int mount_class
    {
      get { return _mount_class; }
      set { _mount_class = value; }
    }
    private int _mount_show_type;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"mount_show_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("mount_show_type")]
    public int mount_show_type
    {
      get { return _mount_show_type; }
      set { _mount_show_type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
