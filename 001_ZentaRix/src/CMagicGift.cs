/*
 * Drives a magic pet gift panel: it shows the gift level, up to five property rows, an experience
 * bar and a browsable list of stride surface previews, and lets the player apply a surface effect
 * or level up or break the gift. Awake binds widgets and subscribes to manager events, but nothing
 * is drawn until Init copies the current pet and sheet from MagicPetManager and runs the Show
 * methods. m_StrideIndex is shared browsing state used by the avatar, info, apply and
 * surface-apply code. Level-up, surface-apply and bag events redraw only the parts they affect,
 * and CMagicGiftPropItem fills one property row from one server property entry.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using Common;
using ZentaRix;
using T3Sheets;

public class CMagicGift : TempPanelBase
{
    /// <summary>
    /// Bounds the template lookup to children it0 through it4; ShowList fills rows only when the
    /// pet's property list has exactly as many entries as templates found.
    /// </summary>
    private const int ProMaxCount = 5;

    private UILabel m_lbl_Lv = null;
    private GameObject m_obj_OpenLock = null;
    private UISlider m_Slider = null;
    private UILabel m_lbl_SliderValue = null;
    private UIButton m_btn_Apply = null;
    private UIButton m_btn_UpOrBreak = null;
    private UILabel m_lbl_UpOrBreakLabel = null;
    private UIButton m_btn_Help = null;
    private UILabel m_lbl_FightValue = null;
    private UILabel m_lbl_OpenLv = null;
    private UILabel m_lbl_OpenNeedFightValue = null;
    private UILabel m_lbl_SurfaceName = null;
    private UILabel m_lbl_Name = null;
    private UISlicedSprite m_Avatar = null;
    private UIButton m_btn_Left = null;
    private UIButton m_btn_Right = null;
    private GameObject m_obj_use = null;
    private UIGameItemEx2 m_Ex2_Icon1 = null;

    /// <summary>
    /// Snapshot of the manager's current pet, replaced in Init and after each level-up or break
    /// event; the sheet below is only set in Init.
    /// </summary>
    private PBMagicPetItem m_PetItem = null;
    private MagicPetSheet m_PetSheet = null;
    /// <summary>
    /// Index of the browsed stride entry, reset to 0 by Init and clamped by ClickLeft and
    /// ClickRight to the range 0 through table length minus one.
    /// </summary>
    private int m_StrideIndex = 0;

    private List<GameObject> mTemplateList = new List<GameObject>();

    /// <summary>
    /// Event subscriptions start here and end in OnRemove, so handlers can fire before Init; each
    /// handler or the Show method it calls checks for missing pet data.
    /// </summary>
    void Awake()
    {
        Initialization();
        RegisterEvent();
    }

    /// <summary>
    /// Left empty, so showing the panel draws nothing; drawing only happens in Init.
    /// </summary>
    public override void OnShow(object showParam = null)
    {

    }

    public override void OnRemove()
    {
        UnRegisterEvent();
    }

    public override void OnClose()
    {
    }

    private void Initialization()
    {
        m_lbl_Lv = ObjectCommon.GetChildUILabel(gameObject, "P0/a0/levelvalue");
        m_obj_OpenLock = ObjectCommon.GetChild(gameObject, "P0/a0/Lock");
        // Hidden until ShowBtnState decides from the gift level whether the break lock applies.
        if (m_obj_OpenLock != null)
        {
            m_obj_OpenLock.SetActive(false);
        }

        // Missing children are skipped, so the list can be shorter than ProMaxCount, and then
        // ShowList draws nothing unless the property list is equally short.
        for (int i = 0; i < ProMaxCount; ++i)
        {
            GameObject obj = ObjectCommon.GetChild(gameObject, string.Format("P0/a0/it{0}", i));
            if (obj != null)
            {
                mTemplateList.Add(obj);
            }
        }

        m_Slider = ObjectCommon.AddChildComponent<UISlider>(gameObject, "P0/a0/Bar5");
        m_lbl_SliderValue = ObjectCommon.GetChildUILabel(gameObject, "P0/a0/Bar5/Label");

        m_btn_Apply = ObjectCommon.GetChildUIButton(gameObject, "P1/btn0");
        if (null != m_btn_Apply)
        {
            // EventDelegate.Set replaces any delegates already on the button, so rebinding cannot
            // stack duplicate click handlers.
            EventDelegate.Set(m_btn_Apply.onClick, ClickApply);
        }

        m_btn_UpOrBreak = ObjectCommon.GetChildUIButton(gameObject, "P1/btn1");
        if (null != m_btn_UpOrBreak)
        {
            EventDelegate.Set(m_btn_UpOrBreak.onClick, ClickUpOrBreak);
        }
        m_lbl_UpOrBreakLabel = ObjectCommon.GetChildUILabel(gameObject, "P1/btn1/Label");

        m_btn_Help = ObjectCommon.GetChildUIButton(gameObject, "P1/b_t");
        if (null != m_btn_Help)
        {
            EventDelegate.Set(m_btn_Help.onClick, ClickHelp);
        }

        m_lbl_FightValue = ObjectCommon.GetChildUILabel(gameObject, "P2/Bar0/provalue");
        m_lbl_OpenNeedFightValue = ObjectCommon.GetChildUILabel(gameObject, "P2/Bar0/Des");
        m_lbl_OpenLv = ObjectCommon.GetChildUILabel(gameObject, "P2/Label0");
        m_lbl_SurfaceName = ObjectCommon.GetChildUILabel(gameObject, "P2/Label1");

        m_lbl_Name = ObjectCommon.GetChildUILabel(gameObject, "P2/Show/name");
        m_Avatar = ObjectCommon.AddChildComponent<UISlicedSprite>(gameObject, "P2/Show/Renwuguadian");
        if (m_Avatar != null)
        {
            AvatarManager.GetInstance().AddUserAvatarSprite(m_Avatar, "playerAvatar", true);
        }

        m_btn_Left = ObjectCommon.GetChildUIButton(gameObject, "P2/Show/btn0");
        if (null != m_btn_Left)
        {
            EventDelegate.Set(m_btn_Left.onClick, ClickLeft);
        }

        m_obj_use = ObjectCommon.GetChild(gameObject, "P2/Show/bg_use");
        if (m_obj_use != null)
        {
            m_obj_use.SetActive(false);
        }

        m_btn_Right = ObjectCommon.GetChildUIButton(gameObject, "P2/Show/btn1");
        if (null != m_btn_Right)
        {
            EventDelegate.Set(m_btn_Right.onClick, ClickRight);
        }

        GameObject ex2_1 = null;

        // The cost item icon gets its UIGameItemEx2 added at runtime, and its clicks go to
        // OnClickItem for a tooltip.
        ex2_1 = ObjectCommon.GetChild(gameObject, "item");
        if (ex2_1 != null)
        {
            m_Ex2_Icon1 = ex2_1.AddComponent<UIGameItemEx2>();
            if (null != m_Ex2_Icon1)
            {
                m_Ex2_Icon1.SetOnClicked(OnClickItem);
            }
        }
    }

    /// <summary>
    /// Must stay paired one to one with UnRegisterEvent, otherwise a handler keeps firing on this
    /// panel after it is removed.
    /// </summary>
    private void RegisterEvent()
    {
        ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEMagicPetUpOrBreak, OnMagicPetUpOrBreak);
        ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEMagicPetSurfaceApply, OnMagicPetSurfaceApply);
        // Item add and remove both route to OnRefreshBag so the owned count shown on the cost item
        // stays current.
        ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.enGEItemRemove, OnRefreshBag);
        ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.enGEItemAdd, OnRefreshBag);
    }

    private void UnRegisterEvent()
    {
        ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEMagicPetUpOrBreak, OnMagicPetUpOrBreak);
        ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEMagicPetSurfaceApply, OnMagicPetSurfaceApply);
        ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.enGEItemRemove, OnRefreshBag);
        ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.enGEItemAdd, OnRefreshBag);
    }

    /// <summary>
    /// Browsing always restarts at the first stride entry; the remaining calls only read the fields
    /// set here.
    /// </summary>
    public void Init()
    {
        m_PetItem = MagicPetManager.GetInstance().mCurMagicPet;
        m_PetSheet = MagicPetManager.GetInstance().curMagicPetSheet;
        m_StrideIndex = 0;

        ShowAvatar();
        ShowInfo();
        ShowGift();
        ShowBtnState();
        ShowItem();
    }

    /// <summary>
    /// A missing stride entry returns early and leaves the previous name, marker and preview on
    /// screen.
    /// </summary>
    private void ShowAvatar()
    {
        DfnMagicPetGiftStrideLevel itemDgs = MagicPetManager.GetInstance().GetDfnMagicPetGiftStrideLevelByIndex(m_StrideIndex);
        if (itemDgs == null)
        {
            return;
        }

        if (m_lbl_SurfaceName != null)
        {
            m_lbl_SurfaceName.text = itemDgs.SurfaceName;
        }

        if (m_obj_use != null)
        {
            // The in-use marker appears only when the browsed entry's effect equals the effect the
            // manager reports as applied.
            m_obj_use.SetActive(itemDgs.MagicEffect == MagicPetManager.GetInstance().MagicPetEffectName);
        }

        if (m_Avatar != null)
        {
            // The render target is set up before the preview is built with the browsed entry's
            // particle effect.
            AvatarManager.GetInstance().InitAvatar(CameraRender.ERenderTargetType.EFullRenderTarget);
            AvatarManager.GetInstance().CreateUserAvatarPreviewWithParticle(m_Avatar, itemDgs.MagicEffect);
        }
    }

    private void ShowInfo()
    {
        if (m_PetItem == null || m_PetSheet == null)
        {
            return;
        }

        if (m_lbl_Lv != null)
        {
            m_lbl_Lv.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("needLevel"), m_PetItem.gift_level.ToString());
        }

        if (m_lbl_Name != null)
        {
            m_lbl_Name.text = m_PetSheet.GetName();
        }

        if (m_lbl_FightValue != null)
        {
            m_lbl_FightValue.text = m_PetItem.gift_battle_score.ToString();
        }

        if (m_lbl_OpenNeedFightValue != null)
        {
            // The score requirement hint is blanked once battle_score reaches the sheet's limit
            // and otherwise shows that limit.
            if (m_PetItem.battle_score >= m_PetSheet.mMagicPetScoreLimit)
            {
                m_lbl_OpenNeedFightValue.text = string.Empty;
            }
            else
            {
                m_lbl_OpenNeedFightValue.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("MagicPetGiftSurfaceOpenNeedFightValue"), m_PetSheet.mMagicPetScoreLimit.ToString());
            }
        }

        DfnMagicPetGiftStrideLevel itemDgs = MagicPetManager.GetInstance().GetDfnMagicPetGiftStrideLevelByIndex(m_StrideIndex);
        if (itemDgs == null)
        {
            return;
        }

        if (m_lbl_OpenLv != null && m_PetItem != null)
        {
            // An entry counts as open from Level + 1: with Level 10, a gift_level of 11 clears the
            // text, while 10 shows the requirement 11.
            if (m_PetItem.gift_level >= itemDgs.Level + 1)
            {
                m_lbl_OpenLv.text = string.Empty;
            }
            else
            {
                m_lbl_OpenLv.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("MagicPetGiftSurfaceOpenLv"), (itemDgs.Level + 1).ToString());
            }
        }
    }

    /// <summary>
    /// At a break point the icon shows the stride cost item with the owned bag count and the
    /// required CostNum; otherwise it shows a fixed item sheet with no counts.
    /// </summary>
    private void ShowItem()
    {
        if (m_Ex2_Icon1 == null)
        {
            return;
        }

        if (m_PetSheet == null || m_PetItem == null)
        {
            return;
        }

        // Cleared first so an earlier icon or count does not remain when the mode changes or the
        // item sheet does not resolve.
        m_Ex2_Icon1.Clear();

        bool isOnTheBreakPoint = MagicPetManager.GetInstance().IsOnTheBreakPoint(m_PetItem.gift_level);
        if (isOnTheBreakPoint)
        {
            DfnMagicPetGiftStrideLevel itemDgs = MagicPetManager.GetInstance().GetMagicPetGiftStrideLevelItem(m_PetItem.gift_level);
            if (itemDgs != null)
            {
                ItemSheet item = SheetManager.GetInstance().GetSheetByName(itemDgs.StrideItem) as ItemSheet;
                if (item != null)
                {
                    int itemCount = PlayerInvManager.GetInstance().GetItemCount(item, TItemAssemble.enBag);
                    m_Ex2_Icon1.SetSheet(item, itemCount, itemDgs.CostNum);
                }
            }
        }
        else
        {
            ItemSheet item = SheetManager.GetInstance().GetSheetByName("280001185.sitem") as ItemSheet;
            m_Ex2_Icon1.SetSheet(item, false);
        }
    }

    private void ShowGift()
    {
        ShowList();
        ShowExpBar();
    }

    /// <summary>
    /// Both the lock object and the button label are required; if either is missing, neither is
    /// updated.
    /// </summary>
    private void ShowBtnState()
    {
        if (m_PetItem == null)
        {
            return;
        }

        if (m_obj_OpenLock == null || m_lbl_UpOrBreakLabel == null)
        {
            return;
        }

        bool isOnTheBreakPoint = MagicPetManager.GetInstance().IsOnTheBreakPoint(m_PetItem.gift_level);
        if (isOnTheBreakPoint)
        {
            m_obj_OpenLock.SetActive(true);
            m_lbl_UpOrBreakLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("MagicPetGiftLevelBreak");
        }
        else
        {
            m_obj_OpenLock.SetActive(false);
            m_lbl_UpOrBreakLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("MagicPetGiftLevelUp");
        }
    }

    private void ShowList()
    {
        if (mTemplateList == null)
        {
            return;
        }

        if (m_PetItem == null)
        {
            return;
        }

        List<PBMagicPetProItem> ProList = m_PetItem.pro_list;
        if (ProList == null)
        {
            return;
        }

        // A count mismatch skips the whole list and leaves the earlier row values in place.
        if (mTemplateList.Count != ProList.Count)
        {
            return;
        }

        for (int index = 0; index < ProList.Count; ++index)
        {
            PBMagicPetProItem item = ProList[index];
            if (item == null)
            {
                continue;
            }

            GameObject temlateObj = mTemplateList[index];
            if (temlateObj == null)
            {
                continue;
            }

            // The row component is added the first time a template is drawn and reused on later
            // redraws.
            CMagicGiftPropItem propItem = temlateObj.GetComponent<CMagicGiftPropItem>();
            if (propItem == null)
            {
                propItem = temlateObj.AddComponent<CMagicGiftPropItem>();
            }

            propItem.Init(item);
        }
    }

    /// <summary>
    /// GetLvUpNeedExp returns the experience needed for the level and puts the current experience
    /// in exp: 30 of 120 gives 0.25 and "30/120".
    /// </summary>
    private void ShowExpBar()
    {
        if (m_PetItem == null)
        {
            return;
        }

        if (m_Slider == null || m_lbl_SliderValue == null)
        {
            return;
        }

        int exp = 0;
        int totalExp = MagicPetManager.GetInstance().GetLvUpNeedExp(m_PetItem.gift_level, out exp);
        m_Slider.value = (float)exp / (float)totalExp;
        m_lbl_SliderValue.text = exp.ToString() + "/" + totalExp.ToString();

        // The check runs after the division, so reaching the total, or a total of 0 with 0
        // experience (a float NaN), ends as a full bar reading MAX.
        if (exp >= totalExp)
        {
            m_Slider.value = 1.0f;
            m_lbl_SliderValue.text = "MAX";
        }
    }

    /// <summary>
    /// Only sends the request for the browsed entry's effect; the marker changes later in
    /// OnMagicPetSurfaceApply.
    /// </summary>
    private void ClickApply()
    {
        if (m_PetItem == null)
        {
            return;
        }

        DfnMagicPetGiftStrideLevel itemDgs = MagicPetManager.GetInstance().GetDfnMagicPetGiftStrideLevelByIndex(m_StrideIndex);
        if (itemDgs == null)
        {
            return;
        }

        MagicPetManager.GetInstance().SendMagicPetSurfaceApplyRequest(m_PetItem.id, itemDgs.MagicEffect);
    }

    /// <summary>
    /// At a break point the cost item is checked against the bag and, if short, a quick buy is
    /// tried; a failed buy shows a message and sends nothing. Otherwise the level panel opens only
    /// once battle_score reaches the sheet limit.
    /// </summary>
    private void ClickUpOrBreak()
    {
        if (m_PetItem == null || m_PetSheet == null)
        {
            return;
        }

        List<string> _params = new List<string>();

        bool isOnTheBreakPoint = MagicPetManager.GetInstance().IsOnTheBreakPoint(m_PetItem.gift_level);
        if (isOnTheBreakPoint)
        {
            //判断消耗道具是否足够
            DfnMagicPetGiftStrideLevel itemDgs = MagicPetManager.GetInstance().GetMagicPetGiftStrideLevelItem(m_PetItem.gift_level);
            if (itemDgs != null)
            {
                ItemSheet itemSheet = SheetManager.GetInstance().GetItemSheet(itemDgs.StrideItem);
                if (itemSheet != null && itemSheet.sheetID != null)
                {
                    // The count here comes from GetItemCountEx by sheet name, unlike ShowItem,
                    // which counts the bag through GetItemCount.
                    int itemCount = PlayerInvManager.GetInstance().GetItemCountEx(itemSheet.sheetID.Name);
                    if (itemDgs.CostNum > itemCount)
                    {
                        // A successful quick buy falls through and the up or break request is sent
                        // with the full CostNum.
                        bool isSuccess = SuperTradeManager.GetInstance().QuickBuy(itemSheet.sheetID.Name);
                        if (!isSuccess)
                        {
                            string clause = StrMgrEx.GetInstance().GetStr("MAGICPET_GIFT_LV_UP_ITEM_NOT_ENOUGH", itemSheet.m_Name);
                            MessageCodeMgr.GetInstance().ShowClauseText(clause, string.Empty);
                            return;
                        }
                    }
                }

                MagicPetManager.GetInstance().SendMagicPetUpOrBreakRequest(1, (uint)itemDgs.CostNum, itemDgs.StrideItem, m_PetItem.id);
            }
        }
        else
        {
            if (m_PetItem.battle_score >= m_PetSheet.mMagicPetScoreLimit)
            {
                // The level panel receives a single parameter string, "0".
                _params.Add(0.ToString());
                GameUIManager.instance.ShowWindow("magicpet_level_panel", true, _params);
            }
            else
            {
                string clause = StrMgrEx.GetInstance().GetStr("MagicPetGiftSurfaceOpenNeedFightValue", m_PetSheet.mMagicPetScoreLimit.ToString());
                MessageCodeMgr.GetInstance().ShowClauseText(clause, string.Empty);
            }
        }
    }

    private void ClickHelp()
    {
        HelpPanelManager.GetInstance().ShowHelpWindow("magicpet_background_panel", 1);
    }

    /// <summary>
    /// Going below zero clamps back to 0 and returns without redrawing; only the avatar and info
    /// depend on the index, so nothing else is redrawn.
    /// </summary>
    private void ClickLeft()
    {
        m_StrideIndex--;
        if (m_StrideIndex < 0)
        {
            m_StrideIndex = 0;
            return;
        }
        ShowAvatar();
        ShowInfo();
    }

    /// <summary>
    /// Clamps to the last entry: with 4 entries the index stops at 3, and a click at 3 reaches 4,
    /// is reset to 3 and returns without redrawing.
    /// </summary>
    private void ClickRight()
    {
        m_StrideIndex++;
        MagicPetGiftStrideSheet dicgs_sheet = MagicPetManager.GetInstance().GetMagicPetGiftStrideSheet();
        if (dicgs_sheet == null)
        {
            return;
        }

        if (m_StrideIndex > (dicgs_sheet.GetMagicPetGiftStrideLevelLenth() - 1))
        {
            m_StrideIndex = dicgs_sheet.GetMagicPetGiftStrideLevelLenth() - 1;
            return;
        }
        ShowAvatar();
        ShowInfo();
    }

    /// <summary>
    /// Repeats ShowItem's choice of item sheet so the tooltip matches the icon currently shown.
    /// </summary>
    private void OnClickItem(UIGameItemEx2 current)
    {
        if (m_Ex2_Icon1 == null)
        {
            return;
        }

        if (m_PetSheet == null || m_PetItem == null)
        {
            return;
        }

        bool isOnTheBreakPoint = MagicPetManager.GetInstance().IsOnTheBreakPoint(m_PetItem.gift_level);
        if (isOnTheBreakPoint)
        {
            DfnMagicPetGiftStrideLevel itemDgs = MagicPetManager.GetInstance().GetMagicPetGiftStrideLevelItem(m_PetItem.gift_level);
            if (itemDgs != null)
            {
                ItemSheet item = SheetManager.GetInstance().GetSheetByName(itemDgs.StrideItem) as ItemSheet;
                if (item != null)
                {
                    CommonTipsManager.GetInstance().ShowItemToolTip(item, ShowTipsType.STT_ItemSheet);
                }
            }
        }
        else
        {
            ItemSheet item = SheetManager.GetInstance().GetSheetByName("280001185.sitem") as ItemSheet;
            if (item != null)
            {
                CommonTipsManager.GetInstance().ShowItemToolTip(item, ShowTipsType.STT_ItemSheet);
            }
        }
    }

    /// <summary>
    /// The sheet and m_StrideIndex are kept, so the browsed surface and avatar preview are not
    /// rebuilt here.
    /// </summary>
    private void OnMagicPetUpOrBreak(ClientEvent eve)
    {
        // The cached pet data is replaced and the labels, bar, buttons and cost item are redrawn.
        m_PetItem = MagicPetManager.GetInstance().mCurMagicPet;
        ShowInfo();
        ShowGift();
        ShowBtnState();
        ShowItem();
    }

    /// <summary>
    /// Only the in-use marker is refreshed, by comparing the browsed entry's effect with the effect
    /// the manager now reports.
    /// </summary>
    private void OnMagicPetSurfaceApply(ClientEvent eve)
    {
        DfnMagicPetGiftStrideLevel itemDgs = MagicPetManager.GetInstance().GetDfnMagicPetGiftStrideLevelByIndex(m_StrideIndex);
        if (itemDgs == null)
        {
            return;
        }

        if(m_obj_use != null)
        {
            m_obj_use.SetActive(itemDgs.MagicEffect == MagicPetManager.GetInstance().MagicPetEffectName);
        }
    }

    private void OnRefreshBag(ClientEvent eve)
    {
        ShowItem();
    }
}

/// <summary>
/// Attached lazily to each property template by ShowList; its labels are found in Awake, so they
/// are bound before Init is called on a newly added component.
/// </summary>
public class CMagicGiftPropItem : MonoBehaviour
{
    private UILabel m_lbl_ValueName = null;
    private UILabel m_lbl_Value = null;
    private UILabel m_lbl_AddValue = null;

    void Awake()
    {
        m_lbl_ValueName = ObjectCommon.GetChildUILabel(gameObject, "pro");  
        m_lbl_Value = ObjectCommon.GetChildUILabel(gameObject, "provalue");
        m_lbl_AddValue = ObjectCommon.GetChildUILabel(gameObject, "addvalue");
    }

    public void Init(PBMagicPetProItem prop)
    {
        if (prop == null)
        {
            return;
        }

        if (m_lbl_ValueName != null)
        {
            // The server's func_type is cast to CharPropertyType to look up the display name.
            m_lbl_ValueName.text = PropertyManager.GetInstance().GetPropertyName((CharPropertyType)prop.func_type);
        }

        if (m_lbl_Value != null)
        {
            m_lbl_Value.text = prop.value.ToString();
        }

        if (m_lbl_AddValue != null)
        {
            // The bonus is read from the manager's current pet rather than from prop and shown
            // with a plus sign, so 15 becomes "+15".
            PBMagicPetItem magicPet = MagicPetManager.GetInstance().mCurMagicPet;
            int addValue = MagicPetManager.GetInstance().GetCurGiftValue(prop.func_type, magicPet);
            m_lbl_AddValue.text = "+"+addValue.ToString();
        }
    }
}
