/*
 * Drives a pet screen frame with up to seven tabs, a pet list view, a close button and a balance
 * widget. Awake finds the child objects and wires the tabs. OnShow reads a tab index from either a
 * PetBackgroundData or a list of strings, picks a current pet on the shared PetManager, rebuilds
 * the list and subscribes to client events; OnClose unsubscribes. Clicking a tab records it in
 * PetManager.petTab and, through GameUIManager, closes the other pet sub-panels before showing its
 * own. GetRollbackdata packs the current tab so the frame can be reopened on it.
 */
using UnityEngine;
using System.Collections.Generic;
using T3GameCommon;
using T3Sheets;

public class CPetBackgroundPanel : GameUIPanelBase
{
    /// <summary>
    /// Tab index whose open check is FuncOpenHadler.
    /// </summary>
    private const int ShouHuIndex = 4;
    /// <summary>
    /// Tab index whose open check is FuncOpenPetEquipHadler; it also equals MAXTAB - 1, the only
    /// dot ShowRedPoint drives.
    /// </summary>
    private const int EquipIndex = 6;
    /// <summary>
    /// Sizes both m_Tabs and m_Dots; Awake looks up the children "Tab0" through "Tab6".
    /// </summary>
    private const int MAXTAB = 7;
    private PetSheet m_petSheet;
    ExUITab[] m_Tabs = new ExUITab[MAXTAB];
    GameObject[] m_Dots = new GameObject[MAXTAB];
    UIListView m_ListView;
    GameObject m_BgWindow;
    /// <summary>
    /// Tracks whether the four event handlers are registered, so SetEventListen never adds or
    /// removes them twice.
    /// </summary>
    bool mEveListen;
    /// <summary>
    /// Kept across shows: OnShow with a null showParam reuses it, and GetRollbackdata fills and
    /// returns it.
    /// </summary>
    private PetBackgroundData m_PetBackgroundData;
    public object m_ShowParam = null;

    /// <summary>
    /// Set only at the end of Awake, so it stays null if the background window or the "rAnchor" tab
    /// root is missing.
    /// </summary>
    public static CPetBackgroundPanel _Instance = null;

    public CPetBackgroundPanel()
    {
    }

    void Awake()
    {
        // A missing background window stops all remaining setup, leaving the list view, close
        // button and tabs unwired.
        GameObject goAchor = ObjectCommon.GetChild(gameObject, "Anchor/Bgwindow");
        if (null == goAchor)
        {
            Debug.LogError("can't find win obj in PetMainWindow");
            return;
        }
        m_BgWindow = goAchor;
        m_ListView = ObjectCommon.GetChildComponent<UIListView>(goAchor, "listview/ListView");

        UIButton tmpCloseBtn = ObjectCommon.GetChildUIButton(this.gameObject, "trAnchor/Btn0");
        if (null != tmpCloseBtn)
        {
            EventDelegate.Set(tmpCloseBtn.onClick, OnClickCloseBtn);
        }

        // Without the tab root, the balance widget is not attached and _Instance is not set
        // either.
        GameObject goTab = ObjectCommon.GetChild(gameObject, "rAnchor");
        if (null == goTab)
        {
            return;
        }

        for (int i = 0; i < MAXTAB; ++i)
        {
            m_Tabs[i] = ObjectCommon.GetChildExUITab(goTab, "Tab" + i);
            if (null != m_Tabs[i])
            {
                m_Tabs[i].OnClickHandler = OnClickDetailTab;
                // The index is stored as the tab's data so OnClickDetailTab can cast it to
                // EmPetTabType.
                m_Tabs[i].data = i;

                // Each tab may carry a "dot" child; a tab without one keeps a null entry, which
                // the null check below skips.
                m_Dots[i] = ObjectCommon.GetChild(m_Tabs[i].gameObject, "dot");

                if (i == ShouHuIndex)
                {
                    m_Tabs[i].OnGetFuncOpenHandler = FuncOpenHadler;
                }
                if (i == EquipIndex)
                {
                    m_Tabs[i].OnGetFuncOpenHandler = FuncOpenPetEquipHadler;
                }

                if (m_Dots[i] != null)
                {
                    m_Dots[i].SetActive(false);
                }
                // Tab 5 is shown only when PetManager's m_PetBookFlag is positive at the time
                // Awake runs.
                if(i == 5)
                {
                    m_Tabs[i].gameObject.SetActive(FenteDex.Singleton<PetManager>.GetInstance().m_PetBookFlag > 0 ? true : false);
                }
            }
        }

        GameObject centerObj = ObjectCommon.GetChild(gameObject, "trAnchor");
        if (null != centerObj)
        {
            // Reuses a CUserBalancePanel already on the trAnchor object and adds one only when
            // absent, so the component is not stacked.
            CUserBalancePanel userBalance = centerObj.GetComponent<CUserBalancePanel>();
            if (null == userBalance)
            {
                userBalance = centerObj.AddComponent<CUserBalancePanel>();
            }
        }
        _Instance = this;
    }

    public override void OnShow(object showParam = null)
    {
        int nTag = 0;
        int nClickGrowIndex = 0;
        bool isClickGrow = false;

        // The `as` cast yields null for anything that is not a PetBackgroundData, so passing a
        // List<string> clears the stored data and falls into the string branch below. Only a null
        // showParam keeps the previous data.
        if (showParam != null)
        {
            m_PetBackgroundData = showParam as PetBackgroundData;
        }

        if (m_PetBackgroundData != null)
        {
            nTag = (int)m_PetBackgroundData.m_OperateType;
            m_ShowParam = m_PetBackgroundData.m_ShowParam;
        }
        else
        {
            // List form: element 0 is the tab index, and the presence of element 1 requests a
            // follow-up window. For example, {"0","1"} gives nTag 0, isClickGrow true and
            // nClickGrowIndex 1, which later opens "pet_life_panel". A value that fails to parse
            // leaves 0, because TryParse writes 0 on failure.
            List<string> showParams = showParam as List<string>;
            if (showParams != null)
            {
                if (showParams.Count >= 1 && showParams[0] != null)
                {
                    int.TryParse(showParams[0], out nTag);
                }
                if (showParams.Count >= 2 && showParams[1] != null)
                {
                    isClickGrow = true;
                    int.TryParse(showParams[1], out nClickGrowIndex);
                }
            }
        }

        // Presses the requested tab only when its index is below the array length and the tab
        // exists in the prefab.
        if (nTag < m_Tabs.Length && m_Tabs[nTag] != null && m_Tabs[nTag] != null)
        {
            m_Tabs[nTag].pressed = true;
        }

        // Records the tab on PetManager even when no tab was pressed; GetRollbackdata later reads
        // this value back.
        FenteDex.Singleton<PetManager>.GetInstance().petTab = (Common.EmPetTabType)nTag;

        // Picks a current pet only if PetManager has none yet: the active pet when there is one,
        // otherwise the first entry of the pet list.
        if (FenteDex.Singleton<PetManager>.GetInstance().GetActivePet() == null)
        {
            List<ZentaRix.PBPetInfo> petList = FenteDex.Singleton<PetManager>.GetInstance().GetPetList();
            // A null pet list returns early, which skips the list rebuild, the event subscription
            // and the red-dot refresh below.
            if (petList == null)
            {
                return;
            }
            // The loop breaks on its first non-null entry but assigns only when that entry is
            // index 0, so a null first entry leaves m_CurPetInfo unset.
            for (int i = 0; i < petList.Count; ++i)
            {
                ZentaRix.PBPetInfo pet = petList[i];
                if (pet == null)
                    continue;

                if (i == 0)
                {
                    if (FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo == null)
                    {
                        FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo = pet;
                    }
                }

                break;
            }
        }
        else
        {
            if (FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo == null)
            {
                FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo = FenteDex.Singleton<PetManager>.GetInstance().GetActivePet();
            }
        }
        
        PlushUIListView(null);

        SetEventListen(true);

        // The follow-up window opens only for tab 0 with a second list element: index 0 opens
        // "pet_level_panel" and any other value opens "pet_life_panel". The PetBackgroundData path
        // never sets isClickGrow.
        if(nTag == 0 && isClickGrow)
        {
            if(nClickGrowIndex == 0)
            {
                GameUIManager.instance.ShowWindow("pet_level_panel");
            }
            else
            {
                GameUIManager.instance.ShowWindow("pet_life_panel");
            }
            isClickGrow = false;
        }

        ShowRedPoint();
    }

    public override void OnClose()
    {
        // Unsubscribes before the pet avatar is cleared, so list and red-dot refreshes stop once
        // the frame closes.
        SetEventListen(false);

        FenteDex.Singleton<FenteDex.AvatarManager>.GetInstance().ClearPet();
    }

    public override void OnRemove()
    { 
        // Drops references and empties the tab and dot arrays. Both arrays keep seven slots, now
        // null, so ShowRedPoint still passes its length check.
        m_ShowParam = null;
        m_ListView = null;
        System.Array.Clear(m_Tabs, 0, MAXTAB);
        System.Array.Clear(m_Dots, 0, MAXTAB);

        // Also clears the shared selection list on PetManager.
        FenteDex.Singleton<PetManager>.GetInstance().m_SelectList.Clear();
    }

    /// <summary>
    /// Builds the state used to reopen this frame: the current petTab as the operate type, plus a
    /// show-parameter list holding the tab's ToString() text and "0". The background window is
    /// reactivated so it is not left hidden by the Equip tab.
    /// </summary>
    public override void GetRollbackdata(ref object data)
    {
        if (m_PetBackgroundData == null)
        {
            m_PetBackgroundData = new PetBackgroundData();
        }

        if (m_BgWindow != null)
        {
            NGUITools.SetActiveSelf(m_BgWindow, true);
        }

        m_PetBackgroundData.m_OperateType = FenteDex.Singleton<PetManager>.GetInstance().petTab;
        List<string> showParams = new List<string>(); ;
        showParams.Clear();
        showParams.Add(FenteDex.Singleton<PetManager>.GetInstance().petTab.ToString());
        showParams.Add("0");
        m_PetBackgroundData.m_ShowParam = showParams;
        data = m_PetBackgroundData;
    }

    public void OpenLevel()
    {
        // Presses the tab at index 5, the one Awake hides unless m_PetBookFlag is positive.
        if (m_Tabs.Length > 5 && m_Tabs[5] != null)
        {
            m_Tabs[5].pressed = true;
        }
    }

    void SetEventListen(bool bListen)
    {
        // A call that matches the current state is ignored, so calling OnShow repeatedly does not
        // register duplicate handlers.
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            // A list refresh rebuilds the list view, an exp refresh redraws its items in place,
            // and both equip events recompute the red dot.
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEBattlePetListRefresh, PlushUIListView);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEPetEquipLevelUpSuccess, FlushRedPoint);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEBattlePetExpRefresh, FlushUI);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEPetEquipTabRedPointChange, FlushRedPoint);
            mEveListen = true;
        }
        else
        {
            // Removes the same four handler methods registered above.
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEBattlePetListRefresh, PlushUIListView);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEPetEquipLevelUpSuccess, FlushRedPoint);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEBattlePetExpRefresh, FlushUI);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEPetEquipTabRedPointChange, FlushRedPoint);
            mEveListen = false;
        }
    }

    public void SetListActive(bool state)
    {
        if (null != m_ListView)
        {
            m_ListView.gameObject.SetActive(state);
        }
    }

    /// <summary>
    /// Full rebuild: clears the list and adds 14 UIPetInfoItem entries. The event argument is not
    /// read, which is why OnShow can pass null.
    /// </summary>
    void PlushUIListView(ClientEvent eve)
    {
        if (m_ListView == null)
        {
            return;
        }
        m_ListView.Clear();
        m_ListView.AddItem<UIPetInfoItem>(14, false);
    }

    /// <summary>
    /// Unlike PlushUIListView, keeps the existing items and only asks each one to refresh.
    /// </summary>
    void FlushUI(ClientEvent eve)
    {
        if (null != m_ListView)
        {
            m_ListView.ChangeAllItem();
        }
    }

    void OnClickCloseBtn()
    {
        // Closes every pet sub-panel, and the "pet_background_panel" window itself, each through
        // the rollback path.
        GameUIManager.instance.CloseWindowToRollback("pet_level_panel");
        GameUIManager.instance.CloseWindowToRollback("pet_grow_panel");
        GameUIManager.instance.CloseWindowToRollback("pet_back_panel");
        GameUIManager.instance.CloseWindowToRollback("pet_attribute_panel");
        GameUIManager.instance.CloseWindowToRollback("pet_skill_panel");
        GameUIManager.instance.CloseWindowToRollback("pet_train_panel");
        GameUIManager.instance.CloseWindowToRollback("pet_background_panel");
        GameUIManager.instance.CloseWindowToRollback("pet_guard_panel");
        GameUIManager.instance.CloseWindowToRollback("pet_book_panel");
        GameUIManager.instance.CloseWindowToRollback("pet_get_skill_panel");
        GameUIManager.instance.CloseWindowToRollback("pet_pick_skill_panel");
        GameUIManager.instance.CloseWindowToRollback("pet_equip_panel");

    }

  
    /// <summary>
    /// sender.data holds the tab index set in Awake, read here as EmPetTabType. Each case closes
    /// the sibling sub-panels and then shows its own. The background window is hidden only for
    /// Equip.
    /// </summary>
    void OnClickDetailTab(ExUIWidget sender)
    {
        if (sender == null)
        {
            return;
        }
        SetListActive(true);
        FenteDex.Singleton<PetManager>.GetInstance().petTab = (Common.EmPetTabType)(sender.data);
        if (m_BgWindow != null)
        {
            NGUITools.SetActiveSelf(m_BgWindow, FenteDex.Singleton<PetManager>.GetInstance().petTab == Common.EmPetTabType.Equip ? false : true);
        }
        switch ((Common.EmPetTabType)(sender.data))
        {
            // The aptitude tab shows "pet_train_panel".
            case Common.EmPetTabType.Aptitude://资质
                {
                    GameUIManager.instance.CloseWindowToRollback("pet_get_skill_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_pick_skill_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_book_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_grow_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_back_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_skill_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_guard_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_equip_panel");
                    GameUIManager.instance.ShowWindow("pet_train_panel");
                }
                break;
            // Unlike the other cases, the skill tab leaves "pet_get_skill_panel" and
            // "pet_pick_skill_panel" open.
            case Common.EmPetTabType.Skill://宠物技能
                {
                    GameUIManager.instance.CloseWindowToRollback("pet_book_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_grow_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_back_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_train_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_guard_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_equip_panel");
                    GameUIManager.instance.ShowWindow("pet_skill_panel");
                }
                break;
            case Common.EmPetTabType.Back://背包
                {
                    GameUIManager.instance.CloseWindowToRollback("pet_get_skill_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_pick_skill_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_book_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_grow_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_skill_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_train_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_guard_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_equip_panel");
                    GameUIManager.instance.ShowWindow("pet_back_panel");
                }
                break;
            case Common.EmPetTabType.Grow://成长
                {
                    GameUIManager.instance.CloseWindowToRollback("pet_get_skill_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_pick_skill_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_book_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_back_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_skill_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_train_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_guard_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_equip_panel");
                    GameUIManager.instance.ShowWindow("pet_grow_panel");

                }
                break;
            case Common.EmPetTabType.Guard://守护
                {
                    GameUIManager.instance.CloseWindowToRollback("pet_get_skill_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_pick_skill_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_book_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_grow_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_back_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_skill_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_train_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_equip_panel");
                    GameUIManager.instance.ShowWindow("pet_guard_panel");
                }
                break;
            case Common.EmPetTabType.Book://图谱
                {
                    GameUIManager.instance.CloseWindowToRollback("pet_get_skill_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_pick_skill_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_grow_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_back_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_skill_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_train_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_guard_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_equip_panel");
                    GameUIManager.instance.ShowWindow("pet_book_panel");
                }
                break;
            case Common.EmPetTabType.Equip://装备
                {
                    GameUIManager.instance.CloseWindowToRollback("pet_get_skill_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_pick_skill_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_grow_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_back_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_skill_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_train_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_guard_panel");
                    GameUIManager.instance.CloseWindowToRollback("pet_book_panel");
                    GameUIManager.instance.ShowWindow("pet_equip_panel");
                }
                break;
            default:
                break;
        }

    }

    /// <summary>
    /// Open check for the guard tab: returns whether UIController reports the GuardPet window as
    /// opened, and shows message 131 when it is not.
    /// </summary>
    bool FuncOpenHadler()
    {
        bool isOpen = FenteDex.Singleton<UIController>.GetInstance().IsWindowOpened(Common.Window.GuardPet);
        if (!isOpen)
        {
            FenteDex.Singleton<UIController>.GetInstance().ShowMesage(131);
        }
        return isOpen;
    }

    /// <summary>
    /// The same check for the equip tab, using the PetEquip window and message 134.
    /// </summary>
    bool FuncOpenPetEquipHadler()
    {
        bool isOpen = FenteDex.Singleton<UIController>.GetInstance().IsWindowOpened(Common.Window.PetEquip);
        if (!isOpen)
        {
            FenteDex.Singleton<UIController>.GetInstance().ShowMesage(134);
        }
        return isOpen;
    }

    /// <summary>
    /// With no current pet it does nothing. If the current pet's entity_id equals m_PetActiveId, it
    /// shows "petFree" instead of opening the tip panel.
    /// </summary>
    void OnClickFreeBtn(GameObject button)
    {
        if (FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo == null)
        {
            return;
        }

        if (FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.entity_id == FenteDex.Singleton<PetManager>.GetInstance().m_PetActiveId)
        {
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("petFree");
            return;
        }

        GameUIManager.instance.ShowWindow("pet_free_tip_panel");
    }

    void FlushRedPoint(ClientEvent eve)
    {
        ShowRedPoint();
    }

    /// <summary>
    /// Only the last dot, the one at EquipIndex, is driven here, using PetEquipManager's check for
    /// the current pet.
    /// </summary>
    void ShowRedPoint()
    {
        if(m_Dots == null || m_Dots.Length == 0)
        { return;  }

        NGUITools.SetActiveSelf(m_Dots[m_Dots.Length - 1], FenteDex.Singleton<PetEquipManager>.GetInstance().IsShowRedPointCurPet());
    }
}
