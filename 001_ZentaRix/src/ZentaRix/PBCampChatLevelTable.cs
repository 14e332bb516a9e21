/*
 * Holds one row of the camp chat level table, pairing a level with a maxchatallowed count. Both
 * values are XML attributes and protobuf fields 1 and 2.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBCampChatLevelTable"), ProtoContract(Name=@"PBCampChatLevelTable")]
    public class PBCampChatLevelTable : IExtensible
    {


        private int _level = default(int);
        /// <summary>
        /// TwosComplement writes the int as a plain varint. A small non-negative value such as 5
        /// takes one byte, while any negative value takes ten.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int)), XmlAttribute("level")]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        /// <summary>
        /// The tag number 2, not the property name, identifies this value on the wire. Renaming the
        /// property leaves old data readable, but changing the number does not.
        /// </summary>
        private int _maxchatallowed = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"maxchatallowed", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int)), XmlAttribute("maxchatallowed")]
        public int maxchatallowed
        {
            get { return _maxchatallowed; }
            set { _maxchatallowed = value; }
        }
        /// <summary>
        /// Stores protobuf fields whose tags this class does not declare, so they are written back
        /// out unchanged. It stays null until requested with createIfMissing true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
