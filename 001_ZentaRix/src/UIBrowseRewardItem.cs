/*
 * List row that shows one reward group's title and up to four item icons. Init binds the child
 * slots it0 to it3 and the rl1 label. SetRewardInfo then fills slot i from the i-th reward entry
 * and clears any slot that has no data.
 */
using System;
using UnityEngine;
using ZentaRix;
using Common;
using FenteDex;
using T3Sheets;

class UIBrowseRewardItem : EXUIListItemTest
{
    //最大显示物品数目
    private const int MAX_SHOW_COUNT = 4;

    //文本名字
    private ExUIRichLabel mLabelName = null;

    //展示物品
    private UIGameItemEx2[] mGIShowItem = new UIGameItemEx2[MAX_SHOW_COUNT];

    private System.Text.StringBuilder mStrBuilder = new System.Text.StringBuilder();

    public UIBrowseRewardItem() : base()
    {

    }

    public override void Init(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }

        base.Init(obj);

        // A null array is replaced with a new four-slot array before the slots are bound.
        if(mGIShowItem == null)
        {
            mGIShowItem = new UIGameItemEx2[MAX_SHOW_COUNT];
        }

        for (int i = 0; i < mGIShowItem.Length; i++ )
        {
            // Setting Length to zero reuses the builder, so each pass builds exactly one of it0,
            // it1, it2 or it3.
            mStrBuilder.Length = 0;
            mStrBuilder.AppendFormat("it{0}",i);
            mGIShowItem[i] = ObjectCommon.AddChildComponent<UIGameItemEx2>(obj, mStrBuilder.ToString());
        }

        mLabelName = ObjectCommon.GetChildExUIRichLabel(obj, "rl1");
        if (mLabelName != null)
        {
            mLabelName.text = string.Empty;
        }
    }

    private void clear()
    {
        mGIShowItem = null;
        mLabelName = null;
    }

    #region 设置显示情况

    public void SetRewardInfo(PBOneRewardRelation rewardInfo)
    {
        if(null == rewardInfo)
            return;
        
        if(null == rewardInfo.reward_content)
            return;

        if (mLabelName != null)
        {
            mLabelName.text = rewardInfo.title;
        }
        
        for (int i = 0; i < mGIShowItem.Length; i++ )
        {
            if(mGIShowItem[i] == null)
                continue;

            // Slots past the reward count are emptied. With two rewards, slots 0 and 1 are filled
            // and slots 2 and 3 are cleared, and rewards after the fourth are not shown.
            if(i >= rewardInfo.reward_content.Count)
            {
                mGIShowItem[i].SetSheet(null);
                continue;
            }
                PBOneRewardContent rewardItem = rewardInfo.reward_content[i];

                if(null == rewardItem)
                {
                    mGIShowItem[i].SetSheet(null);
                    continue;
                }

                // The icon comes from the item sheet looked up by the reward's sheet id, and it is
                // shown with the reward count cast to int.
                ItemSheet item = Singleton<SheetManager>.GetInstance().GetItemSheet(rewardItem.item_sheet);

                mGIShowItem[i].SetSheet(item, (int)rewardItem.num, true);
        }
    }

    #endregion
}
