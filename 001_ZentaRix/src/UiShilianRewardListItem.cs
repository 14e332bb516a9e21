/*
 * Shows one row of the sweep reward list. OnInitItem maps the row's position mIndex onto the
 * manager's reward map. A row either shows a rewarded wave with up to four reward slots filled
 * from GetRewardList or, as the trailing row while free, the next wave to sweep with no rewards.
 * FlushBeginState runs first, storing the wave and hiding every slot, and FlushRewardList then
 * shows the slots it manages to fill.
 */
using Common;
using System.Collections.Generic;
using FenteDex;
using T3StringManager;
using UnityEngine;
/*
 * ui列表扫荡所获的物品列表项
 */
class UiShilianRewardListItem : UIListItem
{
    private const int MAX_REWARD_COUNT = 4;
    private UILabel mCountLabel = null;
    private UILabel mRushLabel = null;
    private int mWave = 0;
    private List<ShilisnRushDrop> mDropList;
    private UIGameItemEx2[] mUIItemList = null;
    public int GetWaveNum() { return mWave; }

    private void Awake()
    {
        mCountLabel = ObjectCommon.GetChildUILabel(gameObject, "award/name");
        mRushLabel = ObjectCommon.GetChildUILabel(gameObject, "saodang");
        mUIItemList = new UIGameItemEx2[MAX_REWARD_COUNT];
        for (int i = 0; i < mUIItemList.Length; i++)
        {
            // 重名的物体各自唯一无法区分，确保此处的节点ID按0开始向前递增
            GameObject obj = ObjectCommon.GetChild(gameObject, string.Format("it{0}", i));
            if (obj == null)
                continue;

            // A missing child leaves a null entry, and every loop over mUIItemList skips nulls.
            mUIItemList[i] = obj.AddComponent<UIGameItemEx2>();
        }
    }
    private void OnDestroy()
    {
        mCountLabel = null;
        mRushLabel = null;
        mUIItemList = null;
        mDropList = null;
        mWave = 0;
    }

    public override void OnInitItem()
    {
        Dictionary<int, List<ShilisnRushDrop>> curMap = ShilianRushManager.GetInstance().GetRewardMap();
        if (curMap == null)
            return;
        // mIndex equal to the map count is the extra row SetPageItem adds while free; it shows the
        // swept count plus one, so 10 swept gives wave 11.
        if (mIndex == curMap.Count && ShilianRushManager.GetInstance().GetShilianRushStatus() == ShilianRushStatu.IsFree)
        {
            FlushBeginState(ShilianRushManager.GetInstance().GetAlreadyRushWave() + 1);
            return;
        }
        int i = 0;
        // Counts through the map in its enumeration order until the counter reaches mIndex; that
        // entry's key becomes this row's wave.
        foreach (KeyValuePair<int, List<ShilisnRushDrop>> item in curMap)
        {
            if (i == mIndex)
            {
                FlushBeginState(item.Key);
                FlushRewardList();
                return;
            }
            i++;
        }
    }

    public void FlushRewardList()
    {
        mDropList = ShilianRushManager.GetInstance().GetRewardList(mWave);

        if (mDropList == null || mUIItemList == null)
            return;
        // Fills at most min(drop count, 4) slots. Any slot whose object is missing, whose sheetId
        // is 0 or whose sheet cannot be found stays hidden from FlushBeginState.
        for (int i = 0, iCount = mDropList.Count; i < mUIItemList.Length && i < iCount; ++i)
        {
            if (mUIItemList[i] == null)
                continue;
            if (mDropList[i].sheetId == 0)
                continue;
            var item = SheetManager.GetInstance().GetItemSheet(mDropList[i].sheetId);
            if (item == null)
                continue;
            mUIItemList[i].SetSheet(item, (int)mDropList[i].count, false);
            mUIItemList[i].gameObject.SetActive(true);
        }

        if (mRushLabel != null)
            mRushLabel.gameObject.SetActive(false);
    }


    public void FlushBeginState(int count)
    {
        mWave = count;
        if (mCountLabel != null)
            mCountLabel.text = string.Format(StringManagerParser.instance().GetStaticStringVal("dungeon_rush_times"),count);
        if (mRushLabel != null)
            mRushLabel.gameObject.SetActive(true);

        for (int i = 0; i < mUIItemList.Length; ++i)
        {
            if (mUIItemList[i] == null)
                continue;
            mUIItemList[i].gameObject.SetActive(false);
        }
    }



}
