/*
 * Notice pairing a character id (protobuf tag 1) with a nested PBCharFriendData object.
 */
using System;
using ProtoBuf;


namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFriendServerDataSyncNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBFriendServerDataSyncNotice")]
  public class PBFriendServerDataSyncNotice : global::ProtoBuf.IExtensible
  {
    public PBFriendServerDataSyncNotice() {}
    
    private ulong _char_id = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong char_id
    {
      get { return _char_id; }
      set { _char_id = value; }
    }
    /// <summary>
    /// Starts as null and DefaultValue is null, so XmlSerializer writes no element until a caller
    /// assigns one; code that reads friend_data must handle null.
    /// </summary>
    private PBCharFriendData _friend_data = null;
    /// <summary>
    /// Order = 2 fixes the element's position in XML output.
    /// </summary>
    [global::System.Xml.Serialization.XmlElement(Order = 2)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBCharFriendData friend_data
    {
      get { return _friend_data; }
      set { _friend_data = value; }
    }
    /// <summary>
    /// Stores tags seen on read that this class has no member for.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
