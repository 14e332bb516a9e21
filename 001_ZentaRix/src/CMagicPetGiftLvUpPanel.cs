/*
 * Lets the player raise the current magic pet's gift level by feeding it items, and switches
 * between a level-up view and a "tupo" view that is only shown or hidden. OnShow reads the view
 * type from the first string of a List<string> parameter and Init then shows one of the two
 * subtrees. The player picks an item in a shared selection window, and the count of items to feed
 * is kept in m_CurTotalCount. The add, subtract, max and text-input controls change that count,
 * and ShowView redraws the bar and labels from MagicPetManager for it. The level-up button sends
 * the request, or tries a quick purchase when the count is 0. Event handlers added in Awake and
 * removed in OnRemove reset the count after a result, redraw the icon on bag changes and set the
 * count to 1 after a shortcut purchase.
 */
using System.Collections.Generic;
using UnityEngine;

using ZentaRix;
using FenteDex;
using SPELL;

using Pathfinding;


public class CMagicPetGiftLvUpPanel : GameUIPanelBase
{
    UIButton m_btn_Close = null;

    UnityEngine.GameObject m_obj_LevelUp = null;
    UnityEngine.GameObject m_obj_Break = null;

    UISlider m_Sli_Exp1 = null;
    UILabel m_lbl_Exp1 = null;
    UILabel m_lbl_Lv1 = null;
    UIGameItemEx2 m_Ex2_Icon1 = null;
    UnityEngine.GameObject m_obj_add = null;
    UILabel m_lbl_Name1 = null;
    UILabel m_lbl_Des1 = null;
    UIButton m_btn_LvUp = null;
    UIInput m_Input = null;
    UILabel m_lbl_InputLabel = null;
    UIButton m_btn_Add = null;
    UIButton m_btn_Sub = null;
    UIButton m_btn_Max = null;
    UIButton m_btn_LvUpHelp = null;

    
    UISlider m_Sli_Exp2 = null;
    UILabel m_lbl_Exp2 = null;
    UILabel m_lbl_Lv2 = null;
    UIGameItemEx2 m_Ex2_Icon2 = null;
    UILabel m_lbl_Name2 = null;
    UILabel m_lbl_Des2 = null;
    UIButton m_btn_Break = null;
    UIButton m_btn_BreakHelp = null;

    /// <summary>
    /// Chooses which subtree Init shows, and is set again on every OnShow.
    /// </summary>
    EMagicPetGiftLvUpShowType m_CurType = EMagicPetGiftLvUpShowType.enNone;
    /// <summary>
    /// The item chosen in the selection window. ShowLvUp does not clear it, so a later OnShow shows
    /// the earlier choice again while the count starts over at 0.
    /// </summary>
    T3Sheets.ItemSheet m_LvUpItemSheet = null;
    /// <summary>
    /// Number of items to feed. It is floored at 0 by ClickSub and input, and capped at the bag
    /// count by input and ClickMax. ClickAdd tries a quick buy instead of going past the bag count.
    /// </summary>
    int m_CurTotalCount = 0;
    T3Sheets.ItemSheet m_BreakItemSheet = null;

    /// <summary>
    /// Widgets are looked up and events subscribed once per instance. The subscriptions are dropped
    /// in OnRemove, not in OnClose.
    /// </summary>
    private void Awake()
    {
        Initialization();
        RegisterEvent();
    }

    public override void OnShow(object showParam = null)
    {
        // The panel falls back to level up when there is no parameter or the first string doesn't
        // parse. A parsed number is cast to the enum unchecked, and Init's switch has no default,
        // so any other value leaves both subtrees as they were.
        m_CurType = EMagicPetGiftLvUpShowType.enLvUp;
        if (null != showParam)
        {
            List<string> param = showParam as List<string>;
            if (param != null && param.Count > 0)
            {
                int num = 0;
                bool bRet = int.TryParse(param[0], out num);
                if (bRet == true)
                {
                    m_CurType = (EMagicPetGiftLvUpShowType)num;
                }
            }

        }
        Init();
    }

    public override void OnRemove()
    {
        UnRegisterEvent();
    }

    public override void OnClose()
    {

    }

    void Initialization()
    {
        m_btn_Close = ObjectCommon.GetChildUIButton(this.gameObject, "Anchor/btn");
        if (null != m_btn_Close)
        {
            EventDelegate.Set(m_btn_Close.onClick, ClickClose);
        }

        // Both subtrees start hidden, so only the one that Init picks becomes visible.
        m_obj_LevelUp = ObjectCommon.GetChild(this.gameObject, "Anchor/levelup", false);
        if (m_obj_LevelUp != null)
        {
            m_obj_LevelUp.SetActive(false);
        }

        m_obj_Break = ObjectCommon.GetChild(this.gameObject, "Anchor/tupo", false);
        if (m_obj_Break != null)
        {
            m_obj_Break.SetActive(false);
        }

        //升级
        m_Sli_Exp1 = ObjectCommon.AddChildComponent<UISlider>(this.gameObject, "Anchor/levelup/Bar0");
        m_lbl_Exp1 = ObjectCommon.GetChildUILabel(this.gameObject, "Anchor/levelup/Bar0/Label");
        m_lbl_Lv1 = ObjectCommon.GetChildUILabel(this.gameObject, "Anchor/levelup/Bar0/Title");

        GameObject icon1Obj = null;
        icon1Obj = ObjectCommon.GetChild(this.gameObject, "Anchor/levelup/it0", false);
        if (icon1Obj != null)
        {
            // Clicking the level-up item icon opens the item selection window, through
            // OnClickLvUpIcon.
            m_Ex2_Icon1 = icon1Obj.AddComponent<UIGameItemEx2>();
            if (null != m_Ex2_Icon1)
            {
                m_Ex2_Icon1.SetOnClicked(OnClickLvUpIcon);
            }
        }

        // The "l_tip" child sits under the icon. ShowItem hides it once an item is displayed and
        // never shows it again.
        m_obj_add = ObjectCommon.GetChild(gameObject, "Anchor/levelup/it0/l_tip", false);

        m_lbl_Name1 = ObjectCommon.GetChildUILabel(this.gameObject, "Anchor/levelup/l0");
        m_lbl_Des1 = ObjectCommon.GetChildUILabel(this.gameObject, "Anchor/levelup/l1");

        m_btn_LvUp = ObjectCommon.GetChildUIButton(this.gameObject, "Anchor/levelup/btn1");
        if (null != m_btn_LvUp)
        {
            EventDelegate.Set(m_btn_LvUp.onClick, ClickLvUp);
        }

        m_Input = ObjectCommon.AddChildComponent<UIInput>(gameObject, "Anchor/levelup/Input");
        if (m_Input != null)
        {
            EventDelegate.Set(m_Input.onChange, OnInputChange);
        }
        m_lbl_InputLabel = ObjectCommon.GetChildUILabel(gameObject, "Anchor/levelup/Input/Label");

        m_btn_Add = ObjectCommon.GetChildUIButton(this.gameObject, "Anchor/levelup/btn+");
        if (null != m_btn_Add)
        {
            EventDelegate.Set(m_btn_Add.onClick, ClickAdd);
        }

        m_btn_Sub = ObjectCommon.GetChildUIButton(this.gameObject, "Anchor/levelup/btn-");
        if (null != m_btn_Sub)
        {
            EventDelegate.Set(m_btn_Sub.onClick, ClickSub);
        }

        m_btn_Max = ObjectCommon.GetChildUIButton(this.gameObject, "Anchor/levelup/btn2");
        if (null != m_btn_Max)
        {
            EventDelegate.Set(m_btn_Max.onClick, ClickMax);
        }

        m_btn_LvUpHelp = ObjectCommon.GetChildUIButton(this.gameObject, "Anchor/levelup/b_t");
        if (null != m_btn_LvUpHelp)
        {
            EventDelegate.Set(m_btn_LvUpHelp.onClick, ClickLvUpHelp);
        }


        //突破
        m_Sli_Exp2 = ObjectCommon.AddChildComponent<UISlider>(this.gameObject, "Anchor/tupo/Bar0");
        m_lbl_Exp2 = ObjectCommon.GetChildUILabel(this.gameObject, "Anchor/tupo/Bar0/Label");
        m_lbl_Lv2 = ObjectCommon.GetChildUILabel(this.gameObject, "Anchor/tupo/Bar0/Title");

        icon1Obj = ObjectCommon.GetChild(this.gameObject, "Anchor/tupo/it0", false);
        if (icon1Obj != null)
        {
            m_Ex2_Icon2 = icon1Obj.AddComponent<UIGameItemEx2>();
            if (null != m_Ex2_Icon2)
            {
                m_Ex2_Icon2.SetOnClicked(OnClickBreakIcon);
            }
        }

        m_lbl_Name2 = ObjectCommon.GetChildUILabel(this.gameObject, "Anchor/tupo/l0");
        m_lbl_Des2 = ObjectCommon.GetChildUILabel(this.gameObject, "Anchor/tupo/l1");

        m_btn_Break = ObjectCommon.GetChildUIButton(this.gameObject, "Anchor/tupo/btn1");
        if (null != m_btn_Break)
        {
            EventDelegate.Set(m_btn_Break.onClick, ClickBreak);
        }

        m_btn_BreakHelp = ObjectCommon.GetChildUIButton(this.gameObject, "Anchor/tupo/b_t");
        if (null != m_btn_BreakHelp)
        {
            EventDelegate.Set(m_btn_BreakHelp.onClick, ClickBreakHelp);
        }
    }

    void RegisterEvent()
    {
        // Each AddProcessFunction here is matched by a RemoveProcessFunction in UnRegisterEvent,
        // so the two lists must be changed together.
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEMagicPetUpOrBreak, OnMagicPetUpOrBreak);

        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.enGEItemAdd, OnRefreshBag);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.enGEItemRemove, OnRefreshBag);

        //一键购买
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEShopShortCutBuy, OnShopShortCutBuy);
    }
    void UnRegisterEvent()
    {
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEMagicPetUpOrBreak, OnMagicPetUpOrBreak);

        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.enGEItemAdd, OnRefreshBag);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.enGEItemRemove, OnRefreshBag);

        //一键购买
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEShopShortCutBuy, OnShopShortCutBuy);

    }

    void Init()
    {
        switch (m_CurType)
        {
            case EMagicPetGiftLvUpShowType.enLvUp:
                ShowLvUp();
                break;
            case EMagicPetGiftLvUpShowType.enBreak:
                ShowBreak();
                break;
        }
    }

    void ShowLvUp()
    {
        if (m_obj_LevelUp != null)
        {
            m_obj_LevelUp.SetActive(true);
        }

        if (m_obj_Break != null)
        {
            m_obj_Break.SetActive(false);
        }

        // The count resets on each show. The input label is set to "0" below, but m_Input.value
        // itself is left alone.
        m_CurTotalCount = 0;

        ZentaRix.PBMagicPetItem pbMagic = Singleton<MagicPetManager>.GetInstance().mCurMagicPet;
        if (pbMagic == null)
            return;

        if (null != m_lbl_Lv1)
        {
            m_lbl_Lv1.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("needLevel"), pbMagic.gift_level.ToString());
        }


        int curExp = 0;
        // Returns the exp needed for the gift level and puts the current exp in curExp. For
        // example, 30 of 120 gives a bar at 0.25 and the label "30/120". At 120 or more the label
        // shows "MAX".
        int totalExp = Singleton<MagicPetManager>.GetInstance().GetLvUpNeedExp(pbMagic.gift_level, out curExp);
        if (null != m_Sli_Exp1)
        {
            m_Sli_Exp1.value = (float)curExp / (float)totalExp;
        }

        if (null != m_lbl_Exp1)
        {
            m_lbl_Exp1.text = curExp.ToString() + "/" + totalExp.ToString();
            if (curExp >= totalExp)
            {
                m_lbl_Exp1.text = "MAX";
            }

        }


        if (null != m_lbl_InputLabel)
        {
            m_lbl_InputLabel.text = "0";

        }

        // Shows the earlier item choice, if there is one, with its current bag count.
        ShowItem();

    }

    void ShowBreak()
    {
        if (m_obj_LevelUp != null)
        {
            m_obj_LevelUp.SetActive(false);
        }

        if (m_obj_Break != null)
        {
            m_obj_Break.SetActive(true);
        }
    }

    void OnClickLvUpIcon(UIGameItemEx2 current)
    {
        // Opens the shared selection window for gift items. The window hands the chosen sheet back
        // through OnSelectItemHandle.
        Singleton<CommonSelectManager>.GetInstance().InitSelectInfo(CommonSelectType.CST_MagicPetGiftLvUpItem, OnSelectItemHandle, "cst_default_title", true);
        GameUIManager.instance.ShowWindow("skill_select_panel");
    }


    void OnSelectItemHandle(object param = null)
    {
        if (param == null)
        {
            return;
        }

        // A parameter of another type leaves the sheet null. ShowItem and ShowView then return
        // early, and the count label keeps its old number.
        m_LvUpItemSheet = param as T3Sheets.ItemSheet;

        ShowItem();

        if (m_LvUpItemSheet != null && m_LvUpItemSheet.sheetID != null)
        {
            int itemNum = Singleton<PlayerInvManager>.GetInstance().GetItemCountEx(m_LvUpItemSheet.sheetID.Name, TItemAssemble.enBag);
            // The count defaults to 1 when the bag holds the item, and to 0 when it holds none.
            if (itemNum > 0)
            {
                m_CurTotalCount = 1;
            }
            else
            {
                m_CurTotalCount = 0;
            }
        }

        ShowInputLabel();
        ShowView();
    }

    void ShowItem()
    {
        if (m_LvUpItemSheet == null)
        {
            return;
        }

        if (null == m_Ex2_Icon1)
        {
            return;
        }

        // Only a sheet with no sheetID gets here, because a null sheet already returned above. The
        // icon is cleared in that case.
        if (m_LvUpItemSheet == null || m_LvUpItemSheet.sheetID == null)
        {
            m_Ex2_Icon1.Clear();
            return;
        }

        if (m_obj_add != null)
        {
            m_obj_add.SetActive(false);
        }

        int itemCout = Singleton<PlayerInvManager>.GetInstance().GetItemCountEx(m_LvUpItemSheet.sheetID.Name, TItemAssemble.enBag);

        // The icon shows how many of the item the bag holds now.
        m_Ex2_Icon1.SetSheet(m_LvUpItemSheet, itemCout, false);
        if (null != m_lbl_Name1)
        {
            m_lbl_Name1.text = m_LvUpItemSheet.m_Name;
        }

        if (null != m_lbl_Des1)
        {
            // The description fills the "PetEXP" string with the item's ItemMagicPet value.
            m_lbl_Des1.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("PetEXP"), m_LvUpItemSheet.ItemMagicPet);
        }
    }

    private void ClickClose()
    {
        GameUIManager.instance.ShowWindow("magicpet_level_panel", false);
    }

    void OnInputChange()
    {
        if (null == m_Input || null == m_lbl_InputLabel)
        {
            return;
        }

        int num = 0;
 
        // Non-numeric input is ignored, and the count keeps its old value. Parsed numbers are
        // capped at the bag count, and a negative number is raised to 0.
        bool bRet = int.TryParse(m_Input.value, out num);
        if (bRet == true)
        {
            if (num < 0)
            {
                num = 0;
            }
            if (m_LvUpItemSheet != null && m_LvUpItemSheet.sheetID != null)
            {
                int itemNum = Singleton<PlayerInvManager>.GetInstance().GetItemCountEx(m_LvUpItemSheet.sheetID.Name, TItemAssemble.enBag);

                // For example, a bag of 5 and a typed 8 gives a count of 5. With no item selected
                // there is no cap at all.
                if (num > itemNum)
                {
                    num = itemNum;
                }
            }

            m_lbl_InputLabel.text = num.ToString();
            m_CurTotalCount = num;


            ShowInputLabel();
            ShowView();
        }
    }

    void ClickLvUp()
    {
        if (m_LvUpItemSheet == null || m_LvUpItemSheet.sheetID == null || Singleton<MagicPetManager>.GetInstance().mCurMagicPet == null)
        {
            return;
        }

        // A count of 0 tries to quick-buy the item, and shows the not-enough message when QuickBuy
        // returns false. A GEShopShortCutBuy event later sets the count to 1 through
        // OnShopShortCutBuy.
        if (m_CurTotalCount == 0)
        {
            bool bCall = Singleton<SuperTradeManager>.GetInstance().QuickBuy(m_LvUpItemSheet.sheetID.Name);
            if (!bCall)
            {
                string msg = Singleton<StrMgrEx>.GetInstance().GetStr("MAGICPET_GIFT_LV_UP_ITEM_NOT_ENOUGH", m_LvUpItemSheet.m_Name);
                Singleton<Common.MessageCodeMgr>.GetInstance().ShowClauseText(msg);
            }

            return;
        }

        // The first argument 0 is passed for a level up.
        Singleton<MagicPetManager>.GetInstance().SendMagicPetUpOrBreakRequest(0, (uint)m_CurTotalCount, m_LvUpItemSheet.sheetID.Name, Singleton<MagicPetManager>.GetInstance().mCurMagicPet.id);
    }

    /// <summary>
    /// The count can't go past the bag count here. For example, with 3 in the bag and a count of 3,
    /// pressing add tries a quick buy instead of making the count 4.
    /// </summary>
    void ClickAdd()
    {
        if (m_LvUpItemSheet == null || m_LvUpItemSheet.sheetID == null)
        {
            return;
        }

        int itemNum = Singleton<PlayerInvManager>.GetInstance().GetItemCountEx(m_LvUpItemSheet.sheetID.Name, TItemAssemble.enBag);

        if (m_CurTotalCount >= itemNum)
        {
            bool bCall = Singleton<SuperTradeManager>.GetInstance().QuickBuy(m_LvUpItemSheet.sheetID.Name);
            if (!bCall)
            {
                string msg = Singleton<StrMgrEx>.GetInstance().GetStr("MAGICPET_GIFT_LV_UP_ITEM_NOT_ENOUGH", m_LvUpItemSheet.m_Name);
                Singleton<Common.MessageCodeMgr>.GetInstance().ShowClauseText(msg);
            }

            return;
        }


        m_CurTotalCount++;
       

        ShowInputLabel();
        ShowView();
    }

    /// <summary>
    /// The count floors at 0 and needs no selected item. ShowView simply returns when there is
    /// none.
    /// </summary>
    void ClickSub()
    {
        m_CurTotalCount--;
        if (m_CurTotalCount <= 0)
        {
            m_CurTotalCount = 0;
        }

        ShowInputLabel();
        ShowView();

    }

    void ClickMax()
    {
        //最大提升
        if (m_LvUpItemSheet == null || m_LvUpItemSheet.sheetID == null)
        {
            return;
        }

        int itemNum = Singleton<PlayerInvManager>.GetInstance().GetItemCountEx(m_LvUpItemSheet.sheetID.Name, TItemAssemble.enBag);

        // An empty bag gives a count of 0, and the level-up button then takes the quick-buy path.
        m_CurTotalCount = itemNum;

        ShowInputLabel();
        ShowView();
    }

    void ShowInputLabel()
    {
        if (null != m_lbl_InputLabel)
        {
            m_lbl_InputLabel.text = m_CurTotalCount.ToString();
        }
    }

    /// <summary>
    /// Redraws the exp bar and the exp and level labels for the selected item and the current
    /// count. It does nothing until an item is chosen.
    /// </summary>
    void ShowView()
    {
        int upPointc = 0;
        int totalExp = 0;
        int curLevel = 0;

        if (m_LvUpItemSheet == null)
        {
            return;
        }

        // This overload takes the sheet and the count. It returns the exp shown as progress and
        // fills in totalExp and curLevel. For example, 90 of 120 puts the bar at 0.75. At 120 or
        // more the bar is clamped to 1 and the label reads "MAX".
        upPointc = Singleton<MagicPetManager>.GetInstance().GetLvUpNeedExp(out totalExp, out curLevel, m_LvUpItemSheet, m_CurTotalCount);
        if (null != m_Sli_Exp1)
        {
            m_Sli_Exp1.value = (float)upPointc / (float)totalExp;

            if (upPointc >= totalExp)
            {
                m_Sli_Exp1.value = 1;
            }
        }

        if (null != m_lbl_Exp1)
        {
            m_lbl_Exp1.text = upPointc.ToString() + "/" + totalExp.ToString();
            if (upPointc >= totalExp)
            {
                m_lbl_Exp1.text = "MAX";
            }
        }

        if (null != m_lbl_Lv1)
        {
            m_lbl_Lv1.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("needLevel"), curLevel.ToString());
        }
    }


    void ClickLvUpHelp()
    {
        // Both help buttons open the help for "magicpet_level_panel". Level up passes index 1 and
        // the "tupo" view passes 0.
        Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow("magicpet_level_panel", 1);
    }

    void OnClickBreakIcon(UIGameItemEx2 current)
    {

    }

    void ClickBreakHelp()
    {
        Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow("magicpet_level_panel", 0);
    }

    void ClickBreak()
    {
        if (m_BreakItemSheet == null)
        {
            return;
        }
    }

    /// <summary>
    /// After an upgrade or break result, the input and the count go back to 0. The chosen item is
    /// kept, and the bar is not redrawn here.
    /// </summary>
    void OnMagicPetUpOrBreak(ClientEvent eve)
    {
        if (null != m_Input)
        {
            m_Input.value = "0";
        }

        if (null != m_lbl_InputLabel)
        {
            m_lbl_InputLabel.text = "0";
        }

        m_CurTotalCount = 0;
    }

    void OnRefreshBag(ClientEvent eve)
    {
        if (null == m_Ex2_Icon1)
        {
            return;
        }

        // Only the icon is rebuilt, from the new bag count. The labels, the bar and
        // m_CurTotalCount stay as they are.
        m_Ex2_Icon1.Clear();
        if (m_LvUpItemSheet == null || m_LvUpItemSheet.sheetID == null)
        {
            return;
        }

        int num = Singleton<PlayerInvManager>.GetInstance().GetItemCountEx(m_LvUpItemSheet.sheetID.Name, TItemAssemble.enBag);
        
        m_Ex2_Icon1.SetSheet(m_LvUpItemSheet, num, false);
    }

    //短购成功
    void OnShopShortCutBuy(ClientEvent eve)
    {
        // After a shortcut purchase, the input and the count become 1 and the view is redrawn for
        // one item. The bag count is not checked first.
        if (null != m_Input)
        {
            m_Input.value = "1";
        }

        m_CurTotalCount = 1;
        ShowInputLabel();
        ShowView();
    }

}
