/*
 * Shows the outcome of a world boss fight in a results panel. OnShow records when the panel opened
 * and passes a PBMsgWorldBossResultNotice to ShowBattleSummary. That method sets the title sprite
 * from result_ty and fills the fixed "lucky" and "mine" rows. It also stores result_item in the
 * BossSummaryManager singleton and asks the list view for one BossSummaryItem per entry. Each item
 * later reads that shared list back by its mIndex. The leave button is ignored until
 * Setting.MeleeSummaryTime seconds have passed since OnShow.
 */
using System.Collections.Generic;
using Common;
using FenteDex;
using UnityEngine;
using static xyjClient;

/// <summary>
/// 世界Boss:挑战结果面板
/// </summary>
public class CBossSummaryPanel : GameUIPanelBase
{
    /// <summary>
    /// Holds one BossSummaryItem per result_item entry. OnRemove sets it to null, after which
    /// ShowBattleSummary returns before doing anything.
    /// </summary>
    private UIListView m_UIListView;
    private UISprite m_Title;

    /// <summary>
    /// Widgets of one fixed row. Both the "mine" and "lucky" rows use the same child layout: l0
    /// name, l1 damage, l3 money, img1 icon.
    /// </summary>
    private class SummaryInfo
    {
        public GameObject m_Obj;
        public UILabel m_Name;
        public UILabel m_Hurt;
        public UISprite m_Award2;
        public UILabel m_AwardValue2;
    }

    private SummaryInfo m_MySummary = new SummaryInfo();
    private SummaryInfo m_LuckySummary = new SummaryInfo();

    /// <summary>
    /// Time.time of the last OnShow with a non-null parameter; OnClickLeaveDg measures elapsed time
    /// from it.
    /// </summary>
    private float mLeaveTime = 0.0f;

    /// <summary>
    /// Looks up children under Anchor/window; any child that is not found leaves its field null,
    /// and each later use checks for that.
    /// </summary>
    private void Awake()
    {
        GameObject panel = ObjectCommon.GetChild(gameObject, "Anchor/window", false);
        if (panel != null)
        {
            m_MySummary.m_Obj = ObjectCommon.GetChild(panel, "mine", false);
            m_MySummary.m_Name = ObjectCommon.GetChildUILabel(panel, "mine/l0");

            m_MySummary.m_Hurt = ObjectCommon.GetChildUILabel(panel, "mine/l1");

            m_MySummary.m_AwardValue2 = ObjectCommon.GetChildUILabel(panel, "mine/l3");
            m_MySummary.m_Award2 = ObjectCommon.GetChildUISprite(panel, "mine/img1");

            m_LuckySummary.m_Obj = ObjectCommon.GetChild(panel, "lucky", false);
            m_LuckySummary.m_Name = ObjectCommon.GetChildUILabel(panel, "lucky/l0");

            m_LuckySummary.m_Hurt = ObjectCommon.GetChildUILabel(panel, "lucky/l1");

            m_LuckySummary.m_AwardValue2 = ObjectCommon.GetChildUILabel(panel, "lucky/l3");
            m_LuckySummary.m_Award2 = ObjectCommon.GetChildUISprite(panel, "lucky/img1");

            m_UIListView = ObjectCommon.GetChildUIListView(panel, "listview/ListView");

            m_Title = ObjectCommon.GetChildUISprite(panel, "title0");
        }

        UIButton leaveButton = ObjectCommon.GetChildUIButton(panel, "b1");
        if (leaveButton != null)
        {
            EventDelegate.Set(leaveButton.onClick, OnClickLeaveDg);
        }
    }

    /// <summary>
    /// A null showParam returns without resetting mLeaveTime; a non-null parameter that is not a
    /// result notice only resets the timer.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        if (showParam == null)
        {
            return;
        }
        mLeaveTime = UnityEngine.Time.time;

        ZentaRix.PBMsgWorldBossResultNotice pbMsgWorldBossResultNotice = showParam as ZentaRix.PBMsgWorldBossResultNotice;
        if (pbMsgWorldBossResultNotice != null)
        {
            ShowBattleSummary(pbMsgWorldBossResultNotice);
            return;
        }
    }

    public override void OnClose()
    {
    }

    public override void OnRemove()
    {
        m_MySummary = null;
        m_LuckySummary = null;
        m_UIListView = null;
    }

    private void ShowBattleSummary(ZentaRix.PBMsgWorldBossResultNotice response)
    {
        if (response == null || response.result_item == null)
        {
            return;
        }

        if (m_UIListView == null)
        {
            return;
        }

        // Cleared first so showing the panel again replaces the rows rather than appending to the
        // old ones.
        m_UIListView.Clear();

        // The list is stored in the manager before AddItem, so items that read it through
        // GetWorldBossResult see this notice's entries.
        Singleton<BossSummaryManager>.GetInstance().SetWorldBossResult(response.result_item);
        int count = response.result_item.Count;
        m_UIListView.AddItem<BossSummaryItem>(count);
        if (m_Title != null)
        {
            // Only result_ty 1 and 0 pick a sprite; any other value keeps whatever sprite name the
            // title already had.
            if (response.result_ty == 1)
            {
                m_Title.spriteName = "shengli";
            }
            else if (response.result_ty == 0)
            {
                m_Title.spriteName = "shibai";
            }

            // Resizes the title widget to the size of the sprite just chosen.
            m_Title.MakePixelPerfect();
        }


        if (m_LuckySummary != null)
        {
            // The row is hidden when result_luck is absent, so values from an earlier notice are
            // not left on screen.
            if (response.result_luck != null)
            {
                if (m_LuckySummary.m_Obj != null)
                {
                    m_LuckySummary.m_Obj.SetActive(true);
                }

                if (m_LuckySummary.m_Name != null)
                {
                    m_LuckySummary.m_Name.text = response.result_luck.item_name;
                }


                if (m_LuckySummary.m_Hurt != null)
                {
                    // Damage and percent share one label, e.g. item_damge 12000 and item_percent
                    // 35 give "12000(35%)".
                    m_LuckySummary.m_Hurt.text = string.Format("{0}({1}%)", response.result_luck.item_damge, response.result_luck.item_percent);
                }

                if (m_LuckySummary.m_AwardValue2 != null)
                {
                    m_LuckySummary.m_AwardValue2.text = response.result_luck.item_money.ToString();
                }

                if (m_LuckySummary.m_Award2 != null)
                {
                    m_LuckySummary.m_Award2.spriteName = "tongqian";
                }
            }
            else
            {
                if (m_LuckySummary.m_Obj != null)
                {
                    m_LuckySummary.m_Obj.SetActive(false);
                }
            }
        }



        if (m_MySummary != null)
        {
            // Same show-or-hide rule as the lucky row, driven by result_mine.
            if (response.result_mine != null)
            {
                if (m_MySummary.m_Obj != null)
                {
                    m_MySummary.m_Obj.SetActive(true);
                }

                if (m_MySummary.m_Name != null)
                {
                    m_MySummary.m_Name.text = response.result_mine.item_name;
                }
                if (m_MySummary.m_Hurt != null)
                {
                    m_MySummary.m_Hurt.text = string.Format("{0}({1}%)", response.result_mine.item_damge, response.result_mine.item_percent);
                }

                if (m_MySummary.m_AwardValue2 != null)
                {
                    m_MySummary.m_AwardValue2.text = response.result_mine.item_money.ToString();
                }

                if (m_MySummary.m_Award2 != null)
                {
                    m_MySummary.m_Award2.spriteName = "tongqian";
                }
            }
            else
            {
                if (m_MySummary.m_Obj != null)
                {
                    m_MySummary.m_Obj.SetActive(false);
                }
            }
        }
    }

    private void ShowBattleSummary()
    {
    }

    /// <summary>
    /// Example: shown at Time.time 100.0 with MeleeSummaryTime 3, a click at 102.5 (2.5 &lt; 3) is
    /// ignored and a click at 103.0 proceeds. The dungeon is left before the panel is closed.
    /// </summary>
    private void OnClickLeaveDg()
    {
        if ((UnityEngine.Time.time - mLeaveTime) < Setting.MeleeSummaryTime)
        {
            return;
        }
        Singleton<DungeonManager>.GetInstance().LeaveDungeon();
        GameUIManager.instance.CloseWindowToRollback("boss_summary_panel");
    }
}

/// <summary>
/// One list row; its widgets use the same child names as the fixed rows in CBossSummaryPanel.
/// </summary>
public class BossSummaryItem : UIListItem
{
    public UILabel m_Name;

    public UILabel m_Hurt;

    public UISprite m_Award2;
    public UILabel m_AwardValue2;

    private void Awake()
    {
        m_Name = ObjectCommon.GetChildUILabel(gameObject, "l0");

        m_Hurt = ObjectCommon.GetChildUILabel(gameObject, "l1");

        m_Award2 = ObjectCommon.GetChildUISprite(gameObject, "img1");
        m_AwardValue2 = ObjectCommon.GetChildUILabel(gameObject, "l3");
    }

    /// <summary>
    /// Fills the row from the manager's list at mIndex; a missing list, an index out of range or a
    /// null entry leaves the labels as they were.
    /// </summary>
    public override void OnInitItem()
    {
        List<ZentaRix.PBMsgWorldBossResultItem> workboss_summary_list = Singleton<BossSummaryManager>.GetInstance().GetWorldBossResult();
        if (workboss_summary_list == null)
        {
            return;
        }
        if (mIndex > -1 && mIndex < workboss_summary_list.Count)
        {
            ZentaRix.PBMsgWorldBossResultItem pbMsgWorldBossResultItem = workboss_summary_list[mIndex];
            if (pbMsgWorldBossResultItem == null)
            {
                return;

            }
            if (m_Name != null)
            {
                m_Name.text = pbMsgWorldBossResultItem.item_name;
            }
            if (m_Hurt != null)
            {
                m_Hurt.text = string.Format("{0}({1}%)", pbMsgWorldBossResultItem.item_damge, pbMsgWorldBossResultItem.item_percent);
            }
            if (m_AwardValue2 != null)
            {
                m_AwardValue2.text = pbMsgWorldBossResultItem.item_money.ToString();
            }

            if (m_Award2 != null)
            {
                m_Award2.spriteName = "tongqian";
            }
        }
    }
}

/// <summary>
/// Keeps the most recent world boss result list so that list items can read it without being handed
/// the notice.
/// </summary>
public class BossSummaryManager : Singleton<BossSummaryManager>
{
    private List<ZentaRix.PBMsgWorldBossResultItem> m_WorldBossResultList;

    /// <summary>
    /// A null list is ignored and the previous list is kept; a non-null list is stored by
    /// reference.
    /// </summary>
    public void SetWorldBossResult(List<ZentaRix.PBMsgWorldBossResultItem> list)
    {
        if (list == null)
        {
            return;
        }
        m_WorldBossResultList = list;
    }

    public List<ZentaRix.PBMsgWorldBossResultItem> GetWorldBossResult()
    {
        return m_WorldBossResultList;
    }
}
