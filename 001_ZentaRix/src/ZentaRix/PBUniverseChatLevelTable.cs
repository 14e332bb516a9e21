/*
 * Holds one universe chat row pairing a level with maxchatallowed, both as XML attributes. level
 * is also protobuf field 1.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBUniverseChatLevelTable"), ProtoContract(Name=@"PBUniverseChatLevelTable")]
    public class PBUniverseChatLevelTable : IExtensible
    {


        private int _level = default(int);
        /// <summary>
        /// Written as a varint under TwosComplement. A level of 0 matches the default and adds
        /// nothing to the output.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int)), XmlAttribute("level")]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        /// <summary>
        /// Defaults to 0, which XmlSerializer omits when writing, and a missing attribute reads
        /// back as 0.
        /// </summary>
        private int _maxchatallowed = default(int);
        [DefaultValue(default(int)), XmlAttribute("maxchatallowed")]
        public int maxchatallowed
        {
            get { return _maxchatallowed; }
            set { _maxchatallowed = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
