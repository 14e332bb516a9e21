/*
 * XML-mapped classes: a world map carrying a count attribute and a list of world entries. Each
 * entry holds world type, map id, name, link event and camp as attributes, for reading and writing
 * with XmlSerializer.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using ProtoBuf;
using ZentaRix;

[XmlTypeAttribute(TypeName = "wolrd_map")]
public class CWorldMap
{
    [XmlAttributeAttribute("num")]
    public int num;
    /// <summary>
    /// Starts as an empty list, so a document with no entry elements leaves an empty list.
    /// </summary>
    [XmlElementAttribute(ElementName = "wolrd_cfg", Order = 3)]
    public List<CWorldCfg> mWorldCfg = new List<CWorldCfg>();
    
    public CWorldMap()
    {

    }
}

[XmlTypeAttribute(TypeName = "wolrd_cfg")]
public class CWorldCfg
{
    [XmlAttributeAttribute("world_type")]
    public int world_type;
    [XmlAttributeAttribute("map_id")]
    public int map_id;
    [XmlAttributeAttribute("name")]
    public string m_name = string.Empty;
    [XmlAttributeAttribute("link_event")]
    public string link_event = string.Empty;
    [XmlAttributeAttribute("camp")]
    public int camp;

    public CWorldCfg()
    {

    }

}
