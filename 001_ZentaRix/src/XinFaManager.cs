/*
 * Keeps the client's list of XinFa slot data and total battle score built from server responses,
 * and answers lookups against the XinFa sheet and each slot's level-up sheet. InitData replaces
 * the whole list and raises GEInitXinFa; RefreshData updates one matching entry in place and
 * raises GEXinFaUpgrade. ExchangeDataFromPB is the conversion both share, joining a server item
 * with its slot definition and level row. The XinFa sheet is fetched once and cached until Clear,
 * which also drops the list, so data lookups return null until InitData runs again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZentaRix;
using T3Sheets;
using FenteDex;
using T3MsgHandle;
using Common;
using T3Events;
using T3Entity;

/// <summary>
/// 心法的管理类
/// </summary>

public class XinFaManager : Singleton<XinFaManager>
{
    /// <summary>
    /// 总战斗力
    /// </summary>
    public uint BattleScore { get { return m_BattleScore; } }

	/// <summary>
	/// After this, the next GetXinFaDfnSheet call reloads the sheet, and the list stays null until
	/// InitData builds a new one.
	/// </summary>
	public void Clear()
	{
		m_XinFaData = null;
		m_BattleScore = 0;
		m_XinFaSheet = null;
	}
	
    /// <summary>
    /// 返回心法的数据列表
    /// </summary>
    /// <value>心法的数据列表</value>
    public List<XinFaData> XinFaDataList { get { return m_XinFaData; } }
    /// <summary>
    /// 获得某一个心法的最高等级
    /// </summary>
    /// <param name="slot">心法的ID</param>
    /// <returns>最高等级，找不到定义时为-1</returns>
    public int GetSlotMaxLevel(uint slot)
    {
        // Both an unknown slot and a missing level-up sheet give -1, so callers cannot tell the
        // two cases apart.
        XinFaSlotDfn dfn = GetSlotInfoBySlotId(slot);
        if (null == dfn)
        {
            return -1;
        }
        XinFaLevelUpSheet sheet = Singleton<SheetManager>.GetInstance().GetXinFaLevelUpSheet(dfn.LevelUpSheet);
        if (null == sheet)
        {
            return -1;
        }
        return (int)sheet.MaxLevel;
    }
    /// <summary>
    /// 返回某一个心法的数据
    /// </summary>
    /// <param name="slot">心法的ID</param>
    /// <returns>心法数据</returns>
    public XinFaData GetXinFaDataBySlotId(uint slot)
    {
        if (null == m_XinFaData)
        {
            return null;
        }
        // Linear scan that skips null entries; if two entries share a slot, the first one wins.
        for (int i = 0; i < m_XinFaData.Count; i++)
        {
            XinFaData tmp = m_XinFaData[i];
            if (null == tmp)
            {
                continue;
            }
            if (tmp.m_Slot == slot)
            {
                return tmp;
            }
        }
        return null;
    }
    /// <summary>
    /// 返回某一类型的心法数据列表
    /// </summary>
    /// <param name="type">直接使用xml中type字段，心法类型/param>
    /// <returns>XinFaData的列表</returns>
    public List<XinFaData> GetXinFaDataListByType(XinFaType type)
    {
        // A list that was never loaded or has been cleared returns null, while a loaded list with
        // no match returns an empty list.
        if (null == m_XinFaData)
        {
            return null;
        }
        List<XinFaData> ls = new List<XinFaData>();
        for (int i = 0; i < m_XinFaData.Count; i++)
        {
            XinFaData tmp = m_XinFaData[i];
            if (null == tmp)
            {
                continue;
            }
            if (tmp.m_Type == type)
            {
                ls.Add(tmp);
            }
        }
        return ls;
    }
    /// <summary>
    /// 初始化心法数据
    /// </summary>
    /// <param name="response">来自服务器消息的数据</param>
    public void InitData(PBMsgXinfaInfoResponse response)
    {
        if (null == response)
        {
            return;
        }
        // The score is stored before the item_list check, so a response without a list still
        // updates the score. It keeps the previous entries and raises no event.
        m_BattleScore = response.total_battle_score;
        if (null == response.item_list)
        {
            return;
        }
        if (null == m_XinFaData)
        {
            m_XinFaData = new List<XinFaData>();
        }
        // The existing list object is reused, so a reference taken earlier from XinFaDataList sees
        // the new contents.
        m_XinFaData.Clear();
        for (int i = 0; i < response.item_list.Count; i++)
        {
            PBXinfaItem item = response.item_list[i];
            if (null == item)
            {
                continue;
            }
            // ExchangeDataFromPB returns null when the slot or level row is missing, and that null
            // is still added; every lookup here skips null entries.
            XinFaData data = ExchangeDataFromPB(item);
            m_XinFaData.Add(data);
        }
        // Raised only after the whole list has been rebuilt, so listeners see complete data.
        Singleton<ClientEventManager>.instance.AddEvent(GameEventID.GEInitXinFa);
    }
    /// <summary>
    /// 刷新某一个心法的数据
    /// </summary>
    /// <param name="response">来自服务器的心法数据</param>
    public void RefreshData(PBMsgXinfaUpgradeResponse response)
    {
        if (null == response)
        {
            return;
        }
        // Stored even when the item is missing or no list has been loaded, in which case nothing
        // else changes and no event is raised.
        m_BattleScore = response.total_battle_score;

        PBXinfaItem item = response.item;
        if (null == item)
        {
            return;
        }
        if (null == m_XinFaData)
        {
            return;
        }

        float multiple = response.multiple; 

        bool bLevelup = false;
        XinFaData result = null;
        for (int i = 0; i < m_XinFaData.Count; i++)
        {
            XinFaData tmp = m_XinFaData[i];
            if (null == tmp)
            {
                continue;
            }
            if (tmp.m_Slot == item.slot_id)
            {
                // Computed before ExchangeDataFromPB overwrites m_Level. For example, stored level
                // 4 and server level 5 gives true, while equal levels give false.
                bLevelup = item.cur_level > tmp.m_Level;
                // The entry is updated in place, so references to it stay valid. If the conversion
                // fails, it is left unchanged but is still reported as the result.
                ExchangeDataFromPB(item, tmp);
                result = tmp;
                break;
            }
        }

        // Raised even when no entry matched, with a null result. Parameters are added in the order
        // entry, multiplier, level-up flag.
        ClientEvent evt = Singleton<ClientEventManager>.instance.AddEvent(GameEventID.GEXinFaUpgrade);
        if (null != evt)
        {
            evt.AddParameter(result);
            evt.AddParameter(multiple);
            evt.AddParameter(bLevelup);
        }
    }
    /// <summary>
    /// 将心法数据的服务器定义转化为客户端定义
    /// </summary>
    /// <param name="item">来自服务器的定义</param>
    /// <param name="data">返回客户端的定义，默认为空，即不传</param>
    /// <returns>客户端的数据定义</returns>
    public XinFaData ExchangeDataFromPB(PBXinfaItem item, XinFaData data = null)
    {
        // Every check comes before any field is written, so a passed-in data object is either
        // fully overwritten or left untouched.
        if (null == item)
        {
            return null;
        }
        XinFaSlotDfn dfn = GetSlotInfoBySlotId(item.slot_id);
        if (null == dfn)
        {
            return null;
        }
        XinFaLevelUpItem levelItem = GetLevelUpItem(dfn, item.cur_level);
        if (null == levelItem)
        {
            return null;
        }
        if (null == data)
        {
            data = new XinFaData();
        }
        data.m_Slot = item.slot_id;
        data.m_Role = dfn.Role;
        data.m_Type = dfn.Type;
        data.m_Atlas = dfn.Atlas;
        data.m_Icon = dfn.Sprite;
        data.m_Level = item.cur_level;
        data.m_CurExp = item.cur_exp;
        // m_MaxExp comes from the level row for the current level. The other values come from the
        // server item or the slot definition.
        data.m_MaxExp = levelItem.MaxExp;
        data.m_BatScore = item.battle_score;
        data.m_CurProperty = item.pro_value;
        data.m_NxtProperty = item.next_pro_value;
        data.m_ConvertPara = dfn.ConvertPara;
        return data;
    }
    /// <summary>
    /// 获得某一个心法的sheet定义
    /// </summary>
    /// <param name="id">心法的ID</param>
    /// <returns>sheet定义</returns>
    public XinFaSlotDfn GetSlotInfoBySlotId(uint id)
    {
        XinFaSheet xinfa = GetXinFaDfnSheet();
        if (null == xinfa)
        {
            return null;
        }
        XinFaSlotDfn[] dfns = xinfa.Slots;
        if (null == dfns)
        {
            return null;
        }
        // Linear scan over the sheet's slots, skipping nulls; the first SlotId match is returned.
        for (int i = 0; i < dfns.Length; i++)
        {
            XinFaSlotDfn tmp = dfns[i];
            if (null == tmp)
            {
                continue;
            }
            if (tmp.SlotId == id)
            {
                return tmp;
            }
        }
        return null;
    }
    /// <summary>
    /// 返回心法sheet定义，如果没有则获取
    /// </summary>
    /// <returns>心法sheet定义</returns>
    public XinFaSheet GetXinFaDfnSheet()
    {
        // Only a non-null sheet stays cached, so a failed load is retried on the next call. The
        // sheet name comes from the client settings.
        if (null == m_XinFaSheet)
        {
            m_XinFaSheet = Singleton<SheetManager>.GetInstance().GetXinFaSheet(xyjClient.Setting.XinFaSheetName);
        }
        return m_XinFaSheet;
    }
    /// <summary>
    /// 获得某一个心法下某一等级的sheet定义
    /// </summary>
    /// <param name="slotdfn">心法的定义</param>
    /// <param name="level">心法的等级</param>
    /// <returns>升级升级定义</returns>
    public XinFaLevelUpItem GetLevelUpItem(XinFaSlotDfn slotdfn, uint level)
    {
        if (null == slotdfn)
        {
            return null;
        }
        XinFaLevelUpSheet sheet = Singleton<SheetManager>.instance.GetXinFaLevelUpSheet(slotdfn.LevelUpSheet);
        if (null == sheet || null == sheet.LevelUpItems)
        {
            return null;
        }
        // Rows are matched by exact Level equality, and the first match wins, so a level with no
        // row gives null.
        for (int i = 0; i < sheet.LevelUpItems.Length; i++)
        {
            XinFaLevelUpItem tmp = sheet.LevelUpItems[i];
            if (null == tmp)
            {
                continue;
            }
            if (tmp.Level == level)
            {
                return tmp;
            }
        }
        return null;
    }
    /// <summary>
    /// 获得某一等级属于哪一个阶段
    /// </summary>
    /// <param name="slot">心法的ID</param>
    /// <param name="level">心法的等级</param>
    /// <returns>和心法阶段的class相对应的eTitemclass</returns>
    public TItemClass GetClassInfoByLevel(uint slot, uint level)
    {
        XinFaSlotDfn dfn = GetSlotInfoBySlotId(slot);
        if (null == dfn)
        {
            return TItemClass.UnKnown;
        }
        XinFaLevelUpSheet sheet = Singleton<SheetManager>.instance.GetXinFaLevelUpSheet(dfn.LevelUpSheet);
        if (null == sheet || null == sheet.Stages)
        {
            return TItemClass.UnKnown;
        }
        // Returns the class of the first stage in array order whose OpenMaxLevel is strictly
        // greater than the level. With stages at 10 and 20, level 9 gives the first class and
        // level 10 the second.
        for (int i = 0; i < sheet.Stages.Length; i++)
        {
            XinFaStageDfn tmpDfn = sheet.Stages[i];
            if (null == tmpDfn)
            {
                continue;
            }
            if (tmpDfn.OpenMaxLevel > level)
            {
                return tmpDfn.Class;
            }
        }
        // When no stage is above the level, the last stage's class is used only if the level has
        // reached MaxLevel. For example, with MaxLevel 20, level 20 gets the last class.
        if (level >= sheet.MaxLevel && null != sheet.Stages[sheet.Stages.Length-1])
        {
            return sheet.Stages[sheet.Stages.Length-1].Class;
        }
        return TItemClass.UnKnown;
    }
    /// <summary>
    /// 是否已经升到该阶段最高级
    /// </summary>
    /// <param name="data">心法数据</param>
    /// <returns>是否升到该阶段最高级</returns>
    public bool IsCatchMaxLevel(XinFaData data)
    {
        if (null == data)
        {
            return false;
        }
        XinFaSlotDfn dfn = GetSlotInfoBySlotId(data.m_Slot);
        if (null == dfn)
        {
            return false;
        }
        XinFaLevelUpSheet sheet = Singleton<SheetManager>.instance.GetXinFaLevelUpSheet(dfn.LevelUpSheet);
        if (null == sheet || null == sheet.Stages)
        {
            return false;
        }
        // The stage is chosen from the player's own level, not the XinFa level.
        UserEntity user = Singleton<EntityManager>.instance.GetUserEntity();
        if (null == user)
        {
            return false;
        }
        int level = user.GetLevelValue();
        XinFaStageDfn curDfn = null;
        // Keeps the last stage in array order whose PlayerLevel is at most the player's level.
        // With PlayerLevel 1, 30, 50 and a level-35 player, the second stage is kept.
        for (int i = 0; i < sheet.Stages.Length; i++)
        {
            XinFaStageDfn tmpDfn = sheet.Stages[i];
            if (null == tmpDfn)
            {
                continue;
            }
            if (tmpDfn.PlayerLevel <= level)
            {
                curDfn = tmpDfn;
            }
        }
        // True once the XinFa level reaches that stage's OpenMaxLevel. For example, with
        // OpenMaxLevel 40, level 40 returns true. No stage unlocked by player level gives false.
        if (null != curDfn && curDfn.OpenMaxLevel <= data.m_Level)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 获得某一个类型心法的资源图片名称
    /// </summary>
    /// <param name="type">心法类型从sheet表中来</param>
    /// <returns>心法的资源图片名称</returns>
    public string GetSpriteName(XinFaType type)
    {
        string str = string.Empty;
        // Unrecognized types fall back to the attack sprite name.
        switch (type)
        {
            case XinFaType.eT_Attack:
                {
                    str = "gong";
                }
                break;
            case XinFaType.eT_Defence:
                {
                    str = "fang";
                }
                break;
            case XinFaType.eT_AddControl:
                {
                    str = "qiang";
                }
                break;
            case XinFaType.eT_ReduceControl:
                {
                    str = "dang";
                }
                break;
            default:
                {
                    str = "gong";
                }
                break;
        }
        return str;
    }
    /// <summary>
    /// 获取心法信息
    /// </summary>
    public void RequstXinFaData()
    {
        // Only sends the request; this class changes its data only when InitData or RefreshData is
        // called.
        MsgXinFa.RequestXinFaInfo();
    }
    /// <summary>
    /// 请求心法升级
    /// </summary>
    public void RequestXinFaUpgrade(uint slot)
    {
        // Only sends the request; the entry and score change only when RefreshData receives the
        // response.
        MsgXinFa.RequestXinFaUpgrade(slot);
    }

    #region 成员变量和方法
    /// <summary>
    /// 心法的内容数据
    /// </summary>
    private List<XinFaData> m_XinFaData = new List<XinFaData>();
    /// <summary>
    /// 心法的总战斗力
    /// </summary>
    private uint m_BattleScore;
    /// <summary>
    /// 心法的Sheet定义
    /// </summary>
    private XinFaSheet m_XinFaSheet;
    #endregion
}
