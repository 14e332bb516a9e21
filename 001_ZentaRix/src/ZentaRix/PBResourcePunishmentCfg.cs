/*
 * Wraps the list of resource punishments. Each one is written as a resource_punishment XML element
 * directly under this element.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;


namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBResourcePunishmentCfg"), ProtoContract(Name=@"PBResourcePunishmentCfg")]
    public class PBResourcePunishmentCfg : IExtensible
    {


        /// <summary>
        /// Starts empty and keeps entries in document order. The setter swaps in any list, null
        /// included.
        /// </summary>
        private List<PBResourcePunishment> _resource_punishment = new List<PBResourcePunishment>();
        [XmlElement("resource_punishment", Order = 1)]
        public List<PBResourcePunishment> resource_punishment
        {
            get { return _resource_punishment; }
            set { _resource_punishment = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
