using UnityEngine;
using FenteDex;
using T3Sheets;

/// <summary>
/// Row of the treasure bowl preview: the reward's name (rl1) and up to four reward items (it0..it3),
/// the same layout as UIBrowseRewardItem.
/// </summary>
class UIBowlRewardItem : EXUIListItemTest
{
    private const int MAX_SHOW_COUNT = 4;

    private ExUIRichLabel mLabelName = null;
    private UIGameItemEx2[] mGIShowItem = new UIGameItemEx2[MAX_SHOW_COUNT];

    public override void Init(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }

        base.Init(obj);

        for (int i = 0; i < mGIShowItem.Length; i++)
        {
            mGIShowItem[i] = ObjectCommon.AddChildComponent<UIGameItemEx2>(obj, "it" + i);
        }

        mLabelName = ObjectCommon.GetChildExUIRichLabel(obj, "rl1");
        if (mLabelName != null)
        {
            mLabelName.text = string.Empty;
        }
    }

    /// <summary>
    /// Shows reward; slots past its items (or for a missing item) are emptied. The bowl content is
    /// the activity the reward belongs to.
    /// </summary>
    public void SetRewardInfo(TBowlReward reward, CTreasureBowlContent bowlContent)
    {
        if (reward == null)
        {
            return;
        }

        if (mLabelName != null)
        {
            mLabelName.text = reward.mName;
        }

        for (int i = 0; i < mGIShowItem.Length; i++)
        {
            if (mGIShowItem[i] == null)
            {
                continue;
            }
            SItemInfo info = reward.mRewardItemList != null && i < reward.mRewardItemList.Count ? reward.mRewardItemList[i] : null;
            if (info == null)
            {
                mGIShowItem[i].SetSheet(null);
                continue;
            }
            ItemSheet sheet = Singleton<SheetManager>.GetInstance().GetItemSheet(info.itemSheetId);
            mGIShowItem[i].SetSheet(sheet, info.count, true);
        }
    }
}
