/*
 * Settlement screen for the manor battle. On show it reads the win flag, the ranking rows, the
 * reward items and our guild's own row from CManorManager. The rows go into a list view of
 * CManorAward items, each of which pulls its own row by index. The rewards fill up to three item
 * slots. The score column shows kill counts in the guard dungeon scene and points elsewhere. The
 * close button only closes the window, but the back button also leaves the dungeon, and only after
 * a minimum time on screen.
 */
using UnityEngine;
using FenteDex;
using ZentaRix;
using System.Collections.Generic;
using T3Sheets;
using T3StringManager;

public class CManorSummaryPanel : GameUIPanelBase
{
    /// <summary>
    /// The number of reward slots. Slot i is bound to the child named it(i+1), so the children are
    /// it1 to it3.
    /// </summary>
    const int MAXAWARD = 3;
    UIListView mListView = null;
    UISprite mWinBg = null;
    /// <summary>
    /// The Time.time value at show, used to hold back the back button. OnClose resets it to 0.
    /// </summary>
    float mShowTime = 0f;

    UILabel mRankLbl = null;
    UILabel mJifenLbl = null;
    UILabel mGuildLbl = null;
    UILabel mGuildName = null;

    const string winstr = "sheng_2";
    const string losstr = "bai_2";

    UIGameItemEx2[] mAwardArray = new UIGameItemEx2[MAXAWARD];

    UILabel mKill;
    void Awake()
    {
        // Without the Anchor child no widget is found, every field stays null, and FlushUI later
        // skips the null parts.
        GameObject parent = ObjectCommon.GetChild(gameObject, "Anchor");
        if (null == parent)
        {
            return;
        }


        UIButton uiButton = ObjectCommon.GetChildUIButton(parent, "lv0/quit");
        if (null != uiButton)
        {
            EventDelegate.Set(uiButton.onClick, OnClickClose);
        }

        UIButton uiButton1 = ObjectCommon.GetChildUIButton(parent, "lv0/Button");
        if (null != uiButton1)
        {
            EventDelegate.Set(uiButton1.onClick, OnClickHelp);
        }

        for (int i = 0; i < MAXAWARD; i++)
        {
            GameObject awardObject = ObjectCommon.GetChild(parent, string.Format("it{0}", i + 1));
            if (null != awardObject)
            {
                mAwardArray[i] = awardObject.AddComponent<UIGameItemEx2>();
                if (null != mAwardArray[i])
                {
                    mAwardArray[i].SetOnClicked(OnItemClick);
                }
            }
        }

        mWinBg = ObjectCommon.GetChildUISprite(parent, "img_lose");
        mListView = ObjectCommon.GetChildUIListView(parent, "listview/ListView");

        GameObject backGameObject = ObjectCommon.GetChild(parent, "back");
        if (null != backGameObject)
        {
            // UIEventListener.Get attaches the listener to the back object if it has none yet.
            UIEventListener uiButtonListener = UIEventListener.Get(backGameObject);
            if (null != uiButtonListener)
            {
                uiButtonListener.onClick = OnBackButtonClick;
            }
        }

        mRankLbl = ObjectCommon.GetChildUILabel(parent, "l5");
        mJifenLbl = ObjectCommon.GetChildUILabel(parent, "l6");
        mGuildLbl = ObjectCommon.GetChildUILabel(parent, "l7");

        mKill = ObjectCommon.GetChildUILabel(parent, "l3");
    }

    public override void OnShow(object showParam = null)
    {
        mShowTime = Time.time;


        // The same scene check picks the score source in FlushUI and in CManorAward, so this
        // header stays in line with the numbers under it.
        if (Singleton<CMapManager>.GetInstance().CurScenePlayType == PBEScenePlayType.eSPT_SpanManorGuardDungeon)
        {
            if (null != mKill)
            {
                mKill.text = StringManagerParser.instance().GetStaticStringVal("rank_kill");
            }
        }
        else
        {
            if (null != mKill)
            {
                mKill.text = StringManagerParser.instance().GetStaticStringVal("spanwildscore");
            }
        }

     
        FlushUI();
    }

    public override void OnRemove()
    {
        mListView = null;
        mWinBg = null;

        // Each slot is cleared before its reference is dropped.
        if (null != mAwardArray)
        {
            for (int i = 0; i < mAwardArray.Length; i++)
            {
                if (null != mAwardArray[i])
                {
                    mAwardArray[i].Clear();
                    mAwardArray[i] = null;
                }
            }
        }

        mRankLbl = null;
        mJifenLbl = null;
        mGuildLbl = null;
        mGuildName = null;
        mKill = null;
    }

    public override void OnClose()
    {
        mShowTime = 0f;
    }

    /// <summary>
    /// Each return below skips everything after it. With no settlement list or no list view, the
    /// reward slots and our own row keep their old contents.
    /// </summary>
    void FlushUI()
    {

        if (null != mWinBg)
        {
            if (Singleton<CManorManager>.GetInstance().GetIsWin())
            {
                mWinBg.spriteName = winstr;
            }
            else
            {
                mWinBg.spriteName = losstr;
            }
        }


        List<ZentaRix.PBMonorRank> summaryDataList = Singleton<CManorManager>.GetInstance().GetSummaryList();
        if (null == summaryDataList)
        {
            return;
        }
        if (null == mListView)
        {
            return;
        }
        mListView.Clear();
        // Adds one row per settlement entry. Each CManorAward uses its index to fetch its own row.
        mListView.AddItem<CManorAward>(summaryDataList.Count);

        if (null == mAwardArray)
        {
            return;
        }
        List<ZentaRix.PBMsgItemQuantity> itemQuantityList = Singleton<CManorManager>.GetInstance().GetItemQuantityList();
        // When no reward list exists, every slot is hidden.
        if (null == itemQuantityList)
        {
            for (int i = 0; i < mAwardArray.Length; i++)
            {
                if (null != mAwardArray[i])
                {
                    NGUITools.SetActiveSelf(mAwardArray[i].gameObject, false);
                }
            }

            return;
        }
        for (int i = 0; i < itemQuantityList.Count; ++i)
        {
            if (null == itemQuantityList[i])
            {
                continue;
            }
            // Rewards beyond the third are ignored. A null entry or an unknown sheet ID skips its
            // slot without hiding it, so that slot keeps whatever it showed before.
            if (i < mAwardArray.Length && null != mAwardArray[i])
            {
                T3Sheets.ItemSheet itemSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(itemQuantityList[i].sheet_id);
                if (null == itemSheet)
                {
                    continue;
                }
                mAwardArray[i].SetSheet(itemSheet, itemQuantityList[i].count);
                NGUITools.SetActiveSelf(mAwardArray[i].gameObject, true);
            }
        }
        // Hides the unused slots. Example: with 2 rewards, slots 0 and 1 are filled and slot 2 is
        // hidden. With 5 rewards this loop does not run.
        for (int i = itemQuantityList.Count; i < mAwardArray.Length; i++)
        {
            if (null == mAwardArray[i])
            {
                continue;
            }
            NGUITools.SetActiveSelf(mAwardArray[i].gameObject, false);
        }

        ZentaRix.PBMonorRank summaryData = Singleton<CManorManager>.GetInstance().GetMySummary();
        if (null != summaryData)
        {
            if (null != mRankLbl)
            {
                mRankLbl.text = summaryData.rank.ToString();
            }
            if (null != mGuildLbl)
            {
                mGuildLbl.text = summaryData.guild_name;
            }

            if (Singleton<CMapManager>.GetInstance().CurScenePlayType == PBEScenePlayType.eSPT_SpanManorGuardDungeon)
            {
                if (null != mJifenLbl)
                {
                    mJifenLbl.text = summaryData.kill_num.ToString();
                }
            }
            else
            {
                if (null != mJifenLbl)
                {
                    mJifenLbl.text = summaryData.score.ToString();
                }
            }
        }
        else
        {
            if (null != mRankLbl)
            {
                mRankLbl.text = string.Empty;
            }
            if (null != mJifenLbl)
            {
                mJifenLbl.text = string.Empty;
            }
            if (null != mGuildLbl)
            {
                mGuildLbl.text = string.Empty;
            }
        }
    }
    void OnClickClose()
    {
        GameUIManager.instance.CloseWindowToRollback("lingdi_jiesuan_panel");
    }
    void OnClickHelp()
    {
        Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow("lingdi_jiesuan_panel", 0);
    }
    void OnItemClick(UIGameItemEx2 obj)
    {
        if (null == obj)
        {
            return;
        }
        ItemSheet itemSheet = obj.GetSheet();
        if (null != itemSheet)
        {
            Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(itemSheet, ShowTipsType.STT_ItemSheet);
        }
    }
    void OnBackButtonClick(GameObject go)
    {
        // Clicks are ignored until MeleeSummaryTime has passed since show. Example: with a setting
        // of 5, a panel shown at t=100 ignores a click at 103 but accepts one at 105, which closes
        // the window and leaves the dungeon.
        if (Time.time - mShowTime < xyjClient.Setting.MeleeSummaryTime)
        {
            return;
        }
        GameUIManager.instance.CloseWindowToRollback("lingdi_jiesuan_panel");
        Singleton<DungeonManager>.GetInstance().LeaveDungeon();
    }
}

/// <summary>
/// One row of the settlement list. Its data is fetched by position from CManorManager rather than
/// passed in.
/// </summary>
internal class CManorAward : UIListItem
{
    UILabel mIndexLbl = null;
    UILabel mNameLbl = null;
    UILabel mIntegralLbl = null;

    void Awake()
    {
        mIndexLbl = ObjectCommon.GetChildUILabel(gameObject, "l1");
        mNameLbl = ObjectCommon.GetChildUILabel(gameObject, "l2");
        mIntegralLbl = ObjectCommon.GetChildUILabel(gameObject, "l3");
    }
    void OnDestroy()
    {
        mIndexLbl = null;
        mNameLbl = null;
        mIntegralLbl = null;
    }
    public override void OnInitItem()
    {
            // A null row, from an out-of-range index or a missing list, leaves the row's labels
            // unchanged.
            ZentaRix.PBMonorRank summaryData = Singleton<CManorManager>.GetInstance().GetSummaryByIndex(mIndex);
            if (null == summaryData)
            {
                return;
            }
            if (null != mIndexLbl)
            {
                mIndexLbl.text = summaryData.rank.ToString();
            }
            if (null != mNameLbl)
            {
                mNameLbl.text = summaryData.guild_name;
            }

            if (Singleton<CMapManager>.GetInstance().CurScenePlayType == PBEScenePlayType.eSPT_SpanManorGuardDungeon)
            {
                if (null != mIntegralLbl)
                {
                    mIntegralLbl.text = summaryData.kill_num.ToString();
                }
            }
            else
            {
                if (null != mIntegralLbl)
                {
                    mIntegralLbl.text = summaryData.score.ToString();
                }
            }
        

    }
}
