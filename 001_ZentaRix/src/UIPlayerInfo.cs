/*
 * Fills one row of a two-column battle result list, with the self camp's member at this row's
 * mIndex on the left and the rival camp's member at the same index on the right. Awake caches the
 * panels and labels once. OnInitItem then reads both camps from the IMBattleManager singleton and
 * either writes each side's name and reward line or hides that side's panel. GetRewardContent
 * turns a member's reward item list into one rich-text string.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZentaRix;

class UIPlayerInfo : UIListItem
{
    private GameObject MyObj = null;
    private GameObject OtObj = null;

    private UILabel MyName = null;
    private ExUIRichLabel MyRed = null;

    private UILabel OtName = null;
    private ExUIRichLabel OtRed = null;

    private PBBtlEndCampInfo selfCampReward = null;
    private PBBtlEndCampInfo rivalryCampReward = null;

    void Awake()
    {
        // Panel "p0" holds the self camp's name label "l0" and reward label "l1", and "p1" holds
        // the same pair for the rival camp. Any of these stays null if the child is absent, and
        // every later use checks for that.
        MyObj = ObjectCommon.GetChild(gameObject, "p0", false);
        if (null != MyObj)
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
        selfCampReward = null;
        rivalryCampReward = null;
    }

    public override void OnInitItem()
    {
        // Both camps are re-read on every OnInitItem call, so each row reflects the manager's data
        // at that moment.
        selfCampReward = FenteDex.Singleton<IMBattleManager>.GetInstance().GetSelfCampInfo();
        rivalryCampReward = FenteDex.Singleton<IMBattleManager>.GetInstance().GetRivalryCampInfo();

        // If either camp or its member list is missing, the method returns early and the labels
        // keep whatever they showed before.
        if(selfCampReward == null || rivalryCampReward == null || selfCampReward.member_infos == null || rivalryCampReward.member_infos == null)
        {
            return;
        }

        int totalNum = 0;
        // The row count follows the longer camp. For example, 5 self members and 3 rival members
        // make indices 0 to 4 valid, and rows 3 and 4 fill only the left panel.
        totalNum = selfCampReward.member_infos.Count > rivalryCampReward.member_infos.Count ? selfCampReward.member_infos.Count : rivalryCampReward.member_infos.Count;

        if (mIndex > -1 && mIndex < totalNum)
        {
            // An index past this camp's list, or a null entry there, hides the whole left panel.
            if(mIndex < selfCampReward.member_infos.Count && selfCampReward.member_infos[mIndex] != null)
            {
                if(MyName != null)
                {
                    MyName.text = selfCampReward.member_infos[mIndex].member_name;
                }
                if(MyRed != null)
                {
                    MyRed.text = GetRewardContent(selfCampReward.member_infos[mIndex].rewardItem);
                }
            }
            else
            {
                if (MyObj != null)
                {
                    MyObj.SetActive(false);
                }
            }

            if(mIndex < rivalryCampReward.member_infos.Count && rivalryCampReward.member_infos[mIndex] != null)
            {
                if (OtName != null)
                {
                    OtName.text = rivalryCampReward.member_infos[mIndex].member_name;
                }
                if (OtRed != null)
                {
                    OtRed.text = GetRewardContent(rivalryCampReward.member_infos[mIndex].rewardItem);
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

    private string GetRewardContent(List<PBMsgItemQuantity> infos)
    {
        string rewardLabel = string.Empty;

        // A null or empty list yields an empty string, which blanks the reward label.
        if(infos == null || infos.Count <= 0)
        {
            return rewardLabel;
        }

        PBMsgItemQuantity item = null;
        for(int i = 0, imax = infos.Count; i < imax; ++i)
        {
            item = infos[i];
            if (item == null)
            {
                continue;
            }

            T3Sheets.ItemSheet sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet((uint)item.sheet_id);
            if(sheet == null)
            {
                continue;
            }

            string sheetID = sheet.sheetID == null ? string.Empty : sheet.sheetID.GetSheetID();
            string imageIconString = string.Empty;

            // Items with no matching sheet, or whose sheet id gives no icon string, are skipped
            // without any placeholder.
            imageIconString = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetImgStringFromCurrencyItemSS(sheetID);
            if (!string.IsNullOrEmpty(imageIconString))
            {
                // Each kept item appends its icon, the "ChengHao" static string, the count and a
                // trailing space. Two items with counts 10 and 5 give "<icon1><text>10
                // <icon2><text>5 ".
                rewardLabel += string.Format("{0}{1}{2} ", imageIconString, T3StringManager.StringManagerParser.instance().GetStaticStringVal("ChengHao"), item.count.ToString());
            }
        }

        return rewardLabel;
    }
}
