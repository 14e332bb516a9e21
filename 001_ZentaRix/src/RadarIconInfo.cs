/*
 * XML shapes for the radar icon config: a list root with repeated iconinfo elements, each
 * describing one icon through attributes.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

[XmlTypeAttribute(TypeName = "radariconinfo")]
public class RadarInfoList
{
    [XmlElementAttribute("iconinfo", Order = 1)]
    public List<RadarIconInfo> mInfoList = new List<RadarIconInfo>();
}

[XmlTypeAttribute(TypeName = "iconinfo")]
public class RadarIconInfo
{
    /// <summary>
    /// Key that RadarIconManager.GetRadarIconInfoByName matches exactly.
    /// </summary>
    [XmlAttributeAttribute("Name")]
    public string mName = string.Empty;
    [XmlAttributeAttribute("Atlas")]
    public string mAtlas = string.Empty;
    [XmlAttributeAttribute("Sprite")]
    public string mSprite = string.Empty;
    /// <summary>
    /// Passed to the sprite's SetDimensions.
    /// </summary>
    [XmlAttributeAttribute("Width")]
    public int mWidth;
    [XmlAttributeAttribute("Height")]
    public int mHeight;
    [XmlAttributeAttribute("Color")]
    public string mColor = string.Empty;
}
