/*
 * Defines the XML shape of the map-marker config (world map, country map, marker list) and a
 * singleton that loads it and looks entries up. Init registers Load with ConfigLoaderManager under
 * the "mapmark" name, and Load parses the supplied text into mMapMark. Until a parse succeeds,
 * mMapMark is an empty CMapMark, so lookups return null or 0 instead of failing. OpenAreaMap
 * resolves the current map's marker entry into curMapInfo and shows the panel only when one is
 * found.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;
using FenteDex;
using Common;
using Assets.Scripts.Logic.Utility;


/// <summary>
/// 小地图相关信息
/// </summary>
[XmlTypeAttribute(TypeName = "country_cfg")]
public class CCountryCfg
{
	[XmlAttribute("country_type")]
	public int country_type;

	[XmlAttribute("name")]
	public string m_name = string.Empty;

	[XmlAttribute("map_id")]
	public int map_id;

	[XmlAttribute("link_event")]
	public string link_event = string.Empty;
}


/// <summary>
/// num comes from an attribute and is read as is; it is not derived from the length of mCountryCfg.
/// </summary>
[XmlTypeAttribute(TypeName = "country_map")]
public class CCountryMap
{
	[XmlAttribute("num")]
	public int num;

	[XmlElement("country_cfg", Order = 3)]
	public List<CCountryCfg> mCountryCfg = new List<CCountryCfg>();
}


[XmlTypeAttribute(TypeName = "map_marker")]
public class CMapList
{
	[XmlAttribute("user_depth")]
	public int user_depth;

	[XmlAttribute("user_atlas")]
	public string user_atlas = string.Empty;

	[XmlAttribute("user_sprite")]
	public string user_sprite = string.Empty;

	[XmlAttribute("questAtlas")]
	public string questAtlas = string.Empty;

	[XmlAttribute("questS1")]
	public string questSpriteS1 = string.Empty;

	[XmlAttribute("questS2")]
	public string questSpriteS2 = string.Empty;

	[XmlAttribute("questS3")]
	public string questSpriteS3 = string.Empty;

	[XmlAttribute("questS4")]
	public string questSpriteS4 = string.Empty;

	[XmlElement("map", Order = 2)]
	public List<CMapMarkInfo> markList = new List<CMapMarkInfo>();
}


[XmlTypeAttribute(TypeName = "map_mark")]
public class CMapMark
{
	/// <summary>
	/// The element name spelling must match the config text exactly or this section stays empty.
	/// </summary>
	[XmlElement("wolrd_map", Order = 1)]
	public CWorldMap mCWorldMap = new CWorldMap();

	[XmlElement("country_map", Order = 2)]
	public CCountryMap mCCountryMap = new CCountryMap();

	[XmlElement("map_marker", Order = 3)]
	public CMapList mCMapList = new CMapList();
}


public class MapMarkManager : Singleton<MapMarkManager>
{
	protected CMapMarkInfo mCurrentMapMarkInfo;
	/// <summary>
	/// Starts as an empty object so lookups made before Load still see an empty config, not null.
	/// </summary>
	protected CMapMark mMapMark = new CMapMark();
	public CMapList mapList { get { return mMapMark != null ? mMapMark.mCMapList : null; } }
	public CMapMarkInfo curMapInfo { get { return mCurrentMapMarkInfo; } }

	public void Init()
	{
		ConfigLoaderManager.GetInstance().AddLoadConfigFunction(EConfigID.eCMapMarkConfig, "mapmark", Load);
	}

	public void Load(string text)
	{
		if (string.IsNullOrEmpty(text))
		{
			return;
		}

		try
		{
			// On a parse exception the assignment never happens, so the previous mMapMark stays
			// and only a warning is logged.
			mMapMark = GenericXmlSerializer.ReadFromXmlString<CMapMark>(text);
		}
		catch(Exception e)
		{
			DebugLog.LogWarning(e.ToString());
		}
	}

	/// <summary>
	/// 16进制字符串转Color
	/// </summary>
	/// <param name="str"></param>
	/// <returns></returns>
	public static  Color Get16Str2Color(string str)
	{
		// Null, empty or non-hex text gives white; "FF8000" parses to 0xFF8000, giving r 255, g
		// 128, b 0, i.e. Color(1, 0.502, 0).
		if (string.IsNullOrEmpty(str))
		{
			return Color.white;
		}

		int result = 0;
		try
		{
			result = Convert.ToInt32(str, 16);
		}
		catch
		{
			return Color.white;
		}

		Color c;
		float r = result >> 16;
		float g = (result >> 8) & 0xFF;
		float b = (result) & 0xFF;
		c = new Color(r / 255, g / 255, b / 255);

		return c;
	}


	/// <summary>
	/// Linear scan that returns the first entry with a matching id, or null.
	/// </summary>
	public CMapMarkInfo GetMapMarkInfo(int id)
	{
		if (mMapMark == null || mMapMark.mCMapList == null)
		{
			return null;
		}

		for (int i = 0; i < mMapMark.mCMapList.markList.Count; i++)
		{
			if (mMapMark.mCMapList.markList[i].id == id)
			{
				return mMapMark.mCMapList.markList[i];
			}
		}
		return null;
	}


	public void OpenAreaMap()
	{
		// mCurrentMapMarkInfo is overwritten on every call, so a map without an entry leaves
		// curMapInfo null and no window opens.
		int mapId = GameClient.GetInstance().MapID;

		mCurrentMapMarkInfo =  GetMapMarkInfo(mapId);

		if (mCurrentMapMarkInfo == null)
		{
			return;
		}

		GameUIManager.instance.ShowWindow("activity_map_panel", true);
	}

	/// <summary>
	/// Returns the first non-null entry whose world_type matches, or null when none does or the
	/// section is missing.
	/// </summary>
	public CWorldCfg GetWorldCfg(int type)
	{
		if (mMapMark != null && mMapMark.mCWorldMap != null && mMapMark.mCWorldMap.mWorldCfg != null)
		{
			for (int i = 0; i < mMapMark.mCWorldMap.mWorldCfg.Count; i++)
			{
				if(mMapMark.mCWorldMap.mWorldCfg[i] == null)
				{ 
					continue;
				}

				if (mMapMark.mCWorldMap.mWorldCfg[i].world_type == type)
				{
					return mMapMark.mCWorldMap.mWorldCfg[i];
				}
			}
		}

		return null;
	}

	/// <summary>
	/// Returns the configured num attribute, not the number of list entries; 0 when the section is
	/// missing.
	/// </summary>
	public int GetWorldMapNum()
	{
		if (mMapMark != null && mMapMark.mCWorldMap != null)
		{
			return mMapMark.mCWorldMap.num;
		}

		return 0;
	}

	public int GetCountryMapNum()
	{
		if (mMapMark != null && mMapMark.mCCountryMap != null)
		{
			return mMapMark.mCCountryMap.num;
		}
		return 0;
	}

	/// <summary>
	/// Same first-match lookup as GetWorldCfg, keyed on country_type.
	/// </summary>
	public CCountryCfg GetCountryCfg(int type)
	{
		if (mMapMark != null && mMapMark.mCCountryMap != null && mMapMark.mCCountryMap.mCountryCfg != null)
		{
			for (int i = 0; i < mMapMark.mCCountryMap.mCountryCfg.Count; i++)
			{
				if (mMapMark.mCCountryMap.mCountryCfg[i] == null)
				{
					continue;
				}

				if (mMapMark.mCCountryMap.mCountryCfg[i].country_type == type)
				{
					return mMapMark.mCCountryMap.mCountryCfg[i];
				}
			}
		}

		return null;
	}
}
