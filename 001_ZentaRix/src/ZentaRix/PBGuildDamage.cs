/*
 * Record of one player's name, an integer damage and a float rate, serialized under fields 1 to 3
 * for both protobuf and XML. The class only stores values and computes nothing, so any relation
 * between damage and rate is up to whoever fills it.
 */
namespace ZentaRix
{
  using ProtoBuf;
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;

  [XmlType(TypeName="PBGuildDamage"), Serializable]
  [ProtoContract(Name="PBGuildDamage")]
  public class PBGuildDamage : IExtensible
  {
    /// <summary>
    /// Starts as the empty string, matching DefaultValue(""), so a fresh instance writes no
    /// player_name field.
    /// </summary>
    private string _player_name = string.Empty;
    private int _damage;
    private float _rate;
    private IExtension extensionObject;

    [XmlAttribute("player_name"), DefaultValue(""), ProtoMember(1, IsRequired=false, Name="player_name", DataFormat=DataFormat.Default)]
    public string player_name
    {
      get
      {
        return this._player_name;
      }
      set
      {
        this._player_name = value;
      }
    }

    [ProtoMember(2, IsRequired=false, Name="damage", DataFormat=DataFormat.ZigZag), DefaultValue(0), XmlAttribute("damage")]
    public int damage
    {
      get
      {
        return this._damage;
      }
      set
      {
        this._damage = value;
      }
    }

    /// <summary>
    /// FixedSize stores the float as four raw bytes rather than as a varint.
    /// </summary>
    [DefaultValue(0f), ProtoMember(3, IsRequired=false, Name="rate", DataFormat=DataFormat.FixedSize), XmlAttribute("rate")]
    public float rate
    {
      get
      {
        return this._rate;
      }
      set
      {
        this._rate = value;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
