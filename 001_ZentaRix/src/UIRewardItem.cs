/*
 * Fills one row of a two-column cross-group battle reward list, with camp A's member at the row's
 * mIndex on the left and camp B's on the right. Awake caches the panels and labels. OnInitItem
 * reads the current battle result from the CrossGroupManager singleton, writes each member's name,
 * and hides a panel whose camp has no member at that index. The reward line comes from each camp's
 * dungeon reward rather than from the member entry, so every row of one camp shows the same reward
 * text.
 */
using System.Collections.Generic;
using UnityEngine;
using ZentaRix;

class UIRewardItem : UIListItem
{
    private GameObject MyObj = null;
    private GameObject OtObj = null;

    private UILabel MyName = null;
    private ExUIRichLabel MyRed = null;

    private UILabel OtName = null;
    private ExUIRichLabel OtRed = null;

    void Awake()
    {
        MyObj = ObjectCommon.GetChild(gameObject, "p0", false);
        if(null != MyObj)
        {
            MyName = ObjectCommon.GetChildUILabel(MyObj, "l0");
            MyRed = ObjectCommon.GetChildExUIRichLabel(MyObj, "l1");
        }
        OtObj = ObjectCommon.GetChild(gameObject, "p1", false);
        if (null != OtObj)
        {
            OtName = ObjectCommon.GetChildUILabel(OtObj, "l0");
            OtRed = ObjectCommon.GetChildExUIRichLabel(OtObj, "l1");
        }
    }

    void OnDestroy()
    {
        MyObj = null;
        OtObj = null;
        MyName = null;
        MyRed = null;
        OtName = null;
        OtRed = null;
    }

    public override void OnInitItem()
    {
        // The result is fetched anew for each row. A null result, camp or member list ends the
        // method and leaves the labels unchanged.
        PBImpBattleEnd result = FenteDex.Singleton<CrossGroupManager>.GetInstance().GetCurBattleRewardInfo();
        if(result == null)
        {
            return;
        }

        if(result.camp_a == null || result.camp_b == null)
        {
            return;
        }

        List<PBMemberReward> rewardCampA = result.camp_a.member_reward_list;
        List<PBMemberReward> rewardCampB = result.camp_b.member_reward_list;

        if(rewardCampA == null || rewardCampB == null)
        {
            return;
        }

        int totalNum = 0;
        // Rows cover the longer camp's list. With 4 members in A and 6 in B, rows 4 and 5 hide the
        // left panel.
        totalNum = rewardCampA.Count > rewardCampB.Count ? rewardCampA.Count : rewardCampB.Count;

        if(mIndex > -1 && mIndex < totalNum)
        {
            if(mIndex < rewardCampA.Count && rewardCampA[mIndex] != null)
            {
                // An entry whose member object is null leaves the name label as it was, but the
                // reward label is still filled.
                if(MyName != null && rewardCampA[mIndex].member != null)
                {
                    MyName.text = rewardCampA[mIndex].member.name;
                }
                if(MyRed != null)
                {
                    // The same camp-level reward is passed for every row, so GetRewardContent
                    // rebuilds an identical string for each row.
                    MyRed.text = GetRewardContent(result.camp_a.dungeon);
                }
            }
            else
            {
                if(MyObj != null)
                {
                    MyObj.SetActive(false);
                }
            }

            if(mIndex < rewardCampB.Count && rewardCampB[mIndex] != null)
            {
                if (OtName != null && rewardCampB[mIndex].member != null)
                {
                    OtName.text = rewardCampB[mIndex].member.name;
                }
                if (OtRed != null)
                {
                    OtRed.text = GetRewardContent(result.camp_b.dungeon);
                }
            }
            else
            {
                if (OtObj != null)
                {
                    OtObj.SetActive(false);
                }
            }
        }
    }

    private string GetRewardContent(PBCfgSpimReward reward)
    {
        string rewardLabel = string.Empty;

        // A missing reward or items list returns an empty string.
        if(reward == null || reward.items == null)
        {
            return rewardLabel;
        }

        PBCfgSpimItems item = null;
        for(int i = 0; i < reward.items.Count; ++i)
        {
            item = reward.items[i];
            if(item == null)
            {
                continue;
            }

            // Here sheet_id is passed without the uint cast used in UIPlayerInfo.
            T3Sheets.ItemSheet sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(item.sheet_id);
            if(sheet == null)
            {
                continue;
            }

            string sheetID = sheet.sheetID == null ? string.Empty : sheet.sheetID.GetSheetID();
            string imageIconString = string.Empty;

            imageIconString = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetImgStringFromCurrencyItemSS(sheetID);
            // Only items whose sheet id maps to an icon string appear. Each adds its icon, the
            // "ChengHao" static string, the count and a trailing space.
            if (!string.IsNullOrEmpty(imageIconString))
            {
                rewardLabel += string.Format("{0}{1}{2} ", imageIconString, T3StringManager.StringManagerParser.instance().GetStaticStringVal("ChengHao"), item.count.ToString());
            }
        }

        return rewardLabel;
    }
}
