/*
 * Provides small widget helpers for the team battle screens. BattleTeamInfo and TeamNodeInfo are
 * plain classes: a parent hands them a GameObject in Init, they look up and cache child widgets by
 * path, and later calls push server data into those cached widgets. RankCrops is a list item whose
 * OnInitItem reads the TeamManager rank list at mIndex and the player's own team, then fills one
 * ranking row. LivenessReward binds one reward slot to an ActivitiesReward config. Its Flush
 * redraws the slot from the award state, and a click fills CommonSelectManager with the reward
 * items and opens a selection window whose callback, OnGetReward, claims the reward or shows a
 * message. Any widget lookup may return null, so every write is guarded.
 */
using UnityEngine;
using ZentaRix;
using FenteDex;
using Common;
using T3Sheets;

/// <summary>
/// Shows one team slot. Init must run before SetInfo, because SetInfo writes only through the mName
/// label that Init caches. While no team is given, or after a null node, the name shows the
/// "WorldLevelNoPlayer" static string.
/// </summary>
class BattleTeamInfo
{
    /// <summary>
    /// 特效加载器
    /// </summary>
    private UIDynamicEffect mBgEffect;
    /// <summary>
    /// 队伍名字
    /// </summary>
    private UILabel mName;
    /// <summary>
    /// 队伍战胜情况
    /// </summary>
    private UILabel mStatus;
    /// <summary>
    /// 战斗状态
    /// </summary>
    private GameObject mFightStatus;

    /// <summary>
    /// 战队信息
    /// </summary>
    public PBFightTableCropsInfo cropsInfo;

    /// <summary>
    /// 加载
    /// </summary>
    public void Init(GameObject go)
    {
        if (null == go)
        {
            return;
        }

        // EventDelegate.Set replaces the handlers already on the button's onClick rather than
        // adding to them, so calling Init again on the same object does not stack callbacks.
        UIButton btn = ObjectCommon.GetChildUIButton(go, "0");
        if (null != btn)
        {
            EventDelegate.Set(btn.onClick, OnClickDel);
        }

        mBgEffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(go, "0/kuang/effect");
        mName = ObjectCommon.GetChildUILabel(go, "0/name");
        if (null != mName)
        {
            // This placeholder name stays until SetInfo receives a non-null team.
            mName.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("WorldLevelNoPlayer");
        }
        mStatus = ObjectCommon.GetChildUILabel(go, "0/wei/label");
        // The fight marker starts hidden, and nothing in this class turns it on again.
        mFightStatus = ObjectCommon.GetChild(go, "0/fight", false);
        if (null != mFightStatus)
        {
            mFightStatus.SetActive(false);
        }
    }

    /// <summary>
    /// 清除数据
    /// </summary>
    public void Clear()
    {
        // Only the cached references are dropped; label texts and scene objects are left as they
        // are, so Init has to run again before this instance is reused.
        mBgEffect = null;
        mStatus = null;
        mName = null;
        mFightStatus = null;
        cropsInfo = null;
    }

    /// <summary>
    /// 点击事件
    /// </summary>
    private void OnClickDel()
    {
    }

    /// <summary>
    /// 赋值
    /// </summary>
    public void SetInfo(PBFightTableCropsInfo node)
    {
        // cropsInfo is stored even when node is null, so readers of the field see the empty state;
        // mStatus is not touched by this method.
        cropsInfo = node;
        if (node == null)
        {
            if (null != mName)
            {
                mName.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("WorldLevelNoPlayer");
            }
            return;
        }
        if (null != mName)
        {
            mName.text = node.crops_name;
        }
    }

}

/// <summary>
/// Shows one member of a team. Init caches the widgets and binds the head sprite and texture to
/// mHeadIcon. InitMemberInfo fills the slot from a member record, and ClearData returns it to the
/// empty look while keeping those bindings.
/// </summary>
class TeamNodeInfo 
{
    /// <summary>
    /// 战队名字
    /// </summary>
    private UILabel mName;
    /// <summary>
    /// 服务器传过来战队的状态
    /// </summary> 
    private UILabel mStatus;
    /// <summary>
    /// 战队图片
    /// </summary>
    private HeadIconBase mHeadIcon = new HeadIconBase();
    /// <summary>
    /// 战队领队需要显示 
    /// </summary>
    private GameObject mFlag;

    /// <summary>
    /// Role id of the member shown in this slot. InitMemberInfo sets it, and Clear and ClearData
    /// reset it to 0.
    /// </summary>
    public uint mRoleID;

    public void Init(GameObject go)
    {
        if (null == go)
        {
            return;
        }
        mName = ObjectCommon.GetChildUILabel(go, "l3");
        UIButton btn = ObjectCommon.GetChildUIButton(go, "button");
        if (null != btn)
        {
            EventDelegate.Set(btn.onClick, OnClickHeadBtn);
        }
        mStatus = ObjectCommon.GetChildUILabel(go, "duanwei_icon/l2");
        UISprite sprite = ObjectCommon.GetChildUISlicedSprite(go, "duanwei_icon/head");
        UITexture texture = ObjectCommon.GetChildUITexture(go, "duanwei_icon/head_tex");
        // mHeadIcon is created with the object, so this check fails only after Clear has set it to
        // null; from then on Init binds no head icon.
        if (mHeadIcon != null)
        {
            mHeadIcon.SetIcon(sprite, texture);
        }
        mFlag = ObjectCommon.GetChild(go, "img", false);
    }

    /// <summary>
    /// Unlike ClearData, Clear also discards mHeadIcon, so head icons stay blank on this instance
    /// even if Init runs again; use ClearData to only reset what is displayed.
    /// </summary>
    public void Clear()
    {
        mStatus = null;
        mName = null;
        if (mHeadIcon != null)
        {
            mHeadIcon.Clear();
            mHeadIcon = null;
        }
        mFlag = null;
        mRoleID = 0;
    }

    public void ClearData()
    {
        if (null != mStatus)
        {
            mStatus.text = string.Empty;
        }
        if (null != mName)
        {
            mName.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("WorldLevelNoPlayer");
        }

        if (mHeadIcon != null)
        {
            mHeadIcon.Clear();
        }
        if (null != mFlag)
        {
            mFlag.SetActive(false);
        }
        mRoleID = 0;
    }

    /// <summary>
    /// matserId is compared with the member's role_id to decide whether the leader flag shows, e.g.
    /// matserId 1001 and node.role_id 1001 turn the flag on, while 1002 hides it. A null node falls
    /// back to ClearData.
    /// </summary>
    public void InitMemberInfo(PBCropsMemberInfo node, uint matserId)
    {
        if (node == null)
        {
            ClearData();
            return;
        }
        if (mHeadIcon != null)
        {
            mHeadIcon.SetIconData(node.char_gender, node.char_role, node.head_icon);
        }
        if (null != mName)
        {
            mName.text = node.char_name;
        }
        if (null != mFlag)
        {
            mFlag.SetActive(node.role_id == matserId);
        }
        mRoleID = node.role_id;
    }

    /// <summary>
    /// The text is written as given; the caller formats it.
    /// </summary>
    public void SynStatus(string str)
    {
        if (null != mStatus)
        {
            mStatus.text = str;
        }
    }

    private void OnClickHeadBtn()
    {
    }
}

/// <summary>
/// One row of the team ranking list. Awake caches the child widgets, and OnInitItem fills them from
/// the TeamManager rank list entry at this item's mIndex.
/// </summary>
public class RankCrops : UIListItem
{

    /// <summary>
    /// 战队排行
    /// </summary>
    private UILabel mRankName;
    /// <summary>
    /// 图片
    /// </summary>
    private UISprite mRankImg;

    /// <summary>
    /// 段位图片
    /// </summary>
    private UISprite mDuanweiImg;

    /// <summary>
    /// 战队名字
    /// </summary>
    private NewUIRichLabel mTeamName;

    /// <summary>
    /// 战队得分
    /// </summary>
    private UILabel mPingFen;

    /// <summary>
    /// 战队宠物战斗力
    /// </summary>
    private UILabel mPetPower;

    /// <summary>
    /// 背景
    /// </summary>
    private UISprite mBg;

    /// <summary>
    /// Sprite names for the rank-1, rank-2 and rank-3 badges; myBg and otBg are the row backgrounds
    /// for the player's own team and for other teams.
    /// </summary>
    private string DiYi = "diyiming";

    private string DiEr = "dierming";

    private string DiTh = "disanming";

    private string myBg = "xuanzhong";

    private string otBg = "weixuanzhong";

    void Awake()
    {
        mRankName = ObjectCommon.GetChildUILabel(gameObject, "name");
        mRankImg = ObjectCommon.GetChildUISprite(gameObject, "img");
        mDuanweiImg = ObjectCommon.GetChildUISprite(gameObject, "duanwei_icon");
        mTeamName = ObjectCommon.GetChildNewUIRichLabel(gameObject, "l1");
        mPingFen = ObjectCommon.GetChildUILabel(gameObject, "l2");
        mPetPower = ObjectCommon.GetChildUILabel(gameObject, "l3");
        mBg = ObjectCommon.GetChildUISprite(gameObject, "bg");
    }

    void OnDestroy()
    {
        mRankName = null;
        mRankImg = null;
        mDuanweiImg = null;
        mTeamName = null;
        mPingFen = null;
        mPetPower = null;
        mBg = null;
    }

    public override void OnInitItem()
    {
        var lsit = Singleton<TeamManager>.GetInstance().GetRankCropsList();
        if (lsit == null)
        {
            return;
        }
	    // A null list, an index outside the list, or a null entry returns without clearing, so the
	    // row keeps whatever it showed before.
	    if (mIndex > -1 && mIndex < lsit.Count)
	    {
	        var data = lsit[mIndex];

	        if (data == null)
	        {
	            return;
	        }

	        // For ranks of 3 or lower the number label is emptied and a badge sprite shows
	        // instead. Rank 1 and rank 2 get their own sprites, and any other rank of 3 or lower
	        // falls to the else branch and gets DiTh.
	        if (data.rank <= 3)
	        {
	            if (null != mRankName)
	            {
	                mRankName.text = string.Empty;
	            }
	            if (null != mRankImg)
	            {
	                if (data.rank == 1)
	                {
	                    mRankImg.spriteName = DiYi;
	                }
	                else if (data.rank == 2)
	                {
	                    mRankImg.spriteName = DiEr;
	                }
	                else
	                {
	                    mRankImg.spriteName = DiTh;
	                }
	                mRankImg.gameObject.SetActive(true);
	            }
	        }
	        else
	        {
	            if (null != mRankImg)
	            {
	                mRankImg.gameObject.SetActive(false);
	            }
	            if (null != mRankName)
	            {
	                // Ranks above 3 hide the badge and format the "rank_rank" string with the rank
	                // as {0}, e.g. rank 12 fills {0} with 12.
	                mRankName.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("rank_rank"), data.rank);
	            }
	        }

            // The row is highlighted with myBg only when its crops_id equals the player's own
            // team. When the player has no team, every row uses otBg.
            PBCropsInfo info = Singleton<TeamManager>.GetInstance().GetMyCrops();
            if (info == null)
            {
                if (null != mBg)
                {
                    mBg.spriteName = otBg;
                }
            }
            else
            {
                if (info.crops_id == data.crops_id)
                {
                    if (null != mBg)
                    {
                        mBg.spriteName = myBg;
                    }
                }
                else
                {
                    if (null != mBg)
                    {
                        mBg.spriteName = otBg;
                    }
                }
            }

	        if (null != mTeamName)
	        {
	            mTeamName.text = data.crops_name;
	        }
	        if (null != mPingFen)
	        {
	            mPingFen.text = data.score.ToString();
	        }
	        if (null != mPetPower)
	        {
	            mPetPower.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("Pet_Tooltip_Score"), data.battle_score);
	        }

	        if (null != mDuanweiImg)
	        {
	            // rank_grade is appended to a sprite name, e.g. grade 3 gives "duanwei3".
	            mDuanweiImg.spriteName = string.Format("duanwei{0}", data.rank_grade);
	        }
	    }
	}

}

/// <summary>
/// One liveness reward slot. Init must run first to cache the widgets and the config; Flush redraws
/// the slot from the current award state, and clicking the slot opens the reward preview.
/// </summary>
class LivenessReward
{
    private ActivitiesReward mRewardCfg;
    private int mIndex;
    private UILabel mLabelLiveness;
    private UISprite mBgSp;
    private UIButton mAwardBtn;
    private UIDynamicEffect m_DymicEffect;
    private UIGameItemEx2 m_ItemEx;
    private GameObject m_FinishGo;
    public GameObject mObj;
    private System.Text.StringBuilderEx mStrBuilder = new System.Text.StringBuilderEx(32);

    public void Init(GameObject obj, int index, ActivitiesReward rewardConf)
    {
        // If Init returns here, mRewardCfg stays null, and Flush, OnClick and OnGetReward then all
        // return without doing anything.
        if (obj == null || mStrBuilder == null || rewardConf == null)
        {
            return;
        }
        mObj = obj;

        mRewardCfg = rewardConf;

        mIndex = index;

        mLabelLiveness = ObjectCommon.GetChildUILabel(obj, "l_10");
        if (mLabelLiveness != null)
        {
            mLabelLiveness.text = string.Empty;
        }
        // The button is the slot object itself, and its background sprite is looked up under it as
        // "bg".
        mAwardBtn = obj.GetComponent<UIButton>();
        if (mAwardBtn != null)
        {
            mBgSp = ObjectCommon.GetChildUISprite(mAwardBtn.gameObject, "bg");
            EventDelegate.Set(mAwardBtn.onClick, OnClick);
        }
        m_ItemEx = ObjectCommon.AddChildComponent<UIGameItemEx2>(obj, "it");
        m_DymicEffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(obj, "effect");
        m_FinishGo = ObjectCommon.GetChild(obj, "Finish", false);
        if (m_FinishGo != null)
        {
            m_FinishGo.SetActive(false);
        }
    }

    private void OnClick()
    {
        if (mRewardCfg == null || mRewardCfg.mRewardList == null)
        {
            return;
        }

        // The shared selection list is cleared first, so items from a previously clicked slot do
        // not carry over. Null entries and sheet names that do not resolve to an ItemSheet are
        // skipped.
        Singleton<CommonSelectManager>.GetInstance().ClearItemSheetsInfo();
        for (int i = 0; i < mRewardCfg.mRewardList.Count; ++i)
        {
            if (mRewardCfg.mRewardList[i] == null)
            {
                continue;
            }
            var sheet = Singleton<SheetManager>.GetInstance().GetSheetByName(mRewardCfg.mRewardList[i].mSheetName) as ItemSheet;
            if (sheet == null)
            {
                continue;
            }

            Singleton<CommonSelectManager>.GetInstance().AddItemSheetInfo(sheet, mRewardCfg.mRewardList[i].mCount);
        }

        // The window opens only if at least one item resolved. The flag given to InitSelectInfo is
        // true exactly when the award state is e_Reward_Normal.
        if (Singleton<CommonSelectManager>.GetInstance().GetItemSheets() != null && Singleton<CommonSelectManager>.GetInstance().GetItemSheets().Count > 0)
        {
            bool isReceived = Singleton<TeamManager>.GetInstance().GetAwardState(mRewardCfg.mId) == ELivenessAwardState.e_Reward_Normal;
            Singleton<CommonSelectManager>.GetInstance().InitSelectInfo(CommonSelectType.CST_LivenessGift, OnGetReward, "liveness_title", isReceived);
            GameUIManager.instance.ShowWindow("skill_select_panel");
        }
    }

    /// <summary>
    /// Runs as the selection window's callback. It reads the award state again at that moment
    /// instead of relying on the state at click time.
    /// </summary>
    void OnGetReward(object param = null)
    {
        if (mRewardCfg == null)
        {
            return;
        }
        ELivenessAwardState state = Singleton<TeamManager>.GetInstance().GetAwardState(mRewardCfg.mId);
       
        switch (state)
        {
            case ELivenessAwardState.e_Reward_Normal:
                // The request carries mIndex, the slot's position, not mRewardCfg.mId.
                T3MsgHandle.MsgTeam.SendLivenessGetRewardRequest(mIndex);
                break;
            case ELivenessAwardState.e_Reward_NotEnough:
                int curLiveness = Singleton<TeamManager>.GetInstance().CurAllLiveness;

                if (mStrBuilder == null)
                {
                    break;
                }
                // The builder is reused by resetting Length. For example, with mLiveness 100,
                // current liveness 60 and mIndex 2, the format receives {0}=40 missing points and
                // {1}=3 as the one-based slot number.
                mStrBuilder.Length = 0;
                mStrBuilder.AppendFormat(T3StringManager.StringManagerParser.instance().GetStaticStringVal("CheckLiveness"), mRewardCfg.mLiveness - curLiveness, mIndex+1);
                Singleton<Common.MessageCodeMgr>.GetInstance().ShowClauseText(mStrBuilder.ToString());
                break;
            case ELivenessAwardState.e_Reward_Received:
                Singleton<Common.MessageCodeMgr>.GetInstance().ShowClauseText(T3StringManager.StringManagerParser.instance().GetStaticStringVal("GetLivenessGift"));
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Call after the award state changes. The Finish mark shows only when the reward is received,
    /// and the effect is active only when the state is e_Reward_Normal, although OnPlay is called
    /// in every case.
    /// </summary>
    public void Flush()
    {
        if (mRewardCfg == null)
        {
            return;
        }

        ELivenessAwardState state = Singleton<TeamManager>.GetInstance().GetAwardState(mRewardCfg.mId);

        bool isGet = state == ELivenessAwardState.e_Reward_Received;
        if (m_FinishGo != null)
        {
            m_FinishGo.SetActive(isGet);
        }

        if (mBgSp != null)
        {
            mBgSp.spriteName = mRewardCfg.mBgSpriteName;
        }

        if (m_DymicEffect != null)
        {
            m_DymicEffect.gameObject.SetActive(state == ELivenessAwardState.e_Reward_Normal);
            m_DymicEffect.OnPlay();
        }

        if (m_ItemEx != null)
        {
            var sheet = Singleton<SheetManager>.GetInstance().GetItemSheet(mRewardCfg.mItemSheet);
            m_ItemEx.SetSheet(sheet, false);
        }

        if (mLabelLiveness != null)
        {
            mLabelLiveness.text = mRewardCfg.mLiveness.ToString();
        }
    }
}
