/*
 * Shows the result of a team battle as a win or loss title and a two-column list that pairs each
 * row of the player's camp with the same row of the opposing camp. OnShow records the show time,
 * and Flush fills the two static camp fields from TeamManager. The list is then rebuilt with one
 * TeamRegularItem per row, and each item reads those static fields in OnInitItem to fill its own
 * half and the opponent's half. Confirming closes the panel and leaves the dungeon, but only after
 * a minimum delay from when the panel was shown.
 */
using UnityEngine;

public class CUITeamRegularSummaryPanel : GameUIPanelBase
{
	private UIListView mListView = null;
	private UISprite mtitle      = null;
	/// <summary>
	/// Time.time at the last OnShow; OnOKClicked measures the confirm delay from this value.
	/// </summary>
	private float mShowTime;
	private void Awake()
	{
		GameObject window = ObjectCommon.GetChild(gameObject, "Anchor/window", false);
		if (null == window)
			return;

		mListView = ObjectCommon.GetChildComponent<UIListView>(window, "group0/listview/ListView");

		UIButton okbtn = ObjectCommon.GetChildUIButton(window, "b1");
		if (okbtn!=null)
		{
			EventDelegate.Set(okbtn.onClick, OnOKClicked);
		}

		mtitle = ObjectCommon.GetChildUISprite(window, "title0");
	}

	public override void OnShow(System.Object param = null)
	{
		mShowTime = Time.time;
		Flush();
	}

	private void Flush()
	{
		// Fills the static camp fields by reference. If this returns false, neither the title nor
		// the list is refreshed.
		bool result = FenteDex.Singleton<FenteDex.TeamManager>.GetInstance().GetMyTeamInfo(ref mCampMy, ref mCampOther);

		if (result)
		{
			if (mCampMy == null || mCampOther == null)
				return;

			if (mCampMy.is_win)
				mtitle.spriteName = "shengli";
			else
				mtitle.spriteName = "shibai";

			if (mCampMy.member_list!=null && mCampOther.member_list!=null)
			{
				// The row count is the longer of the two member lists. With 3 members on our side
				// and 5 on the other, 5 rows are added, and rows 3 and 4 have only the opposing
				// half.
				int count =(mCampMy.member_list.Count>mCampOther.member_list.Count)?mCampMy.member_list.Count:mCampOther.member_list.Count;
				if (mListView == null) return;
				// Clearing first stops rows from a previous show from adding to the new ones.
				mListView.Clear();
				mListView.AddItem<TeamRegularItem>(count, false);
			}
		}
	}

	public override void OnRemove()
	{
		// Also nulls the camp data, so items initialised after removal return without filling
		// anything.
		mListView = null;
		mtitle    = null;
		mCampMy   = null;
		mCampOther= null;
	}

	public override void OnClose()
	{
	}

	private void OnOKClicked()
	{
		// Example: with MeleeSummaryTime of 3 and a show at time 10, a click at 12 is ignored and
		// a click at 13 closes the panel.
		if (Time.time - mShowTime < xyjClient.Setting.MeleeSummaryTime)
			return;

		GameUIManager.instance.CloseWindowToRollback("teambattle_regular_summary_panel");
		// Leaving the dungeon comes after the close, so the summary is the last step before exit.
		FenteDex.Singleton<FenteDex.DungeonManager>.GetInstance().LeaveDungeon();
	}

    #region camp static
    /// <summary>
    /// Static so each TeamRegularItem can read the data without holding a reference to the panel.
    /// Flush writes these fields and OnRemove clears them.
    /// </summary>
    public static ZentaRix.PBSTBattleEndCamp mCampMy = null;
    public static ZentaRix.PBSTBattleEndCamp mCampOther = null;
    #endregion

}


/// <summary>
/// One result row: p0 holds the player's camp member at this index, and p1 holds the opposing
/// member at the same index.
/// </summary>
internal class TeamRegularItem : UIListItem
{
    private GameObject MyObj = null;
    private GameObject OtObj = null;

	private UILabel MyName        = null;
	private UILabel MyAddPingfen  = null;
    private UILabel MyPingfen = null;
    private UILabel MyJifen = null;

    private UILabel OtName = null;
    private UILabel OtAddPingfen = null;
    private UILabel OtPingfen = null;
    private UILabel OtJifen = null;

	void Awake()
    {
        MyObj = ObjectCommon.GetChild(gameObject, "p0", false);
        if (null != MyObj)
        {
            MyName = ObjectCommon.GetChildUILabel(MyObj, "l0");
            MyAddPingfen = ObjectCommon.GetChildUILabel(MyObj, "l2");
            MyPingfen = ObjectCommon.GetChildUILabel(MyObj, "l4");
            MyJifen = ObjectCommon.GetChildUILabel(MyObj, "l5");
        }

        OtObj = ObjectCommon.GetChild(gameObject, "p1", false);
        if (null != OtObj)
        {
            OtName = ObjectCommon.GetChildUILabel(OtObj, "l0");
            OtAddPingfen = ObjectCommon.GetChildUILabel(OtObj, "l2");
            OtPingfen = ObjectCommon.GetChildUILabel(OtObj, "l4");
            OtJifen = ObjectCommon.GetChildUILabel(OtObj, "l5");
        }
	}

	void OnDestroy()
	{
        MyObj = null;
        OtObj = null;

        MyName = null;
        OtName = null;

        MyAddPingfen = null;
        OtAddPingfen = null;

        MyPingfen = null;
        OtPingfen = null;

        MyJifen = null;
        OtJifen = null;
	}

	public override void OnInitItem()
    {
        ZentaRix.PBSTBattleEndCamp campMy = CUITeamRegularSummaryPanel.mCampMy;
        ZentaRix.PBSTBattleEndCamp campOther = CUITeamRegularSummaryPanel.mCampOther;

        if (campMy == null || campOther == null || 
            campMy.member_list == null || campOther.member_list == null)
            return;

        int count = (campMy.member_list.Count > campOther.member_list.Count) ? campMy.member_list.Count : campOther.member_list.Count;
        // mIndex is the row's position, bounded by the larger list just as in Flush.
        if (mIndex > -1 && mIndex < count)
        {
            // If a side has no member at this index, or the entry is null, that half is hidden
            // instead of filled.
            if (mIndex < campMy.member_list.Count && campMy.member_list[mIndex] != null)
            {
                if (null != MyName)
                    MyName.text = campMy.member_list[mIndex].char_name;

                if (null != MyJifen)
                    MyJifen.text = campMy.member_list[mIndex].score.ToString();

                if (null != MyAddPingfen)
                {
                    // Non-negative changes get a plus sign and green, so 0 shows "+0" and 15 shows
                    // "+15". Negative values already carry their minus sign from ToString, so -12
                    // shows "-12" in red.
                    int pingfen = campMy.member_list[mIndex].delta_rank_score; 
                    if ( pingfen >= 0)
                    {
                        MyAddPingfen.color = Color.green;
                        MyAddPingfen.text = "+" + campMy.member_list[mIndex].delta_rank_score.ToString();
                    }
                    else
                    {
                        MyAddPingfen.color = Color.red;
                        MyAddPingfen.text = campMy.member_list[mIndex].delta_rank_score.ToString();
                    }                
                }

                if (null != MyPingfen)                
                    MyPingfen.text = campMy.member_list[mIndex].rank_score.ToString();

            }
            else if (MyObj != null)
                MyObj.SetActive(false);

            if (mIndex < campOther.member_list.Count && campOther.member_list[mIndex] != null)
            {
                if (OtName != null)
                    OtName.text = campOther.member_list[mIndex].char_name;

                if (null != OtJifen)
                    OtJifen.text = campOther.member_list[mIndex].score.ToString();

                if (null != OtAddPingfen)
                {                    
                    int pingfen = campOther.member_list[mIndex].delta_rank_score;
                    if (pingfen >= 0)
                    {
                        OtAddPingfen.color = Color.green;
                        OtAddPingfen.text = "+" + campOther.member_list[mIndex].delta_rank_score.ToString();
                    }
                    else
                    {
                        OtAddPingfen.color = Color.red;
                        OtAddPingfen.text = campOther.member_list[mIndex].delta_rank_score.ToString();
                    }
                }

                if (null != OtPingfen)
                    OtPingfen.text = campOther.member_list[mIndex].rank_score.ToString();
            }
            else if (OtObj != null)
                OtObj.SetActive(false);
        }
    }
}
