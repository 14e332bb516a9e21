/*
 * XML-serialization models for a configuration document whose PBNewserverCfg root holds Day
 * elements, each Day holding activity elements; XML attributes map onto the public fields, and the
 * field initializers stand whenever an attribute is absent.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

[XmlType(TypeName = "PBNewserverCfg")]
public class CPBNewserverCfgInfo
{
    [XmlElement("Day", Order = 1)]
    public List<CDayInfo> list = new List<CDayInfo>();
    [XmlAttribute("task_progress_format")]
    public string task_progress_format = "({0}/{1})";
};


[XmlType(TypeName = "Day")]
public class CDayInfo
{
    [XmlAttribute("day")]
    public double day;
    [XmlAttribute("desc")]
    public string desc = string.Empty;
    [XmlElement("activity", Order = 2)]
    public List<CActivityInfo> list = new List<CActivityInfo>();
};

[XmlType(TypeName = "activity")]
public class CActivityInfo
{
    [XmlAttribute("id")]
    public double id;		// id
    [XmlAttribute("tag")]
    public string tag = string.Empty;	// tag
    [XmlAttribute("link_event")]
    public string link_event = string.Empty;
};
