/*
 * Confirmation panel for the change-back action. On each show it fills a title from the current
 * role's name, two cost labels from CJobManager's GetMoney and GetZhenQi values, and up to three
 * item slots from its skill list, hiding slots left unused. Awake binds the child widgets and
 * button callbacks once, and OnShow reruns Init so the values follow the manager's current state.
 * Confirm checks that enough of the item sheet held by CChangeJobPanel is owned, sends the change
 * request with the role's type, sex and cloth id, then closes the panel. Cancel and the x button
 * only close it, and clicking a filled slot shows that item's tooltip.
 */
using UnityEngine;
// DATA
using CSPlayerLevelData;
using CSChangeJobData;
using CSRewardData;
using CSMissionData;
using T3StringManager;
using ZentaRix;
using Common;
using FenteDex;
using T3MsgHandle;
using T3Sheets;

public class CChangeBackPanel : GameUIPanelBase
{
    /// <summary>
    /// Bounds the slot array: Awake looks for the children "costItem0" to "costItem2", and Init
    /// shows at most this many skill entries.
    /// </summary>
    const int MAXAWARD = 3;
    private UILabel mTitle;
    private UILabel mGold;
    private UILabel mLingQi;
    /// <summary>
    /// An entry stays null when its child is missing, which is why every loop over the slots checks
    /// for null first.
    /// </summary>
    private UIGameItemEx2[] mBackAward = new UIGameItemEx2[MAXAWARD];
    //------------------------------------
    void Awake()
    {
        GameObject window = ObjectCommon.GetChild(gameObject, "Anchor/Window");
        // Without the window root no widget or callback is bound, and Init and OnRemove then skip
        // each null field.
        if (null == window)
            return;

        mTitle = ObjectCommon.GetChildUILabel(window, "l1");

        ExUIButton confirmButton = ObjectCommon.GetChildExUIButton(window, "b2");
        if (null != confirmButton)
        {
            confirmButton.OnButtonClick = OnClickSureBtn;
        }

        ExUIButton cancelButton = ObjectCommon.GetChildExUIButton(window, "b3");
        if (null != cancelButton)
        {
            cancelButton.OnButtonClick = OnClickCancleBtn;
        }
        //x buttion
        ExUIButton xBtn = ObjectCommon.GetChildExUIButton(window, "b1");
        if (null != xBtn)
        {
            // The x button shares the cancel handler, so it closes with rollback and sends
            // nothing.
            xBtn.OnButtonClick = OnClickCancleBtn;
        }

        //gold
        mGold = ObjectCommon.GetChildUILabel(window, "p2/l_cost");
        mLingQi = ObjectCommon.GetChildUILabel(window, "p1/l_cost");

        GameObject costItem = null;
        for (int i = 0; i < MAXAWARD; ++i)
        {
            costItem = ObjectCommon.GetChild(window, "costItem" + i);
            if (null == costItem)
            {
                continue;
            }

            // The item component is added at runtime rather than found on the prefab, and its
            // click callback is wired to the tooltip handler.
            mBackAward[i] = costItem.AddComponent<UIGameItemEx2>();
            if (null != mBackAward[i])
            {
                mBackAward[i].SetOnClicked(OnCostItemClicked);
            }
        }
    }

    //------------------------------------
    public override void OnShow(System.Object showParam = null)
    {
        Init();
    }
    //------------------------------------
    public override void OnRemove()
    {
        mTitle = null;
        mGold = null;
        mLingQi = null;

        for (int i = 0; i < MAXAWARD; ++i)
        {
            if (null == mBackAward[i])
            {
                continue;
            }

            mBackAward[i].Clear();
        }
        // Drops the slot references after each slot's Clear, so the panel no longer holds the
        // components.
        System.Array.Clear(mBackAward, 0, MAXAWARD);
    }
    //------------------------------------
    public override void OnClose()
    {
    }
    //------------------------------------
    private void Init()
    {
        // The role config supplies the type used to look up the role name shown in the title.
        RoleConfig roleConfig = Singleton<CJobManager>.GetInstance().GetRole();

        if (null != mTitle)
            mTitle.text = string.Format(StringManagerParser.instance().GetStaticStringVal("ChangeJobTitle"), Singleton<CreatePlayerManager>.GetInstance().GetRoleName((byte)roleConfig.m_Type));

        //gold
        if (null != mGold)
            mGold.text = ClientCommon.GetMoneyValueToMyriad(Singleton<CJobManager>.GetInstance().GetMoney());
        if (null != mLingQi)
            mLingQi.text = ClientCommon.GetMoneyValueToMyriad(Singleton<CJobManager>.GetInstance().GetZhenQi()); ;

        //技能书
        var skillList = Singleton<CJobManager>.GetInstance().GetSkillList();
        if (null == skillList)
            return;
        int itemCout = 0;
        for (int i = 0; i < skillList.Count; ++i)
        {
            if (null == skillList[i])
            {
                continue;
            }

            // Entries past the third are ignored. Each entry whose sheet id resolves to an
            // ItemSheet is drawn with its count, activated and counted in itemCout.
            if (i < mBackAward.Length &&
                null != mBackAward[i])
            {
                var itemSheet = Singleton<SheetManager>.GetInstance().GetSheetByID((uint)skillList[i].sheet_id) as T3Sheets.ItemSheet;
                if (itemSheet == null)
                {
                    continue;
                }
                mBackAward[i].SetSheet(itemSheet, skillList[i].num);

                if (null != mBackAward[i].gameObject)
                {
                    mBackAward[i].gameObject.SetActive(true);
                }
                ++itemCout;
            }
        }

        // Hides the slots from index itemCout upward. For example, two filled slots hide only slot
        // 2, and an empty skill list hides all three; a null list returns earlier and hides none.
        for (int i = itemCout; i < mBackAward.Length; ++i)
        {
            if (null == mBackAward[i])
            {
                continue;
            }

            if (null == mBackAward[i].gameObject)
                continue;
            mBackAward[i].gameObject.SetActive(false);
        }
    }
    //------------------------------------
    //------------------------------
    //-----------确定------------
    private void OnClickSureBtn()
    {
        // check
        ItemSheet item = CChangeJobPanel.mItemSheet;
        // The required item comes from a static field of CChangeJobPanel, so that panel must have
        // set it. If it or its sheet id is null, confirm does nothing and the panel stays open.
        if (item == null || item.sheetID == null)
        {
            return;
        }
        int itemNum = Singleton<PlayerInvManager>.GetInstance().GetItemCount(item.sheetID.Name, TItemAssemble.enBagEquip, false);
        // The count comes from the enBagEquip collection and is compared with GetJobCostNum. A
        // shortfall shows the message and keeps the panel open.
        if (itemNum < Singleton<CJobManager>.GetInstance().GetJobCostNum())
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("CHANGE_JOB_NOITEM");
            return;
        }

        // If the role config is null no request is sent, but the panel still closes.
        RoleConfig config = Singleton<CJobManager>.GetInstance().GetRole();
        if (null != config)
        {
            //衣服显示，刷新
            uint clothID = Singleton<CJobManager>.GetInstance().GetClothId();
            //发送
            MsgChangeJob.AskChangeJob(config.m_Type, config.m_Sex, (int)clothID);
        }

        //Close
        GameUIManager.instance.CloseWindowToRollback("changeback_panel");
    }
    //------------------
    //--------------cancle-------------
    private void OnClickCancleBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("changeback_panel");
    }

    //技能书tips显示
    private void OnCostItemClicked(UIGameItemEx2 currentSelect)
    {
        if (null == currentSelect)
        {
            return;
        }

        // Slots that were never filled have no sheet and show no tooltip.
        if (currentSelect.GetSheet() == null)
        {
            return;
        }

        CommonTipsManager.GetInstance().ShowItemToolTip(currentSelect.GetSheet(), ShowTipsType.STT_ItemSheet);
        return;
    }
    //------------------
}
