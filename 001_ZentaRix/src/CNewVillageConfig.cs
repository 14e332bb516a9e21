/*
 * Holds the new-village boating setup read from XML. It covers the map and mission that start the
 * ride, the mount sheet name, movement timings, the path as text points and the speech-bubble
 * settings. CNewVillageManager deserializes it and turns the path strings into positions through
 * PosList.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;
using BattleModule;

public class CPathConfig
{
    [XmlElement(ElementName = @"path")]
    public List<string> mPathList;
}

public class CBoatingBubbleContent
{
    [XmlAttribute(@"probability")]
    public int probability;
    [XmlAttribute(@"content")]
    public string content;
}

public class CBubbleDataConfig
{
    public float start_time;
    public float interval;
    public float random_fix_interval;

    [XmlElement(ElementName = @"bubble_speak_contents")]
    public List<CBoatingBubbleContent> mBubbleContentList = new List<CBoatingBubbleContent>();
}

[System.Xml.Serialization.XmlRootAttribute("new_village_config")]
public class CNewVillageConfig
{
    public int map_id;
    public uint mission_id;
    public String mount_sheet_name;
    public float offset_height;
    public float start_move_time;
    public float end_move_time;
    public float sensitive_dis;

    [XmlElement(ElementName = @"path_list")]
    public CPathConfig mPath;

    [XmlElement(ElementName = @"bubble_data")]
    public CBubbleDataConfig mBubbleDataConfig;

    // 使用一次后按需获取
    private Vector3[] mPosList = null;

    // 使用一次后按需获取
    public Vector3[] PosList
    {
        get
        {
            if (mPosList != null)
            {
                return mPosList;
            }
            // A missing or empty path returns null without caching, so this check runs again on
            // the next read.
            if (mPath == null || mPath.mPathList == null || mPath.mPathList.Count == 0)
            {
                return null;
            }
            // Each path string is parsed by BattleAsset.GetIntArr, and its first two numbers
            // become x and y while z stays 0; for example, a string giving [12, 34] yields (12,
            // 34, 0). A string with fewer than two numbers leaves its slot at Vector3.zero, so
            // indices stay aligned with the XML order.
            int count = mPath.mPathList.Count;
            mPosList = new Vector3[count];
            int[] intArr = null;
            for (int i = 0; i < count; i++)
            {
                intArr = BattleAsset.GetIntArr(mPath.mPathList[i]);
                if (intArr == null || intArr.Length < 2)
                {
                    continue;
                }
                mPosList[i].x = intArr[0];
                mPosList[i].y = intArr[1];
            }
            return mPosList;
        }
    }
}
