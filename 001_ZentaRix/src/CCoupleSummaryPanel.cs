/*
 * Shows the result screen of a PvP match between two teams of two, drawn from the battle result
 * held by CCouplePvPManager: name, level, battle score and head icon for the player's pair (the A
 * widgets) and the opposing pair (the B widgets). OnReflectionInit binds the head-icon sprites,
 * sounds, effects and close button once. OnShow stamps the show time, restarts a 60-second
 * countdown and calls FreshUI. The player leaves either with the close button, which is ignored
 * until a configured delay has passed, or when Update's countdown runs out; both paths leave the
 * dungeon and close the panel. OnRemove releases references and has the manager clear its dungeon
 * data.
 */
using System;
using Com.Proto;
using ZentaRix;
using FenteDex;
using T3Sheets;
using T3StringManager;
using UnityEngine;

public class CCoupleSummaryPanel : GameUIPanelBase
{
    /// <summary>
    /// Objects shown only on a win; mLoseGos holds their counterparts, shown only on a loss.
    /// FreshUI sets both sets every time it runs, whatever the team data holds.
    /// </summary>
    public GameObject[] mWinGos;
    public GameObject[] mLoseGos;
    public UIPlaySound mWinSound;
    public UIPlaySound mLoseSound;
    public UIEffectControl mWinEffect;
    public UIEffectControl mLoseEffect;

    public GameObject mRootA;
    public NewUIRichLabel mNameA;
    public UILabel mLevelA;
    public UILabel mBattleScoreA;
    /// <summary>
    /// Each of the four HeadIconBase fields is bound in OnReflectionInit to the "ss" sprite and
    /// "head_tex" texture under its root, then filled with gender, role and icon data in FreshUI.
    /// </summary>
    public HeadIconBase mHeadIconA = new HeadIconBase();

    public GameObject mRootB;
    public NewUIRichLabel mNameB;
    public UILabel mLevelB;
    public UILabel mBattleScoreB;
    public HeadIconBase mHeadIconB = new HeadIconBase();

    public GameObject mCoupleRootA;
    public NewUIRichLabel mCoupleNameA;
    public UILabel mCoupleLevelA;
    public UILabel mCoupleBattleScoreA;
    public HeadIconBase mCoupleHeadIconA = new HeadIconBase();

    public GameObject mCoupleRootB;
    public NewUIRichLabel mCoupleNameB;
    public UILabel mCoupleLevelB;
    public UILabel mCoupleBattleScoreB;
    public HeadIconBase mCoupleHeadIconB = new HeadIconBase();

    /// <summary>
    /// Time.time at the last OnShow; OnClickCloseBtn measures from it to hold the close button off
    /// for xyjClient.Setting.MeleeSummaryTime seconds.
    /// </summary>
    private float mShowTime;

    /// <summary>
    /// Seconds left before Update closes the panel by itself; OnShow resets it to 60.
    /// </summary>
    private float mLeftTime = 60;

    #region Create

    public CCoupleSummaryPanel()
    {
    }

    /// <summary>
    /// A head icon is bound only when both its root object and its HeadIconBase exist. The four
    /// sound and effect fields are replaced here by lookups at fixed child paths of the panel, and
    /// every later use of them is null-checked.
    /// </summary>
    public override void OnReflectionInit()
    {
        base.OnStart();

        if (mRootA != null)
        {
            UISprite s = ObjectCommon.GetChildUISlicedSprite(mRootA, "ss");
            UITexture t = ObjectCommon.GetChildUITexture(mRootA, "head_tex");
            if (mHeadIconA != null)
            {
                mHeadIconA.SetIcon(s, t);
            }
        }

        if (mRootB != null)
        {
            UISprite s = ObjectCommon.GetChildUISlicedSprite(mRootB, "ss");
            UITexture t = ObjectCommon.GetChildUITexture(mRootB, "head_tex");
            if (mHeadIconB != null)
            {
                mHeadIconB.SetIcon(s, t);
            }
        }

        if (mCoupleRootA != null)
        {
            UISprite s = ObjectCommon.GetChildUISlicedSprite(mCoupleRootA, "ss");
            UITexture t = ObjectCommon.GetChildUITexture(mCoupleRootA, "head_tex");
            if (mCoupleHeadIconA != null)
            {
                mCoupleHeadIconA.SetIcon(s, t);
            }
        }

        if (mCoupleRootB != null)
        {
            UISprite s = ObjectCommon.GetChildUISlicedSprite(mCoupleRootB, "ss");
            UITexture t = ObjectCommon.GetChildUITexture(mCoupleRootB, "head_tex");
            if (mCoupleHeadIconB != null)
            {
                mCoupleHeadIconB.SetIcon(s, t);
            }
        }

        mWinSound = ObjectCommon.GetChildComponent<UIPlaySound>(gameObject, "Anchor/music/win");
        mLoseSound = ObjectCommon.GetChildComponent<UIPlaySound>(gameObject, "Anchor/music/lose");
        mWinEffect = ObjectCommon.GetChildComponent<UIEffectControl>(gameObject, "Anchor/win");
        mLoseEffect = ObjectCommon.GetChildComponent<UIEffectControl>(gameObject, "Anchor/lose");

        // The close handler is attached to the child at "Anchor/Texture"; without a UIButton
        // there, only the countdown in Update closes the panel.
        UIButton closeButton = ObjectCommon.GetChildUIButton(gameObject, "Anchor/Texture");
        if (null != closeButton)
        {
            EventDelegate.Set(closeButton.onClick, OnClickCloseBtn);
        }
    }

    #endregion

    #region Override
    /// <summary>
    /// Each show resets both the close delay and the 60-second countdown before FreshUI redraws
    /// from the manager's current result.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        mShowTime = Time.time;
        mLeftTime = 60f;
        FreshUI();
    }

    #endregion

    public override void OnClose()
    {

    }

    /// <summary>
    /// Releases every widget reference and clears the four head icons before the manager's dungeon
    /// data is cleared.
    /// </summary>
    public override void OnRemove()
    {
        mWinGos = null;
        mLoseGos = null;
        mWinSound = null;
        mLoseSound = null;
        mWinEffect = null;
        mLoseEffect = null;

        mRootA = null;
        mNameA = null;
        mLevelA = null;
        mBattleScoreA = null;
        if (mHeadIconA != null)
        {
            mHeadIconA.Clear();
            mHeadIconA = null;
        }

        mRootB = null;
        mNameB = null;
        mLevelB = null;
        mBattleScoreB = null;
        if (mHeadIconB != null)
        {
            mHeadIconB.Clear();
            mHeadIconB = null;
        }

        mCoupleRootA = null;
        mCoupleNameA = null;
        mCoupleLevelA = null;
        mCoupleBattleScoreA = null;
        if (mCoupleHeadIconA != null)
        {
            mCoupleHeadIconA.Clear();
            mCoupleHeadIconA = null;
        }

        mCoupleRootB = null;
        mCoupleNameB = null;
        mCoupleLevelB = null;
        mCoupleBattleScoreB = null;
        if (mCoupleHeadIconB != null)
        {
            mCoupleHeadIconB.Clear();
            mCoupleHeadIconB = null;
        }

        mShowTime = 0;

        Singleton<CCouplePvPManager>.GetInstance().ClearDungeonData();
    }

    void Update()
    {
        // The cast truncates toward zero, so the panel closes once less than a second remains:
        // with 0.9 seconds left, (int)0.9 is 0 and the dungeon is left.
        mLeftTime -= Time.deltaTime;
        if ((int)mLeftTime <= 0)
        {
            // Here the dungeon is left before the panel closes; OnClickCloseBtn makes the same two
            // calls in the opposite order.
            Singleton<DungeonManager>.GetInstance().LeaveDungeon();
            OnPanelClose();
        }
    }

    /// <summary>
    /// Closes the panel by its registered name, and only while it is visible, so calling it on a
    /// hidden panel does nothing.
    /// </summary>
    private void OnPanelClose()
    {
        if (GameUIManager.instance.IsPanelVisible("fuqi_summary_panel"))
        {
            GameUIManager.instance.CloseWindowToRollback("fuqi_summary_panel");
        }
    }

    /// <summary>
    /// Redraws the panel from CCouplePvPManager.mCoupleBattleResult and does nothing at all when
    /// there is no result.
    /// </summary>
    private void FreshUI()
    {
        PBcouplePVPBattle coupleBattleResult = Singleton<CCouplePvPManager>.GetInstance().mCoupleBattleResult;
        if (coupleBattleResult == null)
        {
            return;
        }

        // The outcome comes from the manager, not from the result object, so the win or lose
        // objects, sound and effect are applied even when the team data below is missing.
        bool isWin = Singleton<CCouplePvPManager>.GetInstance().IsMyTeamWin();

        if (mWinGos != null)
        {
            for (int i = 0; i < mWinGos.Length; ++i)
            {
                NGUITools.SetActiveSelf(mWinGos[i], isWin);
            }
        }

        if (mLoseGos != null)
        {
            for (int i = 0; i < mLoseGos.Length; ++i)
            {
                NGUITools.SetActiveSelf(mLoseGos[i], !isWin);
            }
        }

        if (isWin)
        {
            if (mWinSound != null)
            {
                mWinSound.Play();
            }
            if (mWinEffect != null)
            {
                mWinEffect.OnShow();
            }
        }
        else
        {
            if (mLoseSound != null)
            {
                mLoseSound.Play();
            }
            if (mLoseEffect != null)
            {
                mLoseEffect.OnShow();
            }
        }


        // From here on each missing piece ends the method, and widgets not yet written keep their
        // earlier text: with no teams nothing is filled, with one team only the A side is.
        if (coupleBattleResult.couple_team == null || coupleBattleResult.couple_team.Count < 1)
        {
            return;
        }

        // Team 0 is read as the player's own team and team 1 as the opponents; within a team,
        // member 0 fills the plain widget set and member 1 fills the Couple widget set.
        PBcoupleTeam myTeamInfo = coupleBattleResult.couple_team[0];
        if (myTeamInfo == null)
        {
            return;
        }

        // Two entries must be in the list, though either may be null; a team with a single member
        // fills nothing for its side.
        if (myTeamInfo.couple_member == null || myTeamInfo.couple_member.Count < 2)
        {
            return;
        }

        PBcoupleMember myMemberInfo = myTeamInfo.couple_member[0];
        PBcoupleMember myCoupleInfo = myTeamInfo.couple_member[1];

        if (myMemberInfo != null)
        {
            if (mNameA != null)
            {
                // The name is the camp icon string from ClientCommon followed directly by the
                // character name, with no separator.
                mNameA.text = string.Format("{0}{1}", ClientCommon.GetCampIcon(myMemberInfo.char_camp), myMemberInfo.char_name);
            }
            if (mLevelA != null)
            {
                mLevelA.text = myMemberInfo.char_level.ToString();
            }
            if (mBattleScoreA != null)
            {
                // The localized "couple_pvp_battlescore" string is a format pattern with the
                // battle score as its only argument.
                mBattleScoreA.text = string.Format(StringManagerParser.instance().GetStaticStringVal("couple_pvp_battlescore"), myMemberInfo.battle_score);

            }
            if (mHeadIconA != null)
            {
                mHeadIconA.SetIconData((int)myMemberInfo.char_gender, (int)myMemberInfo.char_role, myMemberInfo.head_icon);
            }
        }

        if (myCoupleInfo != null)
        {
            if (mCoupleNameA != null)
            {
                mCoupleNameA.text = string.Format("{0}{1}", ClientCommon.GetCampIcon(myCoupleInfo.char_camp), myCoupleInfo.char_name);
            }
            if (mCoupleLevelA != null)
            {
                mCoupleLevelA.text = myCoupleInfo.char_level.ToString();
            }
            if (mCoupleBattleScoreA != null)
            {
                mCoupleBattleScoreA.text = string.Format(StringManagerParser.instance().GetStaticStringVal("couple_pvp_battlescore"), myCoupleInfo.battle_score);
            }
            if (mCoupleHeadIconA != null)
            {
                mCoupleHeadIconA.SetIconData((int)myCoupleInfo.char_gender, (int)myCoupleInfo.char_role, myCoupleInfo.head_icon);
            }
        }

        // A result holding only the player's team stops here, leaving the opponent widgets as they
        // were.
        if (coupleBattleResult.couple_team.Count < 2)
        {
            return;
        }

        PBcoupleTeam oppoTeamInfo = coupleBattleResult.couple_team[1];
        if (oppoTeamInfo == null || oppoTeamInfo.couple_member == null || oppoTeamInfo.couple_member.Count < 2)
        {
            return;
        }
        PBcoupleMember oppoMemberInfo = oppoTeamInfo.couple_member[0];
        PBcoupleMember oppoCoupleInfo = oppoTeamInfo.couple_member[1];

        if (oppoMemberInfo != null)
        {
            if (mNameB != null)
            {
                mNameB.text = string.Format("{0}{1}", ClientCommon.GetCampIcon(oppoMemberInfo.char_camp), oppoMemberInfo.char_name);
            }
            if (mLevelB != null)
            {
                mLevelB.text = oppoMemberInfo.char_level.ToString();
            }
            if (mBattleScoreB != null)
            {
                mBattleScoreB.text = string.Format(StringManagerParser.instance().GetStaticStringVal("couple_pvp_battlescore"), oppoMemberInfo.battle_score);

            }
            if (mHeadIconB != null)
            {
                mHeadIconB.SetIconData((int)oppoMemberInfo.char_gender, (int)oppoMemberInfo.char_role, oppoMemberInfo.head_icon);
            }
        }

        if (oppoCoupleInfo != null)
        {
            if (mCoupleNameB != null)
            {
                mCoupleNameB.text = string.Format("{0}{1}", ClientCommon.GetCampIcon(oppoCoupleInfo.char_camp), oppoCoupleInfo.char_name);
            }
            if (mCoupleLevelB != null)
            {
                mCoupleLevelB.text = oppoCoupleInfo.char_level.ToString();
            }
            if (mCoupleBattleScoreB != null)
            {
                mCoupleBattleScoreB.text = string.Format(StringManagerParser.instance().GetStaticStringVal("couple_pvp_battlescore"), oppoCoupleInfo.battle_score);
            }
            if (mCoupleHeadIconB != null)
            {
                mCoupleHeadIconB.SetIconData((int)oppoCoupleInfo.char_gender, (int)oppoCoupleInfo.char_role, oppoCoupleInfo.head_icon);
            }
        }
    }

    /// <summary>
    /// Clicks within MeleeSummaryTime seconds of the show are ignored: with a delay of 3 and a
    /// click 2.5 seconds after showing, the method returns at once.
    /// </summary>
    void OnClickCloseBtn()
    {
        if (Time.time - mShowTime < xyjClient.Setting.MeleeSummaryTime)
        {
            return;
        }

        OnPanelClose();

        Singleton<DungeonManager>.GetInstance().LeaveDungeon();
    }
}
