/*
 * Shows a pet detail tooltip panel, filled either from a live pet record (PBPetInfo) or from a pet
 * config sheet (PetSheet) that only holds value ranges. The live record can come from an inventory
 * slot, a checked player's item, a consignment item, or be passed in directly. OnShow pulls a
 * TipShowParam from CommonTipsManager, and InitShowParam copies its type, handle object, button
 * strings and item locations into fields. A switch on the type then picks one InitPosition
 * variant, which casts mHandleParam, places the pet window and optional button window, and calls a
 * PlushPetItem/PlushPetInfo overload plus FlushEquipList. Skill icons and action buttons live in
 * pools that grow by cloning hidden templates and are reused on later shows; the equipment-click
 * event is subscribed only between OnShow and OnClose.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using BattleModule;
using T3Sheets;
using ZentaRix;
using Common;
using T3StringManager;
using static xyjClient;

/// <summary>
/// Lifecycle: OnReflectionInit binds the widgets once, OnShow fills them for each display, OnClose
/// drops the event listener, and OnRemove releases the references and pooled items.
/// </summary>
public class PetTipsExPanel : GameUIPanelBase
{
    /// <summary>
    /// Holds the action buttons; only the package and consignment paths turn it on, and ClearData
    /// hides it before every layout.
    /// </summary>
    public GameObject m_TipButtonWindow = null;
    public GameObject m_TipButtonList = null;
    /// <summary>
    /// Background whose height ReloadButton sets from the number of button entries.
    /// </summary>
    public UISprite m_TipButtonBg = null;
    /// <summary>
    /// Hidden template cloned by ReloadButton whenever more buttons are needed than mBtnList
    /// already holds.
    /// </summary>
    public GameObject m_TipButtonTemp = null;

    public GameObject m_ItemPetWindow = null;
    public GameObject m_ItemPetItem = null;
    /// <summary>
    /// Component found on m_ItemPetItem, or added there in OnReflectionInit when missing, so both
    /// fill paths only need a null check before SetPet.
    /// </summary>
    private UIGameItemEx2 m_ItemPetUIItem;
    public UIScrollView m_ItemPetList = null;
    public UILabel m_ItemPetState = null;
    public UILabel m_ItemPetName = null;
    public UILabel m_ItemPetLevel = null;
    public UILabel m_ItemPetScore = null;
    public UILabel m_ItemPetType = null;
    public UILabel m_ItemPetLife = null;

    public GameObject m_ItemPetAptitude = null;
    public UILabel m_ItemPetWuxingLevel = null;
    /// <summary>
    /// Indexed in parallel with m_ItemPetBarList, with the config's BaseProperty entries and with
    /// grow_pro.property; PlushPetInfo stops at the shortest of the four.
    /// </summary>
    public UILabel[] m_ItemPetAptitudeList = null;
    public UILabel m_ItemPetTileAptitude = null;
    public UILabel m_ItemPetJingliAptitude = null;
    public UILabel m_ItemPetLiliangAptitude = null;
    public UILabel m_ItemPetZhiliAptitude = null;
    public UILabel m_ItemPetMinjieAptitude = null;
    /// <summary>
    /// Slider per aptitude, same index order as m_ItemPetAptitudeList; InitBaseBar sets its fill to
    /// value divided by max.
    /// </summary>
    public UISlider[] m_ItemPetBarList = null;
    public UISlider m_ItemPetTileBar = null;
    public UISlider m_ItemPetJingliBar = null;
    public UISlider m_ItemPetLiliangBar = null;
    public UISlider m_ItemPetZhiliBar = null;
    public UISlider m_ItemPetMinjieBar = null;
    public UILabel m_ItemPetChengzhang = null;

    public GameObject m_ItemPetProperty = null;
    public UILabel m_ItemPetHP = null;
    public UILabel m_ItemPetMP = null;
    public UILabel m_ItemPetTile = null;
    public UILabel m_ItemPetJingli = null;
    public UILabel m_ItemPetLiliang = null;
    public UILabel m_ItemPetZhili = null;
    public UILabel m_ItemPetMinjie = null;
    public UILabel m_ItemPetPAttackMax = null;
    public UILabel m_ItemPetMAttackMax = null;
    public UILabel m_ItemPetPDefence = null;
    public UILabel m_ItemPetMDefence = null;
    public UILabel m_ItemPetPhyDodge = null;
    public UILabel m_ItemPetMagDodge = null;
    public UILabel m_ItemPetPhyAccurate = null;
    public UILabel m_ItemPetMagAccurate = null;
    public UILabel m_ItemPetPhyBonus = null;
    public UILabel m_ItemPetMagBonus = null;

    public GameObject m_ItemPetSkill = null;
    /// <summary>
    /// Skill icons per row, used only to turn the skill count into a row count for repositioning
    /// the property and equipment groups.
    /// </summary>
    private const int mSkillItemNum = 4;
    /// <summary>
    /// Hidden template cloned when the skill pool is too small.
    /// </summary>
    public GameObject m_ItemPetSkillItem = null;
    /// <summary>
    /// Pool of skill icons that persists across shows: it grows as needed, and surplus entries are
    /// cleared and hidden rather than destroyed.
    /// </summary>
    private List<UIGameItemEx2> m_ItemPetSkillList = new List<UIGameItemEx2>();

    // 宠物装备
    public GameObject m_PetEquipGo = null;
    /// <summary>
    /// One entry per equipment slot, sized by Setting.PetEquipMaxNum and bound to the children
    /// "its/it0", "its/it1" and so on in OnReflectionInit.
    /// </summary>
    PetEquipUIItem[] m_EquipItems = new PetEquipUIItem[Setting.PetEquipMaxNum];

    public UIButton m_CloseBtn = null;

    /// <summary>
    /// Button entries for the current show; a button's index here equals the slot number
    /// OnBtnClicked receives.
    /// </summary>
    private string[] mTipButtons = null;
    /// <summary>
    /// Inventory locations handed in with the show param; InitPosition uses only element 0.
    /// </summary>
    List<INVENTORY.TInvLocation> mItemList = null;

    /// <summary>
    /// Pool of button wrappers; entries are reused by index and new ones are appended when a longer
    /// entry list arrives.
    /// </summary>
    private List<TipButton> mBtnList = new List<TipButton>();

    //处理窗口传递过来的参数
    private object mHandleParam = null;
    /// <summary>
    /// Chosen from the show param each time; STT_None makes OnShow close the panel at once.
    /// </summary>
    private ShowTipsType mShowTipsType = ShowTipsType.STT_None;

    //UI参数
    private float mBordWidth = 0.0f;
    private float mBordY = 0.0f;


    /// <summary>
    /// Runs once when the panel is bound. It makes sure the pet icon has its item component, hides
    /// both templates so only clones appear, wires the close button, and builds one PetEquipUIItem
    /// per equipment child.
    /// </summary>
    public override void OnReflectionInit()
    {
        base.OnStart();

        // 宠物
        if (m_ItemPetItem != null)
        {
            // AddComponent only when absent, so repeated initialisation never stacks two
            // components on the same object.
            if (m_ItemPetItem.GetComponent<UIGameItemEx2>() == null)
            {
                m_ItemPetItem.AddComponent<UIGameItemEx2>();
            }
            m_ItemPetUIItem = m_ItemPetItem.GetComponent<UIGameItemEx2>();
        }

        // 按钮
        if (m_TipButtonTemp != null)
        {
            // The template stays hidden; ReloadButton activates each clone separately.
            m_TipButtonTemp.SetActive(false);
        }

        // 技能
        if (m_ItemPetSkillItem != null)
        {
            m_ItemPetSkillItem.SetActive(false);
        }

        // 关闭
        if (m_CloseBtn != null)
        {
            EventDelegate.Set(m_CloseBtn.onClick, OnClickCloseBtn);
        }

        // 宠物装备
        for (int i = 0; i < m_EquipItems.Length; i++)
        {
            // The child path follows the slot index, so the prefab must hold one "itN" child under
            // "its" for each of the PetEquipMaxNum slots.
            GameObject item = ObjectCommon.GetChild(m_PetEquipGo, "its/it" + i, false);
            m_EquipItems[i] = new PetEquipUIItem();
            m_EquipItems[i].InitUI(item, i, null);
        }
    }

    //开始显示窗口
    public override void OnShow(object showParam = null)
    {
        // The show data comes from CommonTipsManager rather than showParam; with no pending param
        // there is nothing to show, so the panel closes itself through the rollback path.
        TipShowParam param = Singleton<CommonTipsManager>.GetInstance().FetchTipShowParam();
        if (param == null)
        {
            GameUIManager.instance.CloseWindowToRollback("pet_tips_ex_panel");
            return;
        }

        // Closes the generic tips panel first so the two tooltips are not visible at the same
        // time.
        if (GameUIManager.instance.IsPanelVisible("tips_panel"))
        {
            GameUIManager.instance.CloseWindowToRollback("tips_panel");
        }

        // Must run before the switch, because mShowTipsType and mHandleParam are read there and in
        // every InitPosition variant.
        InitShowParam(param);
        switch (mShowTipsType)
        {
            // Returns before SetEventListen, so no listener is added when the panel closes right
            // away.
            case ShowTipsType.STT_None:
                GameUIManager.instance.CloseWindowToRollback("pet_tips_ex_panel");
                return;
            // Package and consignment types rebuild the buttons before layout, because their
            // layouts place the button window next to the pet window; the other types leave the
            // button pool as it was.
            case ShowTipsType.STT_Package:
                FlushTipUI();
                InitPosition();
                break;
            case ShowTipsType.STT_CheckPlayer:
                InitPositionByCheckPlayer();
                break;
            case ShowTipsType.STT_TInvLocation:
                InitPositionByInvLoc();
                break;
            case ShowTipsType.STT_PetSheet:
                InitPositionByPetSheet();
                break;
            case ShowTipsType.STT_MyMallItem:
                FlushTipUI();
                InitPositionByMyMallItem();
                break;
            // Same display as STT_PetSheet, but the button window is hidden first;
            // InitPositionByPetSheet also calls ClearData, which hides it again.
            case ShowTipsType.STT_PetPreCheck:
                if (null != m_TipButtonWindow)
                {
                    m_TipButtonWindow.SetActive(false);
                }
                InitPositionByPetSheet();
                break;
            default:
                break;
        }

        // Subscribes to equipment-slot clicks; the mEveListen guard makes a second show without a
        // close a no-op here.
        SetEventListen(true);
    }

    public override void OnClose()
    {
        // Balances the subscription made in OnShow, so clicks on equipment slots are ignored while
        // the panel is closed.
        SetEventListen(false);
    }

    public override void OnRemove()
    {
        // tip按钮
        m_TipButtonWindow = null;
        m_TipButtonList = null;
        m_TipButtonBg = null;
        m_TipButtonTemp = null;

        // 宠物
        m_ItemPetWindow = null;
        m_ItemPetItem = null;
        // Pooled item components are cleared before the references are dropped, so they release
        // whatever they hold.
        if (m_ItemPetUIItem != null)
        {
            m_ItemPetUIItem.Clear();
        }
        m_ItemPetUIItem = null;

        m_ItemPetList = null;
        m_ItemPetState = null;
        m_ItemPetName = null;
        m_ItemPetLevel = null;
        m_ItemPetScore = null;
        m_ItemPetType = null;
        m_ItemPetLife = null;

        m_ItemPetAptitude = null;
        m_ItemPetWuxingLevel = null;
        m_ItemPetAptitudeList = null;
        m_ItemPetTileAptitude = null;
        m_ItemPetJingliAptitude = null;
        m_ItemPetLiliangAptitude = null;
        m_ItemPetZhiliAptitude = null;
        m_ItemPetMinjieAptitude = null;
        m_ItemPetBarList = null;
        m_ItemPetTileBar = null;
        m_ItemPetJingliBar = null;
        m_ItemPetLiliangBar = null;
        m_ItemPetZhiliBar = null;
        m_ItemPetMinjieBar = null;
        m_ItemPetChengzhang = null;

        m_ItemPetProperty = null;
        m_ItemPetHP = null;
        m_ItemPetMP = null;
        m_ItemPetTile = null;
        m_ItemPetJingli = null;
        m_ItemPetLiliang = null;
        m_ItemPetZhili = null;
        m_ItemPetMinjie = null;
        m_ItemPetPAttackMax = null;
        m_ItemPetMAttackMax = null;
        m_ItemPetPDefence = null;
        m_ItemPetMDefence = null;
        m_ItemPetPhyDodge = null;
        m_ItemPetMagDodge = null;
        m_ItemPetPhyAccurate = null;
        m_ItemPetMagAccurate = null;
        m_ItemPetPhyBonus = null;
        m_ItemPetMagBonus = null;

        m_ItemPetSkill = null;
        m_ItemPetSkillItem = null;
        // Skill icons are cleared one by one, then the list itself is emptied below; null entries
        // are skipped.
        if (m_ItemPetSkillList != null)
        {
            for (int i = 0; i < m_ItemPetSkillList.Count; i++)
            {
                if (m_ItemPetSkillList[i] == null)
                {
                    continue;
                }

                m_ItemPetSkillList[i].Clear();
            }
        }

        // Each equipment entry removes its own UI, then the array is dropped.
        if (m_EquipItems != null)
        {
            for (int i = 0; i < m_EquipItems.Length; i++)
            {
                if (m_EquipItems[i] == null)
                {
                    continue;
                }
                m_EquipItems[i].RemoveUI();
                m_EquipItems[i] = null;
            }
            m_EquipItems = null;
        }

        m_ItemPetSkillList.Clear();
    }

    /// <summary>
    /// Nothing is saved for rollback; a reopened panel always reads a fresh param from
    /// CommonTipsManager.
    /// </summary>
    public override void GetRollbackdata(ref object data)
    {
    }
    /// <summary>
    /// Tracks whether OnClickPetEquipItem is currently registered, so add and remove calls stay
    /// paired.
    /// </summary>
    private bool mEveListen = false;
    private void SetEventListen(bool bListen)
    {
        // Returning when the requested state already holds prevents the handler from being added
        // twice or removed when it was never added.
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GESelectPetEquipItem, OnClickPetEquipItem);

            mEveListen = true;
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GESelectPetEquipItem, OnClickPetEquipItem);

            mEveListen = false;
        }
    }

    /// <summary>
    /// Copies the show param into fields; a null param leaves the previous values unchanged.
    /// </summary>
    private void InitShowParam(TipShowParam param)
    {
        if (param == null)
        {
            return;
        }

        mShowTipsType = param.m_ShowTipsType;

        mHandleParam = param.mHandleParam;
        // Only the string array of the button config is kept; a missing config yields null, which
        // ReloadButton treats as no buttons.
        mTipButtons = (param.mTipButtons == null) ? null : param.mTipButtons.mBtnList;
        mItemList = param.mItemList;
    }



    /// <summary>
    /// Its ToString name, "Obtain", is the string ProbeAppendBtn appends as an extra button entry.
    /// </summary>
    private enum TConsumeBtn
    {
        Obtain = 1,
    }

    /// <summary>
    /// Appends one Obtain entry when mItemList has at least one location; for example ["A","B"]
    /// becomes ["A","B","Obtain"], and null becomes ["Obtain"]. With no locations the array is left
    /// untouched.
    /// </summary>
    private void ProbeAppendBtn(ref string[] btnList)
    {
        var itemCount = (mItemList == null) ? 0 : mItemList.Count;
        var btnCount = (btnList == null) ? 0 : btnList.Length;
        if (itemCount < 1)
        {

            return;
        }

        // The new array is one slot longer than the old one, so the appended entry always lands at
        // index btnCount.
        string[] tNewBtnList = new string[btnCount + 1];
        if (btnList == null)
        {
            tNewBtnList[0] = TConsumeBtn.Obtain.ToString();

            btnList = tNewBtnList;

            return;
        }

        btnList.CopyTo(tNewBtnList, 0);

        tNewBtnList[btnCount] = TConsumeBtn.Obtain.ToString();

        btnList = tNewBtnList;
    }

    private void FlushTipUI()
    {
        FlushButtons();
    }

    /// <summary>
    /// Skips all button work when either the list root or the template is missing, since neither
    /// reuse nor cloning is then possible.
    /// </summary>
    private void FlushButtons()
    {
        if (m_TipButtonList == null || m_TipButtonTemp == null)
        {
            return;
        }

        ReloadButton(mTipButtons);
    }



    //加载button
    private void ReloadButton(string[] buttonConf)
    {
        // Rebuilds the action buttons from the entry strings. The pool is cleared first; existing
        // wrappers are reused by index and new clones are added only for indices past the pool
        // size. Empty or null entries get no button.
        if (m_TipButtonList == null || m_TipButtonTemp == null)
        {
            return;
        }

        // Clearing before the null check means a null config still wipes the buttons of the
        // previous show.
        ClearButton();

        if (buttonConf == null)
        {
            return;
        }

        // Height grows by 84 per entry on top of 55; for 3 entries it becomes 55 + 3 * 84 = 307.
        // Empty entries are counted as well.
        if (m_TipButtonBg != null)
        {
            m_TipButtonBg.height = (55 + buttonConf.Length * 84);
        }

        // When the pool is too short, every pooled wrapper is refreshed first, then the remaining
        // indices get new clones.
        if (buttonConf.Length > mBtnList.Count)
        {
            for (int i = 0; i < mBtnList.Count; ++i)
            {
                if (!string.IsNullOrEmpty(buttonConf[i]))
                {
                    if (mBtnList[i] != null)
                    {
                        if (mBtnList[i].m_Obj != null)
                        {
                            mBtnList[i].m_Obj.SetActive(true);
                        }
                        mBtnList[i].SetInfo(buttonConf[i], i, OnBtnClicked, mHandleParam);
                    }
                }
            }

            // Starts at the pool size, so only indices with no wrapper yet are cloned.
            for (int i = mBtnList.Count; i < buttonConf.Length; ++i)
            {
                if (string.IsNullOrEmpty(buttonConf[i]))
                {
                    continue;
                }
                // Each clone is parented under the list with unit scale so it keeps the template's
                // look in the list's space.
                GameObject tmp = GameObject.Instantiate(m_TipButtonTemp) as GameObject;
                tmp.SetActive(true);
                tmp.name = string.Format("btn{0}", i);
                tmp.transform.parent = m_TipButtonList.transform;
                tmp.transform.localScale = Vector3.one;
                // Buttons stack downward by 84 per index from y = 45, so index 0 sits at 45 and
                // index 2 at -123.
                tmp.transform.localPosition = new Vector3(2, 45 + i * -84, -1);

                TipButton newTipButton = new TipButton();
                newTipButton.Init(tmp);
                newTipButton.SetInfo(buttonConf[i], i, OnBtnClicked, mHandleParam);
                mBtnList.Add(newTipButton);
            }
        }
        else
        {
            // The pool already covers every entry, so no clones are made; wrappers past the entry
            // count stay in the cleared state from ClearButton.
            for (int i = 0; i < buttonConf.Length; ++i)
            {
                if (!string.IsNullOrEmpty(buttonConf[i]))
                {
                    if (mBtnList[i] != null)
                    {
                        if (mBtnList[i].m_Obj != null)
                        {
                            mBtnList[i].m_Obj.SetActive(true);
                        }
                        mBtnList[i].SetInfo(buttonConf[i], i, OnBtnClicked, mHandleParam);
                    }

                }
            }
        }
    }

    /// <summary>
    /// Calls Clear on every pooled wrapper so no stale label or click target survives into the next
    /// show.
    /// </summary>
    private void ClearButton()
    {
        if (mBtnList == null)
        {
            return;
        }

        for (int i = 0; i < mBtnList.Count; ++i)
        {
            if (mBtnList[i] != null)
            {
                mBtnList[i].Clear();
            }
        }
    }

    /// <summary>
    /// Handles a button click by looking up the entry at that slot and passing it with mHandleParam
    /// to UIToolTipManagerEx; the window closes in every case, including a missing or out-of-range
    /// entry.
    /// </summary>
    private void OnBtnClicked(int nSlot)
    {
        if (mTipButtons == null)
        {
            CloseWindow();
            return;
        }

        // A slot outside the entry array cannot be resolved, so the click only closes the window.
        if (nSlot < 0 || nSlot >= mTipButtons.Length)
        {
            CloseWindow();
            return;
        }

        string buttonInfo = mTipButtons[nSlot];

        Singleton<UIToolTipManagerEx>.GetInstance().OnTipButtonClicked(buttonInfo, mHandleParam);

        CloseWindow();
    }

    /// <summary>
    /// Hides both windows; each layout method calls this first and then turns back on only the
    /// window it needs.
    /// </summary>
    private void ClearData()
    {
        if (m_TipButtonWindow != null)
        {
            m_TipButtonWindow.SetActive(false);
        }

        if (m_ItemPetWindow != null)
        {
            m_ItemPetWindow.SetActive(false);
        }
    }

    /// <summary>
    /// Layout for a checked player's item: the handle must be a PBMsgItem with slot info, and the
    /// pet is shown only when the sheet for slot_info.sheet_id is a pet container.
    /// </summary>
    private void InitPositionByCheckPlayer()
    {
        PBMsgItem itemBase = mHandleParam as PBMsgItem;
        if (itemBase == null
            || itemBase.slot_info == null)
        {
            return;
        }

        // Runs before the sheet lookup, so a missing or non-pet sheet leaves both windows hidden.
        ClearData();

        ItemSheet mConfig = Singleton<SheetManager>.GetInstance().GetSheetByID(itemBase.slot_info.sheet_id) as ItemSheet;
        if (mConfig == null)
        {
            return;
        }

        if (mConfig.m_ItemType == TItemType.PetContainer)
        {
            if (m_ItemPetWindow != null)
            {
                m_ItemPetWindow.SetActive(true);
                // With no button window beside it, the pet window sits at x = -70; layouts that
                // also show buttons use -140.
                m_ItemPetWindow.transform.localPosition = new Vector3(-70, 60, 0);
            }

            PlushPetItem(itemBase);
        }
    }

    //根据物品栏位置来显示
    private void InitPosition()
    {
        // Layout for an item in the player's own inventory, found through the first location of
        // mItemList; the pet window shifts left to make room for the button window on its right.
        if (mItemList == null || mItemList.Count <= 0 || mItemList[0] == null)
        {
            return;
        }

        INVENTORY.TInvLocation location = mItemList[0];
        if (location == null)
        {
            return;
        }

        // The slot is read from PlayerInvManager, so the tooltip reflects the inventory's current
        // state rather than a copy in the param.
        GameItemSlot tempItem = Singleton<PlayerInvManager>.GetInstance().GetItem(location);
        if (tempItem == null)
        {
            return;
        }

        ItemSheet mConfig = tempItem.GetSheet();
        if (mConfig == null)
        {
            return;
        }

        // Runs after the lookups, so an early return above leaves the windows in whatever state
        // they had.
        ClearData();

        // Only pet containers fill the pet window; any other item type ends with both windows
        // hidden.
        if (mConfig.m_ItemType == TItemType.PetContainer)
        {
            if (m_ItemPetWindow != null)
            {
                m_ItemPetWindow.SetActive(true);
                m_ItemPetWindow.transform.localPosition = new Vector3(-140, 60, 0);
            }
            if (m_TipButtonWindow != null)
            {
                m_TipButtonWindow.SetActive(true);
                m_TipButtonWindow.transform.localPosition = new Vector3(260, 60, 0);
            }

            PlushPetItem(location);
        }
    }

    //根据物品栏位置来显示
    private void InitPositionByInvLoc()
    {
        // Layout for an inventory location passed as the handle object itself; same checks as
        // InitPosition, but with no button window.
        INVENTORY.TInvLocation location = mHandleParam as INVENTORY.TInvLocation;
        if (location == null)
        {
            return;
        }

        // A location that no longer holds an item ends the method before the windows are touched.
        GameItemSlot tempItem = Singleton<PlayerInvManager>.GetInstance().GetItem(location);
        if (tempItem == null)
        {
            return;
        }

        ItemSheet mConfig = tempItem.GetSheet();
        if (mConfig == null)
        {
            return;
        }

        ClearData();

        if (mConfig.m_ItemType == TItemType.PetContainer)
        {
            if (m_ItemPetWindow != null)
            {
                m_ItemPetWindow.SetActive(true);
                m_ItemPetWindow.transform.localPosition = new Vector3(-70, 60, 0);
            }

            PlushPetItem(location);
        }
    }

    //根据宠物栏位置来显示
    private void InitPositionByPetSheet()
    {
        // Accepts either a PetSheet, shown as config ranges with no equipment, or a PBPetInfo,
        // shown as a live pet with its equipment; any other handle type leaves the panel
        // unchanged.
        PetSheet itemBase = mHandleParam as PetSheet;
        if (itemBase == null)
        {
            // Fallback when the handle is not a sheet; a handle that is neither type falls through
            // to the return below.
            PBPetInfo itemPet = mHandleParam as PBPetInfo;
            if (itemPet != null)
            {
                ClearData();

                if (m_ItemPetWindow != null)
                {
                    m_ItemPetWindow.SetActive(true);
                    m_ItemPetWindow.transform.localPosition = new Vector3(-70, 60, 0);
                }

                PlushPetInfo(itemPet);
                // Live pets show their equipment; FlushEquipList hides the group when the pet has
                // none.
                FlushEquipList(itemPet);
            }

            return;
        }

        ClearData();

        if (m_ItemPetWindow != null)
        {
            m_ItemPetWindow.SetActive(true);
            m_ItemPetWindow.transform.localPosition = new Vector3(-70, 60, 0);
        }

        PlushPetItem(itemBase);
        // Passing null hides the equipment group, because a config sheet carries no equipped
        // items.
        FlushEquipList(null);
    }

    //根据寄卖物品来显示
    private void InitPositionByMyMallItem()
    {


        // Layout for a consignment tooltip response: the handle must hold an item with slot info,
        // and buttons sit to the right as in InitPosition.
        PBMsgConsignToolTipResponse itemBase = mHandleParam as PBMsgConsignToolTipResponse;
        if (itemBase == null ||
             itemBase.item == null ||
                itemBase.item.slot_info == null)
        {
            return;
        }

        // Runs before the sheet lookup, so an unknown sheet id leaves both windows hidden.
        ClearData();

        ItemSheet mConfig = Singleton<SheetManager>.GetInstance().GetSheetByID(itemBase.item.slot_info.sheet_id) as ItemSheet;
        if (mConfig == null)
        {
            return;
        }

        if (mConfig.m_ItemType == TItemType.PetContainer)
        {
            if (m_ItemPetWindow != null)
            {
                m_ItemPetWindow.SetActive(true);
                m_ItemPetWindow.transform.localPosition = new Vector3(-140, 60, 0);
            }
            if (m_TipButtonWindow != null)
            {
                m_TipButtonWindow.SetActive(true);
                m_TipButtonWindow.transform.localPosition = new Vector3(260, 60, 0);
            }

            // The embedded PBMsgItem goes to the same overload used for checked-player items.
            PlushPetItem(itemBase.item);
        }
    }

    /// <summary>
    /// Resolves an inventory location to its pet record through PlayerInvManager; an empty slot or
    /// a slot without pet info leaves the widgets unchanged.
    /// </summary>
    private void PlushPetItem(INVENTORY.TInvLocation invLoc)
    {
        if (invLoc == null)
        {
            return;
        }

        // GetItem already returns a GameItemSlot here, so the cast does not change the result.
        GameItemSlot itemSlot = Singleton<PlayerInvManager>.GetInstance().GetItem(invLoc) as GameItemSlot;
        if (itemSlot == null)
        {
            return;
        }

        PBPetInfo tempPet = itemSlot.GetPetInfo();
        if (tempPet == null)
        {
            return;
        }

        PlushPetInfo(tempPet);
        FlushEquipList(tempPet);
    }

    /// <summary>
    /// Reads the pet straight from the message's slot_info.pet, with no inventory lookup.
    /// </summary>
    private void PlushPetItem(PBMsgItem item)
    {
        if (item == null || item.slot_info == null)
        {
            return;
        }

        PBPetInfo itemPet = item.slot_info.pet;
        if (itemPet == null)
        {
            return;
        }

        PlushPetInfo(itemPet);
        FlushEquipList(itemPet);
    }

    // 宠物
    private void PlushPetInfo(PBPetInfo petInfo)
    {
        // Fills every pet widget from a live record and the sheet found by its sheet_id. The
        // property and growth blocks are required; the method also returns early if the aptitude
        // arrays or BaseProperty are missing, leaving the battle stats and skills unfilled.
        if (petInfo == null || petInfo.property == null || petInfo.grow_pro == null)
        {
            return;
        }

        // The sheet supplies names, grade, class, lifetime and aptitude maxima, while the record
        // supplies the current values.
        PetSheet petConfig = Singleton<SheetManager>.GetInstance().GetSheetByID(petInfo.sheet_id) as PetSheet;
        if (petConfig == null)
        {
            return;
        }

        // Scrolls the detail list back to the top so a new pet does not open at the previous
        // scroll offset.
        if (m_ItemPetList != null)
        {
            m_ItemPetList.ResetPosition();
        }

        if (m_ItemPetState != null)
        {
            m_ItemPetState.text = Singleton<PetManager>.GetInstance().GetPetGrade(petConfig.PetGrade);
        }

        if (m_ItemPetName != null)
        {
            m_ItemPetName.text = petConfig.mShowName;
        }

        // The pet's class is reused as an item class so the name takes the same quality colour as
        // items.
        SetLabelColor(m_ItemPetName, (TItemClass)petConfig.PetClass);

        if (m_ItemPetUIItem != null)
        {
            m_ItemPetUIItem.SetPet(petConfig);
        }

        if (m_ItemPetLevel != null)
        {
            // The level number comes first, followed by the localised "Lvl" string.
            m_ItemPetLevel.text = petInfo.level + StringManagerParser.instance().GetStaticStringVal("Lvl");
        }

        if (m_ItemPetScore != null)
        {
            m_ItemPetScore.text = petInfo.battle_score.ToString();
        }

        if (m_ItemPetType != null)
        {
            m_ItemPetType.text = Singleton<PetManager>.GetInstance().GetPetType(petConfig.mProfessionID);
        }

        if (m_ItemPetLife != null)
        {
            m_ItemPetLife.text = string.Format("{0}/{1}", petInfo.life, petConfig.mLifeTime);
        }

        // savvy is stored scaled by 10000, so 12500 is shown as 1.25.
        float val = petInfo.savvy / 10000f;
        if (m_ItemPetWuxingLevel != null)
        {
            m_ItemPetWuxingLevel.text = string.Format(StringManagerParser.instance().GetStaticStringVal("BuildLv"), val.ToString());
        }

        if (m_ItemPetBarList == null || m_ItemPetAptitudeList == null)
        {
            return;
        }

        // Without both arrays there is no aptitude data, and the method stops before the stats and
        // skills.
        if (petConfig.BaseProperty == null || petInfo.grow_pro.property == null)
        {
            return;
        }

        // Walks the growth values in the record's own order; index i pairs with BaseProperty[i],
        // bar i and label i.
        for (int i = 0; i < petInfo.grow_pro.property.Count; i++)
        {
            // Stops at whichever of the four arrays is shortest, so extra growth values are simply
            // not shown.
            if (i >= petConfig.BaseProperty.Length || i >= m_ItemPetBarList.Length || i >= m_ItemPetAptitudeList.Length)
            {
                break;
            }

            if (petConfig.BaseProperty[i] == null)
            {
                continue;
            }

            // The maximum for each bar is the sheet's GrowIninMax for the same index.
            InitBaseBar(m_ItemPetBarList[i], m_ItemPetAptitudeList[i], petInfo.grow_pro.property[i], petConfig.BaseProperty[i].GrowIninMax);
        }

        // grow_battle uses the same 10000 scale, so 11500 is shown as 1.15.
        float battle_val2 = petInfo.grow_battle / 10000f;
        if (m_ItemPetChengzhang != null)
        {
            m_ItemPetChengzhang.text = battle_val2.ToString();
        }

        // 属性
        if (m_ItemPetHP != null)
        {
            // Current over maximum; the MP line below follows the same format.
            m_ItemPetHP.text = string.Format("{0}/{1}", petInfo.property.cur_hp, petInfo.property.max_hp);
        }

        if (m_ItemPetMP != null)
        {
            m_ItemPetMP.text = string.Format("{0}/{1}", petInfo.property.cur_mp, petInfo.property.max_mp);
        }

        if (m_ItemPetTile != null)
        {
            m_ItemPetTile.text = petInfo.property.con.ToString();
        }

        if (m_ItemPetJingli != null)
        {
            m_ItemPetJingli.text = petInfo.property.spr.ToString();
        }

        if (m_ItemPetLiliang != null)
        {
            m_ItemPetLiliang.text = petInfo.property.str.ToString();
        }

        if (m_ItemPetZhili != null)
        {
            m_ItemPetZhili.text = petInfo.property.wis.ToString();
        }

        if (m_ItemPetMinjie != null)
        {
            m_ItemPetMinjie.text = petInfo.property.sta.ToString();
        }

        if (m_ItemPetPAttackMax != null)
        {
            m_ItemPetPAttackMax.text = petInfo.property.phy_attack_max.ToString();
        }

        if (m_ItemPetMAttackMax != null)
        {
            m_ItemPetMAttackMax.text = petInfo.property.mag_Attack_max.ToString();
        }

        if (m_ItemPetPDefence != null)
        {
            m_ItemPetPDefence.text = petInfo.property.phy_defence.ToString();
        }

        if (m_ItemPetMDefence != null)
        {
            m_ItemPetMDefence.text = petInfo.property.mag_defence.ToString();
        }

        if (m_ItemPetPhyDodge != null)
        {
            m_ItemPetPhyDodge.text = petInfo.property.phy_dodge.ToString();
        }

        if (m_ItemPetMagDodge != null)
        {
            m_ItemPetMagDodge.text = petInfo.property.mag_dodge.ToString();
        }

        if (m_ItemPetPhyAccurate != null)
        {
            m_ItemPetPhyAccurate.text = petInfo.property.phy_accurate.ToString();
        }

        if (m_ItemPetMagAccurate != null)
        {
            m_ItemPetMagAccurate.text = petInfo.property.mag_accurate.ToString();
        }

        if (m_ItemPetPhyBonus != null)
        {
            m_ItemPetPhyBonus.text = petInfo.property.phy_bonus.ToString();
        }

        if (m_ItemPetMagBonus != null)
        {
            m_ItemPetMagBonus.text = petInfo.property.mag_bonus.ToString();
        }

        // The skill group is hidden when there are no skills or no template or parent to build
        // icons under; the layout adjustment at the end then also does not run.
        if (petInfo.skill_list == null || petInfo.skill_list.Count <= 0 || m_ItemPetSkillItem == null || m_ItemPetSkill == null)
        {
            if (m_ItemPetSkill != null)
            {
                m_ItemPetSkill.gameObject.SetActive(false);
            }
        }
        else
        {
            if (m_ItemPetSkill != null)
            {
                m_ItemPetSkill.gameObject.SetActive(true);
            }

            // Flattens the per-type skill lists into a single display list, each entry tagged with
            // its type.
            List<SkillInfoData> showList = new List<SkillInfoData>();
            for (int i = 0; i < petInfo.skill_list.Count; i++)
            {
                if (petInfo.skill_list[i] == null || petInfo.skill_list[i].skill == null)
                {
                    continue;
                }

                // Only the first three groups are read, and the group index is cast directly to
                // EPetSkillType, so group 0 becomes type 0 and so on.
                if (i < 3)
                {
                    PBPetSkillList skillList = petInfo.skill_list[i];
                    if (skillList != null && skillList.skill != null)
                    {
                        for (int j = 0; j < skillList.skill.Count; ++j)
                        {
                            if (petInfo.skill_list[i].skill[j] == null)
                            {
                                continue;
                            }
                            SkillInfoData tData = new SkillInfoData();
                            tData.m_SkillInfo = skillList.skill[j];
                            tData.m_Type = (EPetSkillType)i;

                            showList.Add(tData);
                        }
                    }
                }
            }

            // More skills than pooled icons: refresh all pooled icons, then clone new ones for the
            // remainder.
            if (showList.Count > m_ItemPetSkillList.Count)
            {
                for (int i = 0; i < m_ItemPetSkillList.Count; i++)
                {
                    if (m_ItemPetSkillList[i] == null || m_ItemPetSkillList[i].gameObject == null || showList[i] == null || showList[i].m_SkillInfo == null)
                    {
                        continue;
                    }

                    SkillCfgData skillData = Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(showList[i].m_SkillInfo.skill_secial_id, showList[i].m_SkillInfo.level);
                    if (skillData == null || skillData.m_UIInfoData == null)
                    {
                        continue;
                    }
                    m_ItemPetSkillList[i].gameObject.SetActive(true);
                    m_ItemPetSkillList[i].SetOnClicked(OnClickSkillBtn);
                    m_ItemPetSkillList[i].SetSkill(skillData, showList[i].m_Type);
                }

                // Cloning starts at the old pool size, so every new icon index equals its skill
                // index.
                int itemCount = m_ItemPetSkillList.Count;
                for (int i = itemCount; i < showList.Count; i++)
                {
                    if (showList[i] == null)
                    {
                        continue;
                    }

                    SkillCfgData skillData = Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(showList[i].m_SkillInfo.skill_secial_id, showList[i].m_SkillInfo.level);
                    if (skillData == null || skillData.m_UIInfoData == null)
                    {
                        continue;
                    }


                    GameObject tmp = GameObject.Instantiate(m_ItemPetSkillItem) as GameObject;
                    tmp.SetActive(true);
                    tmp.name = string.Format("skill{0}", i);
                    tmp.transform.parent = m_ItemPetSkill.transform;
                    tmp.transform.localScale = Vector3.one;
                    // Icons are laid out in a grid: the column is i % PetTipSkillRowCount and the
                    // row is i / PetTipSkillRowCount, each step being PetTipSkillItemDis, offset
                    // by the left and line distances.
                    tmp.transform.localPosition = new Vector3(Setting.PetTipSkillItemDis * (i % Setting.PetTipSkillRowCount) - Setting.PetTipSkillLeftDis, (i / Setting.PetTipSkillRowCount) * -Setting.PetTipSkillItemDis - Setting.PetTipSkillLineDis, 0);
                    UIGameItemEx2 partnerItem = tmp.GetComponent<UIGameItemEx2>();
                    if (partnerItem == null)
                    {
                        partnerItem = tmp.AddComponent<UIGameItemEx2>();
                    }
                    partnerItem.SetOnClicked(OnClickSkillBtn);
                    partnerItem.SetSkill(skillData, showList[i].m_Type);

                    // The new icon joins the pool, so later shows reuse it.
                    m_ItemPetSkillList.Add(partnerItem);
                }
            }
            else
            {
                // Pool is large enough: fill the first showList.Count icons and hide the rest.
                for (int i = 0; i < showList.Count; i++)
                {
                    if (m_ItemPetSkillList[i] == null || m_ItemPetSkillList[i].gameObject == null || showList[i] == null)
                    {
                        continue;
                    }

                    SkillCfgData skillData = Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(showList[i].m_SkillInfo.skill_secial_id, showList[i].m_SkillInfo.level);
                    if (skillData == null || skillData.m_UIInfoData == null)
                    {
                        continue;
                    }
                    m_ItemPetSkillList[i].gameObject.SetActive(true);
                    m_ItemPetSkillList[i].SetOnClicked(OnClickSkillBtn);
                    m_ItemPetSkillList[i].SetSkill(skillData, showList[i].m_Type);
                }

                // Surplus icons are cleared and hidden, not destroyed, so the pool keeps its size.
                for (int i = showList.Count; i < m_ItemPetSkillList.Count; i++)
                {
                    if (m_ItemPetSkillList[i] == null || m_ItemPetSkillList[i].gameObject == null)
                    {
                        continue;
                    }

                    m_ItemPetSkillList[i].Clear();
                    m_ItemPetSkillList[i].gameObject.SetActive(false);
                }
            }

            // 改变相关UI位置
            int row = showList.Count == 0 ? 0 : (showList.Count - 1) / mSkillItemNum + 1;
            // Row count is ceil(count / mSkillItemNum); 5 skills give (5 - 1) / 4 + 1 = 2 rows. A
            // pet without equipment uses a different spacing constant below the skills.
            int distance = 0;
            if (petInfo.equip_class == null || petInfo.equip_class.Count == 0)
            {
                distance = Setting.PetTipItemNoPetEquipDistance;
            }
            else
            {
                distance = Setting.PetTipItemDistance;
            }

            // The property group moves down by one item height per skill row plus the spacing;
            // with 2 rows it sits at -2 * PetTipItemHeight - distance.
            float y = -row * Setting.PetTipItemHeight - distance;


            CalculaGoPosBySkillNum(m_ItemPetProperty, row, y);
            // The equipment group uses the same row offset but its own fixed spacing, independent
            // of whether equipment exists.
            y = -row * Setting.PetTipItemHeight - Setting.PetEquipTipItemDistance;
            CalculaGoPosBySkillNum(m_PetEquipGo, row, y);
        }
    }

    /// <summary>
    /// Sets only the local y coordinate and keeps x and z; row is passed in but not read, since y
    /// is already computed by the caller.
    /// </summary>
    private void CalculaGoPosBySkillNum(GameObject go, int row, float y)
    {
        if (go == null)
        {
            return;
        }

        Vector3 pos = go.transform.localPosition;
        pos.y = y;
        go.transform.localPosition = pos;
    }

    /// <summary>
    /// Fills the equipment slots from PetEquipManager's list for the pet, hiding the whole group
    /// when the pet has no equipment classes or the list is null.
    /// </summary>
    private void FlushEquipList(PBPetInfo petInfo)
    {
        if (m_EquipItems == null)
        {
            return;
        }

        // A null pet counts as having no equipment, which is how the config-sheet path hides this
        // group.
        if (petInfo == null || petInfo.equip_class == null || petInfo.equip_class.Count == 0)
        {
            NGUITools.SetActive(m_PetEquipGo, false);
            return;
        }

        // index is one past the last slot filled; the slots after it are hidden.
        int index = 0;
        // Builds display entries from the pet record; the slot order follows this list.
        List<PetEquipItemInfo> items = Singleton<PetEquipManager>.GetInstance().MakePetEquipItemInfoList(petInfo);
        if (items == null)
        {
            NGUITools.SetActive(m_PetEquipGo, false);
            return;
        }

        NGUITools.SetActive(m_PetEquipGo, true);
        for (int i = 0; i < items.Count; i++)
        {
            // Entries beyond the number of slots are dropped.
            if (i >= m_EquipItems.Length)
            {
                break;
            }

            if (m_EquipItems[i] == null)
            {
                continue;
            }

            PetEquipItemInfo info = items[i];
            if (info == null)
            {
                continue;
            }

            m_EquipItems[i].SetGameItem(info);
            index = i + 1;
        }

        // Continues from the current index and hides every remaining slot, so slots from an
        // earlier, larger pet do not stay visible.
        for (; index < m_EquipItems.Length; index++)
        {
            if (m_EquipItems[index] == null)
            {
                continue;
            }
            m_EquipItems[index].SetGoActive(false);
        }
    }

    /// <summary>
    /// Opens the equipment detail panel for the clicked slot; the event carries the
    /// PetEquipItemInfo as parameter 0.
    /// </summary>
    private void OnClickPetEquipItem(ClientEvent eve)
    {
        if (eve == null || eve.GetParametersCout() == 0)
        {
            return;
        }

        PetEquipItemInfo info = null;
        // If parameter 0 is not a PetEquipItemInfo, info can stay null and is still passed on.
        eve.GetParameter<PetEquipItemInfo>(ref info, 0);

        List<PetEquipItemInfo> items = new List<PetEquipItemInfo>();
        items.Add(info);

        // The detail panel expects a list, so the single entry is wrapped in one.
        GameUIManager.instance.ShowWindow("tips_petequip_panel", true, items);
    }


    /// <summary>
    /// Sets a bar and its label from a value and a maximum that share the same scale. For example
    /// 1234 and 1500 give a fill of about 0.823 and the label "123/150", because integer division
    /// by 10 drops the last digit.
    /// </summary>
    private void InitBaseBar(UISlider proBar, UILabel mLabel, int baseValue, int maxValue)
    {
        if (proBar == null || mLabel == null)
        {
            return;
        }

        // A zero maximum is replaced by 1 so the fill division never divides by zero.
        if (maxValue == 0)
        {
            maxValue = 1;
        }

        proBar.value = (float)baseValue / (float)maxValue;
        mLabel.text = string.Format("{0}/{1}", (baseValue / 10).ToString(), (maxValue / 10).ToString());
    }

    /// <summary>
    /// Fills the widgets from a config sheet alone, showing ranges or maxima where a live pet would
    /// show actual values. Only SpSkill2 is shown, at level 1, as a single icon.
    /// </summary>
    private void PlushPetItem(PetSheet petSheet)
    {
        if (petSheet == null || petSheet.BattleProperty == null || petSheet.BaseProperty == null)
        {
            return;
        }

        if (m_ItemPetList != null)
        {
            m_ItemPetList.ResetPosition();
        }

        if (m_ItemPetState != null)
        {
            m_ItemPetState.text = Singleton<PetManager>.GetInstance().GetPetGrade(petSheet.PetGrade);
        }

        if (m_ItemPetName != null)
        {
            m_ItemPetName.text = petSheet.mShowName;
        }

        SetLabelColor(m_ItemPetName, (TItemClass)petSheet.PetClass);

        if (m_ItemPetUIItem != null)
        {
            m_ItemPetUIItem.SetPet(petSheet);
        }

        if (m_ItemPetLevel != null)
        {
            // ActiveLevel from the sheet stands in for the level.
            m_ItemPetLevel.text = petSheet.ActiveLevel + StringManagerParser.instance().GetStaticStringVal("Lvl");
        }

        if (m_ItemPetScore != null)
        {
            // Score and growth have no value without a live pet, so both show the static string
            // "weizhi".
            m_ItemPetScore.text = StringManagerParser.instance().GetStaticStringVal("weizhi");
        }

        if (m_ItemPetType != null)
        {
            m_ItemPetType.text = Singleton<PetManager>.GetInstance().GetPetType(petSheet.mProfessionID);
        }

        if (m_ItemPetLife != null)
        {
            // A fresh pet is shown with full life, so both sides of the fraction are the sheet
            // lifetime.
            m_ItemPetLife.text = string.Format("{0}/{1}", petSheet.mLifeTime, petSheet.mLifeTime);
        }

        if (m_ItemPetWuxingLevel != null)
        {
            // The savvy level is formatted with 0.
            m_ItemPetWuxingLevel.text = string.Format(StringManagerParser.instance().GetStaticStringVal("BuildLv"), 0);
        }

        // BaseProperty indices 0 to 4 map in turn to the Tile, Jingli, Liliang, Zhili and Minjie
        // labels, the same order as con, spr, str, wis and sta in PlushPetInfo; each index is
        // shown only if the array reaches it.
        if (0 < petSheet.BaseProperty.Length)
        {
            if (m_ItemPetTileAptitude != null)
            {
                // Aptitude range uses the same divide-by-10 scale as InitBaseBar, so 1200 and 1500
                // become "120 - 150".
                m_ItemPetTileAptitude.text = string.Format("{0} - {1}", petSheet.BaseProperty[0].GrowIninMin / 10, petSheet.BaseProperty[0].GrowIninMax / 10);
            }

            if (m_ItemPetTile != null)
            {
                m_ItemPetTile.text = string.Format("{0} - {1}", petSheet.BaseProperty[0].IninMin, petSheet.BaseProperty[0].IninMax);
            }
        }

        if (1 < petSheet.BaseProperty.Length)
        {
            if (m_ItemPetJingliAptitude != null)
            {
                m_ItemPetJingliAptitude.text = string.Format("{0} - {1}", petSheet.BaseProperty[1].GrowIninMin / 10, petSheet.BaseProperty[1].GrowIninMax / 10);
            }

            if (m_ItemPetJingli != null)
            {
                m_ItemPetJingli.text = string.Format("{0} - {1}", petSheet.BaseProperty[1].IninMin, petSheet.BaseProperty[1].IninMax);
            }
        }

        if (2 < petSheet.BaseProperty.Length)
        {
            if (m_ItemPetLiliangAptitude != null)
            {
                m_ItemPetLiliangAptitude.text = string.Format("{0} - {1}", petSheet.BaseProperty[2].GrowIninMin / 10, petSheet.BaseProperty[2].GrowIninMax / 10);
            }

            if (m_ItemPetLiliang != null)
            {
                m_ItemPetLiliang.text = string.Format("{0} - {1}", petSheet.BaseProperty[2].IninMin, petSheet.BaseProperty[2].IninMax);
            }
        }

        if (3 < petSheet.BaseProperty.Length)
        {
            if (m_ItemPetZhiliAptitude != null)
            {
                m_ItemPetZhiliAptitude.text = string.Format("{0} - {1}", petSheet.BaseProperty[3].GrowIninMin / 10, petSheet.BaseProperty[3].GrowIninMax / 10);
            }

            if (m_ItemPetZhili != null)
            {
                m_ItemPetZhili.text = string.Format("{0} - {1}", petSheet.BaseProperty[3].IninMin, petSheet.BaseProperty[3].IninMax);
            }
        }

        if (4 < petSheet.BaseProperty.Length)
        {
            if (m_ItemPetMinjieAptitude != null)
            {
                m_ItemPetMinjieAptitude.text = string.Format("{0} - {1}", petSheet.BaseProperty[4].GrowIninMin / 10, petSheet.BaseProperty[4].GrowIninMax / 10);
            }

            if (m_ItemPetMinjie != null)
            {
                m_ItemPetMinjie.text = string.Format("{0} - {1}", petSheet.BaseProperty[4].IninMin, petSheet.BaseProperty[4].IninMax);
            }
        }

        if (m_ItemPetChengzhang != null)
        {
            m_ItemPetChengzhang.text = StringManagerParser.instance().GetStaticStringVal("weizhi");
        }

        // 属性
        if (m_ItemPetHP != null)
        {
            // Maximum over maximum, since the sheet has no current value.
            m_ItemPetHP.text = string.Format("{0}/{1}", petSheet.BattleProperty.MaxHp, petSheet.BattleProperty.MaxHp);
        }

        if (m_ItemPetMP != null)
        {
            m_ItemPetMP.text = string.Format("{0}/{1}", petSheet.BattleProperty.MaxMp, petSheet.BattleProperty.MaxMp);
        }

        if (m_ItemPetPAttackMax != null)
        {
            // Attack is shown as a min-to-max range, unlike the single maximum shown for a live
            // pet.
            m_ItemPetPAttackMax.text = string.Format("{0} - {1}", petSheet.BattleProperty.PAttackMin, petSheet.BattleProperty.PAttackMax);
        }

        if (m_ItemPetMAttackMax != null)
        {
            m_ItemPetMAttackMax.text = string.Format("{0} - {1}", petSheet.BattleProperty.MAttackMin, petSheet.BattleProperty.MAttackMax);
        }

        if (m_ItemPetPDefence != null)
        {
            m_ItemPetPDefence.text = petSheet.BattleProperty.PDefence.ToString();
        }

        if (m_ItemPetMDefence != null)
        {
            m_ItemPetMDefence.text = petSheet.BattleProperty.MDefence.ToString();
        }

        if (m_ItemPetPhyDodge != null)
        {
            m_ItemPetPhyDodge.text = petSheet.BattleProperty.PhyDodge.ToString();
        }

        if (m_ItemPetMagDodge != null)
        {
            m_ItemPetMagDodge.text = petSheet.BattleProperty.MagDodge.ToString();
        }

        if (m_ItemPetPhyAccurate != null)
        {
            m_ItemPetPhyAccurate.text = petSheet.BattleProperty.PhyAccurate.ToString();
        }

        if (m_ItemPetMagAccurate != null)
        {
            m_ItemPetMagAccurate.text = petSheet.BattleProperty.MagAccurate.ToString();
        }

        if (m_ItemPetPhyBonus != null)
        {
            m_ItemPetPhyBonus.text = petSheet.BattleProperty.PhyBonus.ToString();
        }

        if (m_ItemPetMagBonus != null)
        {
            m_ItemPetMagBonus.text = petSheet.BattleProperty.MagBonus.ToString();
        }

        // A non-positive SpSkill2 means no skill to show, so the group is hidden.
        if (petSheet.SpSkill2 <= 0)
        {
            if (m_ItemPetSkill != null)
            {
                m_ItemPetSkill.gameObject.SetActive(false);
            }
        }
        else
        {
            if (m_ItemPetSkill != null)
            {
                m_ItemPetSkill.gameObject.SetActive(true);
            }

            // This branch runs only when the pool is empty, so the refresh loop below does nothing
            // and the creation loop makes the one icon.
            if (1 > m_ItemPetSkillList.Count)
            {
                for (int i = 0; i < m_ItemPetSkillList.Count; i++)
                {
                    if (m_ItemPetSkillList[i] == null || m_ItemPetSkillList[i].gameObject == null)
                    {
                        continue;
                    }

                    SkillCfgData skillData = Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(petSheet.SpSkill2, 1);
                    if (skillData == null || skillData.m_UIInfoData == null)
                    {
                        continue;
                    }
                    m_ItemPetSkillList[i].gameObject.SetActive(true);
                    m_ItemPetSkillList[i].SetOnClicked(OnClickSkillBtn);
                    m_ItemPetSkillList[i].SetSkill(skillData, EPetSkillType.e_PetSkill_Sp);
                }

                int itemCount = m_ItemPetSkillList.Count;
                // Runs exactly once when the pool is empty, placing the icon at grid position 0.
                for (int i = itemCount; i < 1; i++)
                {
                    SkillCfgData skillData = Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(petSheet.SpSkill2, 1);
                    if (skillData == null || skillData.m_UIInfoData == null)
                    {
                        continue;
                    }


                    GameObject tmp = GameObject.Instantiate(m_ItemPetSkillItem) as GameObject;
                    tmp.SetActive(true);
                    tmp.name = string.Format("skill{0}", i);
                    tmp.transform.parent = m_ItemPetSkill.transform;
                    tmp.transform.localScale = Vector3.one;
                    tmp.transform.localPosition = new Vector3(Setting.PetTipSkillItemDis * (i % Setting.PetTipSkillRowCount) - Setting.PetTipSkillLeftDis, (i / Setting.PetTipSkillRowCount) * -Setting.PetTipSkillItemDis - Setting.PetTipSkillLineDis, 0);
                    UIGameItemEx2 partnerItem = tmp.GetComponent<UIGameItemEx2>();
                    if (partnerItem == null)
                    {
                        partnerItem = tmp.AddComponent<UIGameItemEx2>();
                    }
                    partnerItem.SetOnClicked(OnClickSkillBtn);
                    partnerItem.SetSkill(skillData, EPetSkillType.e_PetSkill_Sp);

                    m_ItemPetSkillList.Add(partnerItem);
                }
            }
            else
            {
                // The pool already has an icon, so index 0 is reused for the single skill.
                for (int i = 0; i < 1; i++)
                {
                    if (m_ItemPetSkillList[i] == null || m_ItemPetSkillList[i].gameObject == null)
                    {
                        continue;
                    }

                    SkillCfgData skillData = Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(petSheet.SpSkill2, 1);
                    if (skillData == null || skillData.m_UIInfoData == null)
                    {
                        continue;
                    }
                    m_ItemPetSkillList[i].gameObject.SetActive(true);
                    m_ItemPetSkillList[i].SetOnClicked(OnClickSkillBtn);
                    m_ItemPetSkillList[i].SetSkill(skillData, EPetSkillType.e_PetSkill_Sp);
                }

                // All pooled icons after the first are cleared and hidden, leaving only the
                // special skill visible.
                for (int i = 1; i < m_ItemPetSkillList.Count; i++)
                {
                    if (m_ItemPetSkillList[i] == null || m_ItemPetSkillList[i].gameObject == null)
                    {
                        continue;
                    }

                    m_ItemPetSkillList[i].Clear();
                    m_ItemPetSkillList[i].gameObject.SetActive(false);
                }
            }
        }
    }

    private void SetLabelColor(UILabel label, TItemClass mclass)
    {
        if (label == null)
        {
            return;
        }

        // Colour comes from ClientCommon's per-class font colour table.
        label.color = ClientCommon.GetFontColor(mclass);
    }

    /// <summary>
    /// Opens a skill tooltip for the clicked icon; icons with no skill data are ignored.
    /// </summary>
    private void OnClickSkillBtn(UIGameItemEx2 currentSelect)
    {
        if (currentSelect == null)
        {
            return;
        }

        SkillCfgData data = currentSelect.GetSkillData();
        if (data == null)
        {
            return;
        }

        Singleton<CommonTipsManager>.GetInstance().ShowSkillToolTip(data);
    }

    /// <summary>
    /// Closes through the rollback path under this panel's own name, the same path OnShow uses for
    /// its early exits.
    /// </summary>
    private void CloseWindow()
    {
        GameUIManager.instance.CloseWindowToRollback("pet_tips_ex_panel");
    }

    /// <summary>
    /// Close button handler bound in OnReflectionInit.
    /// </summary>
    private void OnClickCloseBtn()
    {
        CloseWindow();
    }
}
