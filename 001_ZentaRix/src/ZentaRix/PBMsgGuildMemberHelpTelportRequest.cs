/*
 * Request message carrying one 64-bit unsigned char_id under field 1.
 */
namespace ZentaRix
{
  using ProtoBuf;
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;

  [ProtoContract(Name="PBMsgGuildMemberHelpTelportRequest"), Serializable, XmlType(TypeName="PBMsgGuildMemberHelpTelportRequest")]
  public class PBMsgGuildMemberHelpTelportRequest : IExtensible
  {
    private ulong _char_id;
    private IExtension extensionObject;

    /// <summary>
    /// TwosComplement writes the ulong as a standard varint, so values up to 2^64-1 fit in at most
    /// ten bytes. Small ids take one byte: 100 encodes as a single byte.
    /// </summary>
    [XmlAttribute("char_id"), DefaultValue(0f), ProtoMember(1, IsRequired=false, Name="char_id", DataFormat=DataFormat.TwosComplement)]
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

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
