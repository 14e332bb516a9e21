/*
 * Keeps the client-side record of a character's gem slots and gem-cutting bonuses, and turns that
 * record into UI state. Load fills a jagged matrix, indexed by slot type and then slot index, from
 * a server state response. The inlay, removal, quick-compose and unlock handlers each change a
 * single cell of that matrix and then raise client events. The red-point checks, score totals and
 * gem counts read the matrix together with the bag contents and the gem rule sheet, so they return
 * empty results until Load has created it. Cutting bonuses sit in a separate list that each Load
 * replaces, and they are formatted into help-panel text.
 */
using UnityEngine;
using ZentaRix;
using Games.GlobeDefine;
using SPELL;
using System.Collections.Generic;
using T3Sheets;
using FenteDex;

namespace FenteDex
{
/// <summary>
/// Several methods reach the shared instance through Singleton&lt;GemSlotManager&gt;.GetInstance()
/// rather than through this, so they act on that instance whichever object they are called on.
/// </summary>
class GemSlotManager : Singleton<GemSlotManager>
{
    public const uint MaxGemSlotCount = 52;

    public bool mInited = false;

	/// <summary>
	/// This field and the next two are written only by SetCurGemInfo and read back only by the
	/// three GetCur getters.
	/// </summary>
	private byte mCurIndex = 12;
    private Common.TGemSlotType mCurType;
    private ItemSheet mCurSheet;
    public bool mEnoughGemPoint = false;
    /// <summary>
    /// Jagged matrix: the outer index is the slot type and the inner index is the slot index within
    /// that type. Load creates the outer array once, sized with the type count known at that
    /// moment. Load creates each row only when it first sees an entry for that type, sized with the
    /// current index count. Every reader bounds-checks both levels and treats a null row or cell as
    /// absent.
    /// </summary>
    protected GemSlot[][] mGemSlotMatrix;

    /// <summary>
    /// 检索可分解/可转换宝石列表
    /// </summary>
    public List<string> m_TransfromList = new List<string>();

    /// <summary>
    /// <sheetid ,name>
    /// </summary>
    public Dictionary<uint, string> m_TransfromToList = new Dictionary<uint, string>();

    /// <summary>
    /// The ten equipment slot types in a fixed order. GetSlotIndexByType and GetSlotTypeByIndex map
    /// between a type and its position here. GetGemRedCount checks only these types, not every row
    /// of the matrix.
    /// </summary>
    private Common.TGemSlotType[] mGemSlotType = { Common.TGemSlotType.GemSlotWeapon, 
                                                   Common.TGemSlotType.GemSlotHead, 
                                                   Common.TGemSlotType.GemSlotShield, 
                                                   Common.TGemSlotType.GemSlotNecklace, 
                                                   Common.TGemSlotType.GemSlotChest, 
                                                   Common.TGemSlotType.GemSlotArms, 
                                                   Common.TGemSlotType.GemSlotWristR, 
                                                   Common.TGemSlotType.GemSlotFingerL, 
                                                   Common.TGemSlotType.GemSlotLegs, 
                                                   Common.TGemSlotType.GemSlotFeet};

	/// <summary>
	/// These are the defaults until a Load response supplies a positive count. A count of zero from
	/// the server keeps the previous value.
	/// </summary>
	private int m_GemslotTypeMaxNum = 12;
	private int m_GemSlotIndexMaxNum = 7;

    //补充完整宝石栏的类型 清单为:武器、头盔、盾牌、项链、衣服、护肩、腕甲、戒指、裤子、靴子
    //存放宝石系统剧切信息和宝石信息

    public List<PBGemcuttingInfo> mGemCuttingInfoList = new List<PBGemcuttingInfo>();
    /// <summary>
    /// Filled only through SetGemItemSheetList, which skips any sheet that is already in the list.
    /// </summary>
    private List<ItemSheet> mGemItemSheetList = new List<ItemSheet>();


    public GemSlotManager()
    {
    }

    public void Init()
    {
        // Only resets state; the matrix is filled again by the next Load.
        Clear();
    }

    public void Clear()
    {
        // The rows are dropped but the outer array is kept. A later Load therefore reuses its
        // original length even when the server reports a different type count.
        if (mGemSlotMatrix != null)
        {
            for (int i = 0; i < mGemSlotMatrix.Length; i++)
            {
                mGemSlotMatrix[i] = null;
            }
            mGemSlotMatrix.Initialize();
        }

        // mInited becomes true again only when a Load response carries cutting info.
        mInited = false;

        if (null != mGemCuttingInfoList)
        {
            mGemCuttingInfoList.Clear();
        }
    }
    /// <summary>
    /// /PBGemStateResponse 
    /// </summary>
    public void Load(PBGemStateResponse pbState)
    {
        // A missing response or state list leaves everything unchanged: dimensions, matrix,
        // cutting list and mInited.
        if (pbState == null||pbState.statelist == null)
        {
            return;
        }
        int size = pbState.statelist.Count;
		uint keyA = 0;
        uint keyB = 0;

        // The dimensions are updated before allocation, so a first Load with gem_slot_type_num 8
        // creates an outer array of length 8 instead of 12.
        if (pbState.gem_slot_type_num > 0)
        {
            m_GemslotTypeMaxNum = (int)pbState.gem_slot_type_num;
        }
        if (pbState.gem_slot_index_num > 0)
        {
            m_GemSlotIndexMaxNum = (int)pbState.gem_slot_index_num;
        }

        // The outer array is created only once. A later Load with a larger type count still uses
        // the old length and skips the extra types.
        if (mGemSlotMatrix == null)
        {
            mGemSlotMatrix = new GemSlot[m_GemslotTypeMaxNum][];
        }

        for (int iIndex = 0; iIndex < size; iIndex++)
        {
            if (pbState.statelist[iIndex] == null)
            {
                continue;
            }
            keyA = pbState.statelist[iIndex].gem_type;
            keyB = pbState.statelist[iIndex].gem_index;

            // Out-of-range entries are skipped without notice. For example, with an outer length
            // of 12, an entry with gem_type 12 is ignored.
            if (keyA >= mGemSlotMatrix.Length)
            {
                continue;
            }
            
            // A new row gets the index count in effect now. Rows created earlier keep the length
            // they were given then.
            if (mGemSlotMatrix[keyA] == null)
            {
                mGemSlotMatrix[keyA] = new GemSlot[m_GemSlotIndexMaxNum];
            }

            if (keyB >= mGemSlotMatrix[keyA].Length)
            {
                continue;
            }
            
            // An existing cell is updated in place, so a reference obtained earlier from
            // GetGemSlot sees the new values.
            if (mGemSlotMatrix[keyA][keyB] == null)
            {
                mGemSlotMatrix[keyA][keyB] = new GemSlot();
            }
            mGemSlotMatrix[keyA][keyB].Type = keyA;
            mGemSlotMatrix[keyA][keyB].Index = keyB;

            mGemSlotMatrix[keyA][keyB].Enable = pbState.statelist[iIndex].gem_enable;
            mGemSlotMatrix[keyA][keyB].UnLockable = pbState.statelist[iIndex].gem_unlockable;
            mGemSlotMatrix[keyA][keyB].Sheetid = pbState.statelist[iIndex].gem_sheet;

            mGemSlotMatrix[keyA][keyB].GemBattleScore = pbState.statelist[iIndex].gem_battlescore;
        }

        //刷新切割信息        
        if (null == pbState.gemcutting_info)
        {
            // Without cutting info the slot updates above are kept, but the cutting list is left
            // unchanged, no event is raised and mInited is not set.
            return;
        }

        if (null == mGemCuttingInfoList)
        {
            mGemCuttingInfoList = new List<PBGemcuttingInfo>();
        }

        // The cutting list is replaced as a whole, never merged with earlier entries.
        mGemCuttingInfoList.Clear();

        mGemCuttingInfoList.AddRange(pbState.gemcutting_info);

        ClientEventManager.Instance.AddEvent(Common.GameEventID.GEGemCuttingRefresh);

        // The local user's entity id decides which event fires. If there is no user entity the id
        // stays 0, so only a response with player_id 0 is treated as the local player.
        ulong user_id = 0;
        UserEntity user = EntityManager.Instance.GetUserEntity();
        if (null != user)
        {
            user_id = (ulong)user.mEntityID;
        }

        // Both branches come after the same matrix update, so the matrix holds the state of
        // whichever player was loaded last.
        if (user_id == pbState.player_id)
        {
            ClientEvent e1 = ClientEventManager.Instance.AddEvent(Common.GameEventID.GEGemStateChange);
            if (e1 != null)
            {
                e1.AddParameter(pbState);
            }
        }
        else
        {     
            ClientEvent e2 = ClientEventManager.Instance.AddEvent(Common.GameEventID.GEOtherJewelStateChange);
            if (e2 != null)
            {
                e2.AddParameter(pbState);
            }
        }

        mInited = true;
    }


    public int GemSlotIndexMaxNum
    {
        get { return m_GemSlotIndexMaxNum; }
    }

    public int GemslotTypeMaxNum
    {
        get { return m_GemslotTypeMaxNum; }
    }

    /// <summary>
    /// The update works only on a row that Load has already created. Unlike Load, this method never
    /// creates rows, so a slot in an unloaded type is ignored.
    /// </summary>
    public void SetGameSlot(Common.TGemSlotType type, uint index, PBGemState pbGemSlot)
    {
        if (mGemSlotMatrix == null || (int)type >= mGemSlotMatrix.Length || 
            mGemSlotMatrix[(int)type] == null || index >= mGemSlotMatrix[(int)type].Length)
        {
            return;
        }

        if (pbGemSlot == null)
        {
            return;
        }
        // A new GemSlot replaces the cell, so a reference obtained earlier keeps the old values.
        // Type and Index are taken from the message, not from the type and index arguments.
        GemSlot gemSlot = new GemSlot();
        gemSlot.Sheetid = pbGemSlot.gem_sheet;
        gemSlot.UnLockable = pbGemSlot.gem_unlockable;
        gemSlot.Type = pbGemSlot.gem_type;
        gemSlot.Index = pbGemSlot.gem_index;
        gemSlot.GemBattleScore = pbGemSlot.gem_battlescore;

        gemSlot.Enable = pbGemSlot.gem_enable;
        mGemSlotMatrix[(int)type][index] = gemSlot;
    }

    /// <summary>
    /// Sums battle scores over slot types 0 to 11 and over indices below the current index count.
    /// GetGemSlot returns null for out-of-range or empty positions, and those are skipped.
    /// </summary>
    public int GetTotalGemBattleScore()
    {
        int totalScore = 0;
        for (int i = 0; i < 12; i++)
        {
            for (byte j = 0; j < m_GemSlotIndexMaxNum; j++)
            {
                GemSlot item = GetGemSlot((Common.TGemSlotType)i, j);
                if (item == null)
                {
                    continue;
                }
                totalScore += item.GetGemBattleScore();
            }
        }
        return totalScore;
    }

    /// <summary>
    /// Returns null for a missing matrix, row or cell, and for an out-of-range type or index.
    /// Callers must handle null.
    /// </summary>
    public GemSlot GetGemSlot(Common.TGemSlotType type, byte index)
    {
        if (mGemSlotMatrix == null||(int)type >= mGemSlotMatrix.Length || 
            mGemSlotMatrix[(int)type] == null || index >= mGemSlotMatrix[(int)type].Length)
        {
            return null;
        }
        return mGemSlotMatrix[(int)type][index];
    }

    /// <summary>
    /// Only an existing cell can be enabled. A slot that no Load or SetGameSlot has created stays
    /// absent.
    /// </summary>
    public void SetGemSlotEnable(Common.TGemSlotType type, uint index)
    {
        if (mGemSlotMatrix == null || (int)type >= mGemSlotMatrix.Length ||
            mGemSlotMatrix[(int)type] == null 
            || index >= mGemSlotMatrix[(int)type].Length || mGemSlotMatrix[(int)type][index] == null)
        {
            return;
        }

        mGemSlotMatrix[(int)type][index].Enable = true;
    }

    public string GetGemPropertyName(int gemPropertyID)
    {
        AdditionalPropertySheetManager gemPropertyManager = AdditionalPropertySheetManager.GetInstance();
        string gemPropertyName = gemPropertyManager.GetNameByID(gemPropertyID);

        return gemPropertyName;
    }

    /// <summary>
    /// 获得货币前缀
    /// </summary>
    /// <param name="moneyType">钱的类型</param>
    /// <returns>返回钱类型对应的前缀</returns>
    public string GetMoneyImage(string moneyType)
    {
        // BoundMoney and any unknown currency name both return an empty string, so callers get no
        // prefix for them.
        switch (moneyType)
        {
            case "BoundYuanbao":
                return "[I=1,34,34]#ui_icon_1:jinyuanbao[/I]";
            case "UnboundYuanbao":
                return "[I=1,34,34]#ui_icon_1:xianyu[/I]";
            case "BoundMoney":
                return "";
            case "UnboundMoney":
                return "[I=1,34,34]#ui_icon_1:tongqian[/I]";
            case "LingQi":
                return "[I=1,34,34]#ui_icon_1:lingqi[/I]";
            default:
                return "";
        }
    }

    /// <summary>
    /// The sheet argument defaults to null, so a call without a sheet also clears the sheet stored
    /// by an earlier selection.
    /// </summary>
    public void SetCurGemInfo(Common.TGemSlotType curType, byte curIndex, ItemSheet itemSheet = null)
    {
        mCurType = curType;
        mCurIndex = curIndex;
        mCurSheet = itemSheet;
    }

    public byte GetCurGemSlotType()
    {
        return (byte)mCurType;
    }

    public byte GetCurGemIndex()
    {
        return mCurIndex;
    }

    public ItemSheet GetCurGemItemSheet()
    {
        return mCurSheet;
    }
    /// <summary>
    /// 宝石状态数据
    /// </summary>
    /// <param name="userID">用户ID</param>
    public void SendGemStateRequest(long userID)
    {
        T3MsgHandle.MsgGem.SendGemStateRequest(userID);
    }
    /// <summary>
    /// 获得宝石等级
    /// </summary>
    /// <param name="inv"></param>
    /// <returns></returns>
    public int GetGemLevel(INVENTORY.TInvLocation inv)
    {
        // Returns level 0 when the location is null or has no item sheet, which is the same value
        // a real level-0 gem would give.
        int Level = 0;
        if (inv != null)
        {
            ItemSheet itemSheet = PlayerInvManager.Instance.GetItemSheet(inv);
            if (itemSheet != null)
            {
                Level = itemSheet.gemLevel;
            }
        }
        return Level;
    }

    /// <summary>
    /// Keeps the list free of duplicates; adding the same sheet twice has no effect.
    /// </summary>
    public void SetGemItemSheetList(ItemSheet itemSheet)
    {
        if (null != mGemItemSheetList)
        {
            if (false == mGemItemSheetList.Contains(itemSheet))
            {
                mGemItemSheetList.Add(itemSheet);
            }
        }
    }

    /// <summary>
    /// 拆卸宝石返回信息处理
    /// </summary>
    public void RemoveGemResponse(PBGemState gemState)
    {
        if (gemState == null)
        {
            return;
        }
        // Stores the state the server sent back for the emptied slot, then notifies the UI with
        // the slot type as the event parameter.
        Singleton<GemSlotManager>.GetInstance().SetGameSlot((Common.TGemSlotType)gemState.gem_type, gemState.gem_index, gemState);

        ClientEvent clickEvent = ClientEventManager.Instance.AddEvent(Common.GameEventID.GEClickEquipShowGem);
        if (clickEvent != null)
        {
            clickEvent.AddParameter((int)gemState.gem_type);
        }
        ClientEventManager.Instance.AddEvent(Common.GameEventID.enGEItemRemove);
        // Removal, quick compose and inlay all close compose_panel after updating the slot; unlock
        // does not.
        GameUIManager.instance.CloseWindowToRollback("compose_panel");
    }

    /// <summary>
    /// 一键合成返回信息处理
    /// </summary>
    public void QuickComposeResponse(PBGemState gemState)
    {
        if (gemState == null)
        {
            return;
        }
        Singleton<GemSlotManager>.GetInstance().SetGameSlot((Common.TGemSlotType)gemState.gem_type, gemState.gem_index, gemState);

        // Listeners read the parameters as index first, then type. UnlockResponse uses the same
        // order.
        ClientEvent emQuickComposeEvent = ClientEventManager.Instance.AddEvent(Common.GameEventID.emQuickCompose);
        if (emQuickComposeEvent != null)
        {
            emQuickComposeEvent.AddParameter(gemState.gem_index);
            emQuickComposeEvent.AddParameter(gemState.gem_type);
        }
        GameUIManager.instance.CloseWindowToRollback("compose_panel");

    }

    /// <summary>
    /// 解锁宝石空位返回信息
    /// </summary>
    /// <param name="index"></param>
    /// <param name="type"></param>
    public void UnlockResponse(uint index, uint type)
    {
        // The server message carries only coordinates, so this just sets Enable on an existing
        // cell and leaves its gem and other fields unchanged.
        Singleton<GemSlotManager>.GetInstance().SetGemSlotEnable((Common.TGemSlotType)type, index);

        ClientEvent emUnLockGemSlotEvent = ClientEventManager.Instance.AddEvent(Common.GameEventID.emUnLockGemSlot);
        if (emUnLockGemSlotEvent != null)
        {
            emUnLockGemSlotEvent.AddParameter(index);
            emUnLockGemSlotEvent.AddParameter(type);
        }
    }
    /// <summary>
    /// 镶嵌宝石返回信息处理
    /// </summary>
    public void InlayGemResponse(PBGemState gemState)
    {
        if (gemState == null)
        {
            return;
        }
        Singleton<GemSlotManager>.GetInstance().SetGameSlot((Common.TGemSlotType)gemState.gem_type, gemState.gem_index, gemState);
        ClientEventManager.Instance.AddEvent(Common.GameEventID.emGemInlayResponse);
        GameUIManager.instance.CloseWindowToRollback("compose_panel");
    }

    public delegate void StringDelegete(string sheetName);
    public StringDelegete m_JewelSelect;

    /// <summary>
    /// 获取当前宝石可以转换的物品
    /// </summary>
    /// <param name="gemSheetId"></param>
    public void GetGemToTransformList(uint gemSheetId)
    {
        // Fills the shared m_TransfromList with the names of gems this gem can be converted into.
        // Candidates come from the transform rule for the gem's level, restricted to the same base
        // type.
        ItemSheet sheet = Singleton<SheetManager>.GetInstance().GetItemSheet(gemSheetId);
        if(sheet == null)
        {
            return;
        }

        GemRuleSheet gemSheet = Singleton<SheetManager>.GetInstance().GetGemRuleSheet();
        if(gemSheet == null)
        {
            return;
        }

        DfnGemTransform DfnGem = gemSheet.GetDfnGemTransform(sheet.gemLevel);
        if(DfnGem == null || DfnGem.otherGem == null
            || Singleton<GemSlotManager>.GetInstance().m_TransfromList == null)
        {
            return;
        }

        // The list is cleared only after every lookup has succeeded. An early return therefore
        // leaves the previous result in place instead of an empty list.
        Singleton<GemSlotManager>.GetInstance().m_TransfromList.Clear();
        for(int i=0; i<DfnGem.otherGem.Length; i++)
        {
            if(string.IsNullOrEmpty(DfnGem.otherGem[i]))
            {
                continue;
            }
            ItemSheet tempSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(DfnGem.otherGem[i]);

            // 异常和属性相同的宝石
            if(null == tempSheet || null == tempSheet.sheetID || tempSheet.sheetID.ID == gemSheetId)
            {
                // Skips missing sheets and the gem itself, so a gem is never offered as its own
                // conversion target.
                continue;
            }

            // The Contains check drops repeated rule entries, so a name appears once even if the
            // rule lists it several times.
            if (tempSheet.gemBaseType == sheet.gemBaseType && !Singleton<GemSlotManager>.GetInstance().m_TransfromList.Contains(tempSheet.sheetID.Name))
            {
                Singleton<GemSlotManager>.GetInstance().m_TransfromList.Add(tempSheet.sheetID.Name);
            }
        }
    }

    public int GetSlotIndexByType(Common.TGemSlotType slotType)
    {
        if(mGemSlotType == null)
        {
            return -1;
        }

        // Linear search over the ten display types; returns -1 for a type that is not among them,
        // such as a type numbered beyond the list.
        for(int i=0; i<mGemSlotType.Length; i++)
        {
            if(mGemSlotType[i] == slotType)
            {
                return i;
            }
        }

        return -1;
    }

    public Common.TGemSlotType GetSlotTypeByIndex(int index)
    {
        // Returns GemSlotNum as the "no type" result for an index of 10 or more.
        if(mGemSlotType == null || index >= mGemSlotType.Length)
        {
            return Common.TGemSlotType.GemSlotNum;
        }

        return mGemSlotType[index];
    }

    private List<ItemSheet> m_InlayGemItemSheetList;

    /// <summary>
    /// Created on first request, so callers always receive the same list object and may fill it.
    /// </summary>
    public List<ItemSheet> GetInlayGemItemSheetList()
    {
        if(null == m_InlayGemItemSheetList)
        {
            m_InlayGemItemSheetList = new List<ItemSheet>();
        }
        return m_InlayGemItemSheetList;
    }

    /// <summary>
    /// Returns false until GetInlayGemItemSheetList has created the list. Null entries are skipped.
    /// </summary>
    public bool IsContainsInlayGemItemType(Common.TGemType type)
    {
        if(null == m_InlayGemItemSheetList)
        {
            return false;
        }

        for(int i=0, count = m_InlayGemItemSheetList.Count; i<count; i++)
        {
            if(null == m_InlayGemItemSheetList[i])
            {
                continue;               
            }

            if(m_InlayGemItemSheetList[i].gemType == type)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 是否显示宝石红点
    /// </summary>
    /// <returns>0:不显示 1：显示</returns>
    public uint GetGemRedCount()
    {
        // Returns 1 as soon as any of the ten display types needs a red point, and 0 otherwise. It
        // also returns 0 before Load, without a user entity, or below the jewel window's open
        // level.
        if(mGemSlotMatrix == null)
        {
            return 0;
        }

        UserEntity practitioner = EntityManager.Instance.GetUserEntity();
        if (practitioner == null)
        {
            return 0;
        }

        FuncOpenCtl gemControl = UIController.GetInstance().GetFuncOpenCtl((int)Common.Window.Jewel);
        if (gemControl == null)
        {
            return 0;
        }

        if (practitioner.GetLevelValue() < gemControl.m_open_level)
        {
            return 0;
        }

        // Scans in display order and stops at the first type that has a red point.
        for(int i=0; i<mGemSlotType.Length; i++)
        {
            bool result = GetSlotRedPointShow((int)mGemSlotType[i]);
            if(result)
            {
                return 1;
            }
        }

        return 0;        
    }

    /// <summary>
    /// 获取背包中可镶嵌宝石数量
    /// </summary>
    public int GetGemCount()
    {
        // The count uses the EnchaseGem filter over the bag. IsInlayDiffGem uses the BagGem
        // filter, so the two checks may look at different sets of items.
        PlayerInvManager.CItemFilterParam filterParam = PlayerInvManager.Instance.GetFormulaFilterParam(TItemSelectType.EnchaseGem);
        List<INVENTORY.TInvLocation> invLocationList = PlayerInvManager.Instance.GetSortedList(filterParam, TItemAssemble.enBag, null);
        if (invLocationList == null)
        {
            return 0;
        }

        return invLocationList.Count;       
    }

    /// <summary>
    /// The index is the unlock-rule key, which is one more than the slot index (see
    /// IsUnLockEnough).
    /// </summary>
    public bool GetUnLockEnough(int index)
    {
        GemRuleSheet gemSheet = Singleton<SheetManager>.GetInstance().GetGemRuleSheet();
        if (gemSheet == null)
        {
            return false;
        }

        DfnGemExcavate DfnGem = gemSheet.GetDfnGemExcavate((int)index);
        if (DfnGem == null)
        {
            return false;
        }

        // 拥有的东西
        int itemCount = PlayerInvManager.Instance.GetItemCount(DfnGem.strMaterial, TItemAssemble.enBagEquip, false);
        // True when the required material count across the bag and equipment assembly reaches the
        // rule count. For example, a rule needing 3 is met by 3 or more.
        return itemCount >= DfnGem.count;
    }

    /// <summary>
    /// A slot gets a red point in two cases. The first is when it is enabled, empty, and the bag
    /// holds a gem that can go into this type. The second is when it is locked but unlockable and
    /// enough unlock material is held.
    /// </summary>
    public bool GetSlotRedPointShow(int type, int index)
    {
        if(mGemSlotMatrix == null || type >= mGemSlotMatrix.Length|| 
            mGemSlotMatrix[type] == null || index >= mGemSlotMatrix[type].Length
            || mGemSlotMatrix[type][index] == null)
        {
            return false;
        }

        // A sheet id of 0 means the slot is empty. Filled slots therefore never reach the inlay
        // check.
        if(mGemSlotMatrix[type][index].GetEnable() && mGemSlotMatrix[type][index].GetSheetID() == 0
            && IsCanInlaySlot(type))
        {
            return true;
        }

        // 未解锁的 && 未镶嵌的（未镶嵌是因为如果镶嵌红点会有冲突）
        return IsUnLockEnough(type, index);
    }

    /// <summary>
    /// A latch: after one slot has reported a red point, later calls return false until
    /// ResetSlotRedPoint clears it.
    /// </summary>
    private bool m_GemSlotRedPointShow = false;
    /// <summary>
    /// For example, if slots 0 and 2 both qualify, only the first one queried shows the red point
    /// in a pass. Call ResetSlotRedPoint before the next pass.
    /// </summary>
    public bool GetCurSlotRedPointShow(int type, int index)
    {
        if (m_GemSlotRedPointShow)
        {
            return false;
        }

        m_GemSlotRedPointShow = GetSlotRedPointShow(type, index);
        return m_GemSlotRedPointShow;
    }

    private bool IsCanInlaySlot(int type)
    {
        // Requires at least one inlayable gem in the bag, and a bag gem whose type differs from
        // every gem already inlaid in this slot type.
        bool gemCount = GetGemCount() > 0 ? true : false;
        List<uint> list = GetInlayList(type);
        if (gemCount && IsInlayDiffGem(list))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// True if any slot in this type qualifies under GetSlotRedPointShow(type, index).
    /// </summary>
    public bool GetSlotRedPointShow(int type)
    {
        if(mGemSlotMatrix == null || type >= mGemSlotMatrix.Length|| 
            mGemSlotMatrix[type] == null)
        {
            return false;
        }

        for (int i=0; i<mGemSlotMatrix[type].Length; i++)
        {
            if(GetSlotRedPointShow(type, i))
            {
                return true;
            }
        }

        // This loop runs only if the first loop found nothing, so it returns true only for slots
        // that already failed the check above.
        for(int i=0; i<mGemSlotMatrix[type].Length; i++)
        {
            if(IsUnLockEnough(type, i))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Collects the sheet ids of gems in the enabled and filled slots of one type. It returns null
    /// when the row is missing; IsInlayDiffGem treats null as "nothing inlaid".
    /// </summary>
    private List<uint> GetInlayList(int type)
    {
        if (mGemSlotMatrix == null || type >= mGemSlotMatrix.Length ||
            mGemSlotMatrix[type] == null  ) 
            
        {
            return null;
        }
        List<uint> list = new List<uint>();
        for(int i=0; i<mGemSlotMatrix[type].Length; i++)
        {
            // Disabled slots and empty slots (sheet id 0) are left out, so only gems that are
            // actually inlaid count.
            if (mGemSlotMatrix[type][i] == null || !mGemSlotMatrix[type][i].GetEnable() || mGemSlotMatrix[type][i].GetSheetID() == 0)
            {
                continue;
            }
            list.Add(mGemSlotMatrix[type][i].Sheetid);
        }
        return list;
    }

    //只要有一个不相同即true
    private bool IsInlayDiffGem(List<uint> gemList)
    {
        // If nothing is inlaid in the type, any gem fits, so the answer is true without checking
        // the bag.
        if (null == gemList || gemList.Count == 0)
        {
            return true;
        }

        PlayerInvManager.CItemFilterParam filterParam = PlayerInvManager.Instance.GetFormulaFilterParam(TItemSelectType.BagGem);
        List<INVENTORY.TInvLocation> invLocationList = PlayerInvManager.Instance.GetSortedList(filterParam, TItemAssemble.enBag, null);
        // With inlaid gems but no gems in the bag, nothing new could be inlaid, so the answer is
        // false.
        if(null == invLocationList || invLocationList.Count == 0)
        {
            return false;
        }
        bool sign = false;
        // For each bag gem, sign records whether its gemType matches the type of any inlaid gem.
        // The first bag gem that matches none of them makes the result true.
        for(int i=0; i<invLocationList.Count; i++)
        {
            if(invLocationList[i] == null)
            {
                continue;
            }
            sign = false;
            ItemSheet itemSheet = PlayerInvManager.Instance.GetItemSheet(invLocationList[i]);
            for(int j=0; j<gemList.Count; j++)
            {
                ItemSheet tempSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(gemList[j]);
                if (tempSheet != null && itemSheet.gemType == tempSheet.gemType)
                {
                    sign = true;
                }
            }

            // For example, with physical and magic attack inlaid, a bag holding only physical
            // attack gems gives false, while one HP gem in the bag gives true.
            if(sign == false)
            {
                return true;
            }
            
        }
        return false;
    }

    private bool IsUnLockEnough(int type, int index)
    {
        if (mGemSlotMatrix == null || type >= mGemSlotMatrix.Length ||
            mGemSlotMatrix[type] == null || index >= mGemSlotMatrix[type].Length
            || mGemSlotMatrix[type][index] == null)
        {
            return false;
        }

        // Unlock rules are numbered from 1, so slot index 0 uses rule 1 and index 2 uses rule 3.
        bool unLockYes = GetUnLockEnough(index + 1);
        // 未解锁 和 已解锁的材料足够
        if (mGemSlotMatrix[type][index].GetUnLockable() && !mGemSlotMatrix[type][index].GetEnable() && unLockYes)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Always returns true. It only clears the latch used by GetCurSlotRedPointShow.
    /// </summary>
    public bool ResetSlotRedPoint()
    {
        m_GemSlotRedPointShow = false;
        return true;
    }

    /// <summary>
    /// Builds the base-cutting help text. A score line with the summed totals comes first, followed
    /// by one formatted line for each non-zero buff, and the result is shown in help_panel.
    /// </summary>
    public void BaseGemCutting(PBGemCuttingDetail baseData)
    {
        if (null == baseData || null == baseData.buff_info)
        {
            return;
        }

        uint totalGemNum = 0;
        string gemAddInfo = string.Empty; 
        for (int i = baseData.buff_info.Count, j = 0; j < i; j ++)
        {
            // Null entries and entries with buff_value 0 add nothing to the total or the text.
            if (null == baseData.buff_info[j] || baseData.buff_info[j].buff_value == 0)
            {
                continue;
            }
            // Each buff adds its base value plus its truncated percentage bonus to the total. For
            // example, 200 at 15 adds 230.
            totalGemNum += GetGemAddInfoNum(baseData.buff_info[j].buff_value, baseData.buff_info[j].buff_addition);
            gemAddInfo += (GetGemAddInfo(GetGemAttStr((Common.TGemType)baseData.buff_info[j].buff_type), baseData.buff_info[j].buff_value, baseData.buff_info[j].buff_addition) + string.Empty);
        }

        // totalGemNum is a uint, so the total wraps instead of failing if the sum exceeds its
        // range.
        string gemAddInfoFront = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("Gem_XQ_Score"), totalGemNum.ToString());

        HelpContentInfo.HelpItemInfo info  = new HelpContentInfo.HelpItemInfo();
        if(null == info)
        {
            return;
        }
        info.Title = T3StringManager.StringManagerParser.instance().GetStaticStringVal("BaseGemAdd");
        info.Content = gemAddInfoFront + gemAddInfo;

        List<object> listData = new List<object>();

        listData.Add(info);
        // The extra true in listData is the second argument the help panel receives here.
        // ElementGemCutting passes only the info object.
        listData.Add(true);

        GameUIManager.instance.ShowWindow("help_panel", true, listData);
    }

    /// <summary>
    /// The bonus is base × addition / 100, truncated toward zero. For example, base 7 at 15 gives
    /// 1.05, so the bonus is 1 and the total is 8.
    /// </summary>
    public string GetGemAddInfo(string gemAttStr, uint baseNum, uint addition)
    {
        uint gemAdditionNum = (uint)(baseNum * ((float)addition / 100f));
        uint toal = baseNum + gemAdditionNum;
        string gemAddInfo = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("CarveJewelAttributeTwo"), gemAttStr, toal, baseNum, gemAdditionNum);
         
        return gemAddInfo;
    }

    /// <summary>
    /// Same arithmetic as GetGemAddInfo without the text, so the total and the per-line figures
    /// agree. For example, base 200 at 15 returns 230.
    /// </summary>
    public uint GetGemAddInfoNum(uint baseNum, uint addition)
    {
        uint gemAdditionNum = (uint)(baseNum * ((float)addition / 100f));
        uint toal = baseNum + gemAdditionNum;

        return toal;
    }

    /// <summary>
    /// Like BaseGemCutting but with no summed score line. It lists only the formatted lines for the
    /// non-zero element buffs.
    /// </summary>
    public void ElementGemCutting(PBGemCuttingDetail baseData)
    {
        if (null == baseData )
        {
            return;
        }
        string gemAddInfo = string.Empty;
        for(int i = baseData.buff_info.Count, j = 0; j < i; j ++)
        {
            if (null == baseData.buff_info[j] || baseData.buff_info[j].buff_value == 0)
            {
                continue;
            }
            gemAddInfo += GetGemAddInfo(GetGemAttStr((Common.TGemType)baseData.buff_info[j].buff_type), baseData.buff_info[j].buff_value, baseData.buff_info[j].buff_addition);
        }

        HelpContentInfo.HelpItemInfo info = new HelpContentInfo.HelpItemInfo();
        if(null == info)
        {
            return;
        }
        info.Title = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ElementGemAdd");
        info.Content = gemAddInfo;

        List<object> listData = new List<object>();

        listData.Add(info);

        GameUIManager.instance.ShowWindow("help_panel", true, listData);
    }

    /// <summary>
    /// Returns the first cutting entry whose gem_type matches, or null when none does or before any
    /// Load with cutting info.
    /// </summary>
    public PBGemcuttingInfo GetGemInfo(int type)
    {
        if (null == mGemCuttingInfoList)
        {
            return null;
        }
        for (int i = 0; i < mGemCuttingInfoList.Count; i++)
        {
            if (mGemCuttingInfoList[i] == null)
            {
                continue;
            }

            if (mGemCuttingInfoList[i].gem_type == type)
            {
                return mGemCuttingInfoList[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Returns the battale_score of the first buff of the first usable entry for the type. Entries
    /// without buffs are skipped even when their type matches, so a later entry with the same type
    /// can supply the value.
    /// </summary>
    public int GetGemPower(int type)
    {
        if (null == mGemCuttingInfoList || mGemCuttingInfoList.Count == 0)
        {
            return 0;
        }

        for (int i = 0; i < mGemCuttingInfoList.Count; i++)
        {
            // Only buff_info[0] is read; scores held in later buffs of an entry are not used.
            if (mGemCuttingInfoList[i] == null || null == mGemCuttingInfoList[i].buff_info || mGemCuttingInfoList[i].buff_info.Count == 0 || null == mGemCuttingInfoList[i].buff_info[0])
            {
                continue;
            }

            if (mGemCuttingInfoList[i].gem_type == type)
            {
                return mGemCuttingInfoList[i].buff_info[0].battale_score;
            }
        }

        return 0;
    }

    /// <summary>
    /// Counts inlaid gems whose base type matches, across every row of the matrix. Enable is not
    /// checked here, only a non-zero sheet id.
    /// </summary>
    public int GetBaseGemNum(Common.TGemAttribute type)
    {
        int num = 0;
        if(mGemSlotMatrix == null)
        {
            return num;
        }

        for(int i=0; i<mGemSlotMatrix.Length; i++)
        {
            if(mGemSlotMatrix[i] == null)
            {
                continue;
            }
            for(int j=0; j<mGemSlotMatrix[i].Length; j++)
            {
                if(mGemSlotMatrix[i][j] == null || mGemSlotMatrix[i][j].Sheetid == 0)
                {
                    continue;
                }

                ItemSheet gemItemSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(mGemSlotMatrix[i][j].Sheetid);

                if(gemItemSheet == null)
                {
                    continue;
                }

                if (gemItemSheet.gemBaseType == (int)type)
                {
                    ++num;
                }
            }
        }

        return num;
    }

    /// <summary>
    /// Counts inlaid gems at or above the given level across the whole matrix. For example, gems at
    /// levels 2, 5 and 7 with level 5 give 2.
    /// </summary>
    public int GetBaseGemAllNum(int level)
    {
        int num = 0;
        if (mGemSlotMatrix == null)
        {
            return num;
        }

        for (int i = 0; i < mGemSlotMatrix.Length; i++)
        {
            if (mGemSlotMatrix[i] == null)
            {
                continue;
            }
            for (int j = 0; j < mGemSlotMatrix[i].Length; j++)
            {
                if (mGemSlotMatrix[i][j] == null || mGemSlotMatrix[i][j].Sheetid == 0)
                {
                    continue;
                }

                ItemSheet gemItemSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(mGemSlotMatrix[i][j].Sheetid);

                if (gemItemSheet == null)
                {
                    continue;
                }

                if (gemItemSheet.gemLevel >= level)
                {
                    ++num;
                }
            }
        }

        return num;
    }

    /// <summary>
    /// Maps each gem attribute type to its localized label. Types not listed fall through to an
    /// empty string, which the cutting text then shows with no label.
    /// </summary>
    public string GetGemAttStr(Common.TGemType type)
    {
        switch (type)
        {
            case Common.TGemType.PhysicalAttack:
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("GemPhysicalAttack");
            case Common.TGemType.MagicAttack:
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("GemMagicAttackT");
            case Common.TGemType.PhysicalDefence:
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("GemPhysicalDefence");
            case Common.TGemType.MagicDefence:
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("GemMagicDefenceT");
            case Common.TGemType.PhysicalDodge:
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("GemPhysicalDodge");
            case Common.TGemType.MagicDodge:
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("GemMagicDodge");
            case Common.TGemType.PhysicalAccurate:
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("GemPhysicalAccurate");
            case Common.TGemType.MagicAccurate:
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("GemMagicAccurate");
            case Common.TGemType.HP:
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("GemMaxHP");
        	case Common.TGemType.MP:
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("GemMaxMP");
            case Common.TGemType.ModifyFireAttack:
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("ModifyFireAttack");
            case Common.TGemType.ModifyEarthAttack:
              return T3StringManager.StringManagerParser.instance().GetStaticStringVal("ModifyEarthAttack");

            case Common.TGemType.ModifyIceAttack:
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("ModifyIceAttack"); 

            case Common.TGemType.ModifyElectricityAttack:
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("ModifyElectricityAttack"); 

            case Common.TGemType.ModifyLightAttack:
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("ModifyLightAttack"); 

            case Common.TGemType.ModifyFancyAttack:
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("ModifyFancyAttack");

            case Common.TGemType.ModifyWindAttack:
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("ModifyWindAttack"); 

            case Common.TGemType.ModifyPoisonAttack:
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("ModifyPoisonAttack"); 

            case Common.TGemType.IgnoreFire:
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("m_IgnoreFire"); 
 
            case Common.TGemType.IgnorePoison:
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("m_IgnorePoison"); 
   
            case Common.TGemType.IgnoreWind:
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("m_IgnoreWind"); 
   
            case Common.TGemType.IgnoreIce:
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("m_IgnoreIce"); 
   
            case Common.TGemType.IgnoreElectricity:
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("m_IgnoreElect"); 

            case Common.TGemType.IgnoreSoil:
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("m_IgnoreSoil"); 
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Adds up GetGemPower for every gem type listed in the base, element and ignore-element
    /// cutting rules. A type listed in more than one category is counted once for each category.
    /// </summary>
    public int GetGemCarveBattleScore()
    {
        GemRuleSheet gemSheet = Singleton<SheetManager>.GetInstance().GetGemRuleSheet();
        if (gemSheet == null)
        {
            return 0;
        }

        int totalScore = 0;

        // A missing addition array for a category is skipped, so that category contributes 0
        // rather than aborting the total.
        DfnAddtion[] addArray = gemSheet.GetGemAddtion(Common.TGemCuttingType.EGemCuttingBase);
        if (null != addArray)
        {
            for (int i = 0; i < addArray.Length; i++)
            {
                DfnAddtion add = addArray[i];
                if (null == add)
                {
                    continue;
                }

                totalScore += Singleton<GemSlotManager>.GetInstance().GetGemPower(add.gemType);
            }
        }


        DfnAddtion[] addElementArray = gemSheet.GetGemAddtion(Common.TGemCuttingType.EGemCuttingElement);

        if (null != addElementArray)
        {
            for (int i = 0; i < addElementArray.Length; i++)
            {
                DfnAddtion add = addElementArray[i];
                if (null == add)
                {
                    continue;
                }

                totalScore += Singleton<GemSlotManager>.GetInstance().GetGemPower(add.gemType);
            }
        }

        DfnAddtion[] igoreElementArray = gemSheet.GetGemAddtion(Common.TGemCuttingType.EGemIgnoreElement);

        if (null != igoreElementArray)
        {
            for (int i = 0; i < igoreElementArray.Length; i++)
            {
                DfnAddtion add = igoreElementArray[i];
                if (null == add)
                {
                    continue;
                }

                totalScore += Singleton<GemSlotManager>.GetInstance().GetGemPower(add.gemType);
            }
        }

        return totalScore;
    }
}
}
