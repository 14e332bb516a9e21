/*
 * Caches the character's server-sent counters, keyed by the pair of count id and count type. It
 * answers lookups for left, total and done counts, for a display string and for whether a counter
 * exists. ResponseTimeChange replaces or appends each entry from a notice. For dungeon counters it
 * also mirrors the done count into a per-dungeon reset list, and it raises an event for rune-draw
 * counters. Every lookup does a linear scan and returns 0, an empty or "0/0" string, or false when
 * nothing matches.
 */
using System.Collections.Generic;
using UnityEngine;
using ZentaRix;
using Common;
using T3Sheets;

namespace FenteDex
{
    /// 副本重置
    ///剩余次数和重置次数都是走的CharCountInfoBase这套计次系统
	class DungeonReset
    {
        public uint m_SheetID = 0;  //副本表ID
        public int m_BuyTimes = 0;  //购买次数
    }

    class TimeManager : Singleton<TimeManager>
    {
        /// <summary>
        /// ResponseTimeChange keeps at most one entry per (id, type) pair.
        /// </summary>
        List<CharCountInfoBase> m_TimeInfoBaseList = new List<CharCountInfoBase>();
        /// <summary>
        /// Entries are appended only when no entry with the same sheet id exists, so there is one
        /// per dungeon.
        /// </summary>
        List<DungeonReset> m_DungeonResetList = new List<DungeonReset>();

        public TimeManager()
        {
        }

        /// <summary>
        /// Merges a server notice into the cache; a null notice or list changes nothing. Counters
        /// absent from the notice keep their old values, since nothing is removed.
        /// </summary>
        public void ResponseTimeChange(PBMsgCharCountInfoNotice infoNotice)
        {
            if (infoNotice == null
                ||infoNotice.char_countinfo == null)
            {
                return;
            }

            if (null == m_TimeInfoBaseList)
            {
                m_TimeInfoBaseList = new List<CharCountInfoBase>();
            }

            List<PBMsgCharCountInfoBase> char_countinfo = infoNotice.char_countinfo;
            int nListIndex = -1;
            for (int i = 0; i < char_countinfo.Count; i++)
            {
                if (char_countinfo[i] == null)
                {
                    continue;
                }
                // A fresh object is built for each incoming counter and either appended or swapped
                // in, so every field is overwritten, not merged.
                CharCountInfoBase tempInfoBase = new CharCountInfoBase();
                tempInfoBase.m_BuyTime = char_countinfo[i].buy_times;
                tempInfoBase.m_DoneTime = char_countinfo[i].do_times;
                tempInfoBase.m_TimeId = char_countinfo[i].count_id;
                tempInfoBase.m_TimeType = char_countinfo[i].count_type;
                tempInfoBase.m_TotalTime = char_countinfo[i].total_times;
                tempInfoBase.m_LeftTime = char_countinfo[i].left_times;
                // Reset for each incoming counter so that a match from an earlier iteration cannot
                // be reused.
                nListIndex = -1;
                for(int j = 0;j < m_TimeInfoBaseList.Count;j++)
                {
                    if (m_TimeInfoBaseList[j].m_TimeId == tempInfoBase.m_TimeId
                        && m_TimeInfoBaseList[j].m_TimeType == tempInfoBase.m_TimeType)
                    {
                        nListIndex = j;
                        break;
                    }
                }

                if (nListIndex == -1)
                {
                    m_TimeInfoBaseList.Add(tempInfoBase);
                }
                else
                {
                    m_TimeInfoBaseList[nListIndex] = tempInfoBase;
                }

                //刷新副本重置列表
                if (char_countinfo[i].count_type == (int)CountType.CountType_Dungeon)
                {
                    bool bIsFind = false;
                    DungeonReset temp = new DungeonReset();
                    temp.m_SheetID = char_countinfo[i].count_id;
                    temp.m_BuyTimes = char_countinfo[i].do_times;
                    // No break: every entry with this sheet id is updated.
                    for (int k = 0; k < m_DungeonResetList.Count;k++)
                    {
                        if (null == m_DungeonResetList[k])
                        {
                            continue;
                        }
                        if (m_DungeonResetList[k].m_SheetID == temp.m_SheetID)
                        {
                            bIsFind = true;
                            m_DungeonResetList[k].m_BuyTimes = temp.m_BuyTimes;
                        }
                    }

                    if(!bIsFind)
                    {
                        m_DungeonResetList.Add(temp);
                    }
                }

                //符文抽卡免费次数有，刷新下
                if (char_countinfo[i].count_type == (int)CountType.CountType_RunePuzzle)
                {
                    Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERuneDrawFreeTime);
                }
            }
        }

        /// <summary>
        /// Returns the raw left count of the matching counter, with 0 when none matches.
        /// </summary>
        public int GetLeftTime(uint id, int type)
        {
            if (null == m_TimeInfoBaseList)
            {
                return 0;
            }
            for (int i = 0; i < m_TimeInfoBaseList.Count;i++)
            {
                if (m_TimeInfoBaseList[i] == null)
                {
                    continue;
                }
                if (m_TimeInfoBaseList[i].m_TimeId == id && m_TimeInfoBaseList[i].m_TimeType == type)
                {
                    return m_TimeInfoBaseList[i].m_LeftTime;
                }
            }
            return 0;
        }
        public int GetTotalTime(uint id,int type)
        {
            if (null == m_TimeInfoBaseList)
            {
                return 0;
            }
            for (int i = 0; i < m_TimeInfoBaseList.Count; i++)
            {
                if (m_TimeInfoBaseList[i] == null)
                {
                    continue;
                }

                if (m_TimeInfoBaseList[i].m_TimeId == id && m_TimeInfoBaseList[i].m_TimeType == type)
                {
                    return m_TimeInfoBaseList[i].m_TotalTime;
                }
            }

            return 0;
        }

        public int GetDoneTime(uint id,int type)
        {
            if (null == m_TimeInfoBaseList)
            {
                return 0;
            }
            for (int i = 0; i < m_TimeInfoBaseList.Count; i++)
            {
                if (m_TimeInfoBaseList[i] == null)
                {
                    continue;
                }
                if (m_TimeInfoBaseList[i].m_TimeId == id && m_TimeInfoBaseList[i].m_TimeType == type)
                {
                    return m_TimeInfoBaseList[i].m_DoneTime;
                }
            }

            return 0;
        }

        /// <summary>
        /// Formats "left/total", so total 5 and left 3 give "3/5". A total of -1 gives the
        /// localized "NoLimit" string instead, and a missing counter gives "0/0".
        /// </summary>
        public string GetLeftTimeStr(uint id, int type)
        {
            if (null == m_TimeInfoBaseList)
            {
                return string.Empty;
            }
            for (int i = 0; i < m_TimeInfoBaseList.Count; i++)
            {
                if (m_TimeInfoBaseList[i] == null)
                {
                    continue;
                }
                if (m_TimeInfoBaseList[i].m_TimeId == id && m_TimeInfoBaseList[i].m_TimeType == type)
                {
                    int totalTime = m_TimeInfoBaseList[i].m_TotalTime;
                    int leftTime = m_TimeInfoBaseList[i].m_LeftTime;
                    if (totalTime == -1)
                    {
                        return T3StringManager.StringManagerParser.instance().GetStaticStringVal("NoLimit");
                    }
                    return string.Format("{0}/{1}", leftTime, totalTime);
                }
            }

            return string.Format("{0}/{1}",0,0);
        }

        /// <summary>
        /// Same as GetLeftTime except that a counter whose total is -1 reports 0 rather than its
        /// stored left count.
        /// </summary>
        public int GetLeftNum(uint id, int type)
        {
            if (null == m_TimeInfoBaseList)
            {
                return 0;
            }
            for (int i = 0; i < m_TimeInfoBaseList.Count; i++)
            {
                if (m_TimeInfoBaseList[i] == null)
                {
                    continue;
                }
                if (m_TimeInfoBaseList[i].m_TimeId == id && m_TimeInfoBaseList[i].m_TimeType == type)
                {
                    int totalTime = m_TimeInfoBaseList[i].m_TotalTime;
                    int leftTime = m_TimeInfoBaseList[i].m_LeftTime;
                    if (totalTime == -1)
                    {
                        return 0;
                    }
                    return leftTime;
                }
            }
            return 0;
        }

        //获取副本当前已重置次数
        public int GetCurDungeonResetNum(uint sheetId)
        {
            if (null == m_DungeonResetList)
            {
                return 0;
            }
            for (int i = 0; i < m_DungeonResetList.Count; i++)
            {
                if (m_DungeonResetList[i] == null)
                {
                    continue;
                }
                if (m_DungeonResetList[i].m_SheetID == sheetId)
                {
                    return m_DungeonResetList[i].m_BuyTimes;
                }
            }
            return 0;
        }

        /// <summary>
        /// Lets callers tell a missing counter apart from one whose counts are truly 0, since the
        /// other getters return 0 in both cases.
        /// </summary>
        public bool IsHaveCounter(uint id, int type)
        {
            if (null == m_TimeInfoBaseList)
            {
                return false;
            }
            for (int i = 0; i < m_TimeInfoBaseList.Count; i++)
            {
                if (m_TimeInfoBaseList[i] == null)
                {
                    continue;
                }
                if (m_TimeInfoBaseList[i].m_TimeId == id && m_TimeInfoBaseList[i].m_TimeType == type)
                {
                    return true;
                }
            }

            return false;
        }

		/// <summary>
		/// One server counter; a total of -1 is read as unlimited by GetLeftTimeStr and GetLeftNum.
		/// </summary>
		private class CharCountInfoBase
        {
            public int m_DoneTime;
            public int m_TotalTime;
            public int m_BuyTime;
            public int m_TimeType;
            public uint m_TimeId;
            public int m_LeftTime;
		};
	};
} 
