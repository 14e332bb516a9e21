/*
 * Defines XML-serializable helper-line records. HelperLinesInfo is the root element and holds a
 * list, which its constructor creates empty. Each HelperLineInfo stores an id, a line type, four
 * RGBA colour floats and an integer position, all as XML attributes. HelperLineSerializer1 holds
 * no state and its methods are empty.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Collections.Generic;

public class HelperLineSerializer1
{
    void Start()
    {
    }

	void Update () {
	
	}
}

[XmlRoot("HelperLinesInfo")]
public class HelperLinesInfo
{
    public HelperLinesInfo()
    {
        linesInfo = new List<HelperLineInfo>();
    }
    [XmlElement("linesInfo")]public List<HelperLineInfo> linesInfo
    {get; set;}
}

public class HelperLineInfo
{
    public HelperLineInfo()
    {	
    }

    [XmlAttribute("id")] public int id
    {get; set;}

    [XmlAttribute("lineType")] public int lineType
    {get; set;}

    [XmlAttribute("colorR")] public float colorR
    {get; set;}

    [XmlAttribute("colorG")] public float colorG
    {get; set;}

    [XmlAttribute("colorB")] public float colorB
    {get; set;}

    [XmlAttribute("colorA")] public float colorA
    {get; set;}

    [XmlAttribute("posVal")] public int posVal
    {get; set;}
}
