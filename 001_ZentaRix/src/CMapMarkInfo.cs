/*
 * Holds the map markers for one scene, filled by XmlSerializer from a "map" element. The scene's
 * numbers and names come from the element's attributes, and its markers come from "mark" and
 * "markui" child elements. Each "mark" can carry its own "extra" children. GetListByType and
 * GetUIListByType filter the two marker lists by their byte type.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;
using ZentaRix;

/// <summary>
/// Map marker setup for one scene, read from XML attributes and child elements.
/// </summary>
[XmlTypeAttribute(TypeName = "map")]
public class CMapMarkInfo
{
	// 场景编号
	[XmlAttributeAttribute("id")]
	public ushort id;
	// 场景大小
	[XmlAttributeAttribute("size")]
	public double sceneSize;
	// 界面放大系数
	[XmlAttributeAttribute("uiScale")]
	public double uiScale;
	// 偏移量X(米)
	[XmlAttributeAttribute("offsetX")]
	public short offsetX;
	// 偏移量Y(米)
	[XmlAttributeAttribute("offsetY")]
	public short offsetY;
	// 场景名称
	[XmlAttributeAttribute("name")]
	public string sceneName = string.Empty;
	// 小地图
	[XmlAttributeAttribute("sprite")]
	public string sceneSprite = string.Empty;

	// 标记信息
	[XmlElementAttribute("mark", Order = 3)]
	public List<CMarkInfo> markList = new List<CMarkInfo>();
	/// <summary>
	/// UI markers are read from the "markui" child elements.
	/// </summary>
	[XmlElementAttribute("markui", Order = 4)]
	public List<CMarkUIInfo> markuiList = new List<CMarkUIInfo>();

	/// <summary>
	/// XmlSerializer needs a public parameterless constructor to build the object before it sets
	/// the attributes and lists.
	/// </summary>
	public CMapMarkInfo(){}

	/// <summary>
	/// Returns a new list on each call. The byte cast means enum values above 255 never match.
	/// </summary>
	public List<CMarkInfo> GetListByType(MarkType markType)
	{
		List<CMarkInfo> tmpList = new List<CMarkInfo>();
		for (int i = 0; i < markList.Count; i++)
		{
			CMarkInfo info = markList[i];
			// Null entries are skipped, not matched.
			if (info == null)
				continue;
			if (info.type == (byte) markType)
			{
				tmpList.Add(info);
			}
		}
		return tmpList;
	}


	/// <summary>
	/// Does the same filtering over markuiList. It returns a new list on each call, which is empty
	/// when nothing matches, and it skips null entries.
	/// </summary>
	public List<CMarkUIInfo> GetUIListByType(MarkType markType)
	{
		List<CMarkUIInfo> tmpList = new List<CMarkUIInfo>();
		for (int i = 0; i < markuiList.Count; i++)
		{
			CMarkUIInfo info = markuiList[i];
			if (info == null || info.type != (byte) markType)
				continue;
			tmpList.Add(info);
		}
		return tmpList;
	}
}

/// <summary>
/// One "mark" element. It has a world position (x, y, z), a map position (mapX, mapY, mapZ) and how
/// it is drawn. Fields whose attribute is missing keep the initial values given here.
/// </summary>
[XmlTypeAttribute(TypeName = "mark")]
public class CMarkInfo
{
	[XmlAttributeAttribute("x")]
	public double posX;
	[XmlAttributeAttribute("y")]
	public double posY;
	[XmlAttributeAttribute("z")]
	public double posZ;

	[XmlAttributeAttribute("mapX")]
	public double mapX;
	[XmlAttributeAttribute("mapY")]
	public double mapY;
	[XmlAttributeAttribute("mapZ")]
	public double mapZ;
	[XmlAttributeAttribute("sheet")]
	public string sheetName = string.Empty;
	//1为常规 0 //为传送点
	[XmlAttributeAttribute("type")]
	public byte type = 1;
	[XmlAttributeAttribute("text")]
	public string text = string.Empty;
	[XmlAttributeAttribute("style")]
	public string style = string.Empty;
	[XmlAttributeAttribute("atlas")]
	public string atlasName = string.Empty;
	[XmlAttributeAttribute("sprite")]
	public string spriteName = string.Empty;
	[XmlAttributeAttribute("color")]
	public string color = string.Empty;

	/// <summary>
	/// The mark's own "extra" child elements. The list stays empty when there are none.
	/// </summary>
	[XmlElementAttribute(ElementName = "extra", Order = 4)]
	public List<CMarkExtraInfo> extraList = new List<CMarkExtraInfo>();
}

/// <summary>
/// One "extra" element of a mark: a text and its offsets, read from "offx" and "offy".
/// </summary>
[XmlTypeAttribute(TypeName = "extra")]
public class CMarkExtraInfo
{
	[XmlAttributeAttribute("text")]
	public string text = string.Empty;
	[XmlAttributeAttribute("offx")]
	public double posX;
	[XmlAttributeAttribute("offy")]
	public double posY;
	/// <summary>
	/// Uses a float literal, so the stored double is not exactly 0.6.
	/// </summary>
	[XmlAttributeAttribute("scale")]
	public double scale = 0.6f;
	/// <summary>
	/// Stays false unless the XML sets "forceshow".
	/// </summary>
	[XmlAttributeAttribute("forceshow")]
	public bool forceShow = false;
}

/// <summary>
/// One "markui" element: a position, two byte kinds, a text and a sprite.
/// </summary>
[XmlTypeAttribute(TypeName = "markui")]
public class CMarkUIInfo
{
	[XmlAttributeAttribute("x")]
	public double posX;
	[XmlAttributeAttribute("y")]
	public double posY;
	[XmlAttributeAttribute("type")]
	public byte type = 1;
	[XmlAttributeAttribute("iconType")]
	public byte iconType = 1;
	[XmlAttributeAttribute("text")]
	public string text = string.Empty;
	[XmlAttributeAttribute("atlas")]
	public string atlasName = string.Empty;
	[XmlAttributeAttribute("sprite")]
	public string spriteName = string.Empty;
}
