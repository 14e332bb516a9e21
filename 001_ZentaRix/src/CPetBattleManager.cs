/*
 * Keeps the client-side state for pet battles: the PvE and PvP formations, the list of pets that
 * can be picked, the chosen slot and pet, the chosen pet dungeon, the current wave and star info,
 * and the PvP rank, reward, records and result. Send methods record the player's choice and pass
 * requests to the T3MsgHandle senders. On handlers replace the matching cached field with what the
 * server sent and raise a GameEventID so open panels refresh. Getters read the cache and return 0
 * or null while nothing has arrived. A formation change needs SendPetBattleListRequest, then
 * OnPetBattleListResponse, then SetCurSelectPet, before SendSetPetFormationRequest sends anything.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using T3Sheets;
using FenteDex;
using ZentaRix;
using Common;

public class CPetBattleManager : Singleton<CPetBattleManager>
{
    /// <summary>
    /// 最大上阵数量
    /// </summary>
    public const int Max_Pet_Count = 3;

    private List<PBPetBattleInfoOne> mPetPvEInfoOneList;            //PvE阵容信息
    /// <summary>
    /// -1 means no slot is chosen, and SendSetPetFormationRequest refuses to send while it holds
    /// that value.
    /// </summary>
    private int mCurSelectPetSlot = -1;                             //当前选择的宠物位置
    private int mCurSelectDungeonIndex;                             //当前选择的副本位置

    public uint mMyPetPvPRank;                                      //我的排名
    public List<PBMsgItemQuantity> mPetPvPReward;                   //PvP奖励
    public uint mCurRewardScore;                                    //当前奖励积分
    public List<PBPetPvPRankInfo> mPetPvPRankInfo;                  //排名信息
    public List<PBBattleRecord> mPetBattleRecord;                   //战报记录
    public PBMsgPetBattlePvPSettelUpNotice mPetPvPResult;           //结算数据

    /// <summary>
    /// Records which formation the open pet-select panel edits, so that the later formation request
    /// targets the same PvE or PvP array.
    /// </summary>
    private PBPetArrayType mPetArrayType = PBPetArrayType.ePetArray_PvE;    //当前PVE/PVP
    private List<PBPetBattleInfoOne> mPetPvPInfoOneList;                    //PVP阵容宠物信息
    private List<PBPetBattleInfo> mPetBattleInfoList;                       //当前选择宠物列表
    private PBPetBattleInfo mCurSelectPetInfo;                              //当前宠物信息
    private PBMsgPetBattleStarInfoNotice mPetBattleStarInfo;                //当前战斗信息
    private int mCurRound;                                                  //当前战斗波数

    /// <summary>
    /// 清除数据
    /// </summary>
    public void ClearData()
    {
        // Restores every field to its initial value, which sets the type back to PvE and the slot
        // back to -1, so a formation request cannot be sent until a slot is chosen again.
        if (mPetBattleInfoList != null)
        {
            mPetBattleInfoList.Clear();
            mPetBattleInfoList = null;
        }
        mCurSelectPetSlot = -1;
        mPetArrayType = PBPetArrayType.ePetArray_PvE;
        mCurSelectPetInfo = null;
        mCurSelectDungeonIndex = 0;
        if (mPetPvEInfoOneList != null)
        {
            mPetPvEInfoOneList.Clear();
            mPetPvEInfoOneList = null;
        }
        mCurRound = 0;
        mPetBattleStarInfo = null;
        mMyPetPvPRank = 0;
        mPetPvPInfoOneList = null;
        mPetPvPReward = null;
        mCurRewardScore = 0;
        mPetPvPRankInfo = null;
        mPetBattleRecord = null;
        mPetPvPResult = null;
    }

    /// <summary>
    /// 获取宠物阵容数量
    /// </summary>
    public int GetFormationPetCount(ePetFormationType type)
    {
        List<PBPetBattleInfoOne> list = null;
        // Any type other than UserPvE or UserPvP leaves the list null, so the count is 0.
        switch (type)
        {
            case ePetFormationType.UserPvE:
                list = mPetPvEInfoOneList;
                break;
            case ePetFormationType.UserPvP:
                list = mPetPvPInfoOneList;
                break;
        }
        if (list == null)
        {
            return 0;
        }
        return list.Count;
    }

    /// <summary>
    /// 获取宠物战力
    /// </summary>
    public int GetPetBattleScore(ePetFormationType type)
    {
        List<PBPetBattleInfoOne> list = null;
        switch (type)
        {
            case ePetFormationType.UserPvE:
                list = mPetPvEInfoOneList;
                break;
            case ePetFormationType.UserPvP:
                list = mPetPvPInfoOneList;
                break;
        }
        if (list == null)
        {
            return 0;
        }
        int score = 0;
        // Adds battle_score over the chosen formation and skips null entries and entries without
        // pet_info. For example, scores 100 and 250 plus one null entry give 350.
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] == null || list[i].pet_info == null)
            {
                continue;
            }
            score += list[i].pet_info.battle_score;
        }
        return score;
    }

    /// <summary>
    /// 根据索引获取宠物阵容信息
    /// </summary>
    public PBPetBattleInfoOne GetPetFormationInfo(int index,ePetFormationType type)
    {
        List<PBPetBattleInfoOne> list = null;
        switch (type)
        {
            case ePetFormationType.UserPvE:
                list = mPetPvEInfoOneList;
                break;
            case ePetFormationType.UserPvP:
                list = mPetPvPInfoOneList;
                break;
        }
        return GetPetFormationInfoByIndex(index, list);
       
    }

    /// <summary>
    /// 根据索引获取宠物阵容信息
    /// </summary>
    public PBPetBattleInfoOne GetPetFormationInfoByIndex(int index, List<PBPetBattleInfoOne> list)
    {
        if (list == null)
        {
            return null;
        }
        // Matches on each entry's own index field, not on its position in the list. For a list
        // holding entries with index 2 and then index 0, asking for 0 returns the second element,
        // and an index with no match returns null.
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] == null)
            {
                continue;
            }
            if (list[i].index == index)
            {
                return list[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 设置当前选择的副本
    /// </summary>
    public void SetCurSelectDungeon(int index)
    {
        mCurSelectDungeonIndex = index;

        // Raises GEPetPvEDungeonChanged so views reread the dungeon through GetCurSelectDungeon,
        // which resolves the stored index through DungeonManager each time.
        ClientEventManager.GetInstance().AddEvent(GameEventID.GEPetPvEDungeonChanged);
    }

    /// <summary>
    /// 获取当前选择的副本
    /// </summary>
    public DungeonSheet GetCurSelectDungeon()
    {
        return DungeonManager.GetInstance().GetPetDungeonInfoByIndex(mCurSelectDungeonIndex);
    }

    /// <summary>
    /// 判断当前地图是否锁定
    /// </summary>
    public bool IsLock(uint sheetID)
    {
        DungeonDetail dungeon = DungeonManager.GetInstance().GetDungeonInfoBySheetID(sheetID);
        // A dungeon that DungeonManager cannot find is reported as locked.
        if (dungeon == null)
        {
            return true;
        }
        return dungeon.IsLocked();
    }

    /// <summary>
    /// 获取可选宠物列表数量
    /// </summary>
    public int GetPetBattleListCount()
    {
        if (mPetBattleInfoList == null)
        {
            return 0;
        }
        return mPetBattleInfoList.Count;
    }

    /// <summary>
    /// 根据索引获取可选宠物
    /// </summary>
    public PBPetBattleInfo GetPetBattleInfoByIndex(int index)
    {
        // Returns null when the list has not arrived yet or the index is at or past its end.
        if (mPetBattleInfoList == null || mPetBattleInfoList.Count <= index)
        {
            return null;
        }
        return mPetBattleInfoList[index];
    }

    /// <summary>
    /// 设置当前选择宠物
    /// </summary>
    public void SetCurSelectPet(int index)
    {
        // An out-of-range index leaves the previous selection in place.
        if (mPetBattleInfoList == null || mPetBattleInfoList.Count <= index)
        {
            return;
        }
        mCurSelectPetInfo = mPetBattleInfoList[index];
    }

    /// <summary>
    /// 获取当前选择宠物
    /// </summary>
    public PBPetBattleInfo GetCurSelecPetInfo()
    {
        return mCurSelectPetInfo;
    }

    /// <summary>
    /// 获取当前战斗波数
    /// </summary>
    public int GetCurRound()
    {
        return mCurRound;
    }

    /// <summary>
    /// 获取当前战斗信息
    /// </summary>
    public PBMsgPetBattleStarInfoNotice GetPetBattleStarInfo()
    {
        return mPetBattleStarInfo;
    }

    /// <summary>
    /// 获取宠物战斗力
    /// </summary>
    public int GetPetsBattleScore(List<PBPetBattleInfoOne> list)
    {
        if (list == null)
        {
            return 0;
        }
        int score = 0;
        for (int i = 0; i < list.Count; i++)
        {
            // Adds pet_info.battle_score the same way as GetPetBattleScore, but for a list passed
            // in by the caller.
            if (list[i] == null || list[i].pet_info == null)
            {
                continue;
            }
            score += list[i].pet_info.battle_score;
        }
        return score;
    }

    /// <summary>
    /// 获取宠物战斗力
    /// </summary>
    public int GetPetsBattleScore(List<PBRobotPetInfo> list)
    {
        if (list == null)
        {
            return 0;
        }
        int score = 0;
        for (int i = 0; i < list.Count; i++)
        {
            // Robot entries carry their score directly in pet_battle_score, so only null entries
            // are skipped.
            if (list[i] == null)
            {
                continue;
            }
            score += list[i].pet_battle_score;
        }
        return score;
    }

    /// <summary>
    /// 获取排名信息数量
    /// </summary>
    public int GetRankInfoCount()
    {
        if (mPetPvPRankInfo == null)
        {
            return 0;
        }
        return mPetPvPRankInfo.Count;
    }

    /// <summary>
    /// 获取我的排名位置
    /// </summary>
    public int GetMyRankSlot()
    {
        if (mPetPvPRankInfo == null)
        {
            return 0;
        }
        // The rank is unsigned, so this branch only runs at rank 0. It then points at the last
        // row, for example 9 in a 10-row list. Otherwise the row whose role_id equals the user's
        // role id gives the position, and 0 is returned when no row matches.
        if (mMyPetPvPRank <= 0)
        {
            return mPetPvPRankInfo.Count - 1;
        }
        for (int i = 0; i < mPetPvPRankInfo.Count; i++)
        {
            if (mPetPvPRankInfo[i] == null || mPetPvPRankInfo[i].char_pet_pvp_info == null)
            {
                continue;
            }
            if (mPetPvPRankInfo[i].char_pet_pvp_info.role_id == (uint)GameClient.Instance.UserRoleId)
            {
                return i;
            }
        }
        return 0;
    }

    /// <summary>
    /// 根据阵营获取名字
    /// </summary>
    public string GetCampName(int campID,string name)
    {
        // Only camp IDs 1 to 4 are formatted, through the localized pet_pvp_player_name string
        // with the camp ID and the name. Camp 0 or camp 5 returns the name unchanged.
        if (campID <= 0 || campID >= 5)
        {
            return name;
        }
        return string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("pet_pvp_player_name"), campID, name);
    }

    #region Query数据

    /// <summary>
    /// 请求可选宠物列表，并打开宠物选择界面
    /// </summary>
    public void SendPetBattleListRequest(int slot, PBPetArrayType type)
    {
        // Stores the slot and type before the request, because SendSetPetFormationRequest later
        // uses them. The panel opens at once and fills when OnPetBattleListResponse raises
        // GEPetSelectFresh.
        mCurSelectPetSlot = slot;
        mPetArrayType = type;
        T3MsgHandle.MsgActivity.SendPetBattleListRequest(type);

        GameUIManager.instance.ShowWindow("pet_battleselect_panel");
    }

    /// <summary>
    /// 请求更改宠物阵容
    /// </summary>
    public void SendSetPetFormationRequest()
    {
        // Returns silently unless a slot has been chosen and a pet with pet_info has been picked
        // through SetCurSelectPet.
        if (mCurSelectPetSlot < 0)
        {
            return;
        }
        if (mCurSelectPetInfo == null || mCurSelectPetInfo.pet_info == null)
        {
            return;
        }
        T3MsgHandle.MsgActivity.SendSetPetFormationRequest(mCurSelectPetSlot, mCurSelectPetInfo.pet_info.entity_id,mPetArrayType);
    }

    /// <summary>
    /// 副本扫荡
    /// </summary>
    public void SendDungeonRush()
    {
        DungeonSheet cursheet = GetCurSelectDungeon();
        // Both dungeon requests need a resolved sheet with a sheetID, and both do nothing without
        // one.
        if (cursheet == null || cursheet.sheetID == null)
        {
            return;
        }
        T3MsgHandle.MsgDungeon.SendDungeonRush(cursheet.sheetID.ID, 1, 1);
    }

    /// <summary>
    /// 发送进入副本请求
    /// </summary>
    public void SendEnterDungeon()
    {
        DungeonSheet cursheet = GetCurSelectDungeon();
        if (cursheet == null || cursheet.sheetID == null)
        {
            return;
        }
        T3MsgHandle.MsgDungeon.SendEnterDungeonEx(cursheet.sheetID.ID);
    }

    #endregion

    #region Response数据

    public void OnPetBattlePvEResponse(PBMsgPetPVEBattleInfoResponse response)
    {
        if (response == null)
        {
            return;
        }
        // The server's list replaces the cached PvE formation as a whole, and GEPetPvEFresh tells
        // the view to redraw.
        mPetPvEInfoOneList = response.pet_battle_info;

        ClientEventManager.GetInstance().AddEvent(GameEventID.GEPetPvEFresh);
    }

    public void OnPetBattleListResponse(PBMsgGetBattlePetListResponse response)
    {
        if (response == null)
        {
            return;
        }
        mPetBattleInfoList = response.pet_list;

        ClientEventManager.GetInstance().AddEvent(GameEventID.GEPetSelectFresh);
    }

    public void OnPetFormationResponse(PBMsgSetPetBattleArrayResponse response)
    {
        if (response == null)
        {
            return;
        }
        // Any array type other than PvE is stored as the PvP formation.
        if (response.pet_array_type == PBPetArrayType.ePetArray_PvE)
        {
            mPetPvEInfoOneList = response.pet_battle_info;
        }
        else
        {
            mPetPvPInfoOneList = response.pet_battle_info;
        }
        ClientEventManager.GetInstance().AddEvent(GameEventID.GEPetFormationFresh);
    }

    public void OnPetPvERoundResponse(PBMsgDungeonPetPvERoundNotice response)
    {
        if (response == null)
        {
            return;
        }
        // Stores the wave number that GetCurRound returns and raises GEPetBattleRoundChanged.
        mCurRound = response.round;

        ClientEventManager.GetInstance().AddEvent(GameEventID.GEPetBattleRoundChanged);
        
    }

    public void OnPetPvEStarResponse(PBMsgPetBattleStarInfoNotice response)
    {
        if (response == null)
        {
            return;
        }
        mPetBattleStarInfo = response;

        ClientEventManager.GetInstance().AddEvent(GameEventID.GEPetBattleStarInfoChanged);
    }

    public void OnPetBattlePvPResponse(PBMsgPetPvPInfoResponse response)
    {
        if (response == null)
        {
            return;
        }
        // A full PvP refresh overwrites the formation, rank, rank list, reward and reward score
        // together.
        mPetPvPInfoOneList = response.pet_info_list;
        mMyPetPvPRank = response.rank;
        mPetPvPRankInfo = response.rank_info_list;
        mPetPvPReward = response.reward;
        mCurRewardScore = response.reward_jifen;

        ClientEventManager.GetInstance().AddEvent(GameEventID.GEPetPvPFresh);
    }

    public void OnPetPvPMatchInfoResponse(PBMsgFlushPetPvPMatchInfoResponse response)
    {
        if (response == null)
        {
            return;
        }
        // A match refresh replaces only the rank list, but raises the same GEPetPvPFresh as the
        // full PvP response.
        mPetPvPRankInfo = response.rank_info_list;

        ClientEventManager.GetInstance().AddEvent(GameEventID.GEPetPvPFresh);
    }

    public void OnPetPvPRecordResponse(PBMsgBattleRecordResponse response)
    {
        if (response == null)
        {
            return;
        }
        mPetBattleRecord = response.notice;

        ClientEventManager.GetInstance().AddEvent(GameEventID.GEPetBattleRecord);
    }

    /// <summary>
    /// Unlike the other handlers, this one has no null check: the notice is stored as received and
    /// the result panel is opened right away.
    /// </summary>
    public void OnPetPvPResultNotice(PBMsgPetBattlePvPSettelUpNotice notice)
    {
        mPetPvPResult = notice;

        GameUIManager.instance.ShowWindow("pet_jiesuan_panel");
    }
    #endregion
}
