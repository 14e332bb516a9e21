/*
 * Reply message with ret_code as field 1 and rest_magic_pet_id as field 2. Both are varint-encoded
 * signed ints and are also exposed as XML attributes.
 */
namespace ZentaRix
{
  using System;
  using System.Xml.Serialization;
  using XmlAttr = System.Xml.Serialization.XmlAttributeAttribute;
  using ProtoBuf;
  using global::System.ComponentModel;
  
  [Serializable,XmlType(TypeName="PBMsgMagicPetRestResponse"), ProtoContract(Name=@"PBMsgMagicPetRestResponse")]
  public class PBMsgMagicPetRestResponse : IExtensible
  {
    public PBMsgMagicPetRestResponse() {}
    
    private int _ret_code = default(int);
    [XmlAttribute("ret_code")]
    [ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// Field 2 uses tag byte 0x10, so an id of 7 encodes as 0x10 0x07. An id of 0 is left out, and
    /// readers get 0 either way.
    /// </summary>
    private int _rest_magic_pet_id = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"rest_magic_pet_id", DataFormat = DataFormat.TwosComplement)]
    [XmlAttribute("rest_magic_pet_id")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rest_magic_pet_id
    {
      get { return _rest_magic_pet_id; }
      set { _rest_magic_pet_id = value; }
    }
    /// <summary>
    /// Keeps unknown fields read from the wire, so re-serializing this object passes them along
    /// unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
