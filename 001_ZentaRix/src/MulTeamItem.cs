/*
 * Shows one team as a row in a team list and lets the player apply to it or leave it. OnInitItem
 * reads the record at mIndex from TeamManager's activity team list and fills the name, camp, level
 * and a member bar. It then decides whether the row is the player's own team, which sets
 * m_InMyTeam, the select marker and the button text. Both that decision and OnClickApplyBtn follow
 * the same three cases, read from CActivityMulTipPanel's static fields: no current activity sheet,
 * an activity outside a PVE span, or a PVE span. Awake must run before OnInitItem so the cached
 * widgets exist; any widget not found is skipped without error.
 */
using UnityEngine;
using T3Sheets;
using FenteDex;
using ZentaRix;

/// <summary>
/// List row whose state is rebuilt by OnInitItem each time the list binds it to an index.
/// </summary>
public class MulTeamItem : UIListItem
{
    private UIRichLabel m_TeamNameLabel;
    private UILabel m_CampLabel;
    private UIButton m_ApplyBtn;
    private UILabel m_TeamLevelLabel;
    private UISlider m_TeamNumSlider;
    private UILabel m_TeamNumLabel;
    private UILabel m_ApplyLabel;
    /// <summary>
    /// Team record bound by the last successful OnInitItem; both click handlers read it.
    /// </summary>
    private PBMsgTeamInfo m_ItemInfo;
    private GameObject m_SelectGo;
    private UISprite m_BgSprite;

    /// <summary>
    /// Decides whether the button leaves or applies. Only OnInitItem sets it, and only when the
    /// button has a label, so without one it stays false.
    /// </summary>
    private bool m_InMyTeam;

	// Use this for initialization
	private void Awake ()
	{
        m_TeamNameLabel = ObjectCommon.GetChildUIRichLabel(this.gameObject, "team_name");
        m_CampLabel = ObjectCommon.GetChildUILabel(this.gameObject, "job");
        m_TeamLevelLabel = ObjectCommon.GetChildUILabel(this.gameObject, "lv");

        m_ApplyBtn = ObjectCommon.GetChildUIButton(this.gameObject, "btn");
        if (m_ApplyBtn != null)
        {
            m_ApplyLabel = ObjectCommon.GetChildUILabel(m_ApplyBtn.gameObject, "Label");
            // EventDelegate.Set replaces any existing onClick handlers, so binding again does not
            // stack callbacks.
            EventDelegate.Set(m_ApplyBtn.onClick, OnClickApplyBtn);
        }

        if (this.gameObject != null)
        {
            // A UIButton on the row's own root makes a tap anywhere on the row select it, separate
            // from the apply button.
            UIButton tmpBtn = this.gameObject.GetComponent<UIButton>();
            if (tmpBtn != null)
            {
                EventDelegate.Set(tmpBtn.onClick, OnClickSlect);
            }
        }

	    m_TeamNumSlider = ObjectCommon.GetChildUISlider(this.gameObject, "Bar0");
        if (m_TeamNumSlider != null)
        {
            m_TeamNumLabel = ObjectCommon.GetChildUILabel(m_TeamNumSlider.gameObject, "Label");
        }

        // The marker starts hidden and is shown only when OnInitItem finds the row is the player's
        // team.
        m_SelectGo = ObjectCommon.GetChild(this.gameObject, "select", false);
        if (m_SelectGo != null)
        {
            m_SelectGo.SetActive(false);
        }

        m_BgSprite = ObjectCommon.GetChildUISprite(this.gameObject,"bg");
	}

    public override void OnInitItem()
    {
        TeamManager.ActivityTeamInfo activitySheet = Singleton<TeamManager>.GetInstance().mActivityTeamInfo;
        // An index past the end of the list or a null entry returns early, so the row is not
        // activated and keeps whatever it showed before.
        if (activitySheet == null || activitySheet.mActivityTeamInfoList == null || mIndex >= activitySheet.mActivityTeamInfoList.Count ||
            activitySheet.mActivityTeamInfoList[mIndex] == null)
        {
            return;
        }
        this.gameObject.SetActive(true);

        m_ItemInfo = activitySheet.mActivityTeamInfoList[mIndex];
        if (m_ItemInfo == null)
        {
            return;
        }

        if (m_TeamNameLabel != null)
        {
            m_TeamNameLabel.text = m_ItemInfo.leader_name;
        }

        if (m_CampLabel != null)
        {
            // The numeric camp is cast to Common.ESSCampType and the enum member's name is used as
            // the string lookup key.
            m_CampLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal(((Common.ESSCampType)m_ItemInfo.leader_camp).ToString());
        }

        if (m_TeamLevelLabel != null)
        {
            m_TeamLevelLabel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("BuildLv"), m_ItemInfo.leader_level);
        }

        if (m_TeamNumSlider != null && m_TeamNumLabel!=null)
        {
            // Capacity is fixed at 4; for example 3 members gives slider value 0.75 and label
            // "3/4".
            int totalNum = 4;
            int teamMemberNum = 0;
            ActivityEntrySheet tmpActivity = CActivityMulTipPanel.m_CurrentActivitySheet;
            if (tmpActivity == null)
            {
                teamMemberNum = m_ItemInfo.member_num;
            }
            else
            {
                // Outside a PVE span the server record's member_num is shown; inside one, the
                // player's current match uses TeamManager's live match count instead.
                if (!Singleton<ActivityManager>.GetInstance().IsPVESpan((uint)tmpActivity.GetCounterType(), CActivityMulTipPanel.m_CurSelDungeonSheetID))
                {
                    teamMemberNum = m_ItemInfo.member_num;
                }
                else
                {
                    if (Singleton<TeamManager>.GetInstance().GetCurMatchId() == m_ItemInfo.team_id)
                    {
                        teamMemberNum = (int)Singleton<TeamManager>.GetInstance().GetCurMatchNum();
                    }
                    else
                    {
                        teamMemberNum = m_ItemInfo.member_num;
                    }
                }
            }
            
            // Both operands are cast to float so the ratio is not truncated to 0 by integer
            // division.
            m_TeamNumSlider.value = ((float)teamMemberNum) / ((float)totalNum);
            m_TeamNumLabel.text = string.Format("{0}/{1}", teamMemberNum, totalNum);
        }

        if (m_ApplyLabel != null)
        {
            ActivityEntrySheet tmpActivity = CActivityMulTipPanel.m_CurrentActivitySheet;
            // With no activity sheet, or an activity outside a PVE span, the row counts as the
            // player's team when its leader id equals TeamManager's leader id.
            if (tmpActivity == null)
            {
                if (Singleton<TeamManager>.GetInstance().getLeaderId() == m_ItemInfo.leader_full_id)
                {
                    m_InMyTeam = true;
                    if (m_SelectGo != null)
                    {
                        m_SelectGo.SetActive(true);
                    }
                    m_ApplyLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("QuestLevel");
                }
                else
                {
                    m_InMyTeam = false;
                    if (m_SelectGo != null)
                    {
                        m_SelectGo.SetActive(false);
                    }
                    m_ApplyLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Friend_Apply");
                }
            }
            else
            {
                if (!Singleton<ActivityManager>.GetInstance().IsPVESpan((uint)tmpActivity.GetCounterType(), CActivityMulTipPanel.m_CurSelDungeonSheetID))
                {
                    if (Singleton<TeamManager>.GetInstance().getLeaderId() == m_ItemInfo.leader_full_id)
                    {
                        m_InMyTeam = true;
                        if (m_SelectGo != null)
                        {
                            m_SelectGo.SetActive(true);
                        }
                        m_ApplyLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("QuestLevel");
                    }
                    else
                    {
                        m_InMyTeam = false;
                        if (m_SelectGo != null)
                        {
                            m_SelectGo.SetActive(false);
                        }
                        m_ApplyLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Friend_Apply");
                    }
                }
                else
                {
                    // In a PVE span, membership is decided by the current match id matching this
                    // row's team_id rather than by leader id.
                    if (Singleton<TeamManager>.GetInstance().GetCurMatchId() == m_ItemInfo.team_id)
                    {
                        m_InMyTeam = true;
                        if (m_SelectGo != null)
                        {
                            m_SelectGo.SetActive(true);
                        }
                        m_ApplyLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("QuestLevel");
                    }
                    else
                    {
                        m_InMyTeam = false;
                        if (m_SelectGo != null)
                        {
                            m_SelectGo.SetActive(false);
                        }
                        m_ApplyLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Friend_Apply");
                    }
                }
            }
            
        }

        // Highlight follows the list's selected index, so a rebound row shows the selection for
        // its new index.
        if (mIndex == mSelectIndex)
        {
            SetSelect(true);
        }
        else
        {
            SetSelect(false);
        }
    }

    private void OnClickSlect()
    {
        // The record is stored on the panel before the list selection changes, so code reacting to
        // the selection can already read it.
        CActivityMulTipPanel.m_CurItemInfo = m_ItemInfo;
        if (this.listView != null)
        {
            this.listView.SetSelectByIndex(mIndex);
        }
    }

    private void OnClickApplyBtn()
    {
        if (m_ItemInfo == null)
        {
            return;
        }

        ActivityEntrySheet tmpActivity = CActivityMulTipPanel.m_CurrentActivitySheet;
        // Same three-way split as OnInitItem, so the action matches the label the row shows.
        if (tmpActivity == null)
        {
            if (m_InMyTeam)
            {
                // m_InMyTeam was set when the row was bound, so this leaves the team even if
                // membership changed since then.
                Singleton<TeamManager>.GetInstance().LeaveTeam();
            }
            else
            {
                // A player already in a team must confirm first; only the confirmed path passes
                // true to ApplyTeam.
                if (Singleton<TeamManager>.GetInstance().IsInTeam())
                {
                    Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(T3StringManager.StringManagerParser.instance().GetStaticStringVal("ActiveTeamTip"), delegate()
                        {
                            Singleton<TeamManager>.GetInstance().ApplyTeam(m_ItemInfo.leader_full_id,true);
                        }, null);
                }
                else
                {
                    Singleton<TeamManager>.GetInstance().ApplyTeam(m_ItemInfo.leader_full_id);
                }

                
            }
        }
        else
        {
            if (!Singleton<ActivityManager>.GetInstance().IsPVESpan((uint)tmpActivity.GetCounterType(),CActivityMulTipPanel.m_CurSelDungeonSheetID))
            {
                if (m_InMyTeam)
                {
                    Singleton<TeamManager>.GetInstance().LeaveTeam();
                }
                else
                {
                    if (Singleton<TeamManager>.GetInstance().IsInTeam())
                    {
                        Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(T3StringManager.StringManagerParser.instance().GetStaticStringVal("ActiveTeamTip"), delegate()
                            {
                                Singleton<TeamManager>.GetInstance().ApplyTeam(m_ItemInfo.leader_full_id,true);
                            }, null);
                    }
                    else
                    {
                        Singleton<TeamManager>.GetInstance().ApplyTeam(m_ItemInfo.leader_full_id);
                    }
                }
            }
            else
            {
				// Read once and captured by the callback below, so the request uses the dungeon
				// selected at click time.
				uint sheetId =CActivityMulTipPanel.m_CurSelDungeonSheetID;
                if (m_InMyTeam)
                {
                    // Leaving a PVE match goes through a direct message with the dungeon, counter
                    // type and team id, then clears ActivityManager's open dungeon id to 0.
                    T3MsgHandle.MsgTeam.SendPveMatchLeaveRequest(sheetId,
                        (uint)tmpActivity.GetCounterType(),
                        m_ItemInfo.team_id);

                    ActivityManager.m_OpenDungeonSheetId = 0;
                }
                else
                {
                    if (Singleton<TeamManager>.GetInstance().IsInTeam())
                    {
                        // Here the delegate reads m_CurSelDungeonSheetID again when confirmed,
                        // while sheetId and tmpActivity keep their click-time values.
                        Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(T3StringManager.StringManagerParser.instance().GetStaticStringVal("ActiveSpTeamTip"), delegate()
						{
                            T3MsgHandle.MsgTeam.SendPveMatchApplyRequest(sheetId,
								(uint)tmpActivity.GetCounterType(),
                                m_ItemInfo.team_id);

                            ActivityManager.m_OpenDungeonSheetId = CActivityMulTipPanel.m_CurSelDungeonSheetID;
                        }, null);
                    }
                    else
                    {
                        T3MsgHandle.MsgTeam.SendPveMatchApplyRequest(sheetId,
							(uint)tmpActivity.GetCounterType(),
                            m_ItemInfo.team_id);

                        // Recording the open dungeon id right after the apply request mirrors the
                        // reset to 0 on leave.
                        ActivityManager.m_OpenDungeonSheetId = CActivityMulTipPanel.m_CurSelDungeonSheetID;
                    }
                }
            }
        }
    }

    public override void SetSelect(bool state)
    {

        if (m_BgSprite != null)
        {
            // Only the background sprite changes with selection; the select marker is controlled
            // by membership in OnInitItem, not here.
            m_BgSprite.spriteName = state ? "xuanzhong":"weixuanzhong";
        }
    }
}
