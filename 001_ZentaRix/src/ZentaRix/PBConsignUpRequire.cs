/*
 * Describes a consign-up request. It names the character, user, role and game by id, and gives a
 * signed price and cost, a price type, an account type and an item held as a string. The
 * properties hold values as given, with no range checks, so price and cost can be negative or
 * zero. The item's XML attribute is spelled pbItem here, while the response types use pb_item.
 * Code that maps between them must not assume one name.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [ProtoBuf.ProtoContract(Name="PBConsignUpRequire"), Serializable, XmlType(TypeName="PBConsignUpRequire")]
    public class PBConsignUpRequire : ProtoBuf.IExtensible
    {
        private ulong _char_id;
        private uint _user_id;
        private uint _role_id;
        private uint _game_id;
        private int _price;
        private uint _price_type;
        private int _cost;
        private int _account_type;
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Starts as string.Empty, matching DefaultValue(""), so an unset item writes no XML
        /// attribute.
        /// </summary>
        private string _pbItem = string.Empty;

        /// <summary>
        /// Stores protobuf fields that this class does not declare, creating the store only when
        /// createIfMissing is true.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => 
            ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="char_id", DataFormat=ProtoBuf.DataFormat.TwosComplement), DefaultValue((float) 0f), XmlAttribute("char_id")]
        public ulong char_id
        {
            get => _char_id;
            set => _char_id = value;
        }

        [XmlAttribute("user_id"), ProtoBuf.ProtoMember(2, IsRequired=false, Name="user_id", DataFormat=ProtoBuf.DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint user_id
        {
            get => _user_id;
            set => _user_id = value;
        }

        [XmlAttribute("role_id"), DefaultValue((long) 0L), ProtoBuf.ProtoMember(3, IsRequired=false, Name="role_id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint role_id
        {
            get => _role_id;
            set => _role_id = value;
        }

        [ProtoBuf.ProtoMember(4, IsRequired=false, Name="game_id", DataFormat=ProtoBuf.DataFormat.TwosComplement), XmlAttribute("game_id"), DefaultValue((long) 0L)]
        public uint game_id
        {
            get => _game_id;
            set => _game_id = value;
        }

        /// <summary>
        /// Serialized under the attribute name pbItem exactly as written, so XML readers must use
        /// that spelling.
        /// </summary>
        [XmlAttribute("pbItem"), DefaultValue("")]
        public string pbItem
        {
            get => _pbItem;
            set => _pbItem = value;
        }

        [XmlAttribute("price"), DefaultValue(0)]
        public int price
        {
            get => _price;
            set => _price = value;
        }

        /// <summary>
        /// Uses protobuf field number 7 and is unsigned, so a value of 1 encodes as a single byte.
        /// </summary>
        [XmlAttribute("price_type"), ProtoBuf.ProtoMember(7, IsRequired=false, Name="price_type", DataFormat=ProtoBuf.DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint price_type
        {
            get => _price_type;
            set => _price_type = value;
        }

        [XmlAttribute("cost"), DefaultValue(0)]
        public int cost
        {
            get => _cost;
            set => _cost = value;
        }

        /// <summary>
        /// A signed int with a default of 0, so an account_type of 0 is left out of the XML.
        /// </summary>
        [DefaultValue(0), XmlAttribute("account_type")]
        public int account_type
        {
            get => _account_type;
            set => _account_type = value;
        }
    }
}
