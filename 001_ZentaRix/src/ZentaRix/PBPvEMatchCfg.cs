/*
 * Top of the PvE match configuration: a list of dungeons, each written as its own dungeon XML
 * element directly under this one.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;


namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBPvEMatchCfg"), ProtoContract(Name=@"PBPvEMatchCfg")]
    public class PBPvEMatchCfg : IExtensible
    {


        /// <summary>
        /// Starts empty, so a configuration with no dungeon elements reads as an empty list instead
        /// of null.
        /// </summary>
        private List<PBPvEMatchDungeon> _dungeon = new List<PBPvEMatchDungeon>();
        [XmlElement("dungeon", Order = 1)]
        public List<PBPvEMatchDungeon> dungeon
        {
            get { return _dungeon; }
            set { _dungeon = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
