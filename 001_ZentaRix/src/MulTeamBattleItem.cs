/*
 * Shows one entry of the crop (team) list in the multi-team battle panel, reading
 * CTeamBattleMultipsPanel.mCropslist at this row's index. An entry with crops_id 0 switches the
 * row to its NoTeam view, whose create button opens the team creation window. Any other entry
 * shows the team's name, leader, member bar, grade icon and a background that marks the player's
 * own crop. The detail button asks the server for that crop's info.
 */
using UnityEngine;
using Common;
using ZentaRix;
using FenteDex;

public class MulTeamBattleItem : UIListItem
{
    #region init ui
    private void Awake()
    {
        mTeamName = ObjectCommon.GetChildUIRichLabel(gameObject, "Team/team_name");
        mTeamLeaderName = ObjectCommon.GetChildUILabel(gameObject, "Team/team_leader_name");
        mGrade = ObjectCommon.GetChildUISprite(gameObject, "Team/team_icon");

        mDetailBtn = ObjectCommon.GetChildUIButton(gameObject, "Team/btn");
        if (null != mDetailBtn)
        {
            EventDelegate.Set(mDetailBtn.onClick, OnClickDetailBtn);
        }
        mSelectGo = ObjectCommon.GetChild(gameObject, "Team/select", false);
        if (mSelectGo != null)
        {
            mSelectGo.SetActive(false);
        }

        mTeamNumSlider = ObjectCommon.GetChildUISlider(gameObject, "Team/Bar0");
        if (mTeamNumSlider != null)
        {
            mTeamNumLabel = ObjectCommon.GetChildUILabel(mTeamNumSlider.gameObject, "Label");
        }

        mTeamObj = ObjectCommon.GetChild(gameObject, "Team", false);
        mNoTeamObj = ObjectCommon.GetChild(gameObject, "NoTeam", false);

        createTeamBtn = ObjectCommon.GetChildUIButton(gameObject, "NoTeam/btn");
        if (null != createTeamBtn)
        {
            EventDelegate.Set(createTeamBtn.onClick, OnClickCreate);
        }

        mBg = ObjectCommon.GetChildUISprite(gameObject, "bg");
    }
    #endregion

    #region data
    /// <summary>
    /// Member counts are shown against this fixed capacity of 4.
    /// </summary>
    const int MAXMEM = 4;
    #endregion

    #region logic
    UIRichLabel mTeamName = null;
    UILabel mTeamLeaderName = null;
    UISprite mGrade = null;
    UIButton mDetailBtn = null;
    GameObject mSelectGo = null;

    UISlider mTeamNumSlider = null;
    UILabel mTeamNumLabel = null;

    private GameObject mTeamObj = null;
    private GameObject mNoTeamObj = null;

    private PBCropsInfo node = null;
    private UIButton createTeamBtn = null;

    private UISprite mBg = null;
    private string myBg = "xuanzhong";
    private string otBg = "weixuanzhong";
    void OnDestroy()
    {
        mTeamName = null;
        mTeamLeaderName = null;
        mGrade = null;
        mDetailBtn = null;
        mSelectGo = null;

        mTeamNumSlider = null;
        mTeamNumLabel = null;

        mTeamObj = null;
        mNoTeamObj = null;

        node = null;
        createTeamBtn = null;

        mBg = null;
    }

    public override void OnInitItem()
    {
		if(CTeamBattleMultipsPanel.mCropslist == null)
		{
			return ;
		}

		// An index outside the list, or a null list or entry, leaves the row exactly as it was.
		if(mIndex > -1 && mIndex < CTeamBattleMultipsPanel.mCropslist.Count)
		{
			node = CTeamBattleMultipsPanel.mCropslist[mIndex];
			if(node == null)
			{
				return ;
			}
			if(node.crops_id == 0)
			{
				if(null != mTeamObj)
					mTeamObj.SetActive(false);
				if(null != mNoTeamObj)
					mNoTeamObj.SetActive(true);

				if(CTeamBattleMultipsPanel.mCurrentActivitySheet != null 
				   && CTeamBattleMultipsPanel.mCurrentActivitySheet.sheetID != null)
				{
					int instanceLv = FenteDex.Singleton<ActivityManager>.GetInstance().GetActiveOpenLevel(
						CTeamBattleMultipsPanel.mCurrentActivitySheet.sheetID.ID, 
						string.Empty);

					UserEntity user = FenteDex.Singleton<EntityManager>.GetInstance().GetUserEntity();
					if (user == null)
					{
						return;
					}
					// The create button is enabled only when the player's level is at least the
					// activity's open level; this check is skipped when no activity sheet is set.
					bool enabled = user.GetLevelValue() >= instanceLv ? true : false;
					if(null != createTeamBtn)createTeamBtn.enabled = enabled;

				}
			}
			else 
			{
				if(null != mTeamObj)
					mTeamObj.SetActive(true);
				if(null != mNoTeamObj)
					mNoTeamObj.SetActive(false);
				//chang name
				if (null != mTeamName)
				{
					mTeamName.text = node.crops_name;
				}
				//leader change name
				if (null != mTeamLeaderName)
				{
					mTeamLeaderName.text = node.master_name;
				}
				//member count
				if (null != mTeamNumLabel && node.member != null)
				{
					// With 3 members the label reads "3/4" and the slider below is set to 0.75.
					mTeamNumLabel.text = string.Format("{0}/{1}", node.member.Count.ToString(), MAXMEM.ToString());
				}
				//number
				if (null != mTeamNumSlider && node.member != null)
				{
					mTeamNumSlider.value = node.member.Count / (MAXMEM * 1.0f);
				}
				//grade
				if(null != mGrade)
				{
					// The grade sprite is "duanwei" followed by rank_grade, so grade 2 selects
					// "duanwei2".
					mGrade.spriteName = string.Format("duanwei{0}",node.rank_grade);
				}
				//mybg
				PBCropsInfo my = FenteDex.Singleton<TeamManager>.GetInstance().GetMyCrops();
				// The selected background marks the crop whose id equals the player's own; every
				// other entry, including all entries when the player has no crop, gets the
				// unselected one.
				if(my == null)
				{
					if(null != mBg)
					{
						mBg.spriteName = otBg;
					}
				}
				else
				{
					if(my.crops_id == node.crops_id)
					{
						if(null != mBg)
						{
							mBg.spriteName = myBg;
						}
					}
					else
					{
						if(null != mBg)
						{
							mBg.spriteName = otBg;
						}
					}
				}
			}


		}
        
    }

    void OnClickDetailBtn()
    {
        if (node == null)
        {
            return;
        }
        //request message for detail info
        T3MsgHandle.MsgTeam.SendCropsInfoRequest(node.crops_id);
 
    }

    public override void SetSelect(bool state)
    {
        // Only the select marker is toggled; unlike CTargetActiveItem, no selection flag is kept.
        if (null != mSelectGo)
        {
            mSelectGo.SetActive(state);
        }
    }

    void OnClickCreate()
    {
        // Clears TeamManager.mCurCrops before opening "activity_teambattleteam_panel".
        FenteDex.Singleton<TeamManager>.GetInstance().mCurCrops = null;
        GameUIManager.instance.ShowWindow("activity_teambattleteam_panel", true, null, null);
    }

    #endregion
}
