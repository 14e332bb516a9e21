/*
 * The pet growth panel lists six growth rows, shows the material and money cost for the selected
 * row, and sends the growth request. On show it subscribes to three events, rebuilds the rows,
 * selects the first one and fills the cost information. The selected property is shared through
 * PetManager's mCurSelectPropIndex, which the rows set and this panel reads. The panel also keeps
 * the previous battle score between refreshes so it can show an increase or decrease after each
 * update.
 */
using Common;
using ZentaRix;
using FenteDex;
using T3MsgHandle;
using T3Sheets;
using T3StringManager;
using UnityEngine;

public class CPetGrowthPanel : GameUIPanelBase
{
    public UIListView mListView;

    //剩余次数
    public UILabel mLastTimes;

    public GameObject mCostItemGo;
    public UILabel mCostLab;
    private UIGameItemEx2 mCostItem;

    private bool mEveListen;

    //记录战斗力
    private int mPreBattleScole;

    #region 重写父类方法
    public override void OnReflectionInit()
    {
        // The panel reuses the UIGameItemEx2 already on the cost object or adds one, so the cost
        // item can always receive a sheet and clicks.
        base.OnStart();

        if (mCostItemGo != null)
        {
            UIGameItemEx2 itemEx = mCostItemGo.GetComponent<UIGameItemEx2>();
            if (itemEx == null)
            {
                itemEx = mCostItemGo.AddComponent<UIGameItemEx2>();
            }
            mCostItem = itemEx;
            itemEx.SetOnClicked(OnItemClick);
        }
    }

    public override void OnShow(object showParam = null)
    {
        // Resetting to 0 makes the first refresh after showing only record a baseline, with no
        // score prompt.
        mPreBattleScole = 0;

        // The panel subscribes when shown and unsubscribes in OnClose, and the mEveListen guard
        // keeps the pair balanced.
        SetEventListen(true);

        InitUI();
    }

    public override void OnClose()
    {
        SetEventListen(false);
    }

    public override void OnRemove()
    {
        mListView = null;

        mLastTimes = null;

        mCostItemGo = null;

        mCostLab = null;

        mCostItem = null;
    }
    #endregion

    //设置事件监听
    void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            // A growth-info refresh and a growth success both redraw the rows and the cost info.
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERefreshPetGrowthInfo, FreshUI);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEPetGrowthSuccess, FreshUI);
            //检测物品变化,用于培养材料刷新
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.enGEItemAdd, FreshUI);

            mEveListen = true;
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERefreshPetGrowthInfo, FreshUI);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEPetGrowthSuccess, FreshUI);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.enGEItemAdd, FreshUI);

            mEveListen = false;
        }
    }

    /// <summary>
    /// 初始化UI
    /// </summary>
    void InitUI()
    {
        if (mListView == null)
            return;
        mListView.Clear();
        // Six rows are created, matching the six property cases a row can label (indices 0 to 5).
        mListView.AddItem<CPetGrowthItem>(6, false);

        // FreshInfo reads the selected property index from PetManager, which
        // CPetGrowthItem.SetSelect sets, so the selection is made first.
        mListView.SetSelectByIndex(0);
        FreshInfo();
    }

    //刷新界面
    void FreshUI(ClientEvent evt)
    {
        if (mListView == null)
            return;

        mListView.ChangeAllItem();

        FreshInfo();
    }

    /// <summary>
    /// 刷新其他信息
    /// </summary>
    void FreshInfo()
    {
        if (PetManager.GetInstance().m_CurPetInfo == null)
        {
            return;
        }

        // This uses the same index+1 mapping to the enum as the rows.
        PetGrowthPropType type = (PetGrowthPropType)(PetManager.GetInstance().mCurSelectPropIndex + 1);
        PetSheet petSheet = SheetManager.GetInstance().GetSheetByID(PetManager.GetInstance().m_CurPetInfo.sheet_id) as PetSheet;
        if (petSheet == null)
        {
            return;
        }

        // The growth-rate row uses the GrowthCost* sheet fields, and every other property uses the
        // GrowthPropCost* fields.
        if (type == PetGrowthPropType.enPetGrowth_Grow)
        {
            //消耗
            if (mCostLab != null)
            {
                mCostLab.text = petSheet.GrowthCostMoney.ToString();
            }

            if (mCostItem != null)
            {
                ItemSheet itemSheet = SheetManager.GetInstance().GetItemSheet(petSheet.GrowthCostItem);
                if (petSheet != null)
                {
                    // The displayed count looks only in the bag (enBag), while OnTrainClick checks
                    // the bag and equipment together (enBagEquip).
                    int count = PlayerInvManager.GetInstance().GetItemCount(itemSheet, TItemAssemble.enBag, false);
                    mCostItem.SetSheet(itemSheet, count, petSheet.GrowthCostNumber);
                }
            }
        }
        else
        {
            //消耗
            if (mCostLab != null)
            {
                mCostLab.text = petSheet.GrowthPropCostMoney.ToString();
            }

            if (mCostItem != null)
            {
                ItemSheet itemSheet = SheetManager.GetInstance().GetItemSheet(petSheet.GrowthPropCostItem);
                if (petSheet != null)
                {
                    int count = PlayerInvManager.GetInstance().GetItemCount(itemSheet, TItemAssemble.enBag, false);
                    mCostItem.SetSheet(itemSheet, count, petSheet.GrowthPropCostNumber);
                }
            }
        }
        if (mLastTimes != null)
        {
            uint lastTimes = PetManager.GetInstance().GetLastTimes(type);
            mLastTimes.text = string.Format(StringManagerParser.instance().GetStaticStringVal("pet_grow_last_times"), lastTimes);
        }

        //战力变化提示
        if (mPreBattleScole > 0)
        {
            int offScore = PetManager.GetInstance().m_CurPetInfo.battle_score - mPreBattleScole;
            if (offScore > 0)
            {
                string strFormat = StringManagerParser.instance().GetStaticStringVal("pet_battle_up");
                MessagePromptMgr.GetInstance().AddMessagePrompt(string.Format(strFormat, offScore), "PetBattleScoreAdd", null,
                 AudioConfigManager.GetInstance().GetAudioNameByType(ExAudioType.Success));
            }
            else if (offScore < 0)
            {
                string soundName = "DecreaseAttribute";
                string info = StringManagerParser.instance().GetStaticStringVal("pet_equip_score") + offScore;
                //屏幕提示战斗力下降
                ClientEvent evt = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFloatText);
                if (evt != null)
                {
                    // The parameters are added in this order: tip type, text, sound name.
                    byte tipType = 0;
                    evt.AddParameter(tipType);
                    evt.AddParameter(info);
                    evt.AddParameter(soundName);
                }
            }
        }
        //保存战斗力
        mPreBattleScole = PetManager.GetInstance().m_CurPetInfo.battle_score;
    }

    //关闭按钮事件
    void OnCloseClick()
    {
        // The close only happens if the panel is visible.
        if (GameUIManager.instance.IsPanelVisible("pet_add_panel"))
        {
            GameUIManager.instance.CloseWindowToRollback("pet_add_panel");
        }
    }

    //培养按钮事件
    void OnTrainClick()
    {
        // This holds the sheet key of the required item, and count holds the number required.
        string index = string.Empty;
        uint count = 0;
        if (PetManager.GetInstance().m_CurPetInfo == null)
        {
            return;
        }

        PetSheet petSheet = SheetManager.GetInstance().GetSheetByID(PetManager.GetInstance().m_CurPetInfo.sheet_id) as PetSheet;
        if (petSheet == null)
        {
            return;
        }

        PetGrowthPropType type = (PetGrowthPropType)(PetManager.GetInstance().mCurSelectPropIndex + 1);
        if (type == PetGrowthPropType.enPetGrowth_Grow)
        {
            index = petSheet.GrowthCostItem;
            count = (uint) petSheet.GrowthCostNumber;
        }
        else
        {
            index = petSheet.GrowthPropCostItem;
            count = (uint) petSheet.GrowthPropCostNumber;
        }
        // Counts by sheet name across bag and equipment; the request is sent only when this meets the
        // sheet's required number.
        int itemCount = PlayerInvManager.GetInstance().GetItemCount(index, TItemAssemble.enBagEquip, false);
        bool bEnough = itemCount >= count;

        ///所需道具够时：发送培养请求
        if (bEnough)
        {
            // Nothing is redrawn here; the panel updates when one of its subscribed events fires.
            MsgPet.SendPetGrowthRequest(PetManager.GetInstance().m_CurPetInfo.entity_id, type);
        }
        else
        {
            if (type == PetGrowthPropType.enPetGrowth_Grow)
            {
                ItemSheet itemSheet = SheetManager.GetInstance().GetItemSheet(petSheet.GrowthCostItem);
                if (itemSheet == null)
                {
                    return;
                }
                string content = string.Empty;
                // The message key depends on whether the item matches the low or high setting
                // item. If it matches neither, content stays empty but is still shown.
                if (petSheet.GrowthCostItem == xyjClient.Setting.PetGrowthLowItem)
                {
                    content = StrMgrEx.GetInstance().GetStr("GROWTH_ITEM_NOT_ENOUGH1", itemSheet.GetNameWithColor());
                }
                else if (petSheet.GrowthCostItem == xyjClient.Setting.PetGrowthHighItem)
                {
                    content = StrMgrEx.GetInstance().GetStr("GROWTH_ITEM_NOT_ENOUGH2", itemSheet.GetNameWithColor());
                }

                Singleton<MessageCodeMgr>.GetInstance().ShowClauseText(content, string.Empty);
            }
            else
            {
                ItemSheet itemSheet = SheetManager.GetInstance().GetItemSheet(petSheet.GrowthPropCostItem);
                if (itemSheet == null)
                {
                    return;
                }
                string content = string.Empty;
                if (petSheet.GrowthPropCostItem == xyjClient.Setting.PetGrowthPropLowItem)
                {
                    content = StrMgrEx.GetInstance().GetStr("GROWTHPROP_ITEM_NOT_ENOUGH1", itemSheet.GetNameWithColor());
                }
                else if (petSheet.GrowthPropCostItem == xyjClient.Setting.PetGrowthPropHighItem)
                {
                    content = StrMgrEx.GetInstance().GetStr("GROWTHPROP_ITEM_NOT_ENOUGH2", itemSheet.GetNameWithColor());
                }

                Singleton<MessageCodeMgr>.GetInstance().ShowClauseText(content, string.Empty);
            }
        }
    }

    void OnHelpTipClick()
    {
        // The help window uses the same panel name as the close button.
        Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow("pet_add_panel");
    }

    //消耗道具点击
    void OnItemClick(UIGameItemEx2 current)
    {
        if (current == null)
        {
            return;
        }
        // The tooltip uses the item sheet that FreshInfo last set on the cost item.
        ItemSheet sheet = current.GetSheet();
        if (sheet == null)
        {
            return;
        }
        CommonTipsManager.GetInstance().ShowItemToolTip(sheet);
    }
}
