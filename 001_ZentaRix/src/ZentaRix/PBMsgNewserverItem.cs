/*
 * Holds one item entry, a sheetid string and a num count, as a protobuf-net and XmlSerializer
 * contract with no behaviour of its own.
 */
#pragma warning disable CS1591, CS0612, CS3021
#region Designer generated code

using pb;
using System;

namespace ZentaRix
{
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgNewserverItem"), global::ProtoBuf.ProtoContract(Name = @"PBMsgNewserverItem")]
  public partial class PBMsgNewserverItem : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts as string.Empty rather than null, and with DefaultValue("") XmlSerializer omits the
    /// attribute while it stays empty.
    /// </summary>
    private string _sheetid = string.Empty;
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("sheetid")]
    public string sheetid
    {
      get { return _sheetid; }
      set { _sheetid = value; }
    }
    private int _num = default(int);
    /// <summary>
    /// Field 2 uses ZigZag, so a num of -3 is sent as 5 in one byte instead of ten under a plain
    /// varint. A num of 0 matches the default and is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("num")]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#endregion
#pragma warning restore CS1591, CS0612, CS3021
