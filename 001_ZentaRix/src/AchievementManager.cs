/*
 * Holds the achievement configuration and builds the quest list shown for each achievement. Init
 * registers LoadAchievementConfig with the config loader under the key achievement_config, and
 * that method fills mAchievementDic from achievenode elements keyed by their index attribute.
 * GetQuestByIndex matches one entry's task ids against the achievement quests from QuestMgrEx. In
 * list mode it puts claimable quests first and stores the result in mListViewDataList for
 * AchievementItem rows, while RedDotOfAchive uses the same lookup only to count claimable quests.
 */
using ZentaRix;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using FenteDex;
/// <summary>
/// 成就管理类Manager;
/// 
/// </summary>
class AchievementManager : Singleton<AchievementManager>
{
    public Dictionary<int, AchievementConfig> mAchievementDic = new Dictionary<int, AchievementConfig>();
    public List<PBQuest> mListViewDataList = new List<PBQuest>();
    /// <summary>
    /// Index of the row last acted on, written by AchievementItem when its button is clicked and
    /// reset to 0 by Clear.
    /// </summary>
    public int mIndex = 0;
    public void Init()
    {
        // Clearing first drops data from an earlier load before the loader is registered again.
        Clear();
        ConfigLoaderManager.GetInstance().AddLoadConfigFunction(Common.EConfigID.eCAchievementConfig, "achievement_config", LoadAchievementConfig, null);
    }

    public void Clear()
    {
        if (mAchievementDic != null)
        {
            mAchievementDic.Clear();
        }
        // The list view data is dropped rather than emptied, and the next list-mode
        // GetQuestByIndex call assigns a new list.
        mListViewDataList = null;
        mIndex = 0;
    }

    private void LoadAchievementConfig(string xmlText)
    {
        StringReader sr = new StringReader(xmlText);
        XmlReader tempxmlReader = XmlReader.Create(new StringReader(xmlText));
        if (tempxmlReader == null)
        {
            return;
        }
        if (mAchievementDic != null)
        {
            mAchievementDic.Clear();
        }
        while (tempxmlReader.Read())
        {
            // Only achievenode elements that carry attributes are read, and each one becomes one
            // config entry.
            if (tempxmlReader.MoveToContent() == XmlNodeType.Element && tempxmlReader.Name == "achievenode" && tempxmlReader.HasAttributes)
            {
                AchievementConfig aAchievementConfig = new AchievementConfig();
                if (tempxmlReader.GetAttribute("index") == null)
                    return;
                try
                {
                    aAchievementConfig.mIndex = 0;
                    // A non-numeric index leaves mIndex at 0.
                    int.TryParse(tempxmlReader.GetAttribute("index"), out aAchievementConfig.mIndex);
                    aAchievementConfig.mNameKey = tempxmlReader.GetAttribute("name_key");
                    var TaskIDListStr = tempxmlReader.GetAttribute("taskid_list");
                    if (string.IsNullOrEmpty(TaskIDListStr))
                        return;
                    // Task ids are comma-separated. An entry that doesn't parse is added as 0,
                    // which keeps the positions, so "101,x,103" gives [101, 0, 103].
                    var TaskIDList = TaskIDListStr.Split(',');
                    aAchievementConfig.mTaskIDList = new List<uint>();
                    for (int i = 0; i < TaskIDList.Length; i++)
                    {
                        uint id = 0;
                        uint.TryParse(TaskIDList[i], out id);
                        aAchievementConfig.mTaskIDList.Add(id);
                    }
                    // On a duplicate index, the first node read is kept.
                    if (!mAchievementDic.ContainsKey(aAchievementConfig.mIndex))
                    {
                        mAchievementDic.Add(aAchievementConfig.mIndex, aAchievementConfig);
                    }
                }
                catch (Exception e)
                {
                    Common.DebugLog.LogException(e.Message.ToString());
                }
            }
        }
        tempxmlReader.Close();
        sr.Close();
    }

    public int GetKeysCount()
    {
        if (mAchievementDic == null)
            return 0;
        if (mAchievementDic.Keys == null)
            return 0;
        return mAchievementDic.Keys.Count;
    }

    public AchievementConfig GetAchievementConfig(int index)
    {
        if (mAchievementDic == null || !mAchievementDic.ContainsKey(index))
            return null;
        return mAchievementDic[index];
    }

    public List<PBQuest> GetQuestByIndex(int index, bool isRedDot = false)
    {
        if (mAchievementDic == null || !mAchievementDic.ContainsKey(index))
            return null;
        AchievementConfig internalAcconfig = mAchievementDic[index];
        if (internalAcconfig == null || internalAcconfig.mTaskIDList == null)
            return null;
        // Fetches the achievement-type quests from QuestMgrEx. If that list is null, the whole
        // lookup returns null.
        List<PBQuest> otherQuestList = QuestMgrEx.GetInstance().GetOtherQuestList(Common.enQuestType.MISSION_TYPE_ACHIEVE,false);   
        List<PBQuest> aData = new List<PBQuest>();
        if (otherQuestList == null)
            return null;
        // Results follow config order: each task id takes the first quest with that id, and ids
        // with no quest are dropped. Example: ids [101, 102, 103] with quests 103 and 101 present
        // give [101, 103].
        for (int i = 0; i < internalAcconfig.mTaskIDList.Count; i++)
        {
            for (int j = 0; j < otherQuestList.Count; j++)
            {
                if (otherQuestList[j] == null)
                    continue;
                if (internalAcconfig.mTaskIDList[i] == otherQuestList[j].quest_id)
                {
                    aData.Add(otherQuestList[j]);
                    break;
                }
            }
        }
        // Red-dot counting passes true, so it neither sorts nor replaces the list the rows read.
        if (!isRedDot)
        {
            aData = Sort(aData);
            mListViewDataList = aData;
        }
        return aData;
    }

    /// <summary>
    /// Reorders in two passes: claimable quests first, then the rest, each group keeping its input
    /// order, with null entries dropped. Example: [A accepted, B claimable, C accepted] becomes [B,
    /// A, C].
    /// </summary>
    public List<PBQuest> Sort(List<PBQuest> list)
    {
        if (list == null)
            return null;
        List<PBQuest> newList = new List<PBQuest>();
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] == null)
                continue;
            if (list[i].quest_state == (uint)QuestEvent.QUEST_EVENT_GUILD_UPTODATE)
            {
                newList.Add(list[i]);
            }
        }
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] == null)
                continue;
            if (newList.Contains(list[i]))
                continue;
            newList.Add(list[i]);
        }
        return newList;
    }

    /// <summary>
    /// Counts the claimable quests of one achievement for its red dot. It returns 0 when the index
    /// is unknown or no quest list is available.
    /// </summary>
    public uint RedDotOfAchive(int index)
    {
        uint redValue = 0;
        List<PBQuest> aDataList = GetQuestByIndex(index, true);
        if (aDataList == null)
            return redValue;
        for (int i = 0; i < aDataList.Count; i++)
        {
            PBQuest aAchieveBean = aDataList[i];
            if (aAchieveBean == null)
                continue;
            if (aAchieveBean.quest_state == (uint)QuestEvent.QUEST_EVENT_GUILD_UPTODATE)
            {
                redValue++;
            }
        }
        return redValue;
    }
}

/// <summary>
/// One achievenode entry: its index, the name key read from name_key, and its task ids in file
/// order.
/// </summary>
public class AchievementConfig
{
    public int mIndex;
    public List<uint> mTaskIDList;
    public string mNameKey = string.Empty;
}
