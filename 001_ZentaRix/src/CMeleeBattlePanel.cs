/*
 * Shows the live state of a guild battle. Everything it shows comes from CrossGroupManager.
 * FlushBattle draws it once when the panel is shown and again on each GEIMBattleMemberSync while
 * the panel is open. The camp loop writes each camp into the blue or red label pair. The ranking
 * list is rebuilt with one MeleeRankInfo row per member, and each row fetches its own member by
 * index. The player's own rank and score fill the two labels under the list.
 */
using System.Collections.Generic;
using UnityEngine;
using ZentaRix;

/// <summary>
/// 帮战大乱斗: the guild battle's window, which the main window opens in its quest tracker's place
/// on the battle's map. It shows what CrossGroupManager keeps of the battle's member sync: the
/// camps' scores against the config's win score (the blue camp, IsBlueKillCamp, on the left), the
/// members' kill ranking and the player's place in it, again on each sync (GEIMBattleMemberSync).
/// </summary>
public class CMeleeBattlePanel : GameUIPanelBase
{
    private UILabel mBlueName = null;
    private UILabel mBlueScore = null;
    private UILabel mRedName = null;
    private UILabel mRedScore = null;
    private UIListView mRankList = null;
    private UILabel mMyRank = null;
    private UILabel mMyScore = null;
    /// <summary>
    /// True while FlushBattle is registered for the sync event, so it is never added or removed
    /// twice.
    /// </summary>
    private bool mEveListen = false;

    void Awake()
    {
        // If "Anchor/Window" is missing, every label stays null and FlushBattle's null checks skip
        // all drawing.
        GameObject pGo = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (null == pGo)
            return;
        mBlueName = ObjectCommon.GetChildUILabel(pGo, "blue/l1");
        mBlueScore = ObjectCommon.GetChildUILabel(pGo, "blue/l2");
        mRedName = ObjectCommon.GetChildUILabel(pGo, "red/l1");
        mRedScore = ObjectCommon.GetChildUILabel(pGo, "red/l2");
        mRankList = ObjectCommon.GetChildUIListView(pGo, "lv1/listview/ListView");
        mMyRank = ObjectCommon.GetChildUILabel(pGo, "lv1/l1");
        mMyScore = ObjectCommon.GetChildUILabel(pGo, "lv1/l2");
    }

    public override void OnShow(object showParam = null)
    {
        SetEventListen(true);
        // FlushBattle does not read its event argument, so passing null here draws the current
        // state right away instead of waiting for the next sync.
        FlushBattle(null);
    }

    public override void OnClose()
    {
        SetEventListen(false);
    }

    private void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }
        if (bListen)
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEIMBattleMemberSync, FlushBattle);
        }
        else
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEIMBattleMemberSync, FlushBattle);
        }
        mEveListen = bListen;
    }

    private void FlushBattle(ClientEvent eve)
    {
        CrossGroupManager manager = FenteDex.Singleton<CrossGroupManager>.GetInstance();
        List<PBIMBattleCampInfo> camps = manager.GetCampScoreList();
        // The null test sits in the loop condition, so a null camp list just draws no camps.
        for (int i = 0; camps != null && i < camps.Count; i++)
        {
            if (null == camps[i])
            {
                continue;
            }
            // Each camp goes to the blue or red side. If two camps fall on the same side, the
            // later one in the list is what stays shown.
            bool blue = manager.IsBlueKillCamp(camps[i].camp_id);
            UILabel nameLab = blue ? mBlueName : mRedName;
            UILabel scoreLab = blue ? mBlueScore : mRedScore;
            if (null != nameLab)
                nameLab.text = camps[i].guild_name;
            if (null != scoreLab)
                scoreLab.text = string.Format("{0}/{1}", camps[i].score, manager.GetMaxBattleScore());
        }

        List<PBMemberSync> members = manager.GetCurKillRankList();
        if (null != mRankList)
        {
            mRankList.Clear();
            // A null member list gives zero rows. Every row asks the manager for its member by
            // index, so the list is rebuilt here on each sync.
            mRankList.AddItem<MeleeRankInfo>(members == null ? 0 : members.Count, false);
        }

        int myRank = 0;
        // The player's place comes back through myRank. When no entry comes back, both labels are
        // blanked instead of showing a stale rank.
        PBMemberSync mine = manager.GetCurMyKillData(ref myRank);
        if (null != mMyRank)
            mMyRank.text = null == mine ? string.Empty : myRank.ToString();
        if (null != mMyScore)
            mMyScore.text = null == mine ? string.Empty : mine.area_score.ToString();
    }
}

/// <summary>
/// A row of the guild battle's kill ranking: the member at mIndex, his place, name and score.
/// </summary>
class MeleeRankInfo : UIListItem
{
    /// <summary>
    /// Each row reads its member from CrossGroupManager through mIndex, not from data passed into
    /// it.
    /// </summary>
    ExUIRichLabel rankLabel = null;
    ExUIRichLabel nameLabel = null;
    ExUIRichLabel scoreLabel = null;

    void Awake()
    {
        rankLabel = ObjectCommon.GetChildExUIRichLabel(gameObject, "rl0");
        nameLabel = ObjectCommon.GetChildExUIRichLabel(gameObject, "rl1");
        scoreLabel = ObjectCommon.GetChildExUIRichLabel(gameObject, "rl2");
    }

    public override void OnInitItem()
    {
        PBMemberSync member = FenteDex.Singleton<CrossGroupManager>.GetInstance().GetKillRankMemberByIndex(mIndex);
        // If no member comes back, the row keeps whatever its labels showed before.
        if (member == null)
            return;

        if (rankLabel != null)
            rankLabel.text = (mIndex + 1).ToString();
        if (nameLabel != null)
            nameLabel.text = member.name;
        if (scoreLabel != null)
            scoreLabel.text = member.area_score.ToString();
    }
}
