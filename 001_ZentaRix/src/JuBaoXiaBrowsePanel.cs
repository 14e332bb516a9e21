/*
 * Preview window that lists the rewards for whatever content object it is shown with. OnShow
 * clears the list and passes showParam to two fill methods. Each method casts it to its own type
 * and returns unless the cast succeeds: bowl content fills UIBowlRewardItem rows, and a new-role
 * record fills UIBrowseRewardItem rows. Both close buttons close the window by name with rollback.
 */
using UnityEngine;
using Common;
using ZentaRix;
using FenteDex;
using T3StringManager;

public class JuBaoXiaBrowsePanel : GameUIPanelBase
{
    private ExUIListViewTest mUIRewardList = null;

    public JuBaoXiaBrowsePanel()
        : base()
    { }

    private void Awake()
    {
        // If the window child is missing, Awake stops here and neither the buttons nor the list
        // get bound.
        GameObject windowGo = ObjectCommon.GetChild(gameObject, "Anchor/window", false);
        if (windowGo == null)
        {
            return;
        }

        UIButton btnCloseBtn = ObjectCommon.GetChildUIButton(windowGo, "btn0");
        if (btnCloseBtn != null)
        {
            EventDelegate.Set(btnCloseBtn.onClick, OnClickCloseBtn);
        }

        // A second close button reuses the same variable and the same handler.
        btnCloseBtn = ObjectCommon.GetChildUIButton(windowGo, "Btn1");
        if (btnCloseBtn != null)
        {
            EventDelegate.Set(btnCloseBtn.onClick, OnClickCloseBtn);
        }

        mUIRewardList = ObjectCommon.GetChildExUIListViewTest(windowGo, "sv/ExUIGrid/ExUIDragPanelContents/mission");
    }

    public override void OnShow(object showParam = null)
    {
        // Clearing on every show stops rows from an earlier showParam from staying in the list.
        mUIRewardList.Clear();

        TryInitTreasureBowlContent(showParam);
        TryInitNewComerFoundationContent(showParam);
    }

    private void TryInitTreasureBowlContent(object showParam)
    {
        CTreasureBowlContent bowlContent = showParam as CTreasureBowlContent;
        if(bowlContent == null || bowlContent.mTBowlRewardList == null)
        {
            return;
        }

        for(int i = 0; i < bowlContent.mTBowlRewardList.Count; i++)
        {
            TBowlReward bowlReward = bowlContent.mTBowlRewardList[i];
            // Null rewards are skipped before any row is added, so they never produce an empty
            // row.
            if(bowlReward == null)
            {
                continue;
            }

            UIBowlRewardItem bowlRewardItem = mUIRewardList.AddElmToList<UIBowlRewardItem>();
            if(null == bowlRewardItem)
            {
                continue;
            }

            bowlRewardItem.SetRewardInfo(bowlReward, bowlContent);
        }
    }

    private void TryInitNewComerFoundationContent(object showParam)
    {
        PBOneNewRoleCorn newRoleInfo = showParam as PBOneNewRoleCorn;
        if(newRoleInfo == null || newRoleInfo.reward_relation == null)
        {
            return;
        }

        for(int i = 0; i < newRoleInfo.reward_relation.Count; i++)
        {
            PBOneRewardRelation rewardInfo = newRoleInfo.reward_relation[i];
            // As with the bowl rewards, a null relation is skipped before a row is added.
            if(rewardInfo == null)
            {
                continue;
            }

            UIBrowseRewardItem rewardItem = mUIRewardList.AddElmToList<UIBrowseRewardItem>();
            if( null == rewardItem)
            {
                continue;
            }

            rewardItem.SetRewardInfo(rewardInfo);
        }
    }

    public override void OnRemove()
    {
    }

    #region 事件监听

    public override void OnClose()
    {
    }

    private void OnClickCloseBtn()
    {
        // Closes this window by its jvbaopen_yulan_panel name with rollback.
        GameUIManager.instance.CloseWindowToRollback("jvbaopen_yulan_panel");
    }
    #endregion
}
