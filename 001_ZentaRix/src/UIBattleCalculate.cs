/*
 * Builds the end-of-battle result screen from the data held by BattlefieldManager. OnShow records
 * the show time, hides other panels, picks kill or score captions by map, and then calls Flush.
 * Flush writes both team totals, chooses the title sprite from IsVictory and fills the list view
 * with rows. There is one row per index, up to the larger of the ally and enemy list counts. Each
 * UIBattleEndStatInfo row reads the same two lists itself and shows the ally at its index on the
 * left and the enemy on the right. The OK button leaves the dungeon only after a minimum delay has
 * passed since OnShow.
 */
using UnityEngine;
using FenteDex;
using T3Sheets;
using System.Collections.Generic;
using ZentaRix;
using GameUI;

/// <summary>
/// List row for the player at position mIndex in GetBattlefieldStatInform. Rows whose camp matches
/// the user's camp use ClassBlue, and all other rows use red.
/// </summary>
internal class UITeamPvPItem : UIListItem
{
    private ExUIRichLabel mNameLab;
    private ExUIRichLabel mKillsLab;
    private ExUIRichLabel mBuffLab;
    private List<PBBattlefieldStatInfo> mPlayerInfo;
    private PBBattlefieldStatInfo mUserInfo;

	private void Awake()
    {
        mNameLab = ObjectCommon.GetChildRichLabel(gameObject, "rl1");
        mKillsLab = ObjectCommon.GetChildRichLabel(gameObject, "rl2");
        mBuffLab = ObjectCommon.GetChildRichLabel(gameObject, "rl3");
	}

	private void OnDestroy()
    {
        mNameLab = null;
        mKillsLab = null;
        mBuffLab = null;
        mPlayerInfo = null;
        mUserInfo = null;
	}

	public override void OnInitItem()
    {
        // The list and the user entry are fetched again each time the row is initialised. If
        // either one is null, the labels keep whatever they showed before.
        mPlayerInfo = BattlefieldManager.GetInstance().GetBattlefieldStatInform();
        if(null == mPlayerInfo)
            return;

        mUserInfo = BattlefieldManager.GetInstance().GetUserInfo(mPlayerInfo);
        if (null == mUserInfo)
            return;

        // An index outside the list, or a null entry at that index, leaves the row untouched.
        if( mIndex > -1 && mIndex < mPlayerInfo.Count)
        {
            if (null == mPlayerInfo[mIndex])
                return;

            Color color = Color.red;
            // The user's own row also matches on camp id, so it is coloured blue as well.
            if (null != mUserInfo && mPlayerInfo[mIndex].char_camp_id == mUserInfo.char_camp_id)
            {
                color = PkgSetting.ClassBlue;
            }

            if (null != mNameLab && !string.IsNullOrEmpty(mPlayerInfo[mIndex].char_name))
            {
                int nameLength = xyjClient.Setting.DefaultNameLength;
                // The comparison is >=, so a name whose length equals the limit is still cut and
                // gets "..." added. For example, with a limit of 6, both "Warrior1" and "Archer"
                // become "Warrio..." and "Archer...".
                if (mPlayerInfo[mIndex].char_name.Length >= nameLength)
                {
                    mNameLab.text = mPlayerInfo[mIndex].char_name.Substring(0, nameLength) + "...";
                }
                else
                {
                    mNameLab.text = mPlayerInfo[mIndex].char_name;
                }

                mNameLab.color = color;
            }

            if (null != mKillsLab)
            {
                mKillsLab.color = color;
                mKillsLab.text = mPlayerInfo[mIndex].char_kills.ToString();
            }

            if (null != mBuffLab)
            {
                mBuffLab.color = color;
                mBuffLab.text = mPlayerInfo[mIndex].buff_floor.ToString();
            }
        }
    }
}

/// <summary>
/// Battle summary panel. It gets its totals, victory state and per-team lists from
/// BattlefieldManager and hands the row rendering to UIBattleEndStatInfo.
/// </summary>
internal class UIBattleCalculatePanel : GameUIPanelBase
{
    private UILabel mLabelAllyScore;
    private UILabel mLabelEnemyScore;
    private UIListView mListView;
    private UISprite mtitle;
    private UILabel mLabelMy;
    private UILabel mLabelOther;
    /// <summary>
    /// Time.time as recorded in OnShow. OnOKClicked uses it to ignore clicks that come too early.
    /// </summary>
    private float mShowTime;

    private void Awake()
    {
        // If the window child is missing, every field below stays null. Each later use of these
        // fields checks for null, so the panel just shows nothing.
        GameObject windowObj = ObjectCommon.GetChild(gameObject, "Anchor/window", false);
        if (null == windowObj)
            return;

        mLabelAllyScore = ObjectCommon.GetChildUILabel(windowObj, "group0/l1");
        mLabelEnemyScore = ObjectCommon.GetChildUILabel(windowObj, "group0/l3");
        mLabelMy = ObjectCommon.GetChildUILabel(windowObj, "group0/l0");
        mLabelOther = ObjectCommon.GetChildUILabel(windowObj, "group0/l2");
        mListView = ObjectCommon.GetChildComponent<UIListView>(windowObj, "group0/listview/ListView");
        UIButton obtn = ObjectCommon.GetChildUIButton(windowObj, "b1");
        if (null != obtn)
        {
            // EventDelegate.Set replaces the button's existing onClick handlers instead of adding
            // to them.
            EventDelegate.Set(obtn.onClick, OnOKClicked);
        }
        mtitle = ObjectCommon.GetChildUISprite(windowObj, "title0");
    }

    public override void OnShow(object param = null)
    {
        mShowTime = Time.time;
        // Other active panels are hidden before the result is filled in.
        GameUIManager.instance.HideAllActivePanel();

        // Only the team map gets the "kill" captions. Any other map, or a null Setting, gets the
        // "score" captions.
        if (xyjClient.Setting != null && Singleton<GameClient>.Instance.MapID == xyjClient.Setting.TeamMapID)
        {
            if (null != mLabelMy)
                mLabelMy.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("MyKill");
            if (null != mLabelOther)
                mLabelOther.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("OtherKill");
        }
        else
        {
            if (null != mLabelMy)
                mLabelMy.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("MyScore");
            if (null != mLabelOther)
                mLabelOther.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("OtherScore");
        }

        Flush();

        // These two windows are closed only after Flush has filled the summary.
        GameUIManager.instance.CloseWindowToRollback("fuben_statistics_panel");
        GameUIManager.instance.CloseWindowToRollback("battle_dungeon_panel");
    }

    private void Flush()
    {
        if (null != mLabelAllyScore)
            mLabelAllyScore.text = BattlefieldManager.GetInstance().GetAllyTotalScore().ToString();
        if (null != mLabelEnemyScore)
            mLabelEnemyScore.text = BattlefieldManager.GetInstance().GetEnemyTotalScore().ToString();

        if (null != mtitle)
        {
            // The defeat sprite is set first and then replaced when IsVictory is true. The title
            // therefore never keeps a sprite from an earlier show.
            mtitle.spriteName = "shibai";
            if (BattlefieldManager.GetInstance().IsVictory())
                mtitle.spriteName = "shengli";
        }

        List<PBBattlefieldStatInfo> allyInfo = BattlefieldManager.GetInstance().AllyInfoList;
        if (null == allyInfo)
            return;

        List<PBBattlefieldStatInfo> enemyInfo = BattlefieldManager.GetInstance().EnemyInfoList;
        if (null == enemyInfo)
            return;

        // The row count is the larger team size. For example, 5 allies and 3 enemies give 5 rows,
        // and rows 3 and 4 have their enemy side hidden.
        int count = (allyInfo.Count > enemyInfo.Count) ? allyInfo.Count : enemyInfo.Count;

        if (null == mListView)
            return;
        // The list is cleared first so that a repeated Flush does not add more rows. Only the
        // count is passed on, because each row reads the lists on its own.
        mListView.Clear();
        mListView.AddItem<UIBattleEndStatInfo>(count);
    }

    public override void OnRemove()
    {
        mLabelAllyScore = null;
        mLabelEnemyScore = null;
        mListView = null;
        mtitle = null;
        mLabelMy = null;
        mLabelOther = null;
    }

    public override void OnClose()
    {
        // Clears the dungeon-end flag on the manager when this panel closes.
        BattlefieldManager.GetInstance().mIsDungeonEnd = false;
    }

    private void OnOKClicked()
    {
        // Clicks that come within MeleeSummaryTime seconds of OnShow are ignored. For example, if
        // the panel was shown at 100.0 and the delay is 3, any click before 103.0 does nothing.
        if ((Time.time - mShowTime) < xyjClient.Setting.MeleeSummaryTime)
            return;

        GameUIManager.instance.CloseWindowToRollback("war_summary_panel");
        FenteDex.DungeonManager.GetInstance().LeaveDungeon();
    }
}

/// <summary>
/// Row with two sides, "p0" for the ally and "p1" for the enemy, each showing a name, a reward
/// string and an AFK marker for the same index.
/// </summary>
internal class UIBattleEndStatInfo : UIListItem
{
    private GameObject MyObj;
    private GameObject OtObj;

    private UILabel MyName;
    private ExUIRichLabel MyRed;
    private GameObject MyOnHook;

    private UILabel OtName;
    private ExUIRichLabel OtRed;
    private GameObject OtherOnHook;

    private List<PBBattlefieldStatInfo> allyInfo;
    private List<PBBattlefieldStatInfo> enemyInfo;

    private void Awake()
    {
        MyObj = ObjectCommon.GetChild(gameObject, "p0", false);
        if (null != MyObj)
        {
            MyName = ObjectCommon.GetChildUILabel(MyObj, "l0");
            MyRed = ObjectCommon.GetChildExUIRichLabel(MyObj, "l1");
            MyOnHook = ObjectCommon.GetChild(MyObj, "l2", false);
        }

        OtObj = ObjectCommon.GetChild(gameObject, "p1", false);
        if (null != OtObj)
        {
            OtName = ObjectCommon.GetChildUILabel(OtObj, "l0");
            OtRed = ObjectCommon.GetChildExUIRichLabel(OtObj, "l1");
            OtherOnHook = ObjectCommon.GetChild(OtObj, "l2", false);
        }
    }

    private void OnDestroy()
    {
        MyObj = null;
        OtObj = null;
        MyName = null;
        MyRed = null;
        OtName = null;
        OtRed = null;
        MyOnHook = null;
        OtherOnHook = null;

        // allyInfo and enemyInfo point at the manager's own lists, not copies, so only the
        // references are dropped here and the shared AllyInfoList and EnemyInfoList stay intact
        // for every other row and reader.
        allyInfo = null;
        enemyInfo = null;
    }

    public override void OnInitItem()
    {
        allyInfo = BattlefieldManager.GetInstance().AllyInfoList;
        enemyInfo = BattlefieldManager.GetInstance().EnemyInfoList;
        if (null == allyInfo || null == enemyInfo)
            return;

        // Uses the same larger-count rule as Flush, so each mIndex the list view creates lands
        // inside this range.
        int count = (allyInfo.Count > enemyInfo.Count) ? allyInfo.Count : enemyInfo.Count;
        if (mIndex > -1 && mIndex < count)
        {
            // When the ally list is shorter than this index, or its entry is null, the whole ally
            // side is hidden. The enemy side below follows the same rule.
            if (mIndex < allyInfo.Count && null != allyInfo[mIndex])
            {
                if (null != MyName)
                {
                    MyName.text = allyInfo[mIndex].char_name;
                }

                if (null != MyRed)
                {
                    MyRed.text = GetRewardInfo(allyInfo[mIndex]);
                }

                if (null != MyOnHook)
                {
                    MyOnHook.SetActive(allyInfo[mIndex].isAFK);
                }
            }
            else
            {
                if (null != MyObj)
                    MyObj.SetActive(false);
            }

            if (mIndex < enemyInfo.Count && null != enemyInfo[mIndex])
            {
                if (null != OtName)
                {
                    OtName.text = enemyInfo[mIndex].char_name;
                }

                if (null != OtRed)
                {
                    OtRed.text = GetRewardInfo(enemyInfo[mIndex]);
                }

                if (null != OtherOnHook)
                {
                    OtherOnHook.SetActive(enemyInfo[mIndex].isAFK);
                }
            }
            else
            {
                if (null != OtObj)
                    OtObj.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Joins one piece per reward item: the currency image string, the "ChengHao" string, the count
    /// and a space. Items that are null, have no sheet or give an empty image string are skipped.
    /// For example, two items with counts 50 and 2 give imgA+sep+"50 " followed by imgB+sep+"2 ".
    /// The result is empty when there are no rewards.
    /// </summary>
    private string GetRewardInfo(PBBattlefieldStatInfo charInfo)
    {
        if (null == charInfo)
            return string.Empty;

        if (null == charInfo.reward_item_list)
            return string.Empty;

        string rewardMsg = string.Empty;

        for(int i=0;i<charInfo.reward_item_list.Count;i++)
        {
            if(null == charInfo.reward_item_list[i])
                continue;

            ItemSheet itemSheet = SheetManager.GetInstance().GetItemSheet((uint)charInfo.reward_item_list[i].sheet_id);
            if (null == itemSheet)
                continue;

            // A sheet with a null sheetID passes an empty id to the currency lookup.
            string itemID = (null == itemSheet.sheetID) ? string.Empty : itemSheet.sheetID.GetSheetID();
            string rewardStr = string.Empty;
            rewardStr = MoneyManger.GetInstance().GetImgStringFromCurrencyItemSS(itemID);
            if (!string.IsNullOrEmpty(rewardStr))
            {
                rewardMsg += rewardStr + T3StringManager.StringManagerParser.instance().GetStaticStringVal("ChengHao") + charInfo.reward_item_list[i].num.ToString() + " ";
            }
        }

        return rewardMsg;
    }
}
