/*
 * Displays the guild store as a grid of item cells, a count label and a text log. While the panel
 * is shown it listens for guild-store refresh, item-add and item-remove events, and it rebuilds
 * the log and the grid on each one. After each rebuild it raises the red-dot refresh event. Each
 * cell is a GuildPackageItem that reads the guild manager's store list at its own index and shows
 * one of three states: filled, empty and open, or masked and locked. Clicking a locked cell can
 * open a paid expand confirmation, and clicking a filled cell opens a tooltip.
 */
using System.Collections.Generic;

using Common;

using SNet;

using Part_System.UI.Util;

using FenteDex;



public class CGuildStorePanel : GameUIPanelBase

{

    public UIListView mListView;

    public UILabel mBagNum;

    public ExUIRichLabel mLog;

    /// <summary>
    /// Tracks whether the three RefreshUI handlers are registered, so repeated calls to
    /// SetEventListen never register or remove them twice.
    /// </summary>
    private bool mEveListen = false;



    /// <summary>
    /// Reused buffer for the log text. RefreshLog creates a new one if OnRemove has set this to
    /// null.
    /// </summary>
    private System.Text.StringBuilderEx mStrBuilder = new System.Text.StringBuilderEx();



    public override void OnReflectionInit()

    {

        base.OnStart();



        // Starts with an empty log so no stale text appears before the first refresh.
        if (mLog != null)

        {

            mLog.text = string.Empty;

        }

    }





    /// <summary>
    /// Registers the handlers and then refreshes once directly, so current data shows even if no
    /// event arrives. showParam is not read.
    /// </summary>
    public override void OnShow(object showParam = null)

    {

        SetEventListen(true);

        RefreshUI(null);

    }



    /// <summary>
    /// Only drops references. The event handlers are removed in OnClose.
    /// </summary>
    public override void OnRemove()

    {

        mListView = null;

        mBagNum = null;

        mLog = null;

        mStrBuilder = null;

    }



    public override void OnClose()

    {

        SetEventListen(false);

    }



    private void SetEventListen(bool bListen)

    {

        // Calling this with the current state does nothing. For example, two OnShow calls in a row
        // still register RefreshUI only once per event.
        if (bListen == mEveListen)

            return;



        if (bListen)

        {

            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERefreshGuildStore, RefreshUI);

            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.enGEItemAdd, RefreshUI);

            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.enGEItemRemove, RefreshUI);

            mEveListen = true;

        }

        else

        {

            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERefreshGuildStore, RefreshUI);

            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.enGEItemAdd, RefreshUI);

            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.enGEItemRemove, RefreshUI);

            mEveListen = false;

        }

    }



    /// <summary>
    /// Handles all three events and also the direct call from OnShow, where eve is null. The
    /// argument is never read.
    /// </summary>
    private void RefreshUI(ClientEvent eve)

    {

        //刷新仓库日志

        RefreshLog();



        //刷新列表

        RefreshPackageList();



        Singleton<ClientEventManager>.Instance.AddEvent(GameEventID.GERefreshGuildStoreRedDot);

    }



    private void RefreshLog()

    {

        if (mStrBuilder == null)

        {

            mStrBuilder = new System.Text.StringBuilderEx();

        }

        else

        {

            // Empties the existing builder instead of allocating a new one on every refresh.
            mStrBuilder.Remove(0, mStrBuilder.Length);

        }



        List<string> logList = Singleton<GuildManager>.GetInstance().mGuildStoreLogList;

        // Returns before assigning, so with a null list mLog keeps its previous text.
        if (logList == null)

            return;



        for (int i = 0; i < logList.Count; ++i)

        {

            if (string.IsNullOrEmpty(logList[i]))

                continue;



            // The newline is keyed on the index, not on the text already built. For entries ["",
            // "a"] the result is "\na".
            if (i > 0)

                mStrBuilder.Append("\n");

            mStrBuilder.Append(logList[i]);

        }



        if (mLog != null)

            mLog.text = mStrBuilder.ToString();

    }



    private void RefreshPackageList()

    {

        if (mListView == null)

            return;



        // Clears the list, then adds one cell per maximum slot, so locked slots also get a cell.
        // For example, a maximum of 100 with 60 unlocked gives 100 cells, and cells 60 to 99 show
        // as locked.
        mListView.Clear();



        InvBase package = Singleton<PlayerInvManager>.GetInstance().GetInventory(INVENTORY.TInventory.enInvGuildStore);

        if (package == null)

            return;



        int maxCount = package.GetSlotMaxCount();

        mListView.AddItem<GuildPackageItem>(maxCount, false);



        int slotCount = package.GetSlotCount();



        List<INVENTORY.TInvLocation> validData = Singleton<GuildManager>.GetInstance().SetGuildStoreData();

        // The label shows the returned location count over the unlocked slot count, with null
        // counted as 0. For example, 12 items in 60 unlocked slots shows "12/60".
        if (validData == null)

        {

            if (mBagNum != null)

            {

                mBagNum.text = System.String.Format("{0}/{1}", 0, slotCount);

            }

        }

        else

        {

            if (mBagNum != null)

            {

                mBagNum.text = System.String.Format("{0}/{1}", validData.Count, slotCount);

            }

        }

    }



    //发送物品按钮

    void OnClickSendItemBtn()

    {

        if (Singleton<GuildManager>.GetInstance().m_MyGuildMember == null)

        {

            return;

        }



        // Only the eGMP_Normal post passes this check. Any other post gets the message, and the
        // give panel stays closed.
        if (Singleton<GuildManager>.GetInstance().m_MyGuildMember.post != ZentaRix.PBEGuildMemberPost.eGMP_Normal)

        {

            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("donthaveextentofpower");

            return;

        }



        GameUIManager.instance.ShowWindow("guild_give_panel");

    }



    //帮助按钮

    void OnClickHelpBtn()

    {

        Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow("guild_warehouse_panel");

    }

}





//背包列表每一项

class GuildPackageItem : UIListItem

{

    private UIGameItemEx2 mUIItem;

    /// <summary>
    /// Refetched from the guild manager every time OnInitItem runs and indexed by this cell's
    /// mIndex.
    /// </summary>
    private List<INVENTORY.TInvLocation> mDataList = null;



    void Awake()

    {

        // Reuses an existing item component or adds one, so every cell has exactly one to draw
        // into.
        mUIItem = gameObject.GetComponent<UIGameItemEx2>();

        if (mUIItem == null)

        {

            mUIItem = gameObject.AddComponent<UIGameItemEx2>();

        }

    }



    public override void OnInitItem()

    {

        if (mUIItem == null)

            return;



        mUIItem.Clear();



        mDataList = Singleton<GuildManager>.GetInstance().mGuildStoreList;



        if (mDataList == null)

            return;



        mUIItem.SetUIIndex(mIndex);

        // The callbacks are attached before the inventory check, so a cell still reacts to clicks
        // when the store inventory is missing.
        mUIItem.SetOnClicked(OnBagItemClicked);

        mUIItem.SetOnNewChange(OnBagNewItemChange);



        InvBase package = Singleton<PlayerInvManager>.GetInstance().GetInventory(INVENTORY.TInventory.enInvGuildStore);

        if (package == null)

            return;



        int slotCount = package.GetSlotCount();



        if (mIndex < 0)

            return;



        // Indices inside the data list show their item. Indices past it are cleared: they stay
        // open while below the unlocked slot count and are masked and locked from that count up.
        if (mIndex < mDataList.Count)

        {

            INVENTORY.TInvLocation itemLoc = mDataList[mIndex];

            if (itemLoc == null)

                return;



            mUIItem.SetMask(false);

            mUIItem.SetLock(false);

            mUIItem.SetInfo(itemLoc, ERole.NB_ROLES, ESex.NoSex);

        }

        else

        {

            mUIItem.Clear();

            if (mIndex < slotCount)

            {

                mUIItem.SetMask(false);

                mUIItem.SetLock(false);

            }

            else

            {

                mUIItem.SetMask(true);

                mUIItem.SetLock(true);

            }

        }

    }



    //格子被点击时

    private void OnBagItemClicked(UIGameItemEx2 currentSelect)

    {

        if (currentSelect == null)

        {

            return;

        }



        INVENTORY.TInvLocation itemLoc = currentSelect.GetInfo();

        // An empty cell with no item. Only a cell at or beyond the unlocked slot count starts the
        // expand flow; clicking an empty open cell does nothing.
        if (itemLoc == null)

        {

            InvBase package = Singleton<PlayerInvManager>.GetInstance().GetInventory(INVENTORY.TInventory.enInvGuildStore);

            if (package == null)

                return;



            int curSlotCount = package.GetSlotCount();



            if (mIndex >= curSlotCount)

            {

                if (Singleton<GuildManager>.GetInstance().m_MyGuildMember == null)

                {

                    return;

                }



                if (Singleton<GuildManager>.GetInstance().m_MyGuildMember.post != ZentaRix.PBEGuildMemberPost.eGMP_Normal)

                {

                    Singleton<MessageCodeMgr>.GetInstance().ShowMessage("donthaveextentofpower");

                    return;

                }



                // The cost is derived from the current unlocked count and the clicked index. A
                // cost of zero or less shows no confirmation and sends nothing.
                int ingotCost = Singleton<GuildManager>.GetInstance().CalcGuildStoreExpandCost(curSlotCount, mIndex);



                if (ingotCost > 0)

                {

                    Singleton<AffrimManager>.GetInstance().WarningWords = System.String.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("GuildStoreExpand"), ingotCost);

                    // When confirmed, the request is sent with this cell's index, so clicking a
                    // cell further along requests expansion up to that slot.
                    Singleton<AffrimManager>.GetInstance().OnAffirmed = SendBagExpandRequest;

                    GameUIManager.instance.ShowWindow("affirm_panel");

                }



            }

        }

        else

        {

            // The tooltip for stored items offers only the single "Show" button.
            string[] extendBtns = 

            {

                "Show",

            };



            UIToolTipManagerEx.CTipBtnCSS packageBtnCSS = Singleton<UIToolTipManagerEx>.GetInstance().GetConsumeBtnCSS(extendBtns);



            // 装备、道具

            Singleton<CommonTipsManager>.GetInstance().ShowGuildStoreItemToolTip(itemLoc, packageBtnCSS);

        }

    }



    // 格子新物品状态变化时

    private void OnBagNewItemChange(UIGameItemEx2 currentSelect)

    {

        if (currentSelect == null)

        {

            return;

        }



        // Raises the red-dot refresh so the indicator follows this cell's new-item state.
        Singleton<ClientEventManager>.Instance.AddEvent(GameEventID.GERefreshGuildStoreRedDot);

    }



    // 发送扩展背包请求

    void SendBagExpandRequest()

    {

        // Sends the index as an unsigned slot number together with the guild store inventory type.
        Singleton<GuildManager>.GetInstance().DisposeBagExpandRequest((uint)mIndex, INVENTORY.TInventory.enInvGuildStore);

    }



    void OnDestroy()

    {

        mUIItem = null;

        mDataList = null;

    }

}
